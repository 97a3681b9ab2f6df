/*
 * Queues messages by inserting rows into the uds_msg table of a separate MySQL database. Each
 * public send method opens a fresh connection from the SmsDaouConnection setting and inserts one
 * row per message, each with a distinct CMID built by nextCmidStamp. It then closes the connection
 * and returns a five-slot result array. send_sms and send_lms loop over a recipient list and
 * continue past single failures; send_sms_one sends one message and fails as a whole. Errors are
 * appended to err.log beside the executable.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace selvalin
{
    class DB_SMS_DAOU
    {
        private MySqlConnection conn;
        private MySqlCommand com;
        private string userdn;
        private string getR;
        public string SBILL_SEQ;
        private int Ret = 0;

        public string strWebId = "";

        /// <summary>
        /// Static, so stamps stay distinct across all instances in the process, not only within one
        /// instance.
        /// </summary>
        private static readonly object cmidLock = new object();
        private static long lastCmidTicks = 0;

        /// <summary>
        /// Returns a stamp strictly later than the previous one. Ticks are 100 ns units, so
        /// dropping the last three digits rounds down to the 100 µs step that the ffff format
        /// shows: a tick count ending in 2345678 becomes 2345000 and prints as 2345. A second call
        /// in the same step uses the last value plus 1000 and prints as 2346. Under a burst, stamps
        /// can run ahead of the clock; if the clock is set back, they keep counting up from the
        /// last value.
        /// </summary>
        private static string nextCmidStamp()
        {
            lock (cmidLock)
            {
                long ticks = DateTime.Now.Ticks;
                ticks -= ticks % 1000;
                if (ticks <= lastCmidTicks) ticks = lastCmidTicks + 1000;
                lastCmidTicks = ticks;
                return new DateTime(ticks).ToString("yyyyMMddHHmmssffff");
            }
        }

        public DB_SMS_DAOU()
        {
        }

        /// <summary>
        /// Creates a new connection and command on every call, replacing the fields. The send
        /// methods ignore the result, so a failed open only shows up later as a failed insert.
        /// </summary>
        private bool connect()
        {
            try
            {
                // The app setting takes precedence over the built-in string.
                string sql = System.Configuration.ConfigurationManager.AppSettings["SmsDaouConnection"] ?? "SERVER=203.0.113.2;Database=daou_fax;Uid=<DB_USER>;Pwd=<DB_PASSWORD>;allow user variables=true;charset=utf8;";   
                conn = new MySqlConnection();
                com = new MySqlCommand();
                conn.ConnectionString = sql;
                conn.Open();
                // The command gets its connection only after Open succeeds. If Open throws, com
                // has no connection, and the first ExecuteNonQuery fails.
                com.Connection = conn;

                if (conn.State == ConnectionState.Open) return true;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return false;
        }

        public void disconnect()
        {
            // Requires a prior connect, because conn is null until then.
            if (conn.State == ConnectionState.Open)
                conn.Close();
        }


        /// <summary>
        /// Returns [callback number, sent count, sent count, failed count, error text]. Index 4 is filled
        /// only when the whole batch fails, and on that path the other slots stay empty strings.
        /// </summary>
        public string[] send_sms(string strWebid, string recive_number, string sms_contents, string sms_contents2, ListBox.ObjectCollection tb_sms_sender, ListBox.ObjectCollection tb_sms_sender_name, string schedule_type, DateTime schedule_time)
        {
            // The result is not checked. If the open failed, the first insert throws while nothing
            // has been sent and the connection is closed. The inner catch rethrows that, so the
            // whole call returns the network error in slot 4.
            connect();

            string[] rtv_send_result = { "", "", "", "", "" };

            // 성공건수
            int count_send = 0;
            int count_fail = 0;

            try
            {
                bool insert_change = false;
                // Names are substituted only when both lists have the same length, pairing by
                // index. Otherwise any # stays in the text unchanged.
                if (tb_sms_sender_name.Count == tb_sms_sender.Count) insert_change = true;

                string sms_text;

                for (int j = 0; j < tb_sms_sender.Count; j++)
                {
                    try
                    {
                        sms_text = sms_contents;
                        if (insert_change) sms_text = sms_text.Replace("#", tb_sms_sender_name[j].ToString());

                        // SEND_TIME is written into the SQL text as a quoted literal of
                        // schedule_time, formatted to the second. The other values are bound as
                        // parameters.
                        com.CommandText = string.Format(
                                @"INSERT INTO daou_fax.uds_msg
                                (MSG_TYPE,      CMID,       REQUEST_TIME,   SEND_TIME,                         DEST_PHONE,     SEND_PHONE,  MSG_BODY) VALUES 
                                ('0',           @CMID,      now(),          {0},                               @DEST_INFO,     @CALLBACK,   @SMS_MSG);",

                                (schedule_time.ToString("yyyy-MM-dd HH:mm:ss") == "0000-00-00 00:00:00" ? "now()" : "'" + schedule_time.ToString("yyyy-MM-dd HH:mm:ss") + "'"));

                        com.Parameters.Clear();
                        // The CMID is built from the web id and a time stamp in ten-thousandths of
                        // a second. An insert within an already used tick takes the next free tick.
                        com.Parameters.AddWithValue("@CMID", "easy_" + strWebid + "_" + nextCmidStamp());
                        com.Parameters.AddWithValue("@DEST_INFO", tb_sms_sender[j].ToString());
                        com.Parameters.AddWithValue("@CALLBACK", recive_number);
                        com.Parameters.AddWithValue("@SMS_MSG", sms_text);
                        com.ExecuteNonQuery();
                        // The count only tracks rows that were inserted without error. Failed rows
                        // are logged and counted as failures in slot 3.
                        count_send++;

                        // A non-blank second text adds a second row for the same recipient. With
                        // three recipients and both texts, count_send ends at 6.
                        if (sms_contents2.Trim() != "")
                        {
                            sms_text = sms_contents2;
                            if (insert_change) sms_text = sms_text.Replace("#", tb_sms_sender_name[j].ToString());

                            com.CommandText = string.Format(
                                @"INSERT INTO daou_fax.uds_msg
                                (MSG_TYPE,      CMID,       REQUEST_TIME,   SEND_TIME,                         DEST_PHONE,     SEND_PHONE,  MSG_BODY) VALUES 
                                ('0',           @CMID,      now(),          {0},                               @DEST_INFO,     @CALLBACK,   @SMS_MSG);",

    (schedule_time.ToString("yyyy-MM-dd HH:mm:ss") == "0000-00-00 00:00:00" ? "now()" : "'" + schedule_time.ToString("yyyy-MM-dd HH:mm:ss") + "'"));

                            com.Parameters.Clear();
                            com.Parameters.AddWithValue("@CMID", "easy_" + strWebid + "_" + nextCmidStamp());
                            com.Parameters.AddWithValue("@DEST_INFO", tb_sms_sender[j].ToString());
                            com.Parameters.AddWithValue("@CALLBACK", recive_number);
                            com.Parameters.AddWithValue("@SMS_MSG", sms_text);
                            com.ExecuteNonQuery();
                            count_send++;
                        }
                    }
                    catch(Exception eas)
                    {
                        exception(eas.ToString());
                        count_fail++;
                        // A failure is rethrown, ending the batch, only while nothing has been
                        // sent and the connection is not open. Otherwise the loop moves to the
                        // next recipient. If the first text of a pair succeeds and the second
                        // fails, that recipient counts in both count_send and count_fail.
                        if (count_send == 0 && conn.State != ConnectionState.Open) throw;
                    }
                }
            } catch (Exception ex)
            {
                disconnect();
                exception(ex.ToString());

                // On this path, slots 0 to 3 stay empty, so a non-empty slot 4 marks a failed
                // batch.
                rtv_send_result[4] = "네트워크접속 실패" + "\n\n" + "잠시후 다시 실행시켜주십시요." + "\n\n계속 실패하는 경우 홈페이지의 고객센터로 문의 주십시요.\n" + ex.ToString();

                return rtv_send_result;
            }


            // Slots 1 and 2 both hold the number of inserted rows. When a second text is sent,
            // that is the message count, not the recipient count.
            rtv_send_result[0] = recive_number;
            rtv_send_result[1] = count_send.ToString();  // 전송 성공건수
            rtv_send_result[2] = count_send.ToString();  // 성공건수
            rtv_send_result[3] = count_fail.ToString();  // 실패건수

            disconnect();

            return rtv_send_result;
        }

        /// <summary>
        /// Sends one message to sms_sender and returns the same five-slot array as send_sms. Any
        /// insert failure fails the whole call, so slot 3 is always "0" when the call succeeds.
        /// </summary>
        public string[] send_sms_one(string strWebid, string recive_number, string sms_contents, string sms_contents2, string sms_sender, string sms_sender_name, string schedule_type, DateTime schedule_time)
        {
            connect();

            string[] rtv_send_result = { "", "", "", "", "" };

            // 성공건수
            int count_send = 0;

            try
            {
                // This inner catch logs an insert failure and passes it on to the outer catch,
                // which returns the error text.
                try
                {
                        string sms_text;

                        sms_text = sms_contents;

                        com.CommandText = string.Format(
                                @"INSERT INTO daou_fax.uds_msg
                                (MSG_TYPE,      CMID,       REQUEST_TIME,   SEND_TIME,   DEST_PHONE,     SEND_PHONE,  MSG_BODY) VALUES 
                                ('0',           @CMID,      now(),          {0},         @DEST_INFO,     @CALLBACK,   @SMS_MSG);",

                                (schedule_time.ToString("yyyy-MM-dd HH:mm:ss") == "0000-00-00 00:00:00" ? "now()" : "'" + schedule_time.ToString("yyyy-MM-dd HH:mm:ss") + "'"));

                        com.Parameters.Clear();
                        com.Parameters.AddWithValue("@CMID", "easy_" + strWebid + "_" + nextCmidStamp());
                        com.Parameters.AddWithValue("@DEST_INFO", sms_sender);
                        com.Parameters.AddWithValue("@CALLBACK", recive_number);
                        com.Parameters.AddWithValue("@SMS_MSG", sms_text);
                        com.ExecuteNonQuery();
                        count_send++;
                }
                catch (Exception eas)
                {
                    exception(eas.ToString());
                    // The error is logged here and again by the outer catch, so one failure writes
                    // two err.log entries.
                    throw;
                }
            } catch (Exception ex)
            {
                disconnect();
                exception(ex.ToString());

                rtv_send_result[4] = "네트워크접속 실패" + "\n\n" + "잠시후 다시 실행시켜주십시요." + "\n\n계속 실패하는 경우 홈페이지의 고객센터로 문의 주십시요.\n" + ex.ToString();

                return rtv_send_result;
            }

            rtv_send_result[0] = recive_number;
            rtv_send_result[1] = count_send.ToString();  // 전송 성공건수
            rtv_send_result[2] = count_send.ToString();  // 성공건수
            rtv_send_result[3] = "0";  // 실패건수

            disconnect();

            return rtv_send_result;
        }

        /// <summary>
        /// The long-message form of send_sms. Each recipient gets exactly one row with MSG_TYPE '5'
        /// and the shared subject, and only the body has # replaced by the recipient's name.
        /// </summary>
        public string[] send_lms(string strWebid, string recive_number, string sms_subject, string sms_contents, ListBox.ObjectCollection tb_sms_sender, ListBox.ObjectCollection tb_sms_sender_name, string schedule_type, DateTime schedule_time)
        {
            connect();

            string[] rtv_send_result = { "", "", "", "", "" };

            int count_send = 0;
            int count_fail = 0;

            try
            {
                bool insert_change = false;
                if (tb_sms_sender_name.Count == tb_sms_sender.Count) insert_change = true;

                string sms_lms;

                for (int j = 0; j < tb_sms_sender.Count; j++)
                {
                    try
                    {
                        sms_lms = sms_contents;
                        if (insert_change) sms_lms = sms_lms.Replace("#", tb_sms_sender_name[j].ToString());

                        com.CommandText = string.Format(
                                @"INSERT INTO daou_fax.uds_msg
                                (MSG_TYPE,      CMID,       REQUEST_TIME,   SEND_TIME,             DEST_PHONE,     SEND_PHONE,  SUBJECT,    MSG_BODY) VALUES 
                                ('5',           @CMID,      now(),          {0},                   @DEST_INFO,     @CALLBACK,   @SUBJECT,   @SMS_MSG);",

                                (schedule_time.ToString("yyyy-MM-dd HH:mm:ss") == "0000-00-00 00:00:00" ? "now()" : "'" + schedule_time.ToString("yyyy-MM-dd HH:mm:ss") + "'"));

                        com.Parameters.Clear();
                        com.Parameters.AddWithValue("@CMID", "easy_" + strWebid + "_" + nextCmidStamp());
                        com.Parameters.AddWithValue("@DEST_INFO", tb_sms_sender[j].ToString());
                        com.Parameters.AddWithValue("@CALLBACK", recive_number);
                        com.Parameters.AddWithValue("@SUBJECT", sms_subject);
                        com.Parameters.AddWithValue("@SMS_MSG", sms_lms);
                        com.ExecuteNonQuery();
                        count_send++;
                    }
                    catch (Exception eas)
                    {
                        exception(eas.ToString());
                        count_fail++;
                        // The same rule as in send_sms: rethrow only while nothing has been sent
                        // and the connection is not open.
                        if (count_send == 0 && conn.State != ConnectionState.Open) throw;
                    }
                }
            } catch (Exception ex)
            {
                disconnect();
                exception(ex.ToString());

                rtv_send_result[4] = "네트워크접속 실패" + "\n\n" + "잠시후 다시 실행시켜주십시요." + "\n\n계속 실패하는 경우 홈페이지의 고객센터로 문의 주십시요.\n" + ex.ToString();

                return rtv_send_result;
            }

            rtv_send_result[0] = recive_number;
            rtv_send_result[1] = count_send.ToString();  // 전송 성공건수
            rtv_send_result[2] = count_send.ToString();  // 성공건수
            rtv_send_result[3] = count_fail.ToString();  // 실패건수

            disconnect();

            return rtv_send_result;
        }

        /// <summary>
        /// The same err.log writer as in DBMYSQL. It loads the XML, appends a timestamped row,
        /// rewrites the file and ignores any failure.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                using (System.Data.DataSet ds_err = new System.Data.DataSet())
                {
                    if (new FileInfo(System.Windows.Forms.Application.StartupPath + "\\err.log").Exists)
                        ds_err.ReadXml(System.Windows.Forms.Application.StartupPath + "\\err.log");

                    if (!ds_err.Tables.Contains("log")) ds_err.Tables.Add("log");
                    if (!ds_err.Tables["log"].Columns.Contains("list")) ds_err.Tables["log"].Columns.Add("list");

                    DataRow dr = ds_err.Tables["log"].NewRow();

                    dr["list"] = DateTime.Now.ToString() + "\n" + ee;

                    ds_err.Tables["log"].Rows.Add(dr);

                    ds_err.WriteXml(System.Windows.Forms.Application.StartupPath + "\\err.log");
                }
            }
            catch { }
        }

    }
}
