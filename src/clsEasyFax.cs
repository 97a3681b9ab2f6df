/*
 * Sends documents out and looks up contact data. FtpUpload picks one of three FTP targets by
 * FtpType, each taken from app settings with a built-in default, and uploads the file.
 * DB_Mail_Send files an email request through CallApiService for the order held in DB_Orders, then
 * marks that order's mail status. The Office and Admin queries run on the shared
 * DBCONN_Helper.mdbconn connection. Most failures are logged and reported as "" or false rather
 * than thrown, and smaller helpers build fax file names, check email addresses, and measure or
 * delete files.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using System.Text.RegularExpressions;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace selvalin
{
  public static class clsEasyFax
  {
    public static string WebID { get; set; } 
    /// <summary>
    /// inputFile is both the local path read from disk and the name appended to the remote folder
    /// URL, so it is expected to be a plain file name; the result is inputFile when the upload path
    /// completes and "" on failure.
    /// </summary>
    public static string FtpUpload(string inputFile, FtpType ftpType)
    {
      FtpConn c = null;
      // Mail and Salary share the FtpMailUser and FtpMailPassword keys but use different folders,
      // and any other FtpType takes the fax keys; each setting falls back to its default on its
      // own. These lines run before the try, so a malformed URL makes the Uri constructor inside
      // FtpConn throw to the caller.
      if(ftpType == FtpType.Mail) c = new FtpConn((System.Configuration.ConfigurationManager.AppSettings["FtpMailUrl"] ?? "ftp://files.salesdesk.example:2100/mail_send/file/") + inputFile, System.Configuration.ConfigurationManager.AppSettings["FtpMailUser"] ?? "<FTP_USER>", System.Configuration.ConfigurationManager.AppSettings["FtpMailPassword"] ?? "<FTP_PASSWORD>");
      else if(ftpType == FtpType.Salary) c = new FtpConn((System.Configuration.ConfigurationManager.AppSettings["FtpSalaryUrl"] ?? "ftp://files.salesdesk.example:2100/mail_send/file/salary/") + inputFile, System.Configuration.ConfigurationManager.AppSettings["FtpMailUser"] ?? "<FTP_USER>", System.Configuration.ConfigurationManager.AppSettings["FtpMailPassword"] ?? "<FTP_PASSWORD>");
      else c = new FtpConn((System.Configuration.ConfigurationManager.AppSettings["FtpFaxUrl"] ?? "ftp://fax-gateway.example:2100/j_uds_all-2.0.0.6/spool/") + inputFile, System.Configuration.ConfigurationManager.AppSettings["FtpFaxUser"] ?? "<FAX_FTP_USER>", System.Configuration.ConfigurationManager.AppSettings["FtpFaxPassword"] ?? "<FAX_FTP_PASSWORD>");
      // A configured URL whose scheme is not ftp gives "" without any upload attempt.
      if (c == null || c.FtpPath.Scheme != Uri.UriSchemeFtp) return "";  

      bool flag = true;
      int cnt = 0;

      try
      {
        do
        {
          // Each pass builds a new request, in passive binary mode without SSL, with ContentLength
          // set to the file's byte count.
          FtpWebRequest request = (FtpWebRequest)WebRequest.Create(c.FtpPath);
          request.EnableSsl = false;
          request.UsePassive = true;
          request.UseBinary = true;
          request.Method = WebRequestMethods.Ftp.UploadFile;
          request.Credentials = new NetworkCredential(c.FtpUser, c.FtpPwd);
          // The whole file is read into memory before it is sent.
          byte[] fileContents = System.IO.File.ReadAllBytes(inputFile);
          request.ContentLength = fileContents.Length;
          using (Stream stream = request.GetRequestStream())
          {
            stream.Write(fileContents, 0, fileContents.Length);
          }

          using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())  
          {
            // Success is judged from the text of the server's status line: any text containing
            // "Transfer" ends the loop with inputFile returned.
            if (response.StatusDescription.IndexOf("Transfer") > -1)
            {
              flag = true;
              break;
            }
            else flag = false;
          }
          cnt++;
          if (cnt > 4)
          {
            MessageBox.Show(
              string.Format("{0} 전송 실패하였습니다.\\n\\r네트워크 방화벽, 인터넷회선이 불안합니다. \\r\\r잠시후 다시 실행해 주세요.",
                ftpType == FtpType.Fax ? "FAX" : "Email"));
            break;
          }
        } while (flag);
      }
      catch (Exception ex)
      {
        // Any exception, such as a missing file, a refused login or a network error, is logged
        // through the shared connection, so mdbconn must be set; a message is shown and "" is
        // returned.
        DBCONN_Helper.mdbconn.exception(ex.ToString());
        MessageBox.Show(
              string.Format("{0} 전송 실패하였습니다.\\n\\r네트워크 방화벽, 인터넷회선이 불안합니다. \\r\\r잠시후 다시 실행해 주세요.",
                ftpType == FtpType.Fax ? "FAX" : "Email"));
        return "";
      }

      return inputFile;
    }

    public static string Ret_Fax_FileName(string WebID, string extension)
    {
      // {1:N} writes the GUID as 32 hex digits without hyphens, and a dot is added only if the
      // extension lacks one: WebID "abc" with "pdf" or ".pdf" both give "abc_<32 hex>.pdf". An
      // empty extension makes Substring throw.
      return string.Format(@"{0}_{1:N}{3}{2}", WebID, Guid.NewGuid(), extension,
          extension.Substring(0,1) != "." ? "." : "");
    }

    public static bool DB_Mail_Send(string strType, string sendName, string receiveName, string sendMail, string receiveMail, string SendFileName)
    {
      // The document code starts at 1, so a strType that matches no case is sent with the same
      // code as 견적서.
      int document_type = 1;
      switch (strType)
      {
        case "견적서":
          document_type = 1;
          break;
        case "발주서":
          document_type = 2;
          break;
        case "납품서":
          document_type = 3;
          break;
        case "급여명세서":
          document_type = 4;
          break;
      }

      try
      {
        ClsSendEmail clsEmail = new ClsSendEmail();
        clsEmail.file_name = SendFileName;
        clsEmail.ord_keyindex = DB_Orders.ORD_KEYINDEX;
        clsEmail.ord_adate = DB_Orders.ORD_ADATE;
        clsEmail.webid = WebID;
        clsEmail.snd_nm = sendName;
        clsEmail.res_nm = receiveName;
        clsEmail.snd_mail = sendMail;
        clsEmail.res_mail = receiveMail;
        clsEmail.snd_gb = document_type;
        clsEmail.mail_subject = "";
        clsEmail.mail_message = "";

        // The send comes before the status update, so an exception here skips the update and
        // returns false.
        CallApiService.SendEmail(clsEmail);
        DataTable dt = DB_Orders.Get_Data(DB_Orders.ORD_KEYINDEX);
        // If the order row is not found, nothing is updated but true is still returned.
        if (dt != null && dt.Rows.Count > 0)
        {
          DataRow dr = dt.Rows[0];

          // 견적서 and 발주서 set the first pair of status columns; 납품서, 급여명세서 and any other type set
          // the _2 pair.
          if (strType == "견적서" || strType == "발주서")
          {
            dr["mail_snd_stat"] = "03";
            dr["mail_rcv_yn"] = "N";
          }
          else
          {
            dr["mail_snd_stat_2"] = "03";
            dr["mail_rcv_yn_2"] = "N";
          }

          DB_Orders.Update(dr);
        }
      }
      catch (Exception ex)
      {
        DBCONN_Helper.mdbconn.exception(ex.ToString());
        return false;
      }
      return true;
    }

    /// <summary>
    /// The "where 1 = 1" lets every filter below be appended with " AND " whatever filters come
    /// before it.
    /// </summary>
    static string strOfficeFrom = @"
                    select 
                        num 
                        ,ocode AS 거래처코드 
                        ,onames AS 거래처명
                        ,ophone AS 전화번호
                        ,oname AS 이름
                        ,ofax  AS 팩스번호
                        ,oemail AS 메일주소
                    from Office where 1 = 1 
                ";

    /// <summary>
    /// str is matched as a substring of the combined code, name, name, person and phone text, with
    /// single quotes doubled so the literal stays intact. type "매입" limits otype to 1 and 3, "매출"
    /// to 2, 3 and 4, and anything else adds no filter. use_type 2 means no use_type filter. On
    /// error the empty "Office" table is returned.
    /// </summary>
    public static DataTable Get_Office(string str, string type = "", int use_type = 2)
    {
      DataTable dt = new DataTable("Office");
      try
      {
        string strSql = strOfficeFrom;
        if(str != "") strSql = strSql + " AND ocode+onames+onames+oname+ophone like '%" + (str ?? "").Replace("'", "''") + "%' ";
        if (type == "매입")
        {
          strSql += " AND otype in (1,3) ";
        }
        else if (type == "매출")
        {
          strSql += " AND otype in (2,3,4) ";
        }

        if (use_type != 2)
          strSql += " AND use_type='" + use_type + "' ";

        strSql += " Order by ocode,onames";
        dt = DBCONN_Helper.mdbconn.ExecuteQuery(strSql);
      }
      catch (Exception ex)
      {
        DBCONN_Helper.mdbconn.exception(ex.ToString());
      }
      return dt;
    }
    public static DataTable Get_Office(long num)
    {
      DataTable dt = new DataTable("Office");
      // No try here, so a query failure reaches the caller; the base query ends in whitespace,
      // which keeps "AND" apart from "1 = 1".
      string strSql = strOfficeFrom + "AND num = " + num;
      dt = DBCONN_Helper.mdbconn.ExecuteQuery(strSql);
      return dt;
    }

    public static string Get_Admin_Fax()
        {
      string strSql;
      try
      {
        // Any exception from the query or from ToString is logged and gives "".
        strSql = DBCONN_Helper.mdbconn.ExecuteScalar("select fax from Admin").ToString();
      }
      catch (Exception ex)
      {
        DBCONN_Helper.mdbconn.exception(ex.ToString());
        strSql = "";
      }
      return strSql;
    }

    public static DataTable Get_Admin_Mail()
    {
      DataTable dt = new DataTable("Admin");
      string strSql = @"
                    select 
                        company_name AS 사업장명
                        , email AS 메일주소
                    from Admin
                ";
      dt = DBCONN_Helper.mdbconn.ExecuteQuery(strSql);
      return dt;
    }

    public static long File_Length(string fileName)
    {
      long len = 0;
      // Opens the file only to read its length; a missing or locked file throws to the caller.
      using (System.IO.FileStream fs = System.IO.File.OpenRead(fileName))
      {
        len = fs.Length;
        // using 을 사용하지 않으면 리소스 반환이 안됨.
      }
      return len;
    }

    public static bool IsValidEmail(string email)
    {
      bool b = System.Text.RegularExpressions.Regex.IsMatch(email, //객체.IsMatch(대상, 패턴)
                 @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?");

      return b;
    }

    /// <summary>
    /// Deletes the path as given and then the same name under the startup folder. Only IOException
    /// is caught, logged and turned into false. A file missing in both places still returns true.
    /// </summary>
    public static bool File_Del(string fileName)
    {
      string fn = fileName;
      System.IO.FileInfo file = new System.IO.FileInfo(fn);
      if (System.IO.File.Exists(fn))
      {
        try
        {
          System.IO.File.Delete(fn);
        }
        catch (System.IO.IOException ex)
        {
          SelvaLin_Common.exception (ex.ToString());
          return false;
        }
      }

      file = new System.IO.FileInfo(Application.StartupPath + "\\" + fn);
      if (file.Exists)
      {
        try
        {
          System.IO.File.Delete(file.FullName);
        }
        catch (System.IO.IOException ex)
        {
          SelvaLin_Common.exception(ex.ToString());
          return false;
        }
      }
      return true;
    }

  }
}
