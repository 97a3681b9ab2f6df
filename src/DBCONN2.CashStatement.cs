/*
 * Builds report tables from an OleDb database: a per-office settlement summary, and a cash in/out
 * ledger with a running balance and daily, monthly and overall subtotals. Every method works
 * through the shared Oledbcomm command and Oledbreader reader, and closes each reader before the
 * next query is issued. Db_collect_payment and Db_cash_statement both rebuild the shared dt field
 * and return it. diagram_cash_statement appends summary rows to that same dt, so it only fits
 * while Db_cash_statement is filling the ledger. collect_payment_right1 nets two groups of Call
 * amounts for one office over a period, and caught exceptions are handed to exception.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Excel = Microsoft.Office.Interop.Excel;
namespace selvalin
{
    public partial class DBCONN2
    {
        //기간의 권리금을 계산
        private Int64 collect_payment_right1(string o_num, DateTime date1, DateTime date2, string type)
        {
            // Format "u" yields "yyyy-MM-dd HH:mm:ssZ", so the first ten characters are the
            // calendar date alone. That text is what the cdate() calls in the SQL parse, and the
            // time of day is dropped.
            string w_date  = date1.ToString("u").Substring(0,10);
            string w_date2 = date2.ToString("u").Substring(0,10);
            // Result accumulator: the first query's sum sets it and the second query's sum is
            // subtracted from it. It stays 0 when the first sum is NULL.
            Int64 right_total = 0;
            string sql = ""; 

            try
            {
                // o_num is round-tripped through ConvertInt64, so the text concatenated into the
                // queries below is the value ConvertInt64 returns rather than the caller's raw
                // string.
                o_num = ConvertInt64(o_num).ToString();

                // Only "buy" and "sale" build a query. The two branches differ in the atype filter
                // (4 versus 3), and in which call_type group is added here and which is subtracted
                // later.
                if (type == "buy")
                {
                    // Two different dates select the inclusive range between them. Equal dates
                    // instead select everything strictly before that day, which is the amount
                    // carried into it.
                    if (date1 != date2)
                    {
                        sql  = "select sum(call_price) as rights from Call where atype=4 and o_num=" + o_num + " and (cdate between cdate('" + w_date + "') and cdate('" + w_date2 + "')) and ";
                        sql += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                    }
                    else
                    {
                        sql  = "select sum(call_price) as rights from Call where atype=4 and o_num=" + o_num + " and (cdate < cdate('" + w_date + "')) and ";
                        sql += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                    }
                }
                else if (type == "sale")
                {
                    if (date1 != date2)
                    {
                        sql  = "select sum(call_price) as rights from Call where atype=3 and o_num=" + o_num + " and (cdate between cdate('" + w_date + "') and cdate('" + w_date2 + "')) and ";
                        sql += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    }
                    else
                    {
                        sql  = "select sum(call_price) as rights from Call where atype=3 and o_num=" + o_num + " and (cdate < cdate('" + w_date + "')) and ";
                        sql += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    }
                }

                // The first query's sum sets right_total outright. SUM over no matching rows gives
                // NULL, which reads here as "" and yields 0.
                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // An aggregate without GROUP BY returns exactly one row, so this loop body
                        // runs once. The string test catches the NULL sum.
                        if (Oledbreader["rights"].ToString() != "")
                        {
                            right_total = ConvertInt64(Oledbreader["rights"].ToString());
                        }
                        else
                        {
                            right_total = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // Second pass with the call_type groups swapped: for "buy" it sums the group that
                // "sale" added above, and the reverse for "sale". The result is subtracted from
                // right_total.
                if (type == "buy")
                {
                    if (date1 != date2)
                    {
                        sql  = "select sum(call_price) as nright from Call where atype=4 and o_num=" + o_num + " and (cdate between cdate('" + w_date + "') and cdate('" + w_date2 + "')) and ";
                        sql += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    }
                    else
                    {
                        sql  = "select sum(call_price) as nright from Call where atype=4 and o_num=" + o_num + " and (cdate < cdate('" + w_date + "')) and ";
                        sql += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    }
                }
                else if (type == "sale")
                {
                    if (date1 != date2)
                    {
                        sql  = "select sum(call_price) as nright from Call where atype=3 and o_num=" + o_num + " and (cdate between cdate('" + w_date + "') and cdate('" + w_date2 + "')) and ";
                        sql += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                    }
                    else
                    {
                        sql  = "select sum(call_price) as nright from Call where atype=3 and o_num=" + o_num + " and (cdate < cdate('" + w_date + "')) and ";
                        sql += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                    }
                }

                // Example: a first sum of 50000 and a second of 20000 give right_total 30000. If
                // this sum is NULL, the first value is kept.
                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["nright"].ToString() != "")
                        {
                            right_total = right_total - ConvertInt64(Oledbreader["nright"].ToString());
                        }
                        else
                        {
                            right_total = right_total;
                        }
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                // The reader must be closed before returning, because Oledbreader and Oledbcomm
                // are shared fields reused by every query in the class.
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            
            // An exception leaves right_total at whatever value it had reached. A failure in the
            // second query therefore returns the first sum alone.
            return right_total; 
        }
// 수금내역
        public DataTable Db_collect_payment(string date_start, string date_end, string office1, string office2)
        {
            // xml_load runs before the query is built. Application.DoEvents lets the Windows Forms
            // message loop handle pending events while the report is built on the UI thread.
            xml_load();

            Application.DoEvents();
            string sql = "";
            // where[1] is the period filter appended to each of the four subqueries. It compares
            // adate against the start of the first day and the end of the last day, as produced by
            // make_start and make_end.
            string[] where = new string[2]{"",""};
            Int64 all_sale = 0;
            Int64 all_buy  = 0;
            
            // The two dates may arrive in either order. If the start is later than the end they
            // are swapped, so the between clause runs from the earlier day to the later one.
            DateTime old_day_converted = System.Convert.ToDateTime(date_start);
            DateTime new_day_converted = System.Convert.ToDateTime(date_end); ;

            if (System.Convert.ToDateTime(date_start) > System.Convert.ToDateTime(date_end))
            {
                old_day_converted = System.Convert.ToDateTime(date_end);
                new_day_converted = System.Convert.ToDateTime(date_start);
            }

            where[0] = "and (adate<cdate('" + make_start(old_day_converted, "day").ToString("u").Substring(0, 10) + "'))";
            where[1] = "and (adate between cdate('" + make_start(old_day_converted, "day") + "') and cdate('" + make_end(new_day_converted, "day") + "'))";

            // Each office gets two net figures. b_nright2 = (B3.b_total − S3.s_sale) − (S3.s_total
            // + B3.rights) + B3.b_pass, pairing BuySell atype 1/91 with Supply atype 4. s_nright2
            // applies the same formula to BuySell atype 2/92 and Supply atype 3. IIf(IsNull(...))
            // turns a missing aggregate into 0. Example: b_total 100000, s_sale 5000, s_total
            // 60000, rights 10000 and b_pass 2000 give 95000 − 70000 + 2000 = 27000.
            sql  = "SELECT os.num,os.ocode,onames,ophone, ";
            sql += "((IIf(IsNull(B3.b_total),0,B3.b_total) - IIf(IsNull(S3.s_sale),0,S3.s_sale)) - (IIf(IsNull(S3.s_total),0,S3.s_total)  + IIf(IsNull(B3.rights),0,B3.rights)) + IIf(IsNull(B3.b_pass),0,B3.b_pass)) AS b_nright2, ";
            sql += "((IIf(IsNull(B4.b_total),0,B4.b_total) - IIf(IsNull(S4.s_sale),0,S4.s_sale)) - (IIf(IsNull(S4.s_total),0,S4.s_total)  + IIf(IsNull(B4.rights),0,B4.rights)) + IIf(IsNull(B4.b_pass),0,B4.b_pass)) AS s_nright2  ";
            // Office is the driving table and all four aggregates are LEFT JOINs. Every office
            // that passes the filter therefore appears, even with no activity in the period.
            sql += "FROM (((Office AS os ";

            //매출 - 반품등록
            sql += "LEFT JOIN (SELECT B3.o_num, SUM(IIF((atype=1),B3.total_price,0)) AS b_total, SUM(IIF((atype=91),B3.total_price,0)) AS b_pass,  SUM(B3.right_price) AS rights FROM BuySell AS B3 ";
            // Conditional sums split one BuySell scan into the atype 1 total and the atype 91
            // total. Grouping by o_num gives each office at most one joined row.
            sql += "WHERE atype in (1,91) " + where[1] + " GROUP BY o_num) AS B3 ON os.num = B3.o_num)  ";

            //수금
            sql += "LEFT JOIN (SELECT S3.o_num, SUM(S3.total_price) AS s_total, SUM(S3.sale_price) AS s_sale FROM  Supply AS S3 ";
            sql += "WHERE atype=4 " + where[1] + " GROUP BY o_num) AS S3 ON os.num = S3.o_num) ";

            //매입 - 반품등록 (지급)
            sql += "LEFT JOIN (SELECT B4.o_num, SUM(IIF((atype=2),B4.total_price,0)) AS b_total, SUM(IIF((atype=92),B4.total_price,0)) AS b_pass, SUM(B4.right_price) AS rights FROM BuySell AS B4 ";
            sql += "WHERE  atype in (2,92) " + where[1] + " GROUP BY o_num) AS B4 ON os.num = B4.o_num) ";

            //수금
            sql += "LEFT JOIN (SELECT S4.o_num, SUM(S4.total_price) AS s_total, SUM(S4.sale_price) AS s_sale FROM  Supply AS S4 ";
            sql += "WHERE atype=3 " + where[1] + " GROUP BY o_num) AS S4 ON os.num = S4.o_num ";

            // The office filter compares the combined "ocode,onames" text against the two bounds.
            // OleDb binds parameters by position, so @p1 and @p2 must be added in the order they
            // appear in the SQL.
            if (office1 != "")
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@p1", office1);
                Oledbcomm.Parameters.AddWithValue("@p2", office2);
                sql += "where ocode+','+onames between @p1 AND @p2 ";
            }
            // Rows come back sorted by code and then name, and they are written to the table in
            // that order.
            sql += " ORDER BY ocode,onames";

            try
            {
                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            Application.DoEvents();

            DataRow Drow;
            Int64 all_price;
           
            // dt is the shared field this method returns. Columns added by name alone hold
            // strings, and "hidden" carries the office's num key.
            dt = new DataTable("collector");
            dt.Columns.Add("ocode");
            dt.Columns.Add("onames");
            dt.Columns.Add("ophone");
            dt.Columns.Add("nsale");
            dt.Columns.Add("nbuy");
            dt.Columns.Add("price");
            dt.Columns.Add("type");
            dt.Columns.Add("hidden");
           
            // Running totals for the closing summary row; all three start at 0.
            all_price = 0;
            all_buy = all_price; 
            all_sale = all_price;
            try
            {
                while (Oledbreader.Read())
                {
                    Int64 s_sale = 0;
                    Int64 nright = 0;
                    
                    //권리금 포함
                    Int64 s_nright = 0;
                    Int64 b_nright = 0;

                    Drow = dt.NewRow();
                    try
                    {
                        Drow["hidden"] = Oledbreader["num"];
                        Drow["ocode"]  = Oledbreader["ocode"];
                        Drow["onames"] = Oledbreader["onames"];
                        Drow["ophone"] = Oledbreader["ophone"];

                        //정산금액 계산
                        s_nright = ConvertInt64(Oledbreader["s_nright2"].ToString());
                        b_nright = ConvertInt64(Oledbreader["b_nright2"].ToString());
                        // s_sale stays 0, so nright works out as s_nright − b_nright. Example:
                        // s_nright 30000 and b_nright 45000 give −15000, which is labelled
                        // "(미지급)".
                        nright = s_sale + s_nright - b_nright;

                        Drow["nsale"] = com_clong(s_nright.ToString(), true);
                        Drow["nbuy"] = com_clong(b_nright.ToString(), true);
                        Drow["price"] = com_clong(nright.ToString(), true);

                        // Only a negative balance gets "(미지급)"; zero and positive balances both
                        // get "(미수)".
                        if (nright < 0)
                            Drow["type"] = "(미지급)";
                        else
                            Drow["type"] = "(미수)";

                        // An exception earlier in this block skips both the totals and the row.
                        // The summary row therefore reflects only the rows that appear in the
                        // table.
                        all_sale  += s_nright;
                        all_buy   += b_nright;
                        all_price += nright;
                        
                        dt.Rows.Add(Drow);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // The summary row is added only when at least one office row exists. Its label is
                // kept in RowError as well as in onames, the same tag that diagram_cash_statement
                // puts on the ledger's subtotal rows.
                if (dt.Rows.Count != 0)
                {
                    Drow = dt.NewRow();
                    Drow.RowError    = "누계";
                    Drow["onames"] = "(누계)";
                    Drow["nsale"]  = com_clong(all_sale.ToString(), true);
                    Drow["nbuy"]   = com_clong(all_buy.ToString(), true);
                    Drow["price"]  = com_clong(all_price.ToString(), true);
                    dt.Rows.Add(Drow);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }
        
        
        
//입출금내역
        public DataTable Db_cash_statement(string date_start, string date_end, string user1, string user2)
        {
            // As in Db_collect_payment, xml_load runs first, and DoEvents keeps the form
            // responding during the queries.
            xml_load();

            Application.DoEvents();

            // c_t and c_t2 receive the in and out sums from before the period, and their
            // difference becomes the opening balance c_total.
            Int64 c_t;
            Int64 c_t2;

            // total is the running balance carried from row to row. date_sum/date_sum2 accumulate
            // the current day's in and out amounts, month_sum/month_sum2 the current month's, and
            // all_in/all_out the whole period.
            Int64 total = 0;
            Int64 date_sum = 0;
            Int64 date_sum2 = 0;
            Int64 month_sum = 0;
            Int64 month_sum2 = 0;
            Int64 all_in = 0;
            Int64 all_out = 0;
            
            string sql = "";

            DateTime old_day_converted = System.Convert.ToDateTime(date_start);
            DateTime new_day_converted = System.Convert.ToDateTime(date_end); ;

            // Reversed arguments are swapped here as well, so the range always runs from the
            // earlier day to the later one.
            if (System.Convert.ToDateTime(date_start) > System.Convert.ToDateTime(date_end))
            {
                old_day_converted = System.Convert.ToDateTime(date_end);
                new_day_converted = System.Convert.ToDateTime(date_start);
            }

            //당일 잔액
            Int64 c_total    = 0;

            DataRow Drow;
            
            // dt1 is a staging table holding the raw period rows, already split into in and out
            // amounts. dt is the output ledger, where detail rows and subtotal rows are
            // interleaved.
            DataTable dt1;

            // contents1 holds the "yyyy-MM-dd" text of the day being summed, and contents2 holds
            // its month as the first seven characters ("yyyy-MM").
            string contents1 = "";
            string contents2 = "";
            
            string item_num = "";
            string itemname = "";

            try
            {
                dt1 = new DataTable("middle");
                dt1.Columns.Add("cdate");
                dt1.Columns.Add("call_type");
                dt1.Columns.Add("in_price");
                dt1.Columns.Add("out_price");
                dt1.Columns.Add("keyindex");
                dt1.Columns.Add("atype");
                dt1.Columns.Add("o_num");
                dt1.Columns.Add("uname");
                
                dt = new DataTable("cash");
                dt.Columns.Add("date");
                dt.Columns.Add("in_price");
                dt.Columns.Add("out_price");
                dt.Columns.Add("remain_price");
                dt.Columns.Add("contents");
                dt.Columns.Add("uname");
                dt.Columns.Add("keyindex");
                dt.Columns.Add("memo");
                dt.Columns.Add("atype");

                // Only call_type 1, 2, 11 and 12 are read. Ordering by date and then keyindex
                // fixes the order of the running balance and of the day and month breaks. Users
                // are joined on u_num for the name, and the outer join keeps rows that have no
                // matching user.
                sql = "select cdate,call_type,call_price,keyindex,atype,o_num,uname from Call LEFT OUTER JOIN (select num,ucode,uname From Users) AS urs ON urs.num=Call.u_num where (call_type=1 or call_type=2 or call_type=11 or call_type=12) and cdate between cdate('" + make_start(old_day_converted, "day") + "') and cdate('" + make_end(new_day_converted, "day") + "') ";
                // The same positional parameter rule applies here: @p1 must be added before @p2.
                if (user1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@p1", user1);
                    Oledbcomm.Parameters.AddWithValue("@p2", user2);
                    sql += "and ucode+','+uname between @p1 AND @p2 ";
                }
                sql += " order by cdate,keyindex";

                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        Drow = dt1.NewRow();
                        // Column 0 is cdate, stored as its ten-character date text, so all rows of
                        // one day compare equal below whatever their time.
                        Drow["cdate"]   = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        Drow["call_type"] = Oledbreader["call_type"];
                        // Types 1 and 12 count as money in, and types 2 and 11 as money out. The
                        // unused column gets "0", so both columns parse as numbers later.
                        if (Oledbreader["call_type"].ToString() == "1" || Oledbreader["call_type"].ToString() == "12")
                        {
                            Drow["in_price"]  = Oledbreader["call_price"];
                            Drow["out_price"] = "0";
                        }
                        else if (Oledbreader["call_type"].ToString() == "2" || Oledbreader["call_type"].ToString() == "11")
                        {
                            Drow["in_price"]  = "0";
                            Drow["out_price"] = Oledbreader["call_price"];
                        }
                        Drow["keyindex"]  = Oledbreader["keyindex"];
                        Drow["atype"]     = Oledbreader["atype"];
                        Drow["o_num"]     = Oledbreader["o_num"];
                        Drow["uname"]     = Oledbreader["uname"];
                        
                        dt1.Rows.Add(Drow);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                Application.DoEvents();

                // Each staged row does three things: it adds a detail row with its balance, emits
                // a daily subtotal when the day changes, and emits a monthly subtotal when the
                // month changes.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // The opening balance is computed only when the period has at least one row.
                    // An empty period yields a table with no rows.
                    if (i == 0)
                    {
                        try
                        {
                            // The opening balance sums all Call rows dated before the start day,
                            // in types minus out types. The user filter of the detail query is not
                            // applied here.
                            Oledbcomm.CommandText = "select SUM(IIF((call_type in (1,12)),call_price,0)) AS price1,SUM(IIF((call_type in (2,11)),call_price,0)) AS price2 ";
                            Oledbcomm.CommandText += "from Call where cdate < cdate('" + make_start(old_day_converted, "day") + "')";
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    if (Oledbreader[0].ToString() != "")
                                        c_t = ConvertInt64(Oledbreader[0].ToString());
                                    else
                                        c_t = 0;

                                    if (Oledbreader[1].ToString() != "")
                                        c_t2 = ConvertInt64(Oledbreader[1].ToString());
                                    else
                                        c_t2 = 0;
                                    
                                    // Example: 800000 in and 650000 out before the period give an
                                    // opening balance of 150000.
                                    c_total = c_t - c_t2;
                                }
                                catch (Exception ex)
                                {
                                    exception(ex.ToString());
                                }
                            }
                            Oledbreader.Close();

                            total = c_total;

                            // The opening-balance row has an empty date, so the final loop gives
                            // it no description lookup, as it does for summary rows.
                            Drow = dt.NewRow();
                            Drow["date"]         = "";
                            Drow["in_price"]     = "";
                            Drow["out_price"]    = "";
                            Drow["remain_price"] = c_total;
                            Drow["contents"]     = "  (전일잔액)";
                            Drow["keyindex"]     = "";
                            Drow["atype"]        = "";
                            dt.Rows.Add(Drow);

                            // The current day and month are seeded from the first row, so the
                            // first break is detected against the right values.
                            contents1  = dt1.Rows[i]["cdate"].ToString();
                            contents2  = dt1.Rows[i]["cdate"].ToString().Substring(0, 7);

                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    

                    Drow = dt.NewRow();
                    Drow["date"]       = dt1.Rows[i]["cdate"].ToString();
                    Drow["uname"] = dt1.Rows[i]["uname"];
                    if (dt1.Rows[i]["call_type"].ToString() == "2" || dt1.Rows[i]["call_type"].ToString() == "11" ) //출금
                    {
                        Drow["in_price"]     = dt1.Rows[i]["in_price"];
                        Drow["out_price"]    = dt1.Rows[i]["out_price"];
                        // Each balance is derived from the previous total. Example: an opening
                        // balance of 150000 plus a deposit of 20000 gives 170000, and a withdrawal
                        // of 50000 then gives 120000.
                        Drow["remain_price"] = total - ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                        total           -= ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                    }
                    else if (dt1.Rows[i]["call_type"].ToString() == "1" || dt1.Rows[i]["call_type"].ToString() == "12") //입금
                    {
                        Drow["in_price"]     = dt1.Rows[i]["in_price"];
                        Drow["out_price"]    = dt1.Rows[i]["out_price"];
                        Drow["remain_price"] = total + ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        total           += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                    }
                    // contents temporarily holds o_num. The final loop replaces it with a
                    // description built by looking up the office with this value.
                    Drow["contents"]   = dt1.Rows[i]["o_num"];
                    Drow["keyindex"]   = dt1.Rows[i]["keyindex"];
                    Drow["atype"]      = dt1.Rows[i]["atype"];
                    dt.Rows.Add(Drow);
                    
                    //diagram 부분
                    if ((i + 1) == dt1.Rows.Count)
                    {
                        date_sum += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        date_sum2 += ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                        all_in += date_sum;
                        all_out += date_sum2;
                        // At the last row contents1 already holds this row's date, because it was
                        // advanced at the previous break.
                        diagram_cash_statement(contents1, date_sum, date_sum2, "일계");
                    }
                    else if (dt1.Rows[i + 1]["cdate"].ToString() != "" && contents1 != dt1.Rows[i + 1]["cdate"].ToString())
                    {
                        date_sum += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        date_sum2 += ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                        all_in += date_sum;
                        all_out += date_sum2;
                        diagram_cash_statement(dt1.Rows[i]["cdate"].ToString(), date_sum, date_sum2, "일계");

                        // After its subtotal row is written, contents1 moves to the next day and
                        // the day sums are reset.
                        contents1 = dt1.Rows[i + 1]["cdate"].ToString();
                        date_sum = 0;
                        date_sum2 = 0;
                    }
                    else
                    {
                        date_sum += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        date_sum2 += ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                    }
                    // The monthly break follows the same pattern on the "yyyy-MM" prefix. Because
                    // it runs after the daily check, a month's last day gets its "일계" row first.
                    // The "월계" row comes next, then the next month's first detail row.
                    if ((i + 1) == dt1.Rows.Count)
                    {
                        month_sum += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        month_sum2 += ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                        diagram_cash_statement(contents2, month_sum, month_sum2, "월계");
                    }
                    else if (dt1.Rows[i + 1]["cdate"].ToString() != "" && contents2 != dt1.Rows[i + 1]["cdate"].ToString().Substring(0, 7))
                    {
                        month_sum += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        month_sum2 += ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                        diagram_cash_statement(contents2, month_sum, month_sum2, "월계");

                        contents2 = dt1.Rows[i + 1]["cdate"].ToString().Substring(0, 7);
                        month_sum = 0;
                        month_sum2 = 0;
                    }
                    else
                    {
                        month_sum += ConvertInt64(dt1.Rows[i]["in_price"].ToString());
                        month_sum2 += ConvertInt64(dt1.Rows[i]["out_price"].ToString());
                    }
                    //diagram 끝
                }

                if (dt.Rows.Count != 0)
                {
                    month_sum = 0;
                    month_sum2 = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["date"].ToString() == "")
                        {
                            if (dt.Rows[i]["contents"].ToString().Substring(1, 2) == "월계")
                            {
                                month_sum  += ConvertInt64(dt.Rows[i]["in_price"].ToString());
                                month_sum2 += ConvertInt64(dt.Rows[i]["out_price"].ToString());
                            }
                        }
                    }
                    // The "누계" row is added once, after all detail and subtotal rows, using all_in
                    // and all_out.
                    diagram_cash_statement("", all_in, all_out, "누계");
                }

                // Final pass over the ledger. Only rows with a date are detail rows; their atype
                // picks the description prefix and the table (BuySell, Supply or Inout) whose
                // addinfo becomes the memo. Every row then has its three amounts formatted by
                // com_clong.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["date"].ToString() != "")
                    {
                        if (dt.Rows[i]["atype"].ToString() == "1")
                        {
                            // get_office is called with the o_num held in contents, and element
                            // [1] of its result is shown in the label.
                            dt.Rows[i]["contents"] = "  상품구매대금 지급함(" + get_office(dt.Rows[i]["contents"].ToString())[1] + ")";
                            Oledbcomm.CommandText = "select addinfo from BuySell where keyindex=" + dt.Rows[i]["keyindex"].ToString();
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    // If several records match the keyindex, the last non-empty
                                    // addinfo wins.
                                    if (Oledbreader["addinfo"].ToString() != "")
                                        dt.Rows[i]["memo"] = Oledbreader["addinfo"].ToString();
                                }
                                catch (Exception ex)
                                {
                                    exception(ex.ToString());
                                }
                            }
                            Oledbreader.Close();
                        }
                        else if (dt.Rows[i]["atype"].ToString() == "2")
                        {
                            dt.Rows[i]["contents"] = "  상품판매대금 받음(" + get_office(dt.Rows[i]["contents"].ToString())[1] + ")";
                            Oledbcomm.CommandText = "select addinfo from BuySell where keyindex=" + dt.Rows[i]["keyindex"].ToString();
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    if (Oledbreader["addinfo"].ToString() != "")
                                        dt.Rows[i]["memo"] = Oledbreader["addinfo"].ToString();
                                }
                                catch (Exception ex)
                                {
                                    exception(ex.ToString());
                                }
                            }
                            Oledbreader.Close();
                        }
                        else if (dt.Rows[i]["atype"].ToString() == "3")
                        {
                            dt.Rows[i]["contents"] = "  외상대수금(" + get_office(dt.Rows[i]["contents"].ToString())[1] + ")";
                            Oledbcomm.CommandText = "select addinfo from Supply where keyindex=" + dt.Rows[i]["keyindex"].ToString();
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    if (Oledbreader["addinfo"].ToString() != "")
                                        dt.Rows[i]["memo"] = Oledbreader["addinfo"].ToString();
                                }
                                catch (Exception ex)
                                {
                                    exception(ex.ToString());
                                }
                            }
                            Oledbreader.Close();
                        }
                        else if (dt.Rows[i]["atype"].ToString() == "4")
                        {
                            dt.Rows[i]["contents"] = "  외상대 지급(" + get_office(dt.Rows[i]["contents"].ToString())[1] + ")";
                            Oledbcomm.CommandText = "select addinfo from Supply where keyindex=" + dt.Rows[i]["keyindex"].ToString();
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    if (Oledbreader["addinfo"].ToString() != "")
                                        dt.Rows[i]["memo"] = Oledbreader["addinfo"].ToString();
                                }
                                catch (Exception ex)
                                {
                                    exception(ex.ToString());
                                }
                            }
                            Oledbreader.Close();
                        }
                        else if (dt.Rows[i]["atype"].ToString() == "5")
                        {
                            item_num = "";
                            itemname = "";
                            // For atype 5 the Inout record is matched on both keyindex and atype.
                            // An i_num of "0" is skipped, which leaves itemname empty.
                            sql = "select i_num,addinfo from Inout where keyindex=" + ConvertInt64(dt.Rows[i]["keyindex"].ToString()) + " AND atype=5";
                            Oledbcomm.CommandText = sql;
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    if (Oledbreader["i_num"].ToString() != "0")
                                    {
                                        item_num = Oledbreader["i_num"].ToString();
                                    }

                                    if (Oledbreader["addinfo"].ToString() != "")
                                        dt.Rows[i]["memo"] = Oledbreader["addinfo"].ToString();
                                }
                                catch (Exception ex)
                                {
                                    exception(ex.ToString());
                                }
                            }
                            Oledbreader.Close();

                            if (item_num != "")
                            {
                                // Element [2] of get_item's result supplies the name shown inside
                                // the parentheses.
                                itemname = get_item(item_num.ToString())[2];
                            }
                            dt.Rows[i]["contents"] = "  기타입출금(" + itemname + ")";
                        }
                        else if (dt.Rows[i]["atype"].ToString() == "99")
                        {
                            // keyindex is set to "-1" here and cleared to "" at the end of the
                            // same iteration. These rows therefore end with an empty keyindex,
                            // like the summary rows.
                            dt.Rows[i]["contents"] = "  (이월처리)";
                            dt.Rows[i]["keyindex"] = "-1";
                        }
                    }
                    // Formatting comes last because the balance arithmetic above needs raw
                    // numbers. Summary rows built by diagram_cash_statement hold Int64 values, and
                    // they are converted here too.
                    dt.Rows[i]["in_price"] = com_clong(dt.Rows[i]["in_price"].ToString(), true);
                    dt.Rows[i]["out_price"] = com_clong(dt.Rows[i]["out_price"].ToString(), true);
                    dt.Rows[i]["remain_price"] = com_clong(dt.Rows[i]["remain_price"].ToString(), true);
                    if (dt.Rows[i]["keyindex"].ToString() == "-1") dt.Rows[i]["keyindex"] = "";
                }
                // atype is needed only to choose descriptions, so it is dropped before the table
                // is returned.
                dt.Columns.Remove("atype");
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }
        //column1=일자, column2=입금(디스플레이), column3=출금(디스플레이)
        private void diagram_cash_statement(string da, Int64 in_price, Int64 out_price, string type)
        {
            // Summary rows are told apart later by their empty date, because this method never
            // sets date. RowError carries the "일계", "월계" or "누계" tag, and any other type leaves
            // RowError unset.
            try
            {
                DataRow row;
                
                row = dt.NewRow();
                if (type == "일계")
                    row.RowError = "일계";
                else if (type == "월계")
                    row.RowError = "월계";
                else if (type == "누계")
                    row.RowError = "누계";
               
                // Amounts are stored raw here; the final loop in Db_cash_statement formats them
                // with com_clong.
                row["in_price"]     = in_price;
                row["out_price"]    = out_price;

                // With a day or month the label reads "  (일계:<day>)" or "  (월계:<month>)". An empty
                // da, as for the overall total, gives "  (누계)".
                if (da != "")
                    row["contents"] = "  (" + type + ":" + da + ")";
                else
                    row["contents"] = "  (" + type + ")";
                
                // The row is appended at the end of dt, so each call must come right after the
                // detail row it closes.
                dt.Rows.Add(row);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

    }
}
