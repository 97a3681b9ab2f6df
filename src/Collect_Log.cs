/*
 * Logs menu usage by inserting one row per call into a MySQL table, tagged with the static version
 * and uuid values that callers set beforehand. A single static connection and command serve every
 * call. The connection string is copied from Mysql_DbHelper on first use, and the connection is
 * opened and closed around each insert.
 */
using System;
using System.Data;
using selvalin;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace selvalin
{
    public static class Collect_Log
    {
        public static string strVersion = "";
        public static string uuid = "";

        private static MySqlConnection conn = new MySqlConnection();
        private static MySqlCommand comm = new MySqlCommand();
        private static bool CollectContinue = true;
        static Collect_Log()
        {
            comm.Connection = conn;
        }

        /// <summary>
        /// Collect Log
        /// </summary>
        /// <param name="strMenuName">메뉴가 아닌경우 root 기입하며, 해당 root에서 실행된 모듈임을 연계파악 가능</param>
        public static int MenuClick(string strMenuName)
        {
            if (!CollectContinue)
                return 0;

            DateTime t = DateTime.Now;
            try
            {
                if (conn.ConnectionString == "")
                    conn.ConnectionString = Mysql_DbHelper.connectionstring;
                
                conn.Open();
                
                comm.CommandText = 
                    "INSERT INTO log_menu (version, KEY_UUID, menu_name) VALUES(@version, @uuid, @menu_name);";
                comm.Parameters.Clear();
                comm.Parameters.AddWithValue("@version", strVersion);
                comm.Parameters.AddWithValue("@uuid", uuid);
                comm.Parameters.AddWithValue("@menu_name", strMenuName);
                comm.ExecuteNonQuery();
            }
            catch 
            {
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            TimeSpan ts = DateTime.Now - t;
            // Seconds is the whole-second part, so a 2.3 s call (Seconds 2) turns logging off for
            // the rest of the process, while 1.9 s does not; insert errors are swallowed.
            if (ts.Seconds > 1)
                CollectContinue = false;
            // Only the millisecond part is returned, so 2.3 s gives 300.
            return ts.Milliseconds;
        }
    }
}
