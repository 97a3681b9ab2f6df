/*
 * Helpers for the DBCONN5 class that build parameterized WHERE fragments, turn numeric type codes
 * into display labels, and convert, round and comma-format numeric strings. Diagram_where_pra puts
 * its parameters on the shared Oledbcomm command, so the caller must run the returned fragment on
 * that same command before anything else clears its parameters. com, com_clong and ConvertInt64
 * all round through Roundup and Mathup. Every error is caught and appended to err.log by
 * exception, so callers get a fallback value instead of an exception.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DBCONN5
    {
        private string Diagram_where_pra(string[] column_name, string[] where, bool day_check)
        {
            string where_sql = "";
            // o becomes 1 once a condition has been written, so "and " goes only between
            // conditions and never before the first.
            int o = 0;

            try
            {
                // Clearing first keeps only this call's parameters on the command. OleDb binds
                // parameters by position, so they are added in the same order as their
                // placeholders.
                Oledbcomm.Parameters.Clear();

                for (int i = 0; i < column_name.Length; i++)
                {
                    if (o != 0 && (where[i * 2] != "" || where[i * 2 + 1] != "")) where_sql = where_sql + "and ";

                    if (where[i * 2] != "" && where[i * 2] == where[i * 2 + 1])
                    {
                        // When day_check is set, the first column is always treated as a day
                        // range. The bounds are widened with make_start and make_end and written
                        // in as cdate literals; the first 10 characters of the "u" format give
                        // yyyy-MM-dd. No parameters are added for this column.
                        if (i == 0 & day_check)
                        {
                            where_sql = where_sql + "(" + column_name[i] + " between cdate('" + make_start(Convert.ToDateTime(where[i * 2]), "day").ToString("u").Substring(0, 10) + "') and cdate('" + make_end(Convert.ToDateTime(where[i * 2 + 1]), "day").ToString("u").Substring(0, 10) + "'))";
                        }
                        else
                        {
                            Oledbcomm.Parameters.AddWithValue("@" + i + "0", where[i * 2]);
                            where_sql = where_sql + "(" + column_name[i] + "=@" + i + "0) ";
                        }
                        o = 1;
                    }

                    else if (where[i * 2] != where[i * 2 + 1])
                    {
                        if (i == 0 & day_check)
                        {
                            where_sql = where_sql + "(" + column_name[i] + " between cdate('" + make_start(Convert.ToDateTime(where[i * 2]), "day").ToString("u").Substring(0, 10) + "') and cdate('" + make_end(Convert.ToDateTime(where[i * 2 + 1]), "day").ToString("u").Substring(0, 10) + "'))";
                        }
                        else
                        {
                            Oledbcomm.Parameters.AddWithValue("@" + i + "1", where[i * 2]);
                            Oledbcomm.Parameters.AddWithValue("@" + i + "2", where[i * 2 + 1]);
                            where_sql = where_sql + "(" + column_name[i] + " between @" + i + "1 and @" + i + "2) ";
                        }
                        o = 1;
                    }
                }
            }
            catch (Exception EE) { exception(EE.ToString()); }

            return where_sql;
        }

        /// <summary>
        /// Maps code strings to fixed labels. Codes 3–6 and 9–12 return the same four labels in
        /// pairs (3 and 9, 4 and 10, and so on). An empty string returns "". Any other unmatched
        /// code falls through to the same label as code "1".
        /// </summary>
        public string c_sub_type(string str)
        {
            try
            {

                if (str == "")
                {
                    return "";
                }
                if (str == "1")
                {
                    return "매출";
                }
                if (str == "2")
                {
                    return "반품출";
                }
                if (str == "3")
                {
                    return "기증";
                }
                if (str == "4")
                {
                    return "대여";
                }
                if (str == "5")
                {
                    return "샘플";
                }
                if (str == "6")
                {
                    return "지원";
                }
                if (str == "7")
                {
                    return "매입";
                }
                if (str == "8")
                {
                    return "반품입";
                }
                if (str == "9")
                {
                    return "기증";
                }
                if (str == "10")
                {
                    return "대여";
                }
                if (str == "11")
                {
                    return "샘플";
                }
                if (str == "12")
                {
                    return "지원";
                }
                if (str == "20")
                {
                    return "조립출고";
                }
                if (str == "21")
                {
                    return "조립입고";
                }
            }
            catch (Exception EE) { exception(EE.ToString()); }
            return "매출";
        }
        /// <summary>
        /// Returns 0 for DBNull or an empty string. Otherwise the value is rounded half away from
        /// zero to an integer, so "2.5" becomes 3. If that conversion throws, the digits before the
        /// first '.' are parsed instead.
        /// </summary>
        public long ConvertInt64(object aaa)
        {

            long a;

            if (aaa is DBNull || aaa.ToString() == "")
            {
                a = 0;
            }
            else
            {
                try
                {
                    a = Convert.ToInt64(Roundup(aaa.ToString(), 0));
                }
                catch
                {
                    a = Convert.ToInt64(aaa.ToString().Split('.')[0]);
                }
            }
            return a;

        }
        /// <summary>
        /// Pads or rounds str to a fixed number of decimals and can add thousands separators. For
        /// "price" the decimal count and rounding mode come from p_num and p_pro, and for "unit"
        /// from u_num and u_pro. Any other type uses 0 decimals and mode 0. For example, "1234.567"
        /// with 2 decimals, mode 1 and com true gives "1,234.57".
        /// </summary>
        public string com(string str, bool com, string type)
        {
            int digits = 0;
            int chk_p = 0;


            if (type == "price")
            {
                digits = p_num;
                chk_p = p_pro;
            }
            else if (type == "unit")
            {
                digits = u_num;
                chk_p = u_pro;
            }

            // Mode 3 is handled the same as mode 1, which rounds half away from zero.
            if (chk_p == 3) { chk_p = 1; }

            // Null, empty and "NaN" are formatted as zero, so with 2 decimals they become "0.00".
            if (str == null || str == "" || str == "NaN") str = "0";

            string[] ss = str.Split('.');
            string aa;
            try
            {
                if (ss.Length == 1)
                {
                    if (com)
                    {
                        if (digits == 0)
                            aa = System.Text.RegularExpressions.Regex.Replace(ss[0], @"(?<=\d)(?=(\d\d\d)+$)", ",");
                        else
                            aa = System.Text.RegularExpressions.Regex.Replace(ss[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + ".".PadRight(digits + 1, '0');
                    }
                    else
                    {
                        if (digits == 0)
                            aa = ss[0];
                        else
                            aa = ss[0] + ".".PadRight(digits + 1, '0');
                    }
                }
                else
                {
                    // Rounding only happens when the fraction is longer than allowed. Mode 0 uses
                    // Mathup, mode 1 uses Roundup, and mode 2 cuts the fraction down to the
                    // allowed length.
                    if (ss[1].Length > digits)
                    {
                        if (chk_p == 0)
                        {
                            str = Mathup(str, digits);
                        }
                        else if (chk_p == 1)
                        {
                            str = Roundup(str, digits);
                        }
                        else if (chk_p == 2)
                        {
                            if (digits == 0) str = ss[0];
                            else str = ss[0] + "." + ss[1].Substring(0, digits);
                        }

                        if (com)
                        {
                            if (str.Split('.').Length == 1)
                            {
                                aa = System.Text.RegularExpressions.Regex.Replace(str, @"(?<=\d)(?=(\d\d\d)+$)", ",");
                            }
                            else
                            {
                                aa = System.Text.RegularExpressions.Regex.Replace(str.Split('.')[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + "." + str.Split('.')[1];
                            }
                        }
                        else
                        {
                            if (str.Split('.').Length == 1)
                            {
                                aa = str;
                            }
                            else
                            {
                                aa = str.Split('.')[0] + "." + str.Split('.')[1];
                            }
                        }
                    }
                    else
                    {
                        // A fraction that is shorter than allowed is padded with zeros on the
                        // right, so "3.5" with 2 decimals becomes "3.50".
                        if (com)
                            aa = System.Text.RegularExpressions.Regex.Replace(ss[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + "." + ss[1].PadRight(digits, '0');
                        else
                            aa = ss[0] + "." + ss[1].PadRight(digits, '0');
                    }
                }
            }
            catch (Exception e) { exception(e.ToString()); aa = str; }
            return aa;
        }
        /// <summary>
        /// Rounds half away from zero by working on the absolute value and then putting the sign
        /// back: -2.5 at 0 digits gives 0.5+2.5=3, then floor gives 3, so the result is -3. Input
        /// that cannot be parsed is returned unchanged.
        /// </summary>
        string Roundup(string value, int digits)
        {
            try
            {
                double dbl = Convert.ToDouble(value);
                int sign = System.Math.Sign(dbl);
                double pw = System.Math.Pow(10.0, (double)digits);
                double num1 = System.Math.Floor(System.Math.Abs(dbl) * pw + 0.5);
                double v = (sign * num1) / pw;
                return v.ToString();
            }
            catch { return value; }
        }
        string Mathup(string value, int digits)
        {
            try
            {
                double dbl = Convert.ToDouble(value);
                int sign = System.Math.Sign(dbl);
                double pw = System.Math.Pow(10.0, (double)digits);
                // Adding 0.9 before the floor rounds up (away from zero) whenever the dropped part
                // is at least 0.1 of the last kept unit. At 0 digits, 2.1 becomes 3 but 2.05 stays
                // 2.
                double num1 = System.Math.Floor(System.Math.Abs(dbl) * pw + 0.9);
                double v = (sign * num1) / pw;
                return v.ToString();
            }
            catch { return value; }
        }
        /// <summary>
        /// A blank or whitespace-only string is returned as it is. With com set, the value is
        /// rounded half away from zero to an integer and commas are added. Without com, it goes
        /// through Mathup to an integer with no commas.
        /// </summary>
        private string com_clong(string aa, bool com)
        {

            if (aa.Trim() == "")
            {
                return aa;
            }
            try
            {
                if (com == true)
                {
                    return System.Text.RegularExpressions.Regex.Replace(Roundup(aa, 0), @"(?<=\d)(?=(\d\d\d)+$)", ",");
                }
                else
                {
                    return Mathup(aa, 0);
                }

            }
            catch (Exception EE) { exception(EE.ToString()); }

            return aa;
        }
        public string decom(string str)
        {
            return str.Replace(",", "");
        }

        /// <summary>
        /// Reads the whole err.log DataSet (table "log", column "list") if the file exists, adds
        /// one row with a timestamp and the message, and writes the whole file back. Any failure is
        /// swallowed, so logging never throws back to the caller.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                DataSet logds = new DataSet();

                if (new System.IO.FileInfo(Application.StartupPath + "\\err.log").Exists) logds.ReadXml(Application.StartupPath + "\\err.log");

                if (!logds.Tables.Contains("log")) logds.Tables.Add("log");
                if (!logds.Tables["log"].Columns.Contains("list")) logds.Tables["log"].Columns.Add("list");

                DataRow dr = logds.Tables["log"].NewRow();
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;
                logds.Tables["log"].Rows.Add(dr);
                logds.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch { }
        }
    }
}
