using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace selvalin
{
    /// <summary>
    /// Display helpers (com, com_clong, decom, Roundup, make_start, make_end) and lookups
    /// (get_office, get_user, ...) that the DBCONN pieces call bare. They follow the sets that
    /// DBCONN5 (DBCONN5.TotalBalances.cs, DBCONN5.Helpers.cs) and REGISTER_TAX.MenuActions.cs hold for themselves, and use
    /// DBCONN's own display settings, which xml_setting loads from probe.xml.
    /// </summary>
    public partial class DBCONN
    {
        #region 표시 형식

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
        /// Whole-number form. With com it rounds half away from zero and adds commas ("1234567.6"
        /// gives "1,234,568"); without com it rounds up via Mathup and adds no commas, the form
        /// the amounts are sent and stored in. Blank text is returned unchanged.
        /// </summary>
        public string com_clong(string aa, bool com)
        {
            if (aa == null || aa.Trim() == "") return aa;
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
        /// Removes the thousands separators that com and com_clong add; the decimal point stays.
        /// </summary>
        public string decom(string str)
        {
            return str.Replace(",", "");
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
        /// Last second (23:59:59) of the period, with the same types as make_start: for example
        /// 2024-05-14 gives 2024-05-31 23:59:59 for "month" and 2024-12-31 23:59:59 for "year".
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
        /// Splits an amount into {supply, tax} by the amount option: "1" adds amount percent on
        /// top, "2" takes it out of a tax-included amount (the tax is the remainder, so supply plus
        /// tax is the rounded amount), and "3" or a rate of 0 is tax free. The same rule as
        /// DBCONN5.tax_calcu.
        /// </summary>
        private string[] tax_calcu2(string str, string amount, string type)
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
        /// Label of Office.use_type: "0" is in use and "1" is not; other values are returned as
        /// they are. Db_search_office and frmSearchItem treat '0' as the partners in use.
        /// </summary>
        private string change_use(string aaa)
        {
            if (aaa == "0") return "사용";
            if (aaa == "1") return "사용안함";
            return aaa;
        }

        #endregion

        #region 기초자료 조회

        /// <summary>
        /// Digits only; blank text is rejected. Guards the record numbers of the lookups below.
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

        /// <summary>{icode, igname, iuname, itype, iuact, irelative} of an Item row.</summary>
        private string[] get_item(string num)
        {
            return get_row("Item", "icode,igname,iuname,itype,iuact,irelative", 6, num);
        }

        /// <summary>{bacode, banumber, baname} of a Bank row.</summary>
        private string[] get_bank(string num)
        {
            return get_row("Bank", "bacode,banumber,baname", 3, num);
        }

        /// <summary>{bacode, baname} of a Card row.</summary>
        private string[] get_card(string num)
        {
            return get_row("Card", "bacode,baname", 2, num);
        }

        /// <summary>
        /// For a deposit/withdrawal entry (Inout atype 5) of keyindex with item inum, returns {item
        /// name, related name, related user}. The item's irelative says what ref_num points at: 2
        /// a partner, 3 an employee, 4 a card, 5 a note; 1 nothing. An unknown item reads as
        /// "입출금".
        /// </summary>
        private string[] get_item_relation(string inum, string keyindex)
        {
            string[] r = { "", "", "" };
            try
            {
                string[] item = get_item(inum);
                r[0] = item[2] != "" ? item[2] : "입출금";

                string ref_num = "";
                if (num_ok(keyindex))
                {
                    using (OleDbCommand comm = new OleDbCommand("select ref_num from Inout where keyindex=? and atype=5", Oledbconn))
                    {
                        comm.Parameters.AddWithValue("@keyindex", Convert.ToInt64(keyindex));
                        object o = comm.ExecuteScalar();
                        if (o != null && o != DBNull.Value) ref_num = o.ToString();
                    }
                }

                if (item[5] == "2") r[1] = get_office(ref_num)[1];
                else if (item[5] == "3") r[2] = get_user(ref_num)[1];
                else if (item[5] == "4") r[1] = get_card(ref_num)[1];
                else if (item[5] == "5") r[1] = "어음";
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return r;
        }

        /// <summary>
        /// Runs a select on a command of its own with the values bound in order, and returns the
        /// rows in a table of the given name.
        /// </summary>
        private DataTable fill_table(string name, string sql, params object[] values)
        {
            DataTable table = new DataTable(name);
            try
            {
                using (OleDbCommand comm = new OleDbCommand(sql, Oledbconn))
                {
                    foreach (object value in values)
                        comm.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(comm))
                    {
                        adapter.Fill(table);
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return table;
        }

        /// <summary>
        /// Runs an insert, update or delete on a command of its own with the values bound in
        /// order, and returns the number of rows changed (0 after an error, which is logged).
        /// </summary>
        private int run_query(string sql, params object[] values)
        {
            try
            {
                using (OleDbCommand comm = new OleDbCommand(sql, Oledbconn))
                {
                    foreach (object value in values)
                        comm.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
                    return comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Runs a scalar select on a command of its own; null when there is no row or it fails.
        /// </summary>
        private object run_scalar(string sql, params object[] values)
        {
            try
            {
                using (OleDbCommand comm = new OleDbCommand(sql, Oledbconn))
                {
                    foreach (object value in values)
                        comm.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
                    object o = comm.ExecuteScalar();
                    return o == DBNull.Value ? null : o;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Number of slips entered (Appear rows). MAIN.asign_check compares it with the trial
        /// bounds.
        /// </summary>
        public long limit_check()
        {
            object o = run_scalar("select count(*) from Appear");
            return o == null ? 0 : ConvertInt64(o);
        }

        /// <summary>
        /// Kind of the slip keyindex (Appear.atype): 1 purchase, 2 sale, 3 collection, 4 payment,
        /// 5 deposit/withdrawal, 7 assembly; 0 when there is no such slip.
        /// </summary>
        public int chase_link(long keyindex)
        {
            object o = run_scalar("select atype from Appear where keyindex=?", keyindex);
            return o == null ? 0 : Convert.ToInt32(o);
        }

        /// <summary>
        /// Removes the lines of the assembly slip held in the keyindex field, as delete_appear and
        /// delete_buysell do for its header: the consumed (조립출고) and produced (조립입고) lines are
        /// the slip's BuySell_products rows, which delete_products_part removes.
        /// </summary>
        public void delete_products_part_bom()
        {
            delete_products_part(keyindex);
        }

        /// <summary>
        /// The quick search of the main window. Table 0 holds the partners and table 1 the products
        /// whose code, name, representative, phone, spec or barcode contain str. Partner columns:
        /// o1 name, o2 representative, o3 phone, o4 num, o5 " [code]", o6 address, o7 code.
        /// Product columns: p1 name, p2 sale price, p3 current stock, p4 num, p5 " [spec]", p6
        /// code, p7 "code,name,spec,detail spec" (the product filter of the reports), p8 name.
        /// </summary>
        public DataSet quick_search(string str)
        {
            DataSet ds = new DataSet("quick");
            DataTable office = new DataTable("office");
            for (int i = 1; i <= 7; i++) office.Columns.Add("o" + i);
            DataTable product = new DataTable("product");
            for (int i = 1; i <= 8; i++) product.Columns.Add("p" + i);
            ds.Tables.Add(office);
            ds.Tables.Add(product);
            if (str == null || str.Trim() == "") return ds;

            try
            {
                DataTable t = fill_table("o", "select num,ocode,onames,oname,ophone,oaddress1,oaddress2 from Office where ocode+onames+oname+ophone like '%'+?+'%' order by ocode,onames", str);
                foreach (DataRow r in t.Rows)
                {
                    DataRow n = office.NewRow();
                    n["o1"] = r["onames"].ToString();
                    n["o2"] = r["oname"].ToString();
                    n["o3"] = r["ophone"].ToString();
                    n["o4"] = r["num"].ToString();
                    n["o5"] = r["ocode"].ToString() == "" ? "" : " [" + r["ocode"] + "]";
                    n["o6"] = (r["oaddress1"] + " " + r["oaddress2"]).Trim();
                    n["o7"] = r["ocode"].ToString();
                    office.Rows.Add(n);
                }

                t = fill_table("p", "select num,pcode,pname,pstandard,pdstandard,psale_price from Products where pcode+pname+pstandard+pbacode like '%'+?+'%' order by pcode,pname,pstandard,pdstandard", str);
                foreach (DataRow r in t.Rows)
                {
                    DataRow n = product.NewRow();
                    n["p1"] = r["pname"].ToString();
                    n["p2"] = "판매가: " + com(r["psale_price"].ToString(), true, "price");
                    n["p3"] = com(Db_product_now_unit(r["num"].ToString()), true, "unit");
                    n["p4"] = r["num"].ToString();
                    n["p5"] = r["pstandard"].ToString() == "" ? "" : " [" + r["pstandard"] + "]";
                    n["p6"] = r["pcode"].ToString();
                    n["p7"] = r["pcode"] + "," + r["pname"] + "," + r["pstandard"] + "," + r["pdstandard"];
                    n["p8"] = r["pname"].ToString();
                    product.Rows.Add(n);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return ds;
        }

        /// <summary>
        /// Suggestions while typing a product name: num, name, code, pstandard, pdstandard.
        /// </summary>
        public DataTable quick_search_product(string str)
        {
            return quick_search_product_1(str);
        }

        /// <summary>
        /// Products whose name contains str, as num, name, code, pstandard, pdstandard. The report
        /// filters store "code,name,pstandard,pdstandard" from these columns.
        /// </summary>
        public DataTable quick_search_product_1(string str)
        {
            return fill_table("product", "select num,pname AS name,pcode AS code,pstandard,pdstandard from Products where pname like '%'+?+'%' order by pcode,pname,pstandard,pdstandard", str ?? "");
        }

        /// <summary>Employees whose name contains str, as num, name, code.</summary>
        public DataTable quick_search_user(string str)
        {
            return fill_table("user", "select num,uname AS name,ucode AS code from Users where uname like '%'+?+'%' order by ucode,uname", str ?? "");
        }

        /// <summary>
        /// Partners whose code, name, representative or phone contain str, as num, name, code.
        /// type "매입" keeps otype 1 and 3 and "매출" otype 2, 3 and 4, as in Db_search_office;
        /// use_type 2 keeps every partner, any other value only those with that use_type.
        /// </summary>
        public DataTable quick_search_office(string str, string type, int use_type)
        {
            string sql = "select num,onames AS name,ocode AS code from Office where ocode+onames+oname+ophone like '%'+?+'%'";
            if (type == "매입") sql += " and otype in (1,3)";
            else if (type == "매출") sql += " and otype in (2,3,4)";
            if (use_type != 2)
            {
                sql += " and use_type=?";
                return fill_table("office", sql + " order by ocode,onames", str ?? "", use_type.ToString());
            }
            return fill_table("office", sql + " order by ocode,onames", str ?? "");
        }

        /// <summary>Bank accounts whose name contains str, as num, name, code.</summary>
        public DataTable quick_search_bank(string str)
        {
            return fill_table("bank", "select num,baname AS name,bacode AS code,banumber from Bank where baname like '%'+?+'%' order by bacode,baname", str ?? "");
        }

        /// <summary>Cards whose name contains str, as num, name, code.</summary>
        public DataTable quick_search_card(string str)
        {
            return fill_table("card", "select num,baname AS name,bacode AS code from Card where baname like '%'+?+'%' order by bacode,baname", str ?? "");
        }

        /// <summary>
        /// Deposit/withdrawal items (the user items, num above 5, as Db_search_inout lists them)
        /// whose name contains str, as num, name, code.
        /// </summary>
        public DataTable quick_search_iuname(string str)
        {
            return fill_table("item", "select num,iuname AS name,icode AS code from Item where num>5 and iuname like '%'+?+'%' order by icode,iuname", str ?? "");
        }

        /// <summary>
        /// Receivable/payable groups (Item.igname of iuact 2 to 5, as Db_search_debt) whose name
        /// contains str. Column 0 is the group name, also given as name.
        /// </summary>
        public DataTable quick_search_igname(string str)
        {
            return fill_table("igname", "select DISTINCT igname AS name from Item where (iuact=2 or iuact=3 or iuact=4 or iuact=5) and igname like '%'+?+'%'", str ?? "");
        }

        /// <summary>
        /// Expense (index 0, iuact 1) or income (any other index, iuact 7) groups whose name
        /// contains str, as Db_search_expense. Column 0 is the group name, also given as name.
        /// </summary>
        public DataTable quick_search_expense(string str, int index)
        {
            return fill_table("expense", "select DISTINCT igname AS name from Item where iuact=? and igname like '%'+?+'%'", index == 0 ? 1 : 7, str ?? "");
        }

        /// <summary>
        /// Department list of "부서등록": num, code, name and note of the Part rows; a non-empty str
        /// keeps the names that contain it.
        /// </summary>
        public DataTable Db_basic_upart(string str)
        {
            if (str == "")
                dt = fill_table("upart", "select num,part_code,part_name,part_content from Part order by part_code,part_name");
            else
                dt = fill_table("upart", "select num,part_code,part_name,part_content from Part where part_name like '%'+?+'%' order by part_code,part_name", str);
            return dt;
        }

        /// <summary>Employee list of "부서별사원등록"; the same list as Db_salary_user.</summary>
        public DataTable Db_basic_user(string str)
        {
            return Db_salary_user(str);
        }

        /// <summary>Bank account list of "자사은행계좌등록"; the same list as Db_search_bank.</summary>
        public DataTable Db_basic_bank(string str)
        {
            return Db_search_bank(str);
        }

        /// <summary>Card list of "신용카드등록"; the same list as Db_search_card.</summary>
        public DataTable Db_basic_card(string str)
        {
            return Db_search_card(str);
        }

        /// <summary>
        /// Deposit/withdrawal item list of "입출금항목등록"; the same list as Db_search_inout, which
        /// leaves out the fixed items 1 to 5.
        /// </summary>
        public DataTable Db_basic_inout(string str)
        {
            return Db_search_inout(str, "");
        }

        /// <summary>
        /// Deletes the master row number of the table INPUTBASIC names. An employee's pay rows go
        /// with it (the delete prompt says so), a category, theme or margin group takes its margin
        /// rows along, and "orders" removes the whole quotation or order as ord_del does. Any other
        /// name is ignored.
        /// </summary>
        public void Db_basic_delete(string name, int number, string type)
        {
            switch (name)
            {
                case "Products":
                case "Part":
                case "Office":
                case "Bank":
                case "Card":
                case "Item":
                case "EmpAttr":
                    run_query("delete from " + name + " where num=?", number);
                    break;
                case "Users":
                    DataTable salary = fill_table("salary", "select num from EmpSalary where user_num=?", number);
                    foreach (DataRow r in salary.Rows)
                    {
                        run_query("delete from EmpRecv where list_num=?", ConvertInt64(r["num"]));
                        run_query("delete from EmpDeduct where list_num=?", ConvertInt64(r["num"]));
                    }
                    run_query("delete from EmpSalary where user_num=?", number);
                    run_query("delete from Users where num=?", number);
                    break;
                case "Category":
                    run_query("delete from Margin_cate where cate_num=?", number);
                    run_query("delete from Category where num=?", number);
                    break;
                case "Tcategory":
                    run_query("delete from Margin_tcate where tcate_num=?", number);
                    run_query("delete from Tcategory where num=?", number);
                    break;
                case "Margin_group":
                    run_query("delete from Margin_cate where mg_num=?", number);
                    run_query("delete from Margin_tcate where mg_num=?", number);
                    run_query("delete from Margin_group where num=?", number);
                    break;
                case "orders":
                    ord_del(number);
                    break;
            }
        }

        #endregion

        #region 세금계산서

        /// <summary>
        /// The whole New_tax row num (every column), for the invoice windows and prints.
        /// </summary>
        public DataTable Db_tax_load(int num)
        {
            return fill_table("tax", "select * from New_tax where num=?", num);
        }

        /// <summary>
        /// Creates an empty New_tax row of kind atype (1 purchase, 2 sale) and returns its num;
        /// Db_New_tax_save fills it afterwards. 0 when the insert fails.
        /// </summary>
        public long Db_tax_num_input(int atype)
        {
            try
            {
                using (OleDbCommand comm = new OleDbCommand("insert into New_tax(atype,sbill_seq,company_state) values(?,0,0)", Oledbconn))
                {
                    comm.Parameters.AddWithValue("@atype", atype);
                    comm.ExecuteNonQuery();
                    // @@IDENTITY must run on the connection right after the insert.
                    comm.Parameters.Clear();
                    comm.CommandText = "select @@IDENTITY";
                    return ConvertInt64(comm.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Next invoice number of a month. prefix is "yyyy-MM-"; the number is the prefix and a
        /// four-digit sequence, 12 characters, for example "2024-05-0007". Amended invoices add
        /// "-01", "-02" to it (Db_tax_serial_modify), so only characters 8 to 11 are counted.
        /// </summary>
        public string Db_tax_serial(string prefix, string atype)
        {
            int next = 1;
            try
            {
                object o = run_scalar("select max(tax_number) from New_tax where atype=? and tax_number like ?", ConvertInt64(atype), prefix + "%");
                if (o != null)
                {
                    string max = o.ToString();
                    int seq;
                    if (max.Length >= prefix.Length + 4 && int.TryParse(max.Substring(prefix.Length, 4), out seq)) next = seq + 1;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return prefix + next.ToString().PadLeft(4, '0');
        }

        /// <summary>
        /// Links the slip keyindex to the invoice keys (BuySell.tax_out), the link that
        /// Db_tax_buysell_clear undoes and select_sell reads.
        /// </summary>
        public void Db_tax_buysell(string keyindex, long keys)
        {
            run_query("update BuySell set tax_out=? where keyindex=?", keys, ConvertInt64(keyindex));
        }

        /// <summary>
        /// Links every slip keyindex in nums to the invoice or statement keyindex (BuySell.tax_out).
        /// </summary>
        private void update_tax_out(ArrayList nums, long keyindex)
        {
            foreach (object num in nums)
                run_query("update BuySell set tax_out=? where keyindex=?", keyindex, ConvertInt64(num));
        }

        /// <summary>Invoice key of the slip keyindex (BuySell.tax_out); 0 when none.</summary>
        public long Db_get_tax_num(long keyindex)
        {
            object o = run_scalar("select tax_out from BuySell where keyindex=?", keyindex);
            return o == null ? 0 : ConvertInt64(o);
        }

        /// <summary>Invoice number (New_tax.tax_number) of the invoice key; "" when none.</summary>
        public string Db_load_tax_number(long tax_out)
        {
            object o = run_scalar("select tax_number from New_tax where num=?", tax_out);
            return o == null ? "" : o.ToString();
        }

        /// <summary>
        /// True when the invoice may not be rewritten from one slip: it has been sent
        /// (tax_send_check) or it sums up more than one slip.
        /// </summary>
        public bool Db_tax_sum_print_check(long tax_out)
        {
            if (tax_out == 0) return false;
            if (tax_send_check(tax_out.ToString())) return true;
            object o = run_scalar("select count(*) from BuySell where tax_out=?", tax_out);
            return o != null && ConvertInt64(o) > 1;
        }

        /// <summary>
        /// Deletes the invoice num and frees the slips linked to it.
        /// </summary>
        public void tax_del_new(string num)
        {
            long keys = ConvertInt64(num);
            Db_tax_buysell_clear(keys);
            run_query("delete from New_tax where num=?", keys);
        }

        /// <summary>
        /// The parties of the invoices in strnum (nums joined by commas), for the checks before
        /// sending: num, tax_number, both parties' names, representatives and serials, and the
        /// amounts with their four item lines.
        /// </summary>
        public DataTable getRegisterValidList(string strnum)
        {
            ArrayList values = new ArrayList();
            string marks = "";
            foreach (string s in strnum.Split(','))
            {
                if (s.Trim() == "") continue;
                values.Add(ConvertInt64(s.Trim()));
                marks += (marks == "" ? "?" : ",?");
            }
            if (marks == "") marks = "0";
            return fill_table("valid", "select num,tax_number,onames,oname,oserial,monames,moname,moserial,oemail,moemail,supply_price,tax_price,supply_0,supply_1,supply_2,supply_3,tax_0,tax_1,tax_2,tax_3 from New_tax where num in (" + marks + ")", values.ToArray());
        }

        /// <summary>
        /// The one-row "datas1" table the invoice and statement prints fill: totals (sum_supply,
        /// sum_tex, tex_total), etc (영수/청구), memos and the four item lines month_i, day_i,
        /// product_i, unit_i, price_i, supply_i, tax_i (i = 0 to 3).
        /// </summary>
        public DataTable Make_datas()
        {
            DataTable datas = new DataTable("datas1");
            datas.Columns.Add("sum_supply");
            datas.Columns.Add("sum_tex");
            datas.Columns.Add("tex_total");
            datas.Columns.Add("etc");
            datas.Columns.Add("memos");
            for (int i = 0; i < 4; i++)
            {
                datas.Columns.Add("month_" + i);
                datas.Columns.Add("day_" + i);
                datas.Columns.Add("product_" + i);
                datas.Columns.Add("unit_" + i);
                datas.Columns.Add("price_" + i);
                datas.Columns.Add("supply_" + i);
                datas.Columns.Add("tax_" + i);
            }
            datas.Rows.Add(datas.NewRow());
            return datas;
        }

        /// <summary>
        /// Supplier (s*: this company, from Admin) and customer (c*: the partner o_num, from
        /// Office) of a print, in the columns of Crystal_member_new plus email (the partner's).
        /// With check, row 0 carries a RowError when this company's serial or name is missing.
        /// tax_out is the invoice the slip is linked to; the parties are read from the masters
        /// either way.
        /// </summary>
        public DataTable Crystal_member(string o_num, int tax_out, bool check)
        {
            DataTable result = new DataTable("users");
            foreach (string c in new string[] { "snumber", "snames", "sname", "sphone", "saddress", "soption1", "soption2", "cnumber", "cnames", "cname", "cphone", "caddress", "coption1", "coption2", "sfax", "office" })
                result.Columns.Add(c);
            result.Columns.Add("stamp", typeof(byte[]));
            result.Columns.Add("memos");
            result.Columns.Add("cfax");
            result.Columns.Add("email");
            DataRow row = result.NewRow();
            result.Rows.Add(row);
            try
            {
                DataTable admin = fill_table("admin", "select serial,company_name,president,phone,address1,address2,cate1,cate2,fax,stamp_image from Admin");
                if (admin.Rows.Count > 0)
                {
                    DataRow a = admin.Rows[0];
                    row["snumber"] = a["serial"].ToString();
                    row["snames"] = a["company_name"].ToString();
                    row["sname"] = a["president"].ToString();
                    row["sphone"] = a["phone"].ToString();
                    row["saddress"] = (a["address1"] + " " + a["address2"]).Trim();
                    row["soption1"] = a["cate1"].ToString();
                    row["soption2"] = a["cate2"].ToString();
                    row["sfax"] = a["fax"].ToString();
                    row["office"] = "";
                    if (a["stamp_image"] != DBNull.Value) row["stamp"] = a["stamp_image"];
                }

                if (num_ok(o_num) && o_num != "0")
                {
                    DataTable office = fill_table("office", "select onames,oname,oserial,ophone,oaddress1,oaddress2,ooption1,ooption2,ofax,oemail from Office where num=?", Convert.ToInt64(o_num));
                    if (office.Rows.Count > 0)
                    {
                        DataRow o = office.Rows[0];
                        row["cnumber"] = o["oserial"].ToString();
                        row["cnames"] = o["onames"].ToString();
                        row["cname"] = o["oname"].ToString();
                        row["cphone"] = o["ophone"].ToString();
                        row["caddress"] = (o["oaddress1"] + " " + o["oaddress2"]).Trim();
                        row["coption1"] = o["ooption1"].ToString();
                        row["coption2"] = o["ooption2"].ToString();
                        row["cfax"] = o["ofax"].ToString();
                        row["email"] = o["oemail"].ToString();
                    }
                }
                row["memos"] = LoadMemoColumnName();

                if (check)
                {
                    if (admin.Rows.Count == 0)
                        row.RowError = "자사의 사업장 정보를 가져오지 못했습니다.\n";
                    else if (row["snumber"].ToString().Replace("-", "").Trim() == "")
                        row.RowError = "자사정보에 사업자등록번호가 입력되어 있지 않습니다. \n기초정보등록 - 자사정보등록에서 사업자등록번호를 입력해 주십시요.\n";
                    else if (row["snames"].ToString().Trim() == "")
                        row.RowError = "자사정보에 사업장명이 입력되어 있지 않습니다. \n기초정보등록 - 자사정보등록에서 사업장명을 입력해 주십시요.\n";
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                if (check) row.RowError = "자사의 사업장 정보를 가져오지 못했습니다.\n";
            }
            return result;
        }

        #endregion

        #region 거래명세서

        /// <summary>
        /// Statement number of the slip keyindex, as tran_list_add records it in Tran (b_num), in
        /// tax_check's form ("yyyyMM-00042", "" when none).
        /// </summary>
        public string tran_check(string keyindex)
        {
            DataTable t = fill_table("tran", "select t_date,num from Tran where b_num=?", ConvertInt64(keyindex));
            if (t.Rows.Count == 0) return "";
            return Convert.ToDateTime(t.Rows[0][0]).ToString("yyyyMM") + "-" + t.Rows[0][1].ToString().PadLeft(5, '0');
        }

        /// <summary>
        /// Records the statement printed from the slip b_num: its Tran row (b_num the slip's
        /// keyindex) with the partner, supply, tax and date, and its Tran_products lines from the
        /// printed lines (the "datas" rows INPUTTRADE numbers); a second print rewrites both.
        /// Returns its number as tran_check gives it.
        /// </summary>
        public string tran_list_add(long b_num, string o_num, long supply_price, long tax_price, string t_date, DataTable lines)
        {
            object num = run_scalar("select num from Tran where b_num=?", b_num);
            if (num == null)
            {
                run_query("insert into Tran(t_date,o_num,b_num,total_price,supply_price,tax_price,nright_price,right_price,total_nright_price,memos,stat_code,company_state) values(cdate(?),?,?,?,?,?,0,0,0,'','',0)",
                    t_date, ConvertInt64(o_num), b_num, supply_price + tax_price, supply_price, tax_price);
                num = run_scalar("select max(num) from Tran");
                run_query("update Tran set t_num=? where num=?", num, num);
            }
            else
                run_query("update Tran set t_date=cdate(?),o_num=?,total_price=?,supply_price=?,tax_price=? where num=?",
                    t_date, ConvertInt64(o_num), supply_price + tax_price, supply_price, tax_price, num);
            run_query("delete from Tran_products where t_num=?", num);
            foreach (DataRow r in lines.Rows)
                if (r["numbers"].ToString() != "")
                    run_query("insert into Tran_products(t_num,p_name,p_standard,p_unit,p_stock,p_price,p_tax,memos) values(?,?,?,?,?,?,?,?)",
                        num, r["상품명"].ToString(), r["규격"].ToString(), r["수량"].ToString(), r["단가"].ToString(), r["공급가액"].ToString(), r["세액"].ToString(), r["메모"].ToString());
            return tran_check(b_num.ToString());
        }

        /// <summary>
        /// Tax kind last used with the partner (the amount_option of its latest slip): 1 tax
        /// added, 2 tax included, 3 tax free. -1 when the partner has no slip yet.
        /// </summary>
        public int load_tax(string office_num)
        {
            if (!num_ok(office_num)) return -1;
            DataTable t = fill_table("tax", "select amount_option from BuySell where o_num=? and atype in (1,2) order by adate desc, keyindex desc", Convert.ToInt64(office_num));
            if (t.Rows.Count == 0 || t.Rows[0][0] == DBNull.Value) return -1;
            return Convert.ToInt32(t.Rows[0][0]);
        }

        /// <summary>
        /// Receivable of the partner o_num before the statement of slip keyindex on date
        /// ("yyyy-MM-dd"): sales (BuySell atype 2 and 92) less collections (Supply atype 3), as
        /// nright_ngive counts them. Slips before date count; with sameday "True" the other slips
        /// of that date count too. The slip itself never counts, so adding its nright_price gives
        /// the balance after it.
        /// </summary>
        public double tran_office_nright(string o_num, string date, long keyindex, string sameday)
        {
            double nright = 0;
            if (!num_ok(o_num)) return 0;
            try
            {
                string cut = sameday == "True" ? "<=" : "<";
                object o = run_scalar("select sum(nright_price) from BuySell where (atype=2 or atype=92) and o_num=? and adate" + cut + "cdate(?) and (keyindex is null or not keyindex=?)", Convert.ToInt64(o_num), date, keyindex);
                if (o != null) nright += Convert.ToDouble(o);
                o = run_scalar("select sum(total_price+sale_price) from Supply where atype=3 and o_num=? and adate" + cut + "cdate(?) and (keyindex is null or not keyindex=?)", Convert.ToInt64(o_num), date, keyindex);
                if (o != null) nright -= Convert.ToDouble(o);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return nright;
        }

        /// <summary>
        /// The statements (Tran) dated s_date to e_date, optionally of one partner, for the list of
        /// "거래명세서관리": num, t_num, t_date, onames, supply, tax and total, memos, the sending
        /// state (stat_code, company_state, issu_seqno, issu_id), err_msg and checks placeholders,
        /// o_num. The partner name is the one stored with the statement (Tran_office), else the
        /// partner's.
        /// </summary>
        public DataTable tran_load_list(string s_date, string e_date, string o_num)
        {
            string sql = "select T.num,T.t_num,T.t_date,IIF(IsNull(S1.c_name),S2.onames,S1.c_name) AS onames,T.supply_price,T.tax_price,T.total_price,T.memos,T.stat_code,T.company_state,'' AS err_msg,T.issu_seqno,T.issu_id,'0' AS checks,T.o_num ";
            sql += "FROM (Tran AS T LEFT OUTER JOIN (SELECT t_num, c_name FROM Tran_office) AS S1 ON(T.num = S1.t_num)) ";
            sql += "LEFT OUTER JOIN (SELECT num, onames FROM Office) AS S2 ON(T.o_num = S2.num) ";
            sql += "where T.t_date>=cdate(?) and T.t_date<=cdate(?)";
            DataTable list;
            if (num_ok(o_num))
                list = fill_table("list", sql + " and T.o_num=? order by T.num DESC", s_date, e_date, Convert.ToInt64(o_num));
            else
                list = fill_table("list", sql + " order by T.num DESC", s_date, e_date);
            foreach (DataRow r in list.Rows)
            {
                DateTime d;
                if (r["t_date"] != DBNull.Value && DateTime.TryParse(r["t_date"].ToString(), out d))
                    r["t_date"] = d.ToString("u").Substring(0, 10);
            }
            return list;
        }

        /// <summary>
        /// The statement num: {0 num, 1 t_num, 2 t_date, 3 o_num, 4 total_price, 5 b_num, 6 "",
        /// 7 memos, 8-10 "", 11 issu_seqno, 12 stat_code, 13 issu_id, 14 company_state, 15
        /// supply_price, 16 tax_price, 17 nright_price (the balance before it), 18 right_price
        /// (received), 19 total_nright_price (the balance after it)}. Empty strings when missing.
        /// </summary>
        public string[] tran_load(int num)
        {
            string[] tran = new string[20];
            for (int i = 0; i < tran.Length; i++) tran[i] = "";
            DataTable t = fill_table("tran", "select num,t_num,t_date,o_num,total_price,b_num,memos,issu_seqno,stat_code,issu_id,company_state,supply_price,tax_price,nright_price,right_price,total_nright_price from Tran where num=?", num);
            if (t.Rows.Count == 0) return tran;
            DataRow r = t.Rows[0];
            tran[0] = r["num"].ToString();
            tran[1] = r["t_num"].ToString();
            DateTime d;
            tran[2] = DateTime.TryParse(r["t_date"].ToString(), out d) ? d.ToString("u").Substring(0, 10) : r["t_date"].ToString();
            tran[3] = r["o_num"].ToString();
            tran[4] = r["total_price"].ToString();
            tran[5] = r["b_num"].ToString();
            tran[7] = r["memos"].ToString();
            tran[11] = r["issu_seqno"].ToString();
            tran[12] = r["stat_code"].ToString();
            tran[13] = r["issu_id"].ToString();
            tran[14] = r["company_state"].ToString();
            tran[15] = r["supply_price"].ToString();
            tran[16] = r["tax_price"].ToString();
            tran[17] = r["nright_price"].ToString();
            tran[18] = r["right_price"].ToString();
            tran[19] = r["total_nright_price"].ToString();
            return tran;
        }

        /// <summary>
        /// Date and customer of the statement num, in the layout of tax_load_office: {0 date
        /// "yyyy-MM-dd", 1 total_price, 2 "", 3 name, 4 representative, 5 serial, 6 address1, 7
        /// address2, 8 business type, 9 business item, 10 phone, 11 email, 12 zipcode, 13 o_num,
        /// 14 "", 15 fax}. The customer stored with the statement (Tran_office) is used; without
        /// one the partner o_num is read from Office.
        /// </summary>
        public string[] tran_load_office(int num)
        {
            string[] res = new string[16];
            for (int i = 0; i < res.Length; i++) res[i] = "";
            try
            {
                DataTable t = fill_table("tran", "select t_date,total_price,o_num from Tran where num=?", num);
                if (t.Rows.Count > 0)
                {
                    DateTime d;
                    res[0] = DateTime.TryParse(t.Rows[0]["t_date"].ToString(), out d) ? d.ToString("u").Substring(0, 10) : t.Rows[0]["t_date"].ToString();
                    res[1] = t.Rows[0]["total_price"].ToString();
                    res[13] = t.Rows[0]["o_num"].ToString();
                }

                DataTable o = fill_table("office", "select c_name,p_name,serial,address1,address2,cate1,cate2,phone,email,zipcode,fax from Tran_office where t_num=?", num);
                if (o.Rows.Count == 0 && num_ok(res[13]))
                    o = fill_table("office", "select onames,oname,oserial,oaddress1,oaddress2,ooption1,ooption2,ophone,oemail,zipcode,ofax from Office where num=?", Convert.ToInt64(res[13]));
                if (o.Rows.Count > 0)
                {
                    for (int i = 0; i < 10; i++) res[3 + i] = o.Rows[0][i].ToString();
                    res[15] = o.Rows[0][10].ToString();
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return res;
        }

        /// <summary>
        /// Lines of the statement num: p_name, p_standard, p_unit, p_stock (unit price), p_price
        /// (supply), p_tax and memos, as tax_load_product reads Tax_products.
        /// </summary>
        public DataTable tran_load_product(int num)
        {
            dt = fill_table("product", "select p_name,p_standard,p_unit,p_stock,p_price,p_tax,memos from Tran_products where t_num=?", num);
            return dt;
        }

        /// <summary>
        /// Records the sending of statement tran_num: its ERP sequence and the service's id, state
        /// '1' (전송처리중). False when the update fails.
        /// </summary>
        public bool tran_save_issu_seqno(string erpSeq, string issueId, string tran_num)
        {
            try
            {
                using (OleDbCommand comm = new OleDbCommand("update Tran set stat_code='1', issu_seqno=?, issu_id=? where num=?", Oledbconn))
                {
                    comm.Parameters.AddWithValue("@issu_seqno", erpSeq ?? "");
                    comm.Parameters.AddWithValue("@issu_id", issueId ?? "");
                    comm.Parameters.AddWithValue("@num", ConvertInt64(tran_num));
                    comm.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Stores the service's id of a sent statement, found by its ERP sequence.
        /// </summary>
        public void new_tran_seq_id_update(string issu_seqno, string issu_id)
        {
            run_query("update Tran set issu_id=? where issu_seqno=?", issu_id ?? "", issu_seqno ?? "");
        }

        /// <summary>
        /// Stores the state the service reports for a statement, as new_tax_state_update does for
        /// invoices: "Y" (opened by the customer) becomes company_state 1, anything else 0.
        /// </summary>
        public void new_tran_state_update(string issu_id, string stat_code, string rcv_view_yn)
        {
            run_query("update Tran set stat_code=?, company_state=? where issu_id=?", stat_code ?? "", rcv_view_yn == "Y" ? 1 : 0, issu_id ?? "");
        }

        /// <summary>
        /// Deletes the statement num with its customer and lines.
        /// </summary>
        public void tran_del(long num)
        {
            run_query("delete from Tran_products where t_num=?", num);
            run_query("delete from Tran_office where t_num=?", num);
            run_query("delete from Tran where num=?", num);
        }

        #endregion

        #region 견적서, 발주서

        /// <summary>
        /// Quotations (atype 1) or purchase orders (atype 2) dated s_date to e_date, optionally of
        /// one partner, in the column order of the 견적서관리/발주서관리 layout: num (발행번호, the
        /// Appear_ord key), adate, onames, oemail, otitle, total_price, state (전표발행여부), then the
        /// mail state of the document (mail_num, mail_snd_stat, mail_rcv_yn) and of its delivery
        /// note (the _2 columns).
        /// </summary>
        public DataTable ord_load_list(string s_date, string e_date, int atype, string o_num)
        {
            string sql = "select O.keyindex AS num,O.adate,F.onames,F.oemail,O.otitle,O.total_price,IIF(O.state=1,'발행','미발행') AS state,";
            sql += "IIf(IsNull(O.mail_num),0,O.mail_num) AS mail_num,O.mail_snd_stat,O.mail_rcv_yn,IIf(IsNull(O.mail_num_2),0,O.mail_num_2) AS mail_num_2,O.mail_snd_stat_2,O.mail_rcv_yn_2,O.o_num ";
            sql += "from Orders AS O LEFT OUTER JOIN (SELECT num,onames,oemail FROM Office) AS F ON(O.o_num = F.num) ";
            sql += "where O.atype=? and O.adate>=cdate(?) and O.adate<=cdate(?)";
            DataTable list;
            if (num_ok(o_num))
                list = fill_table("list", sql + " and O.o_num=? order by O.keyindex DESC", atype, s_date, e_date, Convert.ToInt64(o_num));
            else
                list = fill_table("list", sql + " order by O.keyindex DESC", atype, s_date, e_date);
            return list;
        }

        /// <summary>
        /// Deletes the quotation or order num (its Appear_ord key) with its lines.
        /// </summary>
        public void ord_del(long num)
        {
            run_query("delete from Orders_products where keyindex=?", num);
            run_query("delete from Orders where keyindex=?", num);
            run_query("delete from Appear_ord where num=?", num);
        }

        #endregion

        #region 급여

        /// <summary>
        /// Rewrites the month's pay row num (EmpSalary) with the values of the pay window; returns
        /// the number of rows changed.
        /// </summary>
        public int Db_EmpSalaryUpdate(long num, string memo, string memo_admin, string stype, string price_ref, string amount, string price_basic, string price_recv, string price_deduct, string price_benefit, string amount_max)
        {
            return run_query("UPDATE EmpSalary SET `memo`=?, memo_admin=?, stype=?, price_ref=?, amount=?, price_basic=?, price_recv=?, price_deduct=?, price_benefit=?, amount_max=? WHERE num=?",
                memo ?? "", memo_admin ?? "", stype ?? "", price_ref ?? "", amount ?? "", price_basic ?? "", price_recv ?? "", price_deduct ?? "", price_benefit ?? "", amount_max ?? "", num);
        }

        /// <summary>
        /// Adds a deduction item to the pay row salary_num (EmpDeduct.list_num, the link
        /// EmpDeductList reads); yy and mm are stored as text, the month zero-padded.
        /// </summary>
        public int Db_InsertEmpDeduct(long salary_num, int yy, int mm, int attr_num, long price, decimal apply_amount)
        {
            return run_query("INSERT INTO EmpDeduct (list_num, yy, mm, attr_num, price, apply_amount) VALUES (?, ?, ?, ?, ?, ?)",
                salary_num, yy.ToString(), mm.ToString("00"), attr_num, price.ToString(), apply_amount.ToString());
        }

        /// <summary>
        /// Adds an allowance item to the pay row salary_num (EmpRecv.list_num) with its tax flag
        /// apply ('1' taxed).
        /// </summary>
        public int Db_InsertEmpRecv(long salary_num, int yy, int mm, int attr_num, long price, decimal apply_amount, char apply)
        {
            return run_query("INSERT INTO EmpRecv (list_num, yy, mm, attr_num, price, apply_amount, `apply`) VALUES (?, ?, ?, ?, ?, ?, ?)",
                salary_num, yy.ToString(), mm.ToString("00"), attr_num, price.ToString(), apply_amount.ToString(), apply.ToString());
        }

        #endregion
    }
}
