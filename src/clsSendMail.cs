/*
 * Supports sending documents by mail through a server-side mailer. It builds a unique PDF name,
 * uploads the file by FTP with retries, records a send request row, calls a trigger URL and marks
 * the order's mail status. The static WebID, SND_GB and SendMail_FileName must be set before
 * DB_Mail_Send runs, because that method copies them into the request row. Helper methods delete
 * or measure local files, read office and admin contacts, check an address shape, and run a stored
 * procedure into a DataTable.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net;
using System.IO;

namespace selvalin
{
    public static class clsSendMail
    {
        /// <summary>
        /// 로그인한 웹아이디
        /// </summary>
        public static string WebID { get; set; }
        /// <summary>
        /// 전송구분 1001:세금계산서, 1101:거래명세서, 1201:급여명세서, 1301:견적서메일, 1401:SMS, 1501:LMS, 1701:모바일
        /// </summary>
        public static int SND_GB { get; set; }
        /// <summary>
        /// 웹아이디에 해당되는 office_num
        /// </summary>
        public static long OFFICE_NUM { get; set; }
        /// <summary>
        /// 파일명
        /// </summary>
        public static string SendMail_FileName { get; set; }

        /// <summary>
        /// The N format writes the GUID as 32 hex digits with no hyphens, so the result looks like
        /// "abc_" followed by 32 hex digits and ".pdf". This gives each upload a distinct name
        /// under one account.
        /// </summary>
        public static string Ret_PDF_FileName(string WebID)
        {
            Guid guid = System.Guid.NewGuid();
            //파일명 =  webid + _ + guid
            return string.Format("{0}_{1:N}.pdf", WebID, guid);
        }

        /// <summary>
        /// 거래명세서 포함 하여 발행하나???
        /// </summary>
        public static bool Chk_send_mail_print_diagram { get; set; }

        /// <summary>
        /// The same inputFile string is appended to the FTP folder URL and also read from disk, so
        /// it should be a bare or relative file name. Settings come from AppSettings, with built-in
        /// defaults used when a key is absent.
        /// </summary>
        public static bool FtpUpload(string inputFile)
        {
            bool ret = true;
            int successCount = 0;
            string ftpPath = (System.Configuration.ConfigurationManager.AppSettings["SendMailFtpUrl"] ?? "ftp://files.example//home/mailuser/mail_send/file/") + inputFile;

            String user = System.Configuration.ConfigurationManager.AppSettings["SendMailFtpUser"] ?? "FTP_USER";
            String pass = System.Configuration.ConfigurationManager.AppSettings["SendMailFtpPassword"] ?? "FTP_PASSWORD";

            Uri serverUri = new Uri(ftpPath);

            // A configured URL that is not ftp: ends the call with false before any attempt.
            if (serverUri.Scheme != Uri.UriSchemeFtp) return false;

            try
            {
                // The loop retries while the server's status text lacks "Transfer". successCount
                // counts failed attempts despite its name: after the fifth failure (successCount 5
                // > 4), the user is told and the method returns false.
                do
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(serverUri);
                    request.UsePassive = false;
                    request.UseBinary = true;
                    request.KeepAlive = true;
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential(user, pass);
                    // The whole file is read into memory before each attempt, and ContentLength is
                    // set to its size.
                    byte[] buffer = File.ReadAllBytes(inputFile);
                    request.ContentLength = buffer.Length;

                    using (Stream requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(buffer, 0, buffer.Length);
                    }
                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        if (response.StatusDescription.IndexOf("Transfer") > -1)
                        {
                            ret = true;
                            break;
                        }

                        ret = false;
                    }
                    successCount++;

                    if (successCount > 4)
                    {
                        MessageBox.Show
                            ("메일 전송을 실패하였습니다.\n\r" + "네트워크 방화벽, 인터넷회선이 불안합니다. \r\r" + "잠시후 다시 실행해 주세요.");
                        break;
                    }

                } while (ret == false);
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing local file or a network error, ends all
                // retries, is logged and shown, and returns false.
                DBCONN_Helper.mdbconn.exception(ex.ToString());
                MessageBox.Show("메일 전송을 실패하였습니다.\n\r" + "통신상태(FTP)가 불안합니다.\r\n" + "잠시후 다시 실행해 주세요.");
                return false;
            }

            return ret;
        }

        public static bool File_Del(string fileName)
        {
            bool fileExists;
            // The name is resolved against the application's startup folder, not the current
            // directory.
            string strStartupPath = System.Windows.Forms.Application.StartupPath + "\\" + fileName;
            FileInfo currFile = new FileInfo(strStartupPath);
            fileExists = System.IO.File.Exists(strStartupPath);
            // A file that does not exist counts as deleted and returns true. Only IOException is
            // caught; other exceptions, such as access denied, propagate to the caller.
            if (fileExists)
            {
                try
                {
                    System.IO.File.Delete(strStartupPath);
                }
                catch (IOException io_ex)
                {
                    SelvaLin_Common.exception(io_ex.ToString());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the file just to read its size in bytes. A missing file throws from OpenRead.
        /// </summary>
        public static long File_Length(string fileName)
        {
            long nSize = 0;

            using (System.IO.FileStream file = System.IO.File.OpenRead(fileName))
            {
                nSize = file.Length;
            }

            return nSize;
        }

        /// <summary>
        /// Inserts a mail request row built from the static properties and the current DB_Orders
        /// key and date. It then calls the trigger URL, which is read from AppSettings with a
        /// built-in default, and sets the order's mail status to "03" and the received flag to "N".
        /// It returns false if the insert fails or any step throws.
        /// </summary>
        public static bool DB_Mail_Send(string type, string sendName, string receiveName, string sendMail, string receiveMail)
        {            
            MySqlConnection conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                // The returned table supplies the column layout, so NewRow gets the same columns
                // that Insert expects.
                System.Data.DataTable dt = DB_INFO_SEND_MAIL.Get_Data(0);
                System.Data.DataRow drNew = dt.NewRow();

                drNew["ORD_KEYINDEX"] = DB_Orders.ORD_KEYINDEX;
                drNew["ORD_ADATE"] = DB_Orders.ORD_ADATE;
                drNew["WEB_ID"] = WebID;
                drNew["SND_NM"] = sendName;
                drNew["RES_NM"] = receiveName;
                drNew["FILE_NM"] = SendMail_FileName;
                drNew["SND_MAIL"] = sendMail;
                drNew["RES_MAIL"] = receiveMail;
                drNew["SND_GB"] = SND_GB;

                if (DB_INFO_SEND_MAIL.Insert(drNew))
                {
                    var httpWebRequest = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["SendMailTriggerUrl"] ?? "http://mail.example/sendmail_file.php");
                    // The GET request is made only to start the server-side sender. Its body is
                    // ignored, and the response is closed to release the connection.
                    httpWebRequest.GetResponse().Close();

                    System.Data.DataTable dtOrders = DB_Orders.Get_Data(DB_Orders.ORD_KEYINDEX);
                    if (dtOrders != null && dtOrders.Rows.Count > 0)
                    {
                        System.Data.DataRow drUpdate = dtOrders.Rows[0];

                        // Quotes and purchase orders use the first pair of status columns, and
                        // every other type uses the "_2" pair.
                        if (type == "견적서" || type == "발주서")
                        {
                            drUpdate["mail_snd_stat"] = "03";
                            drUpdate["mail_rcv_yn"] = "N";
                        }
                        else
                        {
                            drUpdate["mail_snd_stat_2"] = "03";
                            drUpdate["mail_rcv_yn_2"] = "N";
                        }
                        DB_Orders.Update(drUpdate);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
                return false;
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
            }

            return true;
        }

        /// <summary>
        /// The numeric id is concatenated directly, which a long value allows. Columns are renamed
        /// with Korean display headers, so callers must read them by those aliases.
        /// </summary>
        public static System.Data.DataTable Get_Office(long num)
        {            
            System.Data.DataTable dt = new System.Data.DataTable("Office");
            string txtQuery = @"
                select 
                    num 
                    ,ocode AS 거래처코드 
                    ,onames AS 거래처명
                    ,ophone AS 전화번호
                    ,oname AS 이름
                    ,oemail  AS 메일주소
                from Office 
                where num = " + num;

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(txtQuery);

            return dt;
        }

        /// <summary>
        /// Returns every Admin row with the business name and email under Korean aliases.
        /// </summary>
        public static System.Data.DataTable Get_Admin_Mail()
        {
            System.Data.DataTable dt = new System.Data.DataTable("Admin");
            string txtQuery = @"
                    select 
                        company_name AS 사업장명
                        , email AS 메일주소
                    from Admin
                ";

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(txtQuery);

            return dt;
        }

        public static bool IsValidEmail(string email)
        {
            bool isEmail = Regex.IsMatch(email, @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?");
            return isEmail;
        }

        /// <summary>
        /// 저장 프로시저 실행 결과 조회
        /// </summary>
        /// <returns></returns>
        public static DataTable Fax_SP_ExecuteQuery(MySqlCommand comm, string spName)
        {
            MySqlDataAdapter da = new MySqlDataAdapter();
            MySqlConnection conn = new MySqlConnection(Mysql_DbHelper.connectionstring);            

            DataTable dt = new DataTable();

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                comm.Connection = conn;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = spName;
                comm.CommandTimeout = 3000;

                da.SelectCommand = comm;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets an empty or partly filled
                // table and cannot tell it apart from a result with no rows.
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return dt;
        }
    }
}
