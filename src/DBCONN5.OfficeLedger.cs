/*
 * Builds report tables from an OLE DB ledger database: the latest price each office has for a
 * product, a dated ledger for one office with running balances and subtotals, and a per-office
 * summary of totals and remaining amounts. All three methods share the instance command Oledbcomm
 * and reader Oledbreader, so their calls must not overlap. The first and third methods replace and
 * return the shared dt field, while the ledger builds and returns its own table. Each method calls
 * xml_load, then resolves a display key such as "ocode,onames" to the numeric num used by later
 * queries, falling back to "0" when the lookup fails. Errors are passed to exception and
 * swallowed, so callers receive whatever rows were built before a failure.
 */
using System;
using DevExpress.XtraEditors;

using System.Data;
using System.Data.OleDb;

using DevExpress.XtraScheduler;

using System.Windows.Forms;
using DevExpress.XtraReports.UI;



using System.Management;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;


using MySql.Data.MySqlClient;
using System.Xml.XPath;

using Newtonsoft.Json.Linq;


using _Excel = Microsoft.Office.Interop.Excel;
using System.Data.Common;

namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Returns the most recent price row per office for one product, optionally limited to
        /// offices whose "ocode,onames" key lies between office1 and office2; office2 is used only
        /// when office1 is non-empty. product1 arrives as "pcode,pname,pstandard,pdstandard" and is
        /// replaced by the product's num, and an unmatched or failed lookup leaves it as "0", so
        /// the query then filters on p_num 0.
        /// </summary>
        public DataTable db_fill_product_office_price(string product1, string office1, string office2)
        {
            this.xml_load();
            // dt is replaced rather than cleared, so a table returned by an earlier call keeps its
            // rows.
            this.dt = new DataTable("final");
            this.dt.Columns.Add("ocode");
            this.dt.Columns.Add("oname");
            this.dt.Columns.Add("o_type");
            this.dt.Columns.Add("price");
            this.dt.Columns.Add("date");
            try
            {
                try
                {
                    // Parameters are cleared first because the command object is shared and may
                    // still hold parameters from another query.
                    this.Oledbcomm.Parameters.Clear();
                    this.Oledbcomm.Parameters.AddWithValue("@product1", product1);
                    this.Oledbcomm.CommandText = "select num from Products where pcode+','+pname+','+pstandard+','+pdstandard=@product1";
                    // ExecuteScalar returns null when no product matches, and calling ToString on
                    // null throws; the catch below turns that case into "0" too.
                    product1 = this.Oledbcomm.ExecuteScalar().ToString();
                }
                catch 
                {
                    product1 = "0";
                }
                // A DBNull num converts to "" and is given the same "0" fallback.
                if (product1 == "")product1 = "0";
                // The query is assembled in pieces: the optional office-range filter, then the
                // product filter, then the latest-row conditions. Each piece ends where the next
                // can follow with "and".
                this.Oledbcomm.CommandText = "SELECT o_num,ocode,onames,p_type,l_price,adate FROM Last_price AS lp,Office AS o where ";
                if (office1 != "")
                {
                    this.Oledbcomm.Parameters.Clear();
                    this.Oledbcomm.Parameters.AddWithValue("@office1", office1);
                    this.Oledbcomm.Parameters.AddWithValue("@office2", office2);
                    // This is a string comparison on "ocode,onames", so both bounds must be given
                    // in that same combined form; offices sort by code first, then by name.
                    this.Oledbcomm.CommandText += "ocode+','+onames between @office1 and @office2 and ";
                }
                // product1 is concatenated directly; at this point it holds either the looked-up
                // num or "0".
                this.Oledbcomm.CommandText += "lp.p_num=" + product1;
                // For each office (lp.o_num), the row must carry the newest adate for this product
                // and office, and the next condition also requires the highest keyindex for the
                // pair. Both must hold on the same row. If the newest date is on keyindex 7 while
                // keyindex 9 has an older date, that office returns no row.
                this.Oledbcomm.CommandText += " and lp.o_num=o.num and adate=(SELECT MAX(adate) FROM Last_price where p_num=" + product1 + " and o_num=lp.o_num ";
                this.Oledbcomm.CommandText += ") and keyindex=(SELECT MAX(keyindex) FROM Last_price WHERE p_num=" + product1 + " and o_num=lp.o_num)";
                this.Oledbreader = this.Oledbcomm.ExecuteReader();
                while (this.Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr;
                        dr = this.dt.NewRow();
                        dr["ocode"] = this.Oledbreader["ocode"];
                        dr["oname"] = this.Oledbreader["onames"];
                        dr["o_type"] = this.Oledbreader["p_type"];
                        // The price is passed through com with the "price" option before it is
                        // stored as text.
                        dr["price"] = com(this.Oledbreader["l_price"].ToString(), true, "price");
                        // Format "u" yields "yyyy-MM-dd HH:mm:ssZ", so the first 10 characters are
                        // the date alone. Reading column 5 by position relies on adate being sixth
                        // in the select list.
                        dr["date"] = this.Oledbreader.GetDateTime(5).ToString("u").Substring(0, 10);

                        this.dt.Rows.Add(dr);
                    }
                    catch (Exception e)
                    {
                        // A bad row is logged and skipped, and reading continues with the next
                        // row.
                        this.exception(e.ToString());
                    }
                }
                // The reader has to be closed before the shared command can run another query on
                // the same connection.
                this.Oledbreader.Close();
            }
            catch (Exception e)
            {
                this.exception(e.ToString());            }
            return this.dt;
        }
        /// <summary>
        /// Builds a dated ledger for one office between two dates. It writes an opening-balance
        /// row, one row per transaction with running balances, and a single carried-over row taken
        /// from atype 91/92 records. Day and month subtotal rows are written whenever the date or
        /// month changes, and closing day, month and cumulative totals come last. o_num arrives as
        /// the "ocode,onames" key and is resolved to Office.num. sale and buy hold the running
        /// balances of the two sides, and result is sale minus buy.
        /// </summary>
        public DataTable db_fil_office_ledger(string date1, string date2, string o_num)
        {
            this.xml_load();
            // An empty key becomes "0" before the lookup, and the lookup then runs with "0" as the
            // key.
            if (o_num == "") o_num = "0";
            string sql;
            double sale = 0, buy = 0;
            // The default office type 3 selects all four atypes below when the Office row is
            // missing or its otype cannot be read.
            int o_type = 3;
            // move holds the carried-over record. [0] is its date as "yyyy-MM-dd", with "" meaning
            // none. [1] and [3] hold the atype 92 amount, and [2] and [4] the atype 91 amount. [1]
            // and [2] feed the sale and buy columns and the subtotals, while [3] and [4] are added
            // to the running balances.
            string[] move = new string[] { "", "0", "0", "0", "0" };
            // Set once the carried-over row has been inserted inside the transaction loop, so the
            // loop adds it at most once.
            bool move_check = false;
            // a1_temp and a2_temp remember the date ("yyyy-MM-dd") and month ("yyyy-MM") of the
            // last row written, and a change triggers a subtotal row. While they are empty nothing
            // has been written yet, so no subtotal is emitted before the first row.
            string a1_temp = "", a2_temp = "";
            // a1_* accumulate the current day and a2_* the current month, and both reset after
            // each of their subtotal rows. t_* accumulate the whole period and are never reset.
            double a1_sale = 0, a1_right = 0, a1_buy = 0, a1_give = 0;
            double a2_sale = 0, a2_right = 0, a2_buy = 0, a2_give = 0;
            double t_sale = 0, t_right = 0, t_buy = 0, t_give = 0;

            // All columns are untyped strings, and amounts are stored already formatted by
            // com_clong. keyindex is filled only on transaction rows.
            DataTable dt3 = new DataTable("data");
            dt3.Columns.Add("date");
            dt3.Columns.Add("types");
            dt3.Columns.Add("sale");
            dt3.Columns.Add("right");
            dt3.Columns.Add("buy");
            dt3.Columns.Add("give");
            dt3.Columns.Add("nright");
            dt3.Columns.Add("ngive");
            dt3.Columns.Add("result");
            dt3.Columns.Add("keyindex");
            try
            {
                this.Oledbcomm.Parameters.Clear();
                this.Oledbcomm.Parameters.AddWithValue("@office", o_num);
                this.Oledbcomm.CommandText = "select num from Office where ocode+','+onames=@office";
                // ExecuteScalar yields null for an unknown key and ToString then throws, so
                // unmatched offices fall into the catch and become "0".
                o_num = this.Oledbcomm.ExecuteScalar().ToString();
            }
            catch
            {
                o_num = "0";
            }
            if (o_num == "") o_num = "0";

            try
            {
                DataRow dr, dr_sum;
                // Convert.ToDateTime uses the current culture and throws on unparsable input; the
                // outer catch logs that and dt3 is returned with no rows.
                DateTime d1 = Convert.ToDateTime(date1);
                DateTime d2 = Convert.ToDateTime(date2);

                

                // Reversed dates are swapped so that d1 is the earlier day; the detail method
                // below does the same swap.
                if (Convert.ToDateTime(date1) > Convert.ToDateTime(date2))
                {
                    d1 = Convert.ToDateTime(date2);
                    d2 = Convert.ToDateTime(date1);
                }
                try
                {

                    // Opening sale balance: the sum of nright_price on BuySell atype 2 and 92
                    // before the first day, minus the Supply atype 3 total_price plus sale_price
                    // before that day. IIf(IsNull) gives 0 when no rows match. Example: an nright
                    // sum of 50000 and a Supply sum of 12000 give an opening sale of 38000.
                    sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where (atype=2 or atype=92) and o_num=" + o_num + " and (adate<cdate('" + this.make_start(d1, "day").ToString("u").Substring(0, 10) + "'))";
                    this.Oledbcomm.CommandText = sql;
                    sale = this.ConvertInt64(this.Oledbcomm.ExecuteScalar().ToString());

                    sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where atype=3 and o_num=" + o_num + " and (adate<cdate('" + this.make_start(d1, "day").ToString("u").Substring(0, 10) + "'))";
                    this.Oledbcomm.CommandText = sql;
                    sale -= this.ConvertInt64(this.Oledbcomm.ExecuteScalar().ToString());


                    // The opening buy balance mirrors the sale side: BuySell atype 1 and 91, less
                    // Supply atype 4, all before the first day.
                    sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where (atype=1 or atype=91) and o_num=" + o_num + " and (adate<cdate('" + this.make_start(d1, "day").ToString("u").Substring(0, 10) + "'))";
                    this.Oledbcomm.CommandText = sql;
                    buy = this.ConvertInt64(this.Oledbcomm.ExecuteScalar().ToString());


                    sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where atype=4 and o_num=" + o_num + " and (adate<cdate('" + this.make_start(d1, "day").ToString("u").Substring(0, 10) + "'))";
                    this.Oledbcomm.CommandText = sql;
                    buy -= this.ConvertInt64(this.Oledbcomm.ExecuteScalar().ToString());
                }
                catch (Exception e)
                {
                    // If one of the four queries fails, the balances keep whatever they had
                    // reached, so the opening row may reflect only part of the sums.
                    this.exception(e.ToString());
                }
                // The opening row has no date or movement columns and carries only the balances.
                // As the first row added it is row 0, which the Rows.Count == 1 check after the
                // loop relies on.
                dr = dt3.NewRow();
                dr["types"] = "(전일이월)";
                dr["nright"] = com_clong(sale.ToString(), true);
                dr["ngive"] = com_clong(buy.ToString(), true);
                dr["result"] = com_clong((sale - buy).ToString(), true);
                dt3.Rows.Add(dr);



                try
                {
                    // otype decides which atypes the transaction query selects; if several rows
                    // came back, the last one read would win.
                    this.Oledbcomm.CommandText = "select otype from Office where num=" + o_num;
                    this.Oledbreader = this.Oledbcomm.ExecuteReader();
                    while (this.Oledbreader.Read())
                    {
                        try
                        {
                            // A non-numeric otype throws here; the error is logged and o_type
                            // keeps its previous value.
                            o_type = Convert.ToInt32(this.Oledbreader["otype"].ToString());
                        }
                        catch (Exception e)
                        {
                            this.exception(e.ToString());
                        }
                    }
                    this.Oledbreader.Close();
                }
                catch (Exception e)
                {
                   
                    this.exception(e.ToString());
                }

                //월일이월
                try
                {
                    // This query has no date filter or ORDER BY, so every 91/92 record of the
                    // office is read and each one overwrites move[0]. The 92 slots and the 91
                    // slots are each overwritten only by their own atype, so each keeps the last
                    // value of its kind.
                    this.Oledbcomm.CommandText = "select adate,atype,total_price from BuySell where o_num=" + o_num + " and (atype=91 or atype=92)";
                    this.Oledbreader = this.Oledbcomm.ExecuteReader();
                    while (this.Oledbreader.Read())
                    {
                        try
                        {

                            // adate is read by position; the first 10 characters of the "u" format
                            // give yyyy-MM-dd, the form compared in the loop below.
                            move[0] = this.Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                            if (this.Oledbreader["atype"].ToString() == "92")
                            {
                                if (this.Oledbreader["total_price"].ToString() != "")
                                {
                                    move[1] = this.Oledbreader["total_price"].ToString();
                                    move[3] = this.Oledbreader["total_price"].ToString();
                                }
                                else
                                {
                                    move[1] = "0";
                                    move[3] = "0";
                                }
                            }
                            else
                            {
                                if (this.Oledbreader["total_price"].ToString() != "")
                                {
                                    move[2] = this.Oledbreader["total_price"].ToString();
                                    move[4] = this.Oledbreader["total_price"].ToString();
                                }
                                else
                                {
                                    move[2] = "0";
                                    move[4] = "0";
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            this.exception(e.ToString());
                        }
                    }
                    this.Oledbreader.Close();
                }
                catch (Exception e)
                {
                    this.exception(e.ToString());
                }


                // Each Appear row is joined to its BuySell or Supply record by keyindex. btotal
                // takes B.total_price, or the negated S.sale_price when no BuySell row exists; a
                // Supply-only row with sale_price 500 gets a btotal of -500.
                sql = "SELECT A.Keyindex,A.adate,A.atype,(IIF(ISNULL(B.total_price),S.sale_price*-1,B.total_price)) AS btotal,B.right_price AS bright,B.nright_price AS bnright,S.total_price AS stotal From ";
                sql += "((Appear AS A LEFT OUTER JOIN BuySell AS B ON B.keyindex=A.keyindex)";
                sql += "LEFT OUTER JOIN Supply AS S ON S.keyindex=A.keyindex)";
                sql += "where";
                // otype 2 keeps atypes 2 and 3, otype 1 keeps 1 and 4, and otype 3 or 4 keeps all
                // four.
                if (o_type == 2)
                    sql += "(A.atype=2 or A.atype=3) ";
                else if (o_type == 1)
                    sql += "(A.atype=1 or A.atype=4) ";
                else if(o_type==3 || o_type==4)
                    sql += "(A.atype=1 or A.atype=4 or A.atype=2 or A.atype=3)";
                
                // make_start and make_end give the bounds of the first and last day. Here the
                // DateTime values are concatenated in their default string form, unlike the
                // opening queries, which pass "yyyy-MM-dd".
                sql += "and (A.adate between cdate('" + this.make_start(d1, "day") + "') and cdate('" + this.make_end(d2, "day") + "'))";

                // The office may match on either the BuySell side or the Supply side. Ordering by
                // date and then keyindex keeps rows chronological, which the day and month
                // subtotal logic depends on.
                sql += " and (B.o_num=" + o_num + " or S.o_num=" + o_num + ") order by A.adate,A.keyindex";
                this.Oledbcomm.CommandText = sql;
                this.Oledbreader = this.Oledbcomm.ExecuteReader();

                while (this.Oledbreader.Read())
                {
                    try
                    {
                        // The carried-over row goes in at most once, and only when the
                        // carried-over date falls on or after the first day of the period. A date
                        // before that day is already counted in the opening balance, because the
                        // opening sums include atype 91 and 92.
                        if (move[0] != "" && Convert.ToDateTime(move[0]) >= this.make_start(d1, "day"))
                        {
                            // The string test catches any row on the carried-over day, and the
                            // second test catches any later row. The carried-over row therefore
                            // lands in front of the first transaction on or after its date.
                            if (this.Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10) == move[0]
                                || this.Oledbreader.GetDateTime(1) > Convert.ToDateTime(move[0]))
                            {
                             
                                if (!move_check)
                                {
                                    // The carried-over amounts join the running balances before
                                    // the row is written, so its nright, ngive and result already
                                    // include them.
                                    sale = Convert.ToDouble(move[3]) + sale;
                                    buy = Convert.ToDouble(move[4]) + buy;

                                    dr = dt3.NewRow();
                                    dr["date"] = move[0];
                                    // When the carried-over date differs from the last written
                                    // row, the previous day's and month's subtotals are flushed
                                    // first, so the carried-over row falls under its own day.
                                    if (a1_temp != "" && a1_temp != dr["date"].ToString())
                                    {
                                        dr_sum = dt3.NewRow();
                                        dr_sum["types"] = "(일계:" + a1_temp + ")";
                                        dr_sum["sale"] = com_clong(a1_sale.ToString(), true);
                                        dr_sum["right"] = com_clong(a1_right.ToString(), true);
                                        dr_sum["buy"] = com_clong(a1_buy.ToString(), true);
                                        dr_sum["give"] = com_clong(a1_give.ToString(), true);
                                        // RowError tags subtotal rows as 일계, 월계 or 누계, which is
                                        // how they differ from transaction rows. Setting it also
                                        // makes HasErrors true for the row and the table.
                                        dr_sum.RowError = "일계";
                                        dt3.Rows.Add(dr_sum);
                                        a1_sale = 0;
                                        a1_right = 0;
                                        a1_buy = 0;
                                        a1_give = 0;
                                    }
                                    if (a2_temp != "" && a2_temp != dr["date"].ToString().Substring(0, 7))
                                    {
                                        dr_sum = dt3.NewRow();
                                        dr_sum["types"] = "(월계:" + a2_temp.Substring(0, 7) + ")";
                                        dr_sum["sale"] = com_clong(a2_sale.ToString(), true);
                                        dr_sum["right"] = com_clong(a2_right.ToString(), true);
                                        dr_sum["buy"] = com_clong(a2_buy.ToString(), true);
                                        dr_sum["give"] = com_clong(a2_give.ToString(), true);
                                        dr_sum.RowError = "월계";
                                        dt3.Rows.Add(dr_sum);
                                        a2_sale = 0;
                                        a2_right = 0;
                                        a2_buy = 0;
                                        a2_give = 0;
                                    }

                                    // The carried-over row shows move[1] and move[2] as sale and
                                    // buy, with zero right and give and no keyindex.
                                    dr["types"] = "(이월처리)";
                                    dr["sale"] = com_clong(move[1], true);
                                    dr["right"] = "0";
                                    dr["buy"] = com_clong(move[2], true);
                                    dr["give"] = "0";
                                    dr["nright"] = com_clong(sale.ToString(), true);
                                    dr["ngive"] = com_clong(buy.ToString(), true);
                                    dr["result"] = com_clong((sale - buy).ToString(), true);
                                    dt3.Rows.Add(dr);
                                    a1_temp = move[0].Substring(0, 10);
                                    a2_temp = move[0].Substring(0, 7);
                                    // move_check keeps later rows from inserting the carried-over
                                    // row again.
                                    move_check = true;

                                    // The carried-over amounts count toward the day, month and
                                    // period subtotals like a transaction does.
                                    a1_sale += Convert.ToDouble(move[1]);
                                    a1_right += 0;
                                    a1_buy += Convert.ToDouble(move[2]);
                                    a1_give += 0;

                                    a2_sale += Convert.ToDouble(move[1]);
                                    a2_right += 0;
                                    a2_buy += Convert.ToDouble(move[2]);
                                    a2_give += 0;

                                    t_sale += Convert.ToDouble(move[1]);
                                    t_right += 0;
                                    t_buy += Convert.ToDouble(move[2]);
                                    t_give += 0;
                                }
                            }
                        }
                        // Each transaction gets a new row. When a row dated the first of a month
                        // follows rows from the last day of the previous month, a (일계) row and
                        // then a (월계) row are emitted ahead of it.
                        dr = dt3.NewRow();
                        dr["date"] = this.Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);

                        // The day test compares "yyyy-MM-dd" strings, and the day accumulators
                        // reset to zero after the subtotal row.
                        if (a1_temp != "" && a1_temp != dr["date"].ToString())
                        {
                            dr_sum = dt3.NewRow();
                            dr_sum["types"] = "(일계:" + a1_temp + ")";
                            dr_sum["sale"] = com_clong(a1_sale.ToString(), true);
                            dr_sum["right"] = com_clong(a1_right.ToString(), true);
                            dr_sum["buy"] = com_clong(a1_buy.ToString(), true);
                            dr_sum["give"] = com_clong(a1_give.ToString(), true);
                            dr_sum.RowError = "일계";
                            dt3.Rows.Add(dr_sum);
                            a1_sale = 0;
                            a1_right = 0;
                            a1_buy = 0;
                            a1_give = 0;
                        }
                        // The month test compares the first 7 characters, "yyyy-MM", so a new day
                        // within the same month emits only the day subtotal.
                        if (a2_temp != "" && a2_temp != dr["date"].ToString().Substring(0, 7))
                        {
                            dr_sum = dt3.NewRow();
                            dr_sum["types"] = "(월계:" + a2_temp.Substring(0, 7) + ")";
                            dr_sum["sale"] = com_clong(a2_sale.ToString(), true);
                            dr_sum["right"] = com_clong(a2_right.ToString(), true);
                            dr_sum["buy"] = com_clong(a2_buy.ToString(), true);
                            dr_sum["give"] = com_clong(a2_give.ToString(), true);
                            dr_sum.RowError = "월계";
                            dt3.Rows.Add(dr_sum);
                            a2_sale = 0;
                            a2_right = 0;
                            a2_buy = 0;
                            a2_give = 0;
                        }
                        
                        // atype 1 adds bnright to the buy balance, and the row shows btotal as buy
                        // and bright as give. Example: with a buy balance of 20000 and a row with
                        // btotal 8000, bright 3000 and bnright 5000, ngive becomes 25000 and
                        // result falls by 5000.
                        if (this.Oledbreader["atype"].ToString() == "1")
                        {
                            buy = Convert.ToDouble(this.Oledbreader["bnright"].ToString()) + buy;
                            dr["types"] = "상품구매";
                            dr["sale"] = "0";
                            dr["right"] = "0";
                            dr["buy"] = com_clong(this.Oledbreader["btotal"].ToString(), true);
                            dr["give"] = com_clong(this.Oledbreader["bright"].ToString(), true);
                            dr["nright"] = com_clong(sale.ToString(), true);
                            dr["ngive"] = com_clong(buy.ToString(), true);
                            dr["result"] = com_clong((sale - buy).ToString(), true);

                            a1_sale += 0;
                            a1_right += 0;
                            a1_buy +=  Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a1_give +=  Convert.ToDouble(this.Oledbreader["bright"].ToString());

                            a2_sale += 0;
                            a2_right += 0;
                            a2_buy +=  Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a2_give +=  Convert.ToDouble(this.Oledbreader["bright"].ToString());

                            t_sale += 0;
                            t_right += 0;
                            t_buy +=  Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            t_give +=  Convert.ToDouble(this.Oledbreader["bright"].ToString());
                        }
                        else if (this.Oledbreader["atype"].ToString() == "2")
                        {
                            // atype 2 mirrors atype 1 on the sale side: bnright raises the sale
                            // balance, while btotal and bright fill the sale and right columns.
                            sale = Convert.ToDouble(this.Oledbreader["bnright"].ToString()) + sale;
                            dr["types"] = "상품판매";
                            dr["sale"] = com_clong(this.Oledbreader["btotal"].ToString(), true);
                            dr["right"] = com_clong(this.Oledbreader["bright"].ToString(), true);
                            dr["buy"] = "0";
                            dr["give"] = "0";
                            dr["nright"] = com_clong(sale.ToString(), true);
                            dr["ngive"] = com_clong(buy.ToString(), true);
                            dr["result"] = com_clong((sale - buy).ToString(), true);

                            a1_sale +=  Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a1_right +=  Convert.ToDouble(this.Oledbreader["bright"].ToString());
                            a1_buy += 0;
                            a1_give += 0;

                            a2_sale +=  Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a2_right +=  Convert.ToDouble(this.Oledbreader["bright"].ToString());
                            a2_buy += 0;
                            a2_give += 0;

                            t_sale +=  Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            t_right +=  Convert.ToDouble(this.Oledbreader["bright"].ToString());
                            t_buy += 0;
                            t_give += 0;
                        }
                        else if (this.Oledbreader["atype"].ToString() == "3")
                        {
                            // atype 3 lowers the sale balance by stotal and adds btotal as
                            // converted by ConvertInt64. With no BuySell record, btotal is the
                            // negated sale_price, so stotal 10000 and sale_price 500 change the
                            // balance by -10000 plus the converted -500.
                            sale = sale - Convert.ToDouble(this.Oledbreader["stotal"].ToString()) + this.ConvertInt64(this.Oledbreader["btotal"].ToString());
                            dr["types"] = "외상대수금";
                            dr["sale"] = com_clong(this.ConvertInt64(this.Oledbreader["btotal"].ToString()).ToString(), true);
                            dr["right"] = com_clong(this.Oledbreader["stotal"].ToString(), true);
                            dr["buy"] = "0";
                            dr["give"] = "0";
                            dr["nright"] = com_clong(sale.ToString(), true);
                            dr["ngive"] = com_clong(buy.ToString(), true);
                            dr["result"] = com_clong((sale - buy).ToString(), true);

                            a1_sale += Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a1_right += Convert.ToDouble(this.Oledbreader["stotal"].ToString());
                            a1_buy += 0;
                            a1_give += 0;

                            a2_sale += Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a2_right += Convert.ToDouble(this.Oledbreader["stotal"].ToString());
                            a2_buy += 0;
                            a2_give += 0;

                            t_sale += Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            t_right += Convert.ToDouble(this.Oledbreader["stotal"].ToString());
                            t_buy += 0;
                            t_give += 0;
                        }
                        else if (this.Oledbreader["atype"].ToString() == "4")
                        {
                            // atype 4 does the same on the buy side: stotal lowers the buy
                            // balance, and btotal is added (it is the negated sale_price when
                            // there is no BuySell record).
                            buy = buy - Convert.ToDouble(this.Oledbreader["stotal"].ToString()) + this.ConvertInt64(this.Oledbreader["btotal"].ToString());
                            dr["types"] = "외상대지급";
                            dr["sale"] = "0";
                            dr["right"] = "0";
                            dr["buy"] = com_clong(this.Oledbreader["btotal"].ToString(), true);
                            dr["give"] = com_clong(this.Oledbreader["stotal"].ToString(), true);
                            dr["nright"] = com_clong(sale.ToString(), true);
                            dr["ngive"] = com_clong(buy.ToString(), true);
                            dr["result"] = com_clong((sale - buy).ToString(), true);

                            a1_sale += 0;
                            a1_right += 0;
                            a1_buy += Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a1_give += Convert.ToDouble(this.Oledbreader["stotal"].ToString());

                            a2_sale += 0;
                            a2_right += 0;
                            a2_buy += Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            a2_give += Convert.ToDouble(this.Oledbreader["stotal"].ToString());

                            t_sale += 0;
                            t_right += 0;
                            t_buy += Convert.ToDouble(this.Oledbreader["btotal"].ToString());
                            t_give += Convert.ToDouble(this.Oledbreader["stotal"].ToString());
                        }
                        // keyindex links the ledger row back to its Appear record; the opening,
                        // carried-over and subtotal rows leave it empty.
                        dr["keyindex"] = this.Oledbreader["keyindex"];
                        dt3.Rows.Add(dr);

                        // These are updated only after the row is added, so the next iteration
                        // compares against this transaction's day and month.
                        a1_temp = this.Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        a2_temp = this.Oledbreader.GetDateTime(1).ToString("u").Substring(0, 7);
                    }
                    catch (Exception e)
                    {
                        this.exception(e.ToString());
                    }
                }
                this.Oledbreader.Close();
                // One row means only the opening row exists and the loop added no transaction or
                // carried-over row. The carried-over row is then added here only if its date lies
                // inside the period, followed by its own day, month and cumulative totals.
                // Otherwise the table holds just the opening row.
                if (dt3.Rows.Count == 1)
                {
                    if (move[0] != "" && Convert.ToDateTime(move[0]) >= this.make_start(d1, "day") && Convert.ToDateTime(move[0]) <= this.make_end(d2, "day"))
                    {
                        sale = Convert.ToDouble(move[3]) + sale;
                        buy = Convert.ToDouble(move[4]) + buy;

                        dr = dt3.NewRow();
                        dr["date"] = move[0];
                        dr["types"] = "(이월처리)";
                        dr["sale"] = com_clong(move[1], true);
                        dr["right"] = "0";
                        dr["buy"] = com_clong(move[2], true);
                        dr["give"] = "0";
                        dr["nright"] = com_clong(sale.ToString(), true);
                        dr["ngive"] = com_clong(buy.ToString(), true);
                        dr["result"] = com_clong((sale - buy).ToString(), true);
                        dt3.Rows.Add(dr);
                        a1_temp = move[0].Substring(0, 10);
                        a2_temp = move[0].Substring(0, 7);

                        a1_sale += Convert.ToDouble(move[1]);
                        a1_right += 0;
                        a1_buy += Convert.ToDouble(move[2]);
                        a1_give += 0;

                        a2_sale += Convert.ToDouble(move[1]);
                        a2_right += 0;
                        a2_buy += Convert.ToDouble(move[2]);
                        a2_give += 0;

                        t_sale += Convert.ToDouble(move[1]);
                        t_right += 0;
                        t_buy += Convert.ToDouble(move[2]);
                        t_give += 0;

                        // With a single movement, the day, month and cumulative totals all equal
                        // the carried-over amounts.
                        dr = dt3.NewRow();
                        dr["types"] = "(일계:" + a1_temp + ")";
                        dr["sale"] = com_clong(a1_sale.ToString(), true);
                        dr["right"] = com_clong(a1_right.ToString(), true);
                        dr["buy"] = com_clong(a1_buy.ToString(), true);
                        dr["give"] = com_clong(a1_give.ToString(), true);
                        dr.RowError = "일계";
                        dt3.Rows.Add(dr);

                        dr = dt3.NewRow();
                        dr["types"] = "(월계:" + a2_temp.Substring(0,7) + ")";
                        dr["sale"] = com_clong(a2_sale.ToString(), true);
                        dr["right"] = com_clong(a2_right.ToString(), true);
                        dr["buy"] = com_clong(a2_buy.ToString(), true);
                        dr["give"] = com_clong(a2_give.ToString(), true);
                        dr.RowError = "월계";
                        dt3.Rows.Add(dr);

                        dr = dt3.NewRow();
                        dr["types"] = "(누계)";
                        dr["sale"] = com_clong(t_sale.ToString(), true);
                        dr["right"] = com_clong(t_right.ToString(), true);
                        dr["buy"] = com_clong(t_buy.ToString(), true);
                        dr["give"] = com_clong(t_give.ToString(), true);
                        dr.RowError = "누계";
                        dt3.Rows.Add(dr);
                    }
                }
                else if(dt3.Rows.Count>1)
                {
                    // Otherwise the last day and month are still open, so their subtotals are
                    // flushed here, followed by the (누계) row built from the t_* sums.
                    dr = dt3.NewRow();
                    dr["types"] = "(일계:" + a1_temp + ")";
                    dr["sale"] = com_clong(a1_sale.ToString(), true);
                    dr["right"] = com_clong(a1_right.ToString(), true);
                    dr["buy"] = com_clong(a1_buy.ToString(), true);
                    dr["give"] = com_clong(a1_give.ToString(), true);
                    dr.RowError = "일계";
                    dt3.Rows.Add(dr);

                    dr = dt3.NewRow();
                    dr["types"] = "(월계:" + a2_temp.Substring(0, 7) + ")";
                    dr["sale"] = com_clong(a2_sale.ToString(), true);
                    dr["right"] = com_clong(a2_right.ToString(), true);
                    dr["buy"] = com_clong(a2_buy.ToString(), true);
                    dr["give"] = com_clong(a2_give.ToString(), true);
                    dr.RowError = "월계";
                    dt3.Rows.Add(dr);

                    dr = dt3.NewRow();
                    dr["types"] = "(누계)";
                    dr["sale"] = com_clong(t_sale.ToString(), true);
                    dr["right"] = com_clong(t_right.ToString(), true);
                    dr["buy"] = com_clong(t_buy.ToString(), true);
                    dr["give"] = com_clong(t_give.ToString(), true);
                    dr.RowError = "누계";
                    dt3.Rows.Add(dr);
                }
            }
            catch (Exception e)
            {
                this.exception(e.ToString());
            }

            // If an exception stopped the build, dt3 is returned with the rows added so far,
            // possibly without the closing totals.
            return dt3;
        }
        /// <summary>
        /// Summarises offices over a period. BuySell and Supply amounts are aggregated per office
        /// in SQL, then each office row gets sale, re_sale, buy, re_buy, nsale, nbuy, their
        /// difference as price, and a type label, and a (누계) row closes the table. The amounts are
        /// read as Int64, unlike the double balances in the ledger above.
        /// </summary>
        public DataTable db_fil_office_ledger_detail(string date_start, string date_end, string office1)
        {
            this.xml_load();
            // DoEvents lets the current thread's message loop process pending messages before and
            // after the query.
            Application.DoEvents();
            string sql = "";
            string[] sqlWhere = new string[] { "", "" };
            DateTime s_total = Convert.ToDateTime(date_start);
            DateTime e_total = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                s_total = Convert.ToDateTime(date_end);
                e_total = Convert.ToDateTime(date_start);
            }


            try
            {
                this.Oledbcomm.Parameters.Clear();
                this.Oledbcomm.Parameters.AddWithValue("@office", office1);
                this.Oledbcomm.CommandText = "select num from Office where ocode+','+onames=@office";
                office1 = this.Oledbcomm.ExecuteScalar().ToString();
            }
            catch
            {
                office1 = "0";
            }
            // After this line office1 is never empty, so the WHERE on os.num below is always
            // added; an unmatched key filters on num 0.
            if (office1 == "") office1 = "0";

            sqlWhere[0] = "and (adate<cdate('" + this.make_start(s_total, "day").ToString("u").Substring(0, 10) + "'))";
            // Restricts each aggregate subquery to the span from the start of the first day to the
            // end of the last day, with the DateTime values concatenated in their default string
            // form.
            sqlWhere[1] = "and (adate between " +
                "cdate('" + this.make_start(s_total, "day") + "') and cdate('" +
                this.make_end(e_total, "day") + "'))";

            //매입매출

            sql = "SELECT os.num,os.ocode,onames,ophone, ";
            // sell_total is b_total (atype 2) plus b_pass (atype 92) minus s_sale (Supply atype 3
            // sale_price). Each part counts as 0 when its subquery has no row for the office,
            // because the LEFT JOIN then yields NULL.
            sql += "(IIf(IsNull(B4.b_total),0,B4.b_total) + IIf(IsNull(B4.b_pass),0,B4.b_pass) - IIf(IsNull(S4.s_sale),0,S4.s_sale)) AS sell_total, ";
            // sell_right is the Supply atype 3 total_price plus right_price summed over atype 2
            // and 92; buy_right below follows the same pattern for atype 1, 91 and Supply atype 4.
            sql += "(IIf(IsNull(S4.s_total),0,S4.s_total) + IIf(IsNull(B4.rights),0,B4.rights)) AS sell_right, ";
            sql += "(IIf(IsNull(B3.b_total),0,B3.b_total) + IIf(IsNull(B3.b_pass),0,B3.b_pass) - IIf(IsNull(S3.s_sale),0,S3.s_sale)) AS buy_total, ";
            sql += "(IIf(IsNull(S3.s_total),0,S3.s_total) + IIf(IsNull(B3.rights),0,B3.rights)) AS buy_right, ";
            // b_nright2 equals buy_total minus buy_right, with the terms rearranged.
            sql += "((IIf(IsNull(B3.b_total),0,B3.b_total) - IIf(IsNull(S3.s_sale),0,S3.s_sale)) - (IIf(IsNull(S3.s_total),0,S3.s_total)  + IIf(IsNull(B3.rights),0,B3.rights)) + IIf(IsNull(B3.b_pass),0,B3.b_pass)) AS b_nright2, ";
            // s_nright2 equals sell_total minus sell_right. Example: b_total 100000, b_pass 20000,
            // s_sale 5000, s_total 30000 and rights 10000 give sell_total 115000, sell_right 40000
            // and s_nright2 75000.
            sql += "((IIf(IsNull(B4.b_total),0,B4.b_total) - IIf(IsNull(S4.s_sale),0,S4.s_sale)) - (IIf(IsNull(S4.s_total),0,S4.s_total)  + IIf(IsNull(B4.rights),0,B4.rights)) + IIf(IsNull(B4.b_pass),0,B4.b_pass)) AS s_nright2  ";

            // Office drives the joins, so a selected office appears even without any movement,
            // with all its amounts 0.
            sql += "FROM (((Office AS os ";
            // B3 aggregates the BuySell rows for atype 1 and 91 per office: atype 1 totals go into
            // b_total, atype 91 totals into b_pass, and right_price across both into rights.
            sql += "LEFT JOIN (SELECT B3.o_num, SUM(IIF((atype=1),B3.total_price,0)) AS b_total, SUM(IIF((atype=91),B3.total_price,0)) AS b_pass,  SUM(B3.right_price) AS rights FROM BuySell AS B3 ";
            sql += "WHERE atype in (1,91) " + sqlWhere[1] + " GROUP BY o_num) AS B3 ON os.num = B3.o_num)  ";
            sql += "LEFT JOIN (SELECT S3.o_num, SUM(S3.total_price) AS s_total, SUM(S3.sale_price) AS s_sale FROM  Supply AS S3 ";
            sql += "WHERE atype=4 " + sqlWhere[1] + " GROUP BY o_num) AS S3 ON os.num = S3.o_num) ";
            // B4 is the same aggregation for atype 2 and 92; S3 and S4 sum the Supply rows for
            // atype 4 and 3 respectively.
            sql += "LEFT JOIN (SELECT B4.o_num, SUM(IIF((atype=2),B4.total_price,0)) AS b_total, SUM(IIF((atype=92),B4.total_price,0)) AS b_pass, SUM(B4.right_price) AS rights FROM BuySell AS B4 ";
            sql += "WHERE  atype in (2,92) " + sqlWhere[1] + " GROUP BY o_num) AS B4 ON os.num = B4.o_num) ";
            sql += "LEFT JOIN (SELECT S4.o_num, SUM(S4.total_price) AS s_total, SUM(S4.sale_price) AS s_sale FROM  Supply AS S4 ";
            sql += "WHERE atype=3 " + sqlWhere[1] + " GROUP BY o_num) AS S4 ON os.num = S4.o_num ";
            if (office1 != "") sql += "where os.num=" + office1;
            sql += " ORDER BY ocode,onames";






            Oledbcomm.CommandText = sql;
            try
            {

                // A failure here is logged and the method carries on; errors from reading are then
                // handled by the catch around the loop.
                Oledbreader = this.Oledbcomm.ExecuteReader();
            }
            catch (Exception e)
            {
                this.exception(e.ToString());
            }
            Application.DoEvents();
            this.dt = new DataTable("collector");
            this.dt.Columns.Add("ocode");
            this.dt.Columns.Add("onames");
            this.dt.Columns.Add("ophone");
            this.dt.Columns.Add("sale");
            this.dt.Columns.Add("re_sale");
            this.dt.Columns.Add("buy");
            this.dt.Columns.Add("re_buy");
            this.dt.Columns.Add("nsale");
            this.dt.Columns.Add("nbuy");
            this.dt.Columns.Add("price");
            this.dt.Columns.Add("type");

            // Totals for the (누계) row, summed from the per-office Int64 values before formatting.
            Int64 tsale = 0, tre_sale = 0, tbuy = 0, tre_buy = 0, tnsale = 0, tnbuy = 0, tprice = 0;
            tsale = 0; tre_sale = 0; tbuy = 0; tre_buy = 0; tnsale = 0; tnbuy = 0;
            DataRow dr;
            try
            {
                while (Oledbreader.Read())
                {
                    // The per-office values start from zero on every iteration.
                    Int64 sale = 0, buy = 0, r_sale = 0, r_buy = 0, nsale = 0, nbuy = 0, o_price = 0;

                    sale = 0; buy = 0; r_sale = 0; r_buy = 0; nsale = 0; nbuy = 0; o_price = 0;


                    dr = this.dt.NewRow();
                    try
                    {
                        dr["ocode"] = this.Oledbreader["ocode"];
                        dr["onames"] = this.Oledbreader["onames"];
                        dr["ophone"] = this.Oledbreader["ophone"];
                        sale = this.ConvertInt64(Oledbreader["sell_total"].ToString());
                        r_sale = this.ConvertInt64(Oledbreader["sell_right"].ToString());
                        buy = this.ConvertInt64(Oledbreader["buy_total"].ToString());
                        r_buy = this.ConvertInt64(Oledbreader["buy_right"].ToString());
                        nsale = this.ConvertInt64(Oledbreader["s_nright2"].ToString());
                        nbuy = this.ConvertInt64(Oledbreader["b_nright2"].ToString());
                        // price is what remains on the sale side minus what remains on the buy
                        // side. A negative value labels the row (미지급), and zero or a positive
                        // value labels it (미수).
                        o_price = nsale - nbuy;
                        dr["sale"] = com_clong(sale.ToString(), true);
                        dr["re_sale"] = com_clong(r_sale.ToString(), true);
                        dr["buy"] = com_clong(buy.ToString(), true);
                        dr["re_buy"] = com_clong(r_buy.ToString(), true);
                        dr["nsale"] = com_clong(nsale.ToString(), true);
                        dr["nbuy"] = com_clong(nbuy.ToString(), true);
                        dr["price"] = com_clong(o_price.ToString(), true);
                        if (o_price < 0) dr["type"] = "(미지급)"; else dr["type"] = "(미수)";

                        // Totals are added only after every conversion and format call succeeds,
                        // so a row that throws contributes nothing to the (누계) row.
                        tsale += sale;
                        tre_sale += r_sale;
                        tbuy += buy;
                        tre_buy += r_buy;
                        tnsale += nsale;
                        tnbuy += nbuy;
                        tprice += o_price;

                        this.dt.Rows.Add(dr);
                    }
                    catch (Exception e)
                    {
                        this.exception(e.ToString());
                    }
                }
                this.Oledbreader.Close();

                // The (누계) row is added only when at least one office row was produced; it has no
                // ocode or ophone and carries the RowError tag 누계.
                if (this.dt.Rows.Count != 0)
                {
                    dr = this.dt.NewRow();
                    dr.RowError = "누계";
                    dr["onames"] = "(누계)";
                    dr["sale"] = com_clong(tsale.ToString(), true);
                    dr["re_sale"] = com_clong(tre_sale.ToString(), true);
                    dr["buy"] = com_clong(tbuy.ToString(), true);
                    dr["re_buy"] = com_clong(tre_buy.ToString(), true);
                    dr["nsale"] = com_clong(tnsale.ToString(), true);
                    dr["nbuy"] = com_clong(tnbuy.ToString(), true);
                    dr["price"] = com_clong(tprice.ToString(), true);
                    this.dt.Rows.Add(dr);
                }
            }
            catch (Exception e)
            {
                this.exception(e.ToString());
            }
            // dt is the shared field, so it refers to this table until the next call that replaces
            // it.
            return this.dt;
        }

    }
}
