using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace selvalin
{
    /// <summary>
    /// The helpers the DBCONN2 reports call bare. They follow DBCONN5 (DBCONN5.TotalBalances.cs, DBCONN5.Helpers.cs),
    /// which holds the same set for the same kind of report, and use this instance's own display
    /// settings and command, which xml_load refreshes before each report.
    /// </summary>
    public partial class DBCONN2
    {
        /// <summary>
        /// Formats a numeric string for display. type "price" or "unit" picks the decimal count and
        /// rounding mode from probe.xml; any other type uses 0 decimals and mode 0. Mode 0 rounds up
        /// via Mathup, 1 and 3 round half away from zero, and 2 truncates. The result always has
        /// exactly the decimal count, for example "1234" with 2 decimals gives "1,234.00".
        /// </summary>
        public string com(string str, bool com, string type)
        {
            int num = 0;
            int pro = 0;
            if (type == "price")
            {
                num = p_num;
                pro = p_pro;
            }
            else if (type == "unit")
            {
                num = u_num;
                pro = u_pro;
            }
            if (pro == 3) pro = 1;

            // Null, empty and "NaN" are shown as zero.
            if (str == null || str == "" || str == "NaN") str = "0";

            string[] sts = str.Split('.');
            try
            {
                if (sts.Length == 1)
                {
                    string whole = com ? Regex.Replace(sts[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") : sts[0];
                    return num == 0 ? whole : whole + ".".PadRight(num + 1, '0');
                }
                else if (sts[1].Length <= num)
                {
                    string whole = com ? Regex.Replace(sts[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") : sts[0];
                    return whole + "." + sts[1].PadRight(num, '0');
                }
                else
                {
                    if (pro == 0) str = Mathup(str, num);
                    else if (pro == 1) str = Roundup(str, num);
                    else if (pro == 2) str = (num == 0) ? sts[0] : sts[0] + "." + sts[1].Substring(0, num);

                    // Rounding drops trailing zeros, so the decimal count is restored here.
                    string[] parts = str.Split('.');
                    if (num == 0) str = parts[0];
                    else if (parts.Length == 1) str = parts[0] + ".".PadRight(num + 1, '0');
                    else str = parts[0] + "." + parts[1].PadRight(num, '0');

                    if (com)
                    {
                        parts = str.Split('.');
                        if (parts.Length == 1) return Regex.Replace(str, @"(?<=\d)(?=(\d\d\d)+$)", ",");
                        return Regex.Replace(parts[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + "." + parts[1];
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return str;
        }

        /// <summary>
        /// Whole-number form. With com it rounds half away from zero and adds commas; without com
        /// it rounds up via Mathup and adds no commas. Blank text is returned unchanged.
        /// </summary>
        private string com_clong(string aa, bool com)
        {
            if (aa.Trim() == "") return aa;
            try
            {
                if (com) return Regex.Replace(Roundup(aa, 0), @"(?<=\d)(?=(\d\d\d)+$)", ",");
                return Mathup(aa, 0);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return aa;
        }

        /// <summary>
        /// Rounds half away from zero: 1.235 at 2 digits gives 1.24 and -2.5 at 0 digits gives -3.
        /// Text that does not parse is returned unchanged.
        /// </summary>
        private string Roundup(string value, int digits)
        {
            try
            {
                double dbl = Convert.ToDouble(value);
                int sign = Math.Sign(dbl);
                double pw = Math.Pow(10.0, digits);
                double num1 = Math.Floor(Math.Abs(dbl) * pw + 0.5);
                return ((sign * num1) / pw).ToString();
            }
            catch { return value; }
        }

        /// <summary>
        /// Like Roundup but adds 0.9, so a remainder of at least a tenth of the last kept digit
        /// rounds the magnitude up: 1.231 at 2 digits gives 1.24, while 1.2309 gives 1.23.
        /// </summary>
        private string Mathup(string value, int digits)
        {
            try
            {
                double dbl = Convert.ToDouble(value);
                int sign = Math.Sign(dbl);
                double pw = Math.Pow(10.0, digits);
                double num1 = Math.Floor(Math.Abs(dbl) * pw + 0.9);
                return ((sign * num1) / pw).ToString();
            }
            catch { return value; }
        }

        /// <summary>
        /// First moment of the period: "day" is 00:00:00 of the same day, "month" the 1st of the
        /// month, "quater" the 1st of its quarter, "half" the 1st of January or July and "year" the
        /// 1st of January. Any other type is treated as "day".
        /// </summary>
        private DateTime make_start(DateTime date, string type)
        {
            date = date.Date;
            if (type == "month" || type == "quater" || type == "half" || type == "year")
            {
                date = date.AddDays(-(date.Day - 1));
                if (type == "quater") date = date.AddMonths(-((date.Month - 1) % 3));
                else if (type == "half") date = date.AddMonths(-((date.Month - 1) % 6));
                else if (type == "year") date = date.AddMonths(-(date.Month - 1));
            }
            return date;
        }

        /// <summary>
        /// Last second (23:59:59) of the period, with the same types as make_start.
        /// </summary>
        private DateTime make_end(DateTime date, string type)
        {
            date = date.Date;
            if (type == "month" || type == "quater" || type == "half" || type == "year")
            {
                date = date.AddDays(-(date.Day - 1));
                if (type == "quater") date = date.AddMonths(2 - (date.Month - 1) % 3);
                else if (type == "half") date = date.AddMonths(5 - (date.Month - 1) % 6);
                else if (type == "year") date = date.AddMonths(12 - date.Month);
                date = date.AddMonths(1).AddDays(-1);
            }
            return date.AddHours(23).AddMinutes(59).AddSeconds(59);
        }

        /// <summary>
        /// Builds the WHERE body for a filter, as DBCONN5 does. where holds two entries per column:
        /// the lower bound at i*2 and the upper at i*2+1. Equal non-empty bounds give an equality
        /// test and different bounds a between. With day_check, column 0 is a date whose bounds go
        /// into the text as whole days; every other bound is added to the shared command as a
        /// parameter in the order of its placeholder.
        /// </summary>
        private string Diagram_where_pra(string[] column_name, string[] where, bool day_check)
        {
            string text = "";
            int o = 0;
            try
            {
                Oledbcomm.Parameters.Clear();
                for (int i = 0; i < column_name.Length; i++)
                {
                    if (o != 0 && (where[i * 2] != "" || where[i * 2 + 1] != "")) text = text + "and ";

                    if (where[i * 2] != "" && where[i * 2] == where[i * 2 + 1])
                    {
                        if (i == 0 & day_check)
                            text = text + "(" + column_name[i] + " between cdate('" + make_start(Convert.ToDateTime(where[i * 2]), "day").ToString("u").Substring(0, 10) + "') and cdate('" + make_end(Convert.ToDateTime(where[i * 2 + 1]), "day").ToString("u").Substring(0, 10) + "'))";
                        else
                        {
                            Oledbcomm.Parameters.AddWithValue("@" + i + "0", where[i * 2]);
                            text = text + "(" + column_name[i] + "=@" + i + "0) ";
                        }
                        o = 1;
                    }
                    else if (where[i * 2] != where[i * 2 + 1])
                    {
                        if (i == 0 & day_check)
                            text = text + "(" + column_name[i] + " between cdate('" + make_start(Convert.ToDateTime(where[i * 2]), "day").ToString("u").Substring(0, 10) + "') and cdate('" + make_end(Convert.ToDateTime(where[i * 2 + 1]), "day").ToString("u").Substring(0, 10) + "'))";
                        else
                        {
                            Oledbcomm.Parameters.AddWithValue("@" + i + "1", where[i * 2]);
                            Oledbcomm.Parameters.AddWithValue("@" + i + "2", where[i * 2 + 1]);
                            text = text + "(" + column_name[i] + " between @" + i + "1 and @" + i + "2) ";
                        }
                        o = 1;
                    }
                }
            }
            catch (Exception ex) { exception(ex.ToString()); }
            return text;
        }

        /// <summary>
        /// Label of a Call.call_type, in the bands DBCONN.Db_trade_call uses: below 10 cash, 11 to
        /// 19 account, 21 to 29 note, anything else card. Empty or non-numeric text gives "".
        /// </summary>
        private string Convert_call_type(string str)
        {
            int t;
            if (!int.TryParse(str, out t)) return "";
            if (t < 10) return "현금";
            if (t > 10 && t < 20) return "계좌";
            if (t > 20 && t < 30) return "어음";
            return "카드";
        }

        /// <summary>
        /// Splits an amount into {supply, tax} by the amount option: "1" adds amount percent on
        /// top, "2" takes it out of a tax-included amount, and "3" or a rate of 0 is tax free.
        /// The same rule as DBCONN5.tax_calcu.
        /// </summary>
        private string[] tax_calcu(string str, string amount, string type)
        {
            string[] tax = { str, "0" };
            int abc = 0;
            try
            {
                if (num_check(amount)) abc = Convert.ToInt32(amount);

                if (type == "1")
                {
                    tax[0] = ConvertInt64(Convert.ToDouble(str)).ToString();
                    tax[1] = ConvertInt64(Convert.ToDouble(str) * Convert.ToDouble(abc) / 100).ToString();
                }
                else if (type == "2")
                {
                    tax[0] = ConvertInt64(ConvertInt64(Convert.ToDouble(str) / (Convert.ToDouble(abc) / 100 + 1))).ToString();
                    tax[1] = (ConvertInt64(Convert.ToDouble(str)) - ConvertInt64(tax[0])).ToString();
                }
                else if (abc == 0 || type == "3")
                {
                    tax[0] = ConvertInt64(Convert.ToDouble(str)).ToString();
                    tax[1] = "0";
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return tax;
        }

        /// <summary>
        /// True when the text is a number: digits with at most one '.' and an optional leading '-'.
        /// An empty string counts as a number, as in DBCONN5.
        /// </summary>
        private bool num_check(string str)
        {
            if (str == null) return false;
            if (str == "") return true;
            double d;
            return double.TryParse(str, out d);
        }

        /// <summary>
        /// Digits only; blank text is rejected. Guards the record numbers the lookups below put
        /// into their SQL.
        /// </summary>
        private bool num_ok(string str)
        {
            if (str == null || str.Trim() == "") return false;
            for (int j = 0; j < str.Length; j++)
                if (!char.IsNumber(str, j)) return false;
            return true;
        }

        /// <summary>
        /// Reads one row of a master table by num into a string array of the given columns; every
        /// element stays "" when num is blank, not all digits, or matches no row. A command of its
        /// own is used, so the shared command, its text and its parameters are left as they were.
        /// </summary>
        private string[] get_row(string table, string columns, int count, string num)
        {
            string[] values = new string[count];
            for (int i = 0; i < count; i++) values[i] = "";
            if (num_ok(num))
            {
                try
                {
                    using (OleDbCommand comm = new OleDbCommand("select " + columns + " from " + table + " where num=?", Oledbconn))
                    {
                        comm.Parameters.AddWithValue("@num", Convert.ToInt64(num));
                        using (OleDbDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                for (int i = 0; i < count; i++) values[i] = reader[i].ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            return values;
        }

        /// <summary>{ocode, onames} of an Office row.</summary>
        private string[] get_office(string num)
        {
            return get_row("Office", "ocode,onames", 2, num);
        }

        /// <summary>{ucode, uname} of a Users row.</summary>
        private string[] get_user(string num)
        {
            return get_row("Users", "ucode,uname", 2, num);
        }

        /// <summary>{bacode, banumber, baname} of a Bank row.</summary>
        private string[] get_bank(string num)
        {
            return get_row("Bank", "bacode,banumber,baname", 3, num);
        }

        /// <summary>{icode, igname, iuname, itype, iuact, irelative} of an Item row.</summary>
        private string[] get_item(string num)
        {
            return get_row("Item", "icode,igname,iuname,itype,iuact,irelative", 6, num);
        }
    }
}
