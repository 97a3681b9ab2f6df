/*
 * Manages the sample data shipped in the OLE DB database and offers general query helpers, all
 * sharing the class's Oledbcomm command, Oledbadapter and dt table. Sample rows are marked by a
 * fixed marker date, and Check_init_data gates both Update_init_data and Delete_init_data so they
 * act only while the sample admin row is present. The accept_check column in admin holds a string
 * of single-character flags, read and rewritten by position. Query helpers catch their own errors,
 * log them through exception to err.log, and return default values instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq.Expressions;
using System.Linq;

namespace selvalin
{
    public partial class DBCONN 
    {
        //Check if the initial data is loaded
        public bool Check_init_data()
        {
            try
            {
                DataTable dt_check;
                dt_check = this.Db_load_admin();
                // Passes only when admin has exactly one row and it matches the fixed sample
                // company name, web id and the marker regdate; any error, such as a regdate that
                // cannot be parsed, lands in the catch and yields false.
                if (dt_check != null && dt_check.Rows.Count == 1 && dt_check.Rows[0]["company_name"].ToString() == "이지판매상회" && dt_check.Rows[0]["web_id"].ToString() == "easypanme" && Convert.ToDateTime(dt_check.Rows[0]["regdate"].ToString()).ToString("yyyy-MM-dd") == "1990-01-01")
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        //Update the sample data's dates to the current date
        public void Update_init_data()
        {
            string dt_date;
            // The yyyy-MM-dd text is handed to the database's cdate function inside each
            // statement.
            dt_date = DateTime.Now.ToString("yyyy-MM-dd");
            if (Check_init_data())
            {
                // Admin is updated first, so afterwards its regdate no longer equals the marker
                // date and Check_init_data returns false; a second call, or a later
                // Delete_init_data, then does nothing.
                Oledbcomm.CommandText = "Update Admin set regdate = cdate('" + dt_date + "') where regdate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update Appear set adate = cdate('" + dt_date + "') where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update BuySell set adate = cdate('" + dt_date + "') where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update BuySell_products set bsdate = cdate('" + dt_date + "') where bsdate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update Last_price set adate = cdate('" + dt_date + "') where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update Call set cdate = cdate('" + dt_date + "') where cdate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update Inout set adate = cdate('" + dt_date + "') where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Update Supply set adate = cdate('" + dt_date + "') where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

            }
        }
        // Delete all sample data 
        public void Delete_init_data()
        {
            if (Check_init_data())
            {
                // The Admin row itself is never deleted here, so Check_init_data still returns
                // true after this method runs.
                Oledbcomm.CommandText = "delete from Office where odate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Products where pdate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Users where udate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                // Bom, Bank and Card are emptied completely rather than filtered by the marker
                // date, so every row in them is removed.
                Oledbcomm.CommandText = "delete from Bom;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Bank;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Card;";
                Oledbcomm.ExecuteNonQuery();


                Oledbcomm.CommandText = "delete from Appear where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from BuySell where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from BuySell_products where bsdate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Last_price where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Call where cdate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Inout where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Supply where adate = cdate('1990-01-01') ;";
                Oledbcomm.ExecuteNonQuery();
            }
        }
        public DataTable GetAdminData()
        {
            // Returns every admin row with these columns; the adapter is pointed at the shared
            // command before filling.
            Oledbcomm.CommandText = "SELECT company_name,president,serial,cate1,cate2,phone,fax,email,zipcode,address1,address2,web_id FROM Admin";
            DataTable data = new DataTable("data");
            Oledbadapter.SelectCommand = Oledbcomm;
            Oledbadapter.Fill(data);
            return data;
        }

        public bool IsAcceptCheck()
        {
            try
            {
                Oledbcomm.CommandText = "select accept_check FROM admin";
                // Reads the first flag character; a null result makes ToString throw and an empty
                // string makes Substring throw, and both end in the catch returning false.
                if(Oledbcomm.ExecuteScalar().ToString().Substring(0,1) == "1")
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        public bool IsTransCheck(int digit, string tranValue)
        {
            try
            {
                Oledbcomm.CommandText = "select accept_check FROM admin";
                // digit is a zero-based position; for example, accept_check "1010", digit 2 and
                // tranValue "1" compare "1" with "1" and return true, while a position past the
                // end throws and returns false.
                if (Oledbcomm.ExecuteScalar().ToString().Substring(digit, 1) == tranValue)
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        public bool TransSubmit(int digit, string tranValue)
        {
            string acceptcheck = "";

            try
            {
                Oledbcomm.CommandText = "SELECT accept_check FROM admin";
                acceptcheck = Oledbcomm.ExecuteScalar().ToString();
                if (acceptcheck != "")
                {
                    // Replaces the character at digit; for example "1010" with digit 1 and
                    // tranValue "1" becomes "1" + "1" + "10" = "1110", and a longer tranValue
                    // lengthens the string.
                    acceptcheck = acceptcheck.Substring(0, digit) + tranValue + acceptcheck.Substring(digit + 1);
                    // The value is written in quotes, so the column receives it as text.
                    // The method succeeds only when exactly one admin row is updated.
                    Oledbcomm.CommandText = "UPDATE admin SET accept_check='" + acceptcheck + "'";
                    if (Oledbcomm.ExecuteNonQuery() == 1)
                        return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        public DataTable MakeData() 
        {
            try
            {
                // Ranks products by their number of BuySell_products rows; the inner join leaves
                // out products that have no such rows.
                Oledbcomm.CommandText = "SELECT  TOP 100 p1.num,p1.pcode, p1.pname,p1.pstandard,p1.pdstandard,p1.punit,p1.pstock_price,p1.psale_price,p1.pretail_price,p1.last_price FROM Products p1 INNER JOIN (SELECT  p_num, count(*) AS bscount FROM BuySell_products GROUP BY p_num) bsp ON bsp.p_num = p1.num  ORDER BY bscount DESC";
                dt = new DataTable("data");
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception e)
            {
                // On failure the error is logged and dt is still returned, holding whatever the
                // fill produced.
                exception(e.ToString());
            }
            return dt;
        }

        public void exception(string ee)
        {
            try
            {
                // Loads the existing log as an XML DataSet, appends one row and rewrites the whole
                // file, so each call rewrites the complete log.
                var file_err = new DataSet();
                if (new FileInfo(Application.StartupPath + "\\err.log").Exists)
                    file_err.ReadXml(Application.StartupPath + "\\err.log");
                if (!file_err.Tables.Contains("log"))
                    file_err.Tables.Add("log");
                if (!file_err.Tables["log"].Columns.Contains("list"))
                    file_err.Tables["log"].Columns.Add("list");
                DataRow dr;
                dr = file_err.Tables["log"].NewRow();
                // Each entry is the current time, a newline, then the message.
                dr["list"] = (DateTime.Now.ToString() + "\n" + ee);
                file_err.Tables["log"].Rows.Add(dr);
                // Any failure, including an unreadable log file, is swallowed so that logging
                // never throws to the caller.
                file_err.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch
            { }
        }

        public bool ExecuteNonQuery(string qry)
        {
            int r = 0;
            try
            {
                dt = new DataTable();
                Oledbcomm.CommandText = qry;
                r = Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            // False covers both a failed command and one that affected no rows; the two cases are
            // not distinguished.
            return r > 0 ? true : false;
        }

        public DataTable ExecuteQuery(string qry)
        {
            try
            {
                // An open reader on the connection would block the fill, so it is closed first.
                if (Oledbreader != null)
                    if (!Oledbreader.IsClosed)
                        Oledbreader.Close();
                dt = new DataTable();
                // Rebinds the command to the class connection before use.
                Oledbcomm.Connection = Oledbconn;
                Oledbcomm.CommandText = qry;
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception er)
            {
                exception(er.ToString());
            }
            finally
            {
            }
            // Returns an empty or partly filled table rather than null when the query fails.
            return dt;
        }

        public object ExecuteScalar(string qry)
        {
            object sValue = null;
            try
            {
                Oledbcomm.CommandText = qry;
                sValue = Oledbcomm.ExecuteScalar();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            // Null, DBNull (whose text is empty) and empty strings all come back as boxed 0, so
            // callers cannot tell a missing value from zero.
            return (sValue == null || string.IsNullOrEmpty((sValue.ToString()))) ? 0 : sValue;
        }

        public DataTable GetbuySell(long keyindex_in)
        {
            dt = new DataTable();
            try
            {
                // keyindex_in is a number and is appended to the query text as-is.
                Oledbcomm.CommandText = "SELECT * FROM BuySell AS bs where keyindex=" + keyindex_in;
                // Relies on the adapter's SelectCommand already being Oledbcomm, as set by the
                // other query methods.
                Oledbadapter.Fill(dt);
            }
            catch (Exception er)
            {
                exception(er.ToString());
            }
            return dt;
        }
    }
}
