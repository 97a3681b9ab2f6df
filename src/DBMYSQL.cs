/*
 * Uploads this installation's company profile and its product list to a MySQL database. The
 * constructor opens one connection from the CurrentDataConnection app setting and keeps it open.
 * connect only reports whether that connection is still open, and disconnect closes it. data_admin
 * and data_trans read their source data through the DBCONN passed to the constructor, and both
 * reuse one command object, clearing its parameters before each insert. Errors are appended to an
 * XML err.log beside the executable, except in data_admin, which discards them.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace selvalin
{
    public class DBMYSQL
    {
        /// <summary>
        /// Opened once in the constructor and used by every method. Nothing in this class reopens
        /// it after disconnect.
        /// </summary>
        private MySqlConnection conn;
        /// <summary>
        /// A single command is reused for every insert, so calls on one instance must not overlap.
        /// </summary>
        private MySqlCommand comm;
        private MySqlDataAdapter adapter;
        private MySqlDataReader reader;
        /// <summary>
        /// Supplies the admin row that data_admin uploads and the serial pair that data_trans
        /// uploads.
        /// </summary>
        private DBCONN Dbconn;

        public DBMYSQL(DBCONN dbconn)
        {
            try
            {
                Dbconn = dbconn;
                // The app setting takes precedence, and the built-in string is used only when the
                // key is absent. With pooling off, each instance holds its own physical
                // connection.
                string sql = System.Configuration.ConfigurationManager.AppSettings["CurrentDataConnection"] ?? "SERVER=203.0.113.1;Database=easy_current_data;Uid=<DB_USER>;Pwd=<DB_PASSWORD>;Pooling=false;";
                conn = new MySqlConnection(sql);
                comm = new MySqlCommand();
                adapter = new MySqlDataAdapter();
                comm.Connection = conn;
                // If Open throws, the error is logged and the instance is still created, with a
                // closed connection. Check connect() before calling the insert methods.
                conn.Open();
            }
            catch (Exception ex) { exception(ex.ToString()); }
        }

        public bool connect()
        {
            try
            {
                // This only reports the state. A closed or broken connection is not reopened, so
                // false means this instance can no longer insert.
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
            try { conn.Close(); }
            catch (Exception er) { exception(er.ToString()); }
        }

        /// <summary>
        /// Returns the 17 admin fields in the slot order listed below. When the company name is
        /// filled, it also inserts them as a new User_data row. If the first admin row has a blank
        /// company_name, or there is no row, every slot stays null and nothing is inserted. Any
        /// exception, including a failed insert, is discarded without logging, so the caller cannot
        /// tell whether the upload happened.
        /// </summary>
        public string[] data_admin()
        {
            //0  string Com_Name;  회사명
            //1  string Com_CEO;   대표자명
            //2  string Com_NUM;    사업자번호
            //3  string Com_Cate1;  업종1
            //4  string Com_Cate2;  업종2
            //5  string Com_TEL;    전화
            //6  string Com_FAX;    팩스
            //7  string Com_MAIL;   이메일
            //8  string Com_ZIP;    우편번호
            //9  string Com_ADRS;   주소
            //10  string Com_ADRSDT; 상세주소
            //11  string Com_Webid; 아이디
            //12  string Com_Mac;   맥어드레스
            //13  string Com_IP;    아이피
            //14  string Computer_name;
            //15  string Serial_key;
            //16  string Serial_count;

            string[] s_temp_admin = new string[17];

            try
            {
                DataTable dt_admin = Dbconn.GetAdminData();

                // Only the first row of the admin table is used.
                if (dt_admin.Rows.Count != 0 && dt_admin.Rows[0]["company_name"].ToString().Trim() != "")
                {
                    // 데이타 추출
                    for (int i = 0; i < dt_admin.Columns.Count; i++)
                    {
                        // Columns are copied by position, so the admin table's column order must
                        // match the slot list. A table with more than 17 columns throws
                        // IndexOutOfRangeException here. That skips the insert and returns the
                        // slots copied so far.
                        s_temp_admin[i] = dt_admin.Rows[0][i].ToString();
                    }

                    // 정품등록 값 가져옴
                    SYSCHECK sys = new SYSCHECK();
                    string[] mac_addrs = sys.MacAddress();

                    // The machine values overwrite slots 12 to 14 in reverse order: element 2 goes
                    // to slot 12, element 1 to slot 13 and element 0 to slot 14.
                    s_temp_admin[12] = mac_addrs[2];
                    s_temp_admin[13] = mac_addrs[1];
                    s_temp_admin[14] = mac_addrs[0];

                    string[] regis = sys.regi_value();
                    s_temp_admin[15] = regis[0];
                    s_temp_admin[16] = regis[1];

                    // Removes parameters left from an earlier call on the shared command.
                    comm.Parameters.Clear();
                    // Each call with a filled company name adds another row. Nothing here looks
                    // for an existing one first.
                    comm.CommandText = "INSERT INTO User_data(" +
                        "company_name," +
                        "president," +
                        "serial," +
                        "cate1," +
                        "cate2," +
                        "phone," +
                        "fax," +
                        "email," +
                        "zipcode," +
                        "address1," +
                        "address2," +
                        "web_id, " +
                        "mac_address," +
                        "ip, " +
                        " computer_name," +
                        " serial_key," +
                        " serial_count) " +
                        "VALUES(" +
                        "?company_name," +
                        "?president," +
                        "?serial," +
                        "?cate1," +
                        "?cate2," +
                        "?phone," +
                        "?fax," +
                        "?email," +
                        "?zipcode," +
                        "?address1," +
                        "?address2," +
                        "?web_id," +
                        "?mac_address," +
                        "?ip," +
                        "?computer_name," +
                        "?serial_key," +
                        "?serial_count)";
                    comm.Parameters.AddWithValue("?company_name", s_temp_admin[0]);
                    comm.Parameters.AddWithValue("?president", s_temp_admin[1]);
                    // Dashes are stripped only for the upload, so 123-45-67890 is sent as
                    // 1234567890. The returned array keeps the dashed form.
                    comm.Parameters.AddWithValue("?serial", s_temp_admin[2].Replace("-", ""));
                    comm.Parameters.AddWithValue("?cate1", s_temp_admin[3]);
                    comm.Parameters.AddWithValue("?cate2", s_temp_admin[4]);
                    comm.Parameters.AddWithValue("?phone", s_temp_admin[5]);
                    comm.Parameters.AddWithValue("?fax", s_temp_admin[6]);
                    comm.Parameters.AddWithValue("?email", s_temp_admin[7]);
                    comm.Parameters.AddWithValue("?zipcode", s_temp_admin[8]);
                    comm.Parameters.AddWithValue("?address1", s_temp_admin[9]);
                    comm.Parameters.AddWithValue("?address2", s_temp_admin[10]);
                    comm.Parameters.AddWithValue("?web_id", s_temp_admin[11]);
                    comm.Parameters.AddWithValue("?mac_address", s_temp_admin[12]);
                    comm.Parameters.AddWithValue("?ip", s_temp_admin[13]);
                    comm.Parameters.AddWithValue("?computer_name", s_temp_admin[14]);
                    comm.Parameters.AddWithValue("?serial_key", s_temp_admin[15]);
                    comm.Parameters.AddWithValue("?serial_count", s_temp_admin[16]);

                    comm.ExecuteNonQuery();
                }
            }
            catch
            { }

            return s_temp_admin;

        }

        /// <summary>
        /// Inserts each row of dts into User_Products, tagged with the admin serial and uid.
        /// Returns false when the uid is blank, when dts has no rows, or when loading the serial
        /// throws. Otherwise it returns true, even if some rows failed, because each row's error is
        /// logged and the loop moves on to the next row.
        /// </summary>
        public bool data_trans(DataTable dts)
        {
            try
            {
                // Element 0 is used as the serial and element 1 as the uid. An array shorter than
                // two throws, and the outer catch turns that into false.
                string[] db_serial = Dbconn.Db_load_admin_serial();

                if (db_serial[1].Trim() != "")
                {
                    if (dts.Rows.Count == 0)
                    {
                        return false;
                    }

                    DataRow dr;

                    for (int i = 0; i < dts.Rows.Count; i++)
                    {
                        try
                        {
                            comm.Parameters.Clear();
                            dr = dts.Rows[i];
                            // Parameters are added before CommandText is set. The order is
                            // harmless because both are in place by the time ExecuteNonQuery runs.
                            comm.Parameters.AddWithValue("?serial_number", db_serial[0].Replace("-", ""));
                            comm.Parameters.AddWithValue("?uid", db_serial[1]);
                            // Every column is sent as its ToString() text. Prices therefore reach
                            // the server as strings, and a DBNull column becomes an empty string.
                            comm.Parameters.AddWithValue("?pnum", dr["num"].ToString());
                            comm.Parameters.AddWithValue("?pcode", dr["pcode"].ToString());
                            comm.Parameters.AddWithValue("?pname", dr["pname"].ToString());
                            comm.Parameters.AddWithValue("?pstandard", dr["pstandard"].ToString());
                            comm.Parameters.AddWithValue("?pdstandard", dr["pdstandard"].ToString());
                            comm.Parameters.AddWithValue("?punit", dr["punit"].ToString());
                            comm.Parameters.AddWithValue("?pstock_price", dr["pstock_price"].ToString());
                            comm.Parameters.AddWithValue("?psale_price", dr["psale_price"].ToString());
                            comm.Parameters.AddWithValue("?pretail_price", dr["pretail_price"].ToString());
                            comm.Parameters.AddWithValue("?last_price", dr["last_price"].ToString());

                            comm.CommandText = "INSERT INTO User_Products(";
                            comm.CommandText += " serial_number,  uid,  pnum,  pcode,  pname,  pstandard,  pdstandard,  punit,  pstock_price,  psale_price,  pretail_price,  last_price, reg_date ) VALUES(";
                            // reg_date comes from the server clock, not the client's.
                            comm.CommandText += "?serial_number, ?uid, ?pnum, ?pcode, ?pname, ?pstandard, ?pdstandard, ?punit, ?pstock_price, ?psale_price, ?pretail_price, ?last_price, now() )";

                            comm.ExecuteNonQuery();
                        }
                        catch (Exception ee)
                        {
                            // The product name is read back from the bound parameter so that the
                            // log entry shows which row failed.
                            exception((string)comm.Parameters["?pname"].Value + "\n" + ee.ToString());
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ea)
            {
                exception(ea.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends one timestamped entry to err.log in the startup folder. It loads the whole XML
        /// file, adds a row to its log table and writes everything back, so each call takes longer
        /// as the log grows. Any failure, such as an unreadable file, is ignored, so logging never
        /// throws to the caller.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                using (System.Data.DataSet ds_err = new System.Data.DataSet())
                {
                    if (new FileInfo(System.Windows.Forms.Application.StartupPath + "\\err.log").Exists)
                        ds_err.ReadXml(System.Windows.Forms.Application.StartupPath + "\\err.log");

                    // Creates the table and its column on first use, or when the loaded file lacks
                    // them.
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
