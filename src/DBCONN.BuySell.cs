/*
 * Searches and writes purchase and sale records through one OLE DB command, adapter, reader and
 * DataTable that the DBCONN partial class holds as fields. Each method overwrites the command
 * text, the parameters and the dt field left by the call before it. The search methods build
 * SELECTs over Bank, Products, Item and Call and mostly return the filled table. For an entry,
 * Db_appear_input inserts an Appear row and reads back its identity. Db_buysell_input and
 * Db_buysell_product_input take a keyindex_now value and write it into the header and line rows; a
 * line can also move stock remainders through stack_price1 or stack_price2 and update the average
 * price through average_move_price. Most failures go as text to exception(), so callers get a
 * default or partial result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace selvalin
{
    public partial class DBCONN
    {
        public System.Data.DataTable Db_search_bank(string str)
        {
            try 
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                dt = new DataTable("Bank");
                // dt has already been replaced here, so a null str fails on Trim and the caller
                // gets the new empty Bank table.
                if (str.Trim() == "")
                { Oledbcomm.CommandText = "select num,bacode,baname,banumber from Bank"; }
                else { Oledbcomm.CommandText = "select num,bacode,baname,banumber from Bank where baname like '%'+@str+'%' order by bacode,baname"; }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return dt;
        }

        public System.Data.DataTable Db_search_product(string str, string search_type)
        {
            string search_where="";
            dt = new DataTable("product");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                // Only an exact empty string lists everything; unlike the bank search, whitespace
                // is not trimmed, so " " becomes a contains-search for a space.
                if (str == "")
                {
                    Oledbcomm.CommandText = "select num,pbacode,pcode,pname,pstandard,pdstandard from Products order by pcode,pname,pstandard,pdstandard";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt);
                }
                else
                {
                    if (search_type.Substring(0, 1) == "1") search_where = "pcode like '%'+@str+'%'";
                    if (search_type.Substring(1, 1) == "1")
                    {
                        if (search_where == "") search_where = "pname like '%'+@str+'%'";
                        else search_where += " or pname like '%'+@str+'%'";
                    }
                    if (search_type.Substring(2, 1) == "1")
                    {
                        if (search_where == "") search_where = "pbacode like '%'+@str+'%'";
                        else search_where += " or pbacode like '%'+@str+'%'";
                    }


                    if (search_type.Substring(3, 1) == "1")
                    {
                        if (search_where == "") search_where = "pstandard like '%'+@str+'%'";
                        else search_where += " or pstandard like '%'+@str+'%'";
                    }
                    if (search_type.Substring(4, 1) == "1")
                    {
                        if (search_where == "") search_where = "pdstandard like '%'+@str+'%'";
                        else search_where += " or pdstandard like '%'+@str+'%'";
                    }

                    if(search_type=="000") search_where="pcode like '%'+@str+'%' or pname like '%'+@str+'%' or pbacode like '%'+@str+'%'";
                    // Only the OR clause built from the flags is spliced into the SQL text; the
                    // search value itself is still bound through @str.
                    Oledbcomm.CommandText = "select num,pbacode,pcode,pname,pstandard,pdstandard from Products where " + search_where + " order by pcode,pname,pstandard,pdstandard";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt);                    
                }
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return dt;            
        }
        /// <summary>
        /// Looks up Products by exact pbacode and returns num, pcode and pname as strings. If
        /// several rows match, the last row read overwrites the earlier ones. With no match, or
        /// with any error (which is swallowed without calling exception()), all three entries stay
        /// empty strings.
        /// </summary>
        public string[] Db_search_pbacode(string str)
        {
            string[] product_array={"","",""};
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@pbacode", str);
                Oledbcomm.CommandText = "select num,pcode,pname FROM Products where pbacode=@pbacode";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    product_array[0] = Oledbreader["num"].ToString();
                    product_array[1] = Oledbreader["pcode"].ToString();
                    product_array[2] = Oledbreader["pname"].ToString();
                }
                Oledbreader.Close();
            }
            catch { }
            return product_array;
        }
        /// <summary>
        /// Searches only Products with box=1. An empty str lists all of them. Otherwise it tries an
        /// exact pcode match first, and only if that returns no rows does it fall back to a pname
        /// contains-match. For example, "A100" with no such pcode becomes pname like '%A100%'.
        /// </summary>
        public System.Data.DataTable Db_search_bom(string str)
        {
            dt = new DataTable("product");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str == "")
                {
                    Oledbcomm.CommandText = "select num,pbacode,pcode,pname,pstandard,pdstandard from Products where box=1 order by pcode,pname,pstandard,pdstandard";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt);
                }
                else
                {
                    Oledbcomm.CommandText = "select num,pbacode,pcode,pname,pstandard,pdstandard from Products where box=1 AND pcode=@str order by pcode,pname,pstandard,pdstandard";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt);
                    if (dt.Rows.Count < 1)
                    {
                        // The fallback fills a new table. The @str parameter set at the start is
                        // reused, because the collection is not cleared between the two queries.
                        dt.Dispose();
                        dt = new DataTable("product");
                        Oledbcomm.CommandText = "select num,pbacode,pcode,pname,pstandard,pdstandard from Products where box=1 AND pname like '%'+@str+'%' order by pcode,pname,pstandard,pdstandard";
                        Oledbadapter.SelectCommand = Oledbcomm;
                        Oledbadapter.Fill(dt);
                    }
                }
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return dt;
        }

        /// <summary>
        /// Lists Call rows with call_type 21 when type is "수취" or 22 when type is "발행", optionally
        /// narrowed by an out_num prefix and a cutoff date. It then drops each row that is already
        /// referenced by a call_type 23 Call or by an Inout row with iuact 3 or 5. Any other type
        /// returns the empty table with columns num, bnumber, bprice and bedate.
        /// </summary>
        public System.Data.DataTable Db_search_bill(string str, string type, string end_date)
        {
            // The columns are created before any query runs, so the returned table has its shape
            // even when nothing matches; "check" is a work column that is removed at the end.
            dt = new DataTable("bill");
            dt.Columns.Add("num");
            dt.Columns.Add("bnumber");
            dt.Columns.Add("bprice");
            dt.Columns.Add("bedate");
            dt.Columns.Add("check");
            try
            {
                Oledbcomm.Parameters.Clear();
                // Parameters are added only for the filters in use, in the order @str1 and then
                // @end_date, which is the order in which the placeholders appear in the text.
                if (str != "") Oledbcomm.Parameters.AddWithValue("@str1", str);
                if (end_date != "") Oledbcomm.Parameters.AddWithValue("@end_date", end_date);
                if (type == "수취")
                {
                    if (str != "")
                        Oledbcomm.CommandText = "select out_num,call_price,call_option,num from Call where call_type=21 and out_num like @str1+'%'";
                    else
                        Oledbcomm.CommandText = "select out_num,call_price,call_option,num from Call where call_type=21";

                    // cdate turns the string parameter into a date inside the SQL; the comparison
                    // is strict, so rows dated on end_date itself are left out.
                    if (end_date != "") Oledbcomm.CommandText += " and cdate<cdate(@end_date) ";

                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        // Each row has its own try, so a row that fails to copy is reported and
                        // skipped and the reading goes on.
                        try
                        {
                            DataRow dr = dt.NewRow();
                            dr["bnumber"] = Oledbreader["out_num"];
                            dr["bprice"] = Oledbreader["call_price"];
                            dr["bedate"] = Oledbreader["call_option"];
                            dr["num"] = Oledbreader["num"];
                            dr["check"] = "false";
                            dt.Rows.Add(dr);
                        }
                        catch (Exception exc) { exception(exc.ToString()); }
                    }
                    Oledbreader.Close();
                }
                else if (type == "발행")
                {
                    if (str != "")
                        Oledbcomm.CommandText = "select out_num,call_price,call_option,num from Call where call_type=22 and out_num like @str1+'%'";
                    else
                        Oledbcomm.CommandText = "select out_num,call_price,call_option,num from Call where call_type=22";

                    if (end_date != "") Oledbcomm.CommandText += " and cdate<cdate(@end_date) ";

                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            DataRow dr = dt.NewRow();
                            dr["bnumber"] = Oledbreader["out_num"];
                            dr["bprice"] = Oledbreader["call_price"];
                            dr["bedate"] = Oledbreader["call_option"];
                            dr["num"] = Oledbreader["num"];
                            dr["check"] = "false";
                            dt.Rows.Add(dr);
                        }
                        catch (Exception exc) { exception(exc.ToString()); }
                    }
                    Oledbreader.Close();
                }

                Oledbcomm.Parameters.Clear();
                if (end_date != "") Oledbcomm.Parameters.AddWithValue("@end_date", end_date);
                // For each candidate, first count the call_type 23 Call rows whose in_num is this
                // row's num; if there are none, count the Inout rows whose ref_num is this num
                // with iuact 3 or 5. A nonzero count marks the row "true" for removal. Both counts
                // respect the cutoff date when one is given.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The collection is rebuilt for every row because the Inout branch removes
                    // @str, and the next Call query needs it again.
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@str", dt.Rows[i]["num"].ToString());
                    if (end_date != "") Oledbcomm.Parameters.AddWithValue("@end_date", end_date);
                    Oledbcomm.CommandText = "select count(*) from Call where call_type=23 and in_num=@str";
                    if (end_date != "") Oledbcomm.CommandText += " and cdate<cdate(@end_date) ";
                    if (Convert.ToInt32(Oledbcomm.ExecuteScalar().ToString()) > 0) { dt.Rows[i]["check"] = "true"; }
                    else
                    {
                        dt.Rows[i]["check"] = "false";
                        // Removing @str leaves @end_date as the only parameter for the Inout
                        // query, whose ref_num value is spliced into the text instead.
                        Oledbcomm.Parameters.RemoveAt("@str");
                        Oledbcomm.CommandText = "select count(*) from Inout where ref_num=" + dt.Rows[i]["num"].ToString() + " and (iuact=3 or iuact=5)";
                        if (end_date != "")
                            Oledbcomm.CommandText += " and cdate<cdate(@end_date) ";
                        if (Convert.ToInt32(Oledbcomm.ExecuteScalar().ToString()) > 0) dt.Rows[i]["check"] = "true";
                        else dt.Rows[i]["check"] = "false";
                    }
                }

                // Rows are removed from the end backwards so RemoveAt does not shift rows that
                // have not been visited yet; going forwards, removing row 1 of 3 would skip the
                // old row 2.
                for (int i = dt.Rows.Count - 1; -1 < i; i--)
                {
                    if (dt.Rows[i]["check"].ToString() == "true")
                        dt.Rows.RemoveAt(i);
                }
                // If an exception occurs before this point, the catch returns the table as built
                // so far, and the check column is still in it.
                dt.Columns.Remove("check");
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return dt;
        }

        /// <summary>
        /// Reads one Inout row by num and its Item row by i_num into nine string slots: 0 iuact
        /// label, 1 igname, 2 ref_num, 3 iuname, 4 total_price, 5 adate as a date, 6 the num passed
        /// in, 7 i_num, 8 irelative label. num is concatenated into the SQL, so it has to be
        /// numeric text.
        /// </summary>
        public string[] Db_fix_inout(string num)
        {
            string[] grid_info = new string[9];
            try
            {
                Oledbcomm.CommandText = "select iuact,igname,ref_num,total_price,adate,i_num from Inout where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        grid_info[0] = Oledbreader[0].ToString();
                        grid_info[1] = Oledbreader[1].ToString();
                        grid_info[2] = Oledbreader[2].ToString();
                        grid_info[4] = Oledbreader[3].ToString();
                        // The "u" format gives a "yyyy-MM-dd HH:mm:ssZ" string, and its first ten
                        // characters are the year-month-day part.
                        grid_info[5] = Oledbreader.GetDateTime(4).ToString("u").Substring(0, 10);
                        grid_info[6] = num;
                        grid_info[7] = Oledbreader[5].ToString();
                    }
                    catch (Exception exc) { exception(exc.ToString()); }
                }
                Oledbreader.Close();
                // With no matching Inout row, grid_info[7] is null, so this text ends at "num=".
                // The resulting error goes to exception(), and the array comes back with most
                // slots null.
                Oledbcomm.CommandText = "select iuname,irelative from Item where num=" + grid_info[7];
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        grid_info[3] = Oledbreader["iuname"].ToString();
                        grid_info[8] = Oledbreader["irelative"].ToString();
                    }
                    catch (Exception exc) { exception(exc.ToString()); }
                }
                Oledbreader.Close();

                // iuact "4" maps to "채무"; any other value, including null from a missing row, maps
                // to "채권".
                if (grid_info[0] == "4") grid_info[0] = "채무";
                else grid_info[0] = "채권";
                // irelative codes 1 to 5 are replaced by their labels; any other value is left as
                // the raw text.
                if (grid_info[8] == "1") grid_info[8] = "없음";
                else if (grid_info[8] == "2") grid_info[8] = "거래처";
                else if (grid_info[8] == "3") grid_info[8] = "사원";
                else if (grid_info[8] == "4") grid_info[8] = "신용카드";
                else if (grid_info[8] == "5") grid_info[8] = "어음";

            }
            catch (Exception exc) { exception(exc.ToString()); }
            return grid_info;
        }
        /// <summary>
        /// Returns Item rows with two label columns added. With type "채권" or "채무", the str filter
        /// is replaced by rows with iuact 2 or 4 respectively and irelative below 5. Otherwise it
        /// returns items with num above 5, optionally filtered by an iuname contains-match. The
        /// irelative and itype code columns are mapped into the relative and uact columns and then
        /// removed.
        /// </summary>
        public System.Data.DataTable Db_search_inout(string str, string type)
        {
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                dt = new DataTable("Item");
                // num>5 leaves out the first five Item keys from the general list.
                if (str.Trim() == "")
                { Oledbcomm.CommandText = "select num,icode,iuname,irelative,itype,igname from Item where num>5 order by icode,iuname"; }
                else { Oledbcomm.CommandText = "select num,icode,iuname,irelative,itype,igname from Item where num>5 and iuname like '%'+@str+'%' order by icode,iuname"; }

                if (type == "채권")
                {
                    Oledbcomm.CommandText = "";
                    Oledbcomm.CommandText = "select num,irelative,igname,iuname,itype from Item where iuact=2 and irelative <5 order by icode,iuname";
                }
                else if (type == "채무")
                {
                    Oledbcomm.CommandText = "";
                    Oledbcomm.CommandText = "select num,irelative,igname,iuname,itype from Item where iuact=4 and irelative <5 order by icode,iuname";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                // The label columns are added after Fill, so they are string columns that exist
                // only in memory.
                dt.Columns.Add("relative");
                dt.Columns.Add("uact");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // An irelative value outside 1 to 5 leaves relative as DBNull.
                    switch (dt.Rows[i]["irelative"].ToString())
                    {
                        case "1":
                            dt.Rows[i]["relative"] = "없음";
                            break;
                        case "2":
                            dt.Rows[i]["relative"] = "거래처";
                            break;
                        case "3":
                            dt.Rows[i]["relative"] = "사원";
                            break;
                        case "4":
                            dt.Rows[i]["relative"] = "신용카드";
                            break;
                        case "5":
                            dt.Rows[i]["relative"] = "어음";
                            break;
                    }

                    // Only itype "1" gets "출금"; any other value, including an empty one, gets
                    // "입금".
                    if (dt.Rows[i]["itype"].ToString() == "1")
                    {
                        dt.Rows[i]["uact"] = "출금";
                    }
                    else
                    {
                        dt.Rows[i]["uact"] = "입금";
                    }

                }
                // The code columns are dropped only after the loop, because the mapping reads them
                // row by row.
                dt.Columns.Remove("irelative");
                dt.Columns.Remove("itype");
                if (type == "채권" && type == "채무")
                {
                    dt.Columns.Remove("uact");
                }
                return dt;
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return dt;
        }
        /// <summary>
        /// Returns false only when exactly one Appear row has this keyindex; zero rows, several
        /// rows or an error all return true.
        /// </summary>
        public bool Db_appear_check(Int64 keyindex)
        {
            try
            {
                Oledbcomm.CommandText = "SELECT COUNT(*) FROM Appear WHERE keyindex=" + keyindex;
                if (Oledbcomm.ExecuteScalar().ToString() == "1") return false;
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return true;
        }
        public Int64 Db_appear_input(string time, int atype)
        {
            string terminal = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@time", time);
                terminal = "insert into Appear(adate,atype) values(@time," + atype + ")";
                Oledbcomm.CommandText = terminal;
                Oledbcomm.ExecuteNonQuery();
                Oledbcomm.CommandText = "select @@IDENTITY";
                // The new key is also stored in the keyindex field, which Db_buysell_product_input
                // passes to last_buy_price.
                keyindex = ConvertInt64(Oledbcomm.ExecuteScalar());
                return keyindex;
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return 0;

        }

        /// <summary>
        /// Writes one BuySell_products line under keyindex_now with list_num indexs+1. The array
        /// slots are 0 p_num, 1 o_num, 2 u_num, 3 unit, 4 unit_price, 5 amount_option, 6 sub_type,
        /// 8 bsdate, 9 atype, 10 amount, 11 supply_price, 12 tax_price, 13 p_type and 14 pmemo.
        /// Returns true only when the insert affects exactly one row.
        /// </summary>
        public bool Db_buysell_product_input(string[] buysell_products, Int32 indexs, Int64 keyindex_now)
        {
            string[] tax = new string[3];
            string input_product = "";
            try
            {
                try
                {
                    // For sub_type "1" or "7", a Last_price row is recorded first. A failure there
                    // is swallowed, so the line insert still runs.
                    if (buysell_products[6] == "1" || buysell_products[6] == "7")
                    {
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@p_type", buysell_products[13]);
                        Oledbcomm.Parameters.AddWithValue("@adate", buysell_products[8]);
                        Oledbcomm.CommandText = "INSERT INTO Last_price(p_num,o_num,p_type,unit,l_price,keyindex,list_num,adate) VALUES(";
                        Oledbcomm.CommandText += buysell_products[0] + "," + buysell_products[1] + ",@p_type," + buysell_products[3] + "," + buysell_products[4];
                        Oledbcomm.CommandText += "," + keyindex_now + "," + (indexs + 1) + ",@adate)";
                        Oledbcomm.ExecuteNonQuery();
                    }
                }
                catch { }

                Oledbcomm.Parameters.Clear();

                // && binds tighter than ||, so the condition reads (atype "2" and sub_type not
                // "8") or (atype "1" and sub_type "2"). For example, atype "2" with sub_type "1"
                // takes this branch, and atype "1" with sub_type "1" takes the other one. Rows
                // written here get no remain_unit.
                if (buysell_products[9] == "2" && buysell_products[6] != "8" || (buysell_products[9] == "1" && buysell_products[6] == "2"))
                {
                    input_product = "insert into BuySell_products(keyindex,list_num, p_num, o_num, u_num, unit, unit_price, amount_option,sub_type,bsdate,atype,stock_price,amount,supply_price,tax_price,pmemo) values(";
                    input_product += keyindex_now + "," + (indexs + 1);
                    input_product += "," + buysell_products[0];
                    input_product += "," + buysell_products[1];
                    input_product += "," + buysell_products[2];
                    input_product += "," + buysell_products[3];
                    input_product += "," + buysell_products[4];
                    input_product += "," + buysell_products[5];
                    input_product += "," + buysell_products[6];
                    input_product += ",@bsdate";
                    input_product += "," + buysell_products[9];

                    // stack_price is called with run true, so working out the stock price also
                    // writes the new remain_unit values back to the stock rows it draws from.
                    if (bool_stack_price)
                        input_product += "," + stack_price(buysell_products[0], Convert.ToDouble(buysell_products[3]), true);
                    else
                        input_product += ",0";

                    input_product += "," + buysell_products[10];
                    input_product += "," + buysell_products[11];
                    input_product += "," + buysell_products[12];
                    input_product += ",@pmemo)";

                }
                else
                {
                    // This branch stores unit as remain_unit, making the line available stock, and
                    // it updates the product's average price before the row is inserted.
                    input_product = "insert into BuySell_products(keyindex,list_num, p_num, o_num, u_num, unit, unit_price, amount_option, sub_type, bsdate, atype, remain_unit ,stock_price,amount,supply_price,tax_price,pmemo) values(";
                    input_product += keyindex_now + "," + (indexs + 1);
                    input_product += "," + buysell_products[0];
                    input_product += "," + buysell_products[1];
                    input_product += "," + buysell_products[2];
                    input_product += "," + buysell_products[3];
                    input_product += "," + buysell_products[4];
                    input_product += "," + buysell_products[5];
                    input_product += "," + buysell_products[6];
                    input_product += ",@bsdate";
                    input_product += "," + buysell_products[9];
                    if (buysell_products[6] == "2")
                    {
                        // The negation is written back into the caller's array, so after the call
                        // slot 3 holds, for example, "-5" where "5" was passed in.
                        buysell_products[3] = ((Convert.ToDouble(buysell_products[3]) * -1)).ToString();
                    }
                    input_product += "," + buysell_products[3];

                    // The first two entries returned by tax_calcu2 are added together and passed
                    // as the per-unit price to average_move_price. The unit passed is the possibly
                    // negated one.
                    tax = tax_calcu2(Convert.ToDouble(buysell_products[4]).ToString(), buysell_products[10], buysell_products[5]);
                    average_move_price(buysell_products[0], Convert.ToDouble(buysell_products[3]), Convert.ToDouble(tax[0]) + Convert.ToDouble(tax[1]));

                    // The stock_price column is tax[0]+tax[1] (or tax[0] alone when bool_tax_add
                    // is off) for sub_type 2, 7 and 10. For 8 it is the previous stock_price from
                    // last_buy_price, and for anything else it is 0.
                    if ((buysell_products[6] == "2" || buysell_products[6] == "7") || (buysell_products[6] == "10"))
                    {
                        if (bool_tax_add)
                        {
                            input_product += "," + (Convert.ToDouble(tax[0]) + Convert.ToDouble(tax[1])).ToString();
                        }
                        else
                        {
                            input_product += "," + Convert.ToDouble(tax[0]).ToString();
                        }
                    }
                    else if (buysell_products[6] == "8")
                    {
                        // Passes the keyindex field that Db_appear_input last set, not
                        // keyindex_now.
                        input_product += "," + last_buy_price(buysell_products[0], buysell_products[8], keyindex);
                    }
                    else
                    {
                        input_product += ",0";
                    }
                    input_product += "," + buysell_products[10];
                    input_product += "," + buysell_products[11];
                    input_product += "," + buysell_products[12];
                    input_product += ",@pmemo)";
                }

                // @bsdate and @pmemo are added in the same order as they appear in both insert
                // texts.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@bsdate", buysell_products[8]);
                Oledbcomm.Parameters.AddWithValue("@pmemo", buysell_products[14]);
                Oledbcomm.CommandText = input_product;
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {                    
                    return true;
                }                
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return false;
        }

        /// <summary>
        /// Returns the newest stock_price for p_num that lies before date, or on date with a
        /// smaller or null keyindex. The rows are sorted newest first and ExecuteScalar takes the
        /// first one. With no row, ExecuteScalar yields null, ToString throws, and the catch
        /// returns "0".
        /// </summary>
        public string last_buy_price(string p_num, string date, Int64 keyindex)
        {
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@date1", date);
                // The same date is bound twice, once for each of the two date placeholders.
                Oledbcomm.Parameters.AddWithValue("@date2", date);
                Oledbcomm.CommandText = "select stock_price from BuySell_products where p_num=" + p_num + " and (cdate(bsdate)<@date1 or (cdate(bsdate)=@date2 and (keyindex<" + keyindex + " or keyindex is null))) and not stock_price is null ORDER BY bsdate DESC,keyindex DESC";                
                return Oledbcomm.ExecuteScalar().ToString();
            }
            catch { }
            return "0";        
        }


        /// <summary>
        /// Recomputes Products.last_price as a weighted average of the open stock and the incoming
        /// units, then returns it. For example, 10 open units at 100 and 5 incoming units at 130
        /// give (650+1000)/15 = 110. Db_buysell_product_input calls it before inserting its row, so
        /// the sum covers only the stock that was already there.
        /// </summary>
        private double average_move_price(string _num, double p_unit, double p_price)
        {
            double total_amount = p_price * p_unit;
            double last_price = 0;
            double remain_unit = 0;
            try 
            { 
                try
                {
                    // The open stock is the sum of remain_unit over rows with atype 1, 7, 93 or 99
                    // that still have remain_unit above 0.
                    Oledbcomm.CommandText = "select sum(remain_unit) as unit from BuySell_products where atype in (1,7,93,99) and remain_unit>0 and p_num=" + _num;
                    try
                    {
                        remain_unit = Convert.ToDouble(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch { remain_unit = 0; }


                    Oledbcomm.CommandText = "select last_price from Products where num=" + _num;
                    try
                    {
                        last_price = Convert.ToDouble(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch { last_price = 0; }
                    
                    total_amount += (last_price * remain_unit);
                    p_unit += remain_unit;
                }
                catch (Exception exc) { exception(exc.ToString()); }
                total_amount = total_amount / p_unit;
                Oledbcomm.CommandText = "update Products set last_price=" + total_amount + " where num=" + _num;
                Oledbcomm.ExecuteNonQuery();
            }
            catch { if (Oledbreader != null && !Oledbreader.IsClosed) Oledbreader.Close(); }
            return total_amount;
        }
        /// <summary>
        /// A stock setting of 1 selects the weighted-cost walk in stack_price2; any other value
        /// uses stack_price1.
        /// </summary>
        private double stack_price(string _num, double unit, bool run)
        {
            if (stock == 1)
            {
                return stack_price2(_num, unit, run);
            }
            else
            {
                return stack_price1(_num, unit, run);
            }
        }
        /// <summary>
        /// Draws unit from open stock rows in bsdate order and writes back their new remain_unit.
        /// For example, with rows holding 3 and 4 and unit 5, the first row drops to 0 and the
        /// second to 2. It returns Products.last_price rather than a cost taken from the rows. With
        /// no open rows, the deficit is recorded on the latest row of the listed sub_types; if
        /// there is no such row, pstock_price is returned.
        /// </summary>
        private double stack_price1(string _num, double unit, bool run)
        {
            double remain = 0;
            Int64 num = 0;
            dt = new DataTable("rest");
            try
            {
                Oledbcomm.CommandText = "select num,remain_unit,stock_price,unit,amount_option,amount from BuySell_products where atype in (1,7,93,99) AND remain_unit>0 AND p_num=" + _num + " order by bsdate,num";
                if (sub_types)
                {
                    // The appended DESC applies only to the last ORDER BY column, so only rows
                    // that share a bsdate are reversed. Clearing sub_types limits the effect to
                    // this one call.
                    Oledbcomm.CommandText += " DESC";
                    sub_types = false;
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                dt.Columns.Add("spend");
                remain = unit;
                if (dt.Rows.Count != 0)
                {
                    int rows;
                    for (rows = 0; rows < dt.Rows.Count; rows++)
                    {
                        try
                        {
                            if (dt.Rows[rows]["num"].ToString() != "")
                            {
                                // rows stops at the first row reached after remain hits 0, so only
                                // the rows that were actually drawn from are written back later.
                                if (remain == 0) { break; }
                                else if (Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) > remain)
                                {
                                    dt.Rows[rows]["spend"] = remain;
                                    dt.Rows[rows]["remain_unit"] = Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) - remain;
                                    remain = 0;
                                }
                                else if (Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) == remain)
                                {
                                    dt.Rows[rows]["spend"] = remain;
                                    dt.Rows[rows]["remain_unit"] = 0;
                                    remain = 0;
                                }
                                else if (Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) < remain)
                                {
                                    dt.Rows[rows]["spend"] = Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString());
                                    remain -= Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString());
                                    dt.Rows[rows]["remain_unit"] = 0;                                    
                                }
                            }
                        }
                        catch (Exception exc) { exception(exc.ToString()); }
                    }
                    if (remain != 0 && dt.Rows.Count != 0)
                    {
                        // If the open rows do not cover unit, the shortfall is put on the last row
                        // as a negative remain_unit. For example, rows holding 3 and 4 with unit 9
                        // leave the last row at -2 with spend 6.
                        dt.Rows[dt.Rows.Count - 1]["remain_unit"] = 0 - remain;
                        dt.Rows[dt.Rows.Count - 1]["spend"] = Convert.ToDouble(dt.Rows[dt.Rows.Count - 1]["spend"].ToString()) + remain;
                        remain = 0;
                    }


                    for (int i = 0; i < rows; i++)
                    {
                        if (run)
                        {
                            // Each drawn row is updated by its num with the remain_unit computed
                            // above.
                            Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + dt.Rows[i]["remain_unit"].ToString() + " where num=" + dt.Rows[i]["num"].ToString();
                        }
                        Oledbcomm.ExecuteNonQuery();
                    }
                    

                    Oledbcomm.CommandText = "";
                    Oledbcomm.CommandText = "select last_price from Products where num=" + _num;
                    
                    try
                    {                        
                        // The price returned is Products.last_price, which average_move_price
                        // keeps up to date.
                        return Convert.ToDouble(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch { return 0; }                    
                }
                else
                {
                    // Picks a row from the latest bsdate among rows with sub_type 7 to 12 or 21;
                    // when several rows share that date, the last one read wins.
                    Oledbcomm.CommandText = "select num from BuySell_products where sub_type in (7,8,9,10,11,12,21) and p_num=" + _num + " and bsdate=(select max(bsdate) from BuySell_products where sub_type in (7,8,9,10,11,12,21) and p_num=" + _num + ")";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["num"].ToString() != "")
                            {
                                num = ConvertInt64(Oledbreader["num"].ToString());
                            }
                        }
                        catch (Exception exc) { exception(exc.ToString()); }
                    }
                    Oledbreader.Close();

                    if (num != 0)
                    {
                        // That row's remain_unit becomes the negative of unit, so a request for 4
                        // units records -4.
                        Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + (0 - (unit)) + " where num=" + num;
                        Oledbcomm.ExecuteNonQuery();
                        Oledbcomm.CommandText = "select last_price from Products where num=" + _num;
                        return Convert.ToDouble(Oledbcomm.ExecuteScalar().ToString());
                    }
                    else
                    {
                        try
                        {
                            // With no such row either, the product's pstock_price is the fallback.
                            Oledbcomm.CommandText = "select pstock_price from Products where num=" + _num;
                            return Convert.ToDouble(Oledbcomm.ExecuteScalar().ToString());
                        }
                        catch (Exception exc) { exception(exc.ToString()); }
                    }
                }                
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return 0;
        }
        /// <summary>
        /// Walks a wider set of rows (atype 7, atype 93 or 99 with unit at least 0, atype 2 with
        /// sub_type 8, atype 1 with sub_type other than 2) in bsdate, keyindex, list_num order. It
        /// returns the weighted cost of the units it takes. For example, 3 units at 10 and 2 of 4
        /// units at 12 for unit 5 give (30+24)/5 = 10.8. remain_unit is not filtered, so a row at 0
        /// is visited with spend 0.
        /// </summary>
        private double stack_price2(string _num, double unit, bool run)
        {
            double remain = 0;
            Int64 num = 0;
            double return_price = 0;
            dt = new DataTable("rest");
            try
            {
                Oledbcomm.CommandText = "select num,remain_unit,stock_price,unit,amount_option,amount from BuySell_products " +
                    " where (atype=7 OR (atype in (93,99) AND unit>=0) OR (atype=2 AND sub_type=8) OR (atype=1 AND NOT sub_type=2)) AND p_num=" + _num + " ORDER BY bsdate,keyindex,list_num";
                if (sub_types)
                {
                    // As in stack_price1, DESC reverses only the last sort column, list_num, and
                    // the flag is cleared after one use.
                    Oledbcomm.CommandText += " DESC";
                    sub_types = false;
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                dt.Columns.Add("spend");
                remain = unit;
                if (dt.Rows.Count != 0)
                {
                    int rows;
                    for (rows = 0; rows < dt.Rows.Count; rows++)
                    {
                        try
                        {
                                if (remain == 0) { break; }
                                else if (Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) > remain)
                                {
                                    dt.Rows[rows]["spend"] = remain;
                                    dt.Rows[rows]["remain_unit"] = Convert.ToDouble(dt.Rows[rows]["remain_unit"]) - remain;
                                    remain = 0;
                                }
                                else if (Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) == remain)
                                {
                                    dt.Rows[rows]["spend"] = remain;
                                    dt.Rows[rows]["remain_unit"] = 0;
                                    remain = 0;
                                }
                                else if (Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString()) < remain)
                                {
                                    dt.Rows[rows]["spend"] = Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString());
                                    remain -= Convert.ToDouble(dt.Rows[rows]["remain_unit"].ToString());
                                    dt.Rows[rows]["remain_unit"] = 0;                                    
                                }
                        }
                        catch { }
                    }
                    // A shortfall is again charged to the last row as negative remain_unit, and
                    // its spend is raised so the cost covers the whole unit.
                    if (remain != 0 && dt.Rows.Count != 0)
                    {
                        dt.Rows[dt.Rows.Count - 1]["remain_unit"] = 0 - remain;
                        dt.Rows[dt.Rows.Count - 1]["spend"] = Convert.ToDouble(dt.Rows[dt.Rows.Count - 1]["spend"].ToString()) + remain;
                        remain = 0;
                    }

                    for (int j = 0; j < rows; j++)
                    {
                        DataRow dr = dt.Rows[j];
                        return_price += Convert.ToDouble(dr["spend"].ToString()) * Convert.ToDouble(dr["stock_price"]);
                    }

                    // A unit of 0, or no cost at all, returns 0 instead of dividing.
                    if (unit != 0 && return_price != 0)
                        return_price = return_price / unit;
                    else return_price = 0;

                    // When run is false, the price is computed without changing any stock row.
                    if (run)
                    {
                        for (int j = 0; j < rows; j++)
                        {
                            Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + dt.Rows[j]["remain_unit"].ToString() + " where num=" + dt.Rows[j]["num"].ToString();
                            Oledbcomm.ExecuteNonQuery();
                        }                        
                    }
                    return return_price;
                }
                else
                {
                    string item_num="";
                    if (dt.Rows.Count == 0)
                    {
                        // With no qualifying rows, the product's pstock_price is returned, or 0
                        // when it is null or the product does not exist.
                        Oledbcomm.CommandText = "select pstock_price from Products where num=" + _num;
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                item_num = Oledbreader[0].ToString();
                            }
                            catch (Exception exc) { exception(exc.ToString()); }
                        }
                        Oledbreader.Close();
                        if (item_num != "")
                        {
                            return Convert.ToDouble(item_num);

                        }
                        else
                        {
                            return 0;                        
                        }
                    }

                    Oledbcomm.CommandText = "select num,unit_price from BuySell_products where num=(select max(bsdate) from BuySell_products where atype=1 and p_num=" + _num + ")";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            num = ConvertInt64(Oledbreader["num"].ToString());
                            return_price = Convert.ToDouble(Oledbreader["unit_price"].ToString());
                        }
                        catch (Exception exc) { exception(exc.ToString()); }
                    }
                    Oledbreader.Close();

                    Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + (0 - (unit)) + " where num=" + num;
                    Oledbcomm.ExecuteNonQuery();

                    if (unit != 0)
                    {
                        return return_price / unit;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return 0;
        }

        /// <summary>
        /// Inserts one BuySell header row under keyindex_now. adate, addinfo and one_memo are bound
        /// as parameters. The other values are spliced into the text as numbers: slots 1 to 11 in
        /// column order, then 14, 16 and 17. tax_out and tran are fixed at 0. An empty slot leaves
        /// ",," in the SQL, the insert fails, and the method returns false after reporting the
        /// error.
        /// </summary>
        public bool Db_buysell_input(string[] db_input, Int64 keyindex_now)
        {
            string terminal = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                // The parameters are added in the order their placeholders appear: @adate,
                // @addinfo, @one_memo.
                Oledbcomm.Parameters.AddWithValue("@adate", db_input[0]);
                Oledbcomm.Parameters.AddWithValue("@addinfo", db_input[15]);
                Oledbcomm.Parameters.AddWithValue("@one_memo", db_input[18]);
                terminal = "insert into BuySell(keyindex,adate,o_num,u_num,amount_option,supply_price,amount_price,sale_price,product_price,etc_price,card_price,total_price,atype,amount,right_price,nright_price,addinfo,one_memo,tax_out,tran) values(";
                terminal += keyindex_now;
                terminal += ",@adate";
                terminal += "," + db_input[1];
                terminal += "," + db_input[2];
                terminal += "," + db_input[3];
                terminal += "," + db_input[4];
                terminal += "," + db_input[5];
                terminal += "," + db_input[6];
                terminal += "," + db_input[7];
                terminal += "," + db_input[8];
                terminal += "," + db_input[9];
                terminal += "," + db_input[10];
                terminal += "," + db_input[11];
                terminal += "," + db_input[14];
                terminal += "," + db_input[16];
                terminal += "," + db_input[17];
                terminal += ",@addinfo,@one_memo,0,0";
                terminal += ")";

                Oledbcomm.CommandText = terminal;
                // Returns true only when exactly one row is reported inserted.
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {
                    return true;
                }                
            }
            catch (Exception exc) { exception(exc.ToString()); }
            return false;
        }
    }
}
