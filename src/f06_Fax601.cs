/*
 * Two plain data holders: FtpConn parses an FTP target URL once in its constructor and keeps it,
 * read-only, with its login, and ClsSendEmail carries one email request's order key, parties,
 * attachment name and document code.
 */
using System;

namespace selvalin
{
  public class FtpConn
  {
    public FtpConn(string strPath, string strUser, string strPwd)
    {
      FtpPath = new Uri(strPath);
      FtpUser = strUser;
      FtpPwd = strPwd;
    }
    public Uri FtpPath { get; }
    public string FtpUser { get; }
    public string FtpPwd { get; }
  }

  public class ClsSendEmail
  {
    public long ord_keyindex { get; set; }
    public string ord_adate { get; set; }
    public string webid { set; get; }
    public string snd_nm { set; get; }
    public string snd_mail { set; get; }
    public string res_nm { set; get; }
    public string res_mail { set; get; }
    public string file_name { set; get; }
    public int snd_gb { set; get; }
    public string mail_subject { set; get; }
    public string mail_message { set; get; }
  }

}
