/*
 * Builds three report tables for a buy/sale ledger from an OLE DB database. Two statements run the
 * same query, which joins Appear entries to BuySell or Supply by keyindex and, based on atype,
 * spreads each entry's amounts over four columns: sale, right, buy and give. They then interleave
 * detail rows with subtotal rows whose RowError holds the kind of total. The per-day statement
 * breaks by day and month in reader order, while the per-office statement sorts in memory by
 * office and breaks when the office number changes. The third method lays tables from six sibling
 * methods side by side as labelled rows, with one column per month, quarter or half year. All
 * three call xml_load first, reuse the shared command, reader, adapter and dt field, and return
 * dt, reporting failures inside their try blocks through exception().
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;


namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Returns every entry between the two dates, optionally limited to an office range, as
        /// detail rows in date order with day totals, month totals and one overall total inserted;
        /// on failure the exception is reported and whatever dt holds so far is returned.
        /// </summary>
        public DataTable Db_buysale_date_statement(string date_start, string date_end, string office1, string office2)
        {
            xml_load();
            // Lets the window process pending messages before the query runs on this thread.
            System.Windows.Forms.Application.DoEvents();
            // The shared dt field gets a fresh table on every call; a caller keeps the table it
            // received from an earlier call.
            dt = new DataTable("final");
            try
            {
                // Reversed dates are swapped, so passing the end before the start gives the same
                // range; a string Convert.ToDateTime cannot parse throws into the outer catch,
                // leaving dt with no columns.
                DateTime start = Convert.ToDateTime(date_start);
                DateTime end = Convert.ToDateTime(date_end);
                if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
                {
                    start = Convert.ToDateTime(date_end);
                    end = Convert.ToDateTime(date_start);
                }

                // The range goes into the SQL text as literals for the Access CDate function,
                // after make_start and make_end with unit "day" adjust the two ends; it filters on
                // adate.
                string sql = "and (adate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";

                // An empty office1 skips the office filter entirely, and office2 is then ignored.
                // The filter compares the text ocode+','+onames of the BuySell side or the Supply
                // side against the two bounds as strings, so the bounds must be written in that
                // same code,name form.
                if (office1!="")
                {
                    // Clearing first keeps parameters from an earlier call off the shared command.
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@off1",office1);
                    Oledbcomm.Parameters.AddWithValue("@off2", office2);
                    sql+=" and (bs.ocode+','+bs.onames between @off1 and @off2 or su.ocode+','+su.onames between @off1 and @off2)";
                }

                // The query takes BuySell columns for atype 1 and 2 and Supply columns otherwise,
                // and the WHERE drops atype 5 and above. price1 is the BuySell total for atype 2.
                // price2 is the BuySell right_price for 2 or the Supply total for 3. price3 is the
                // BuySell total for 1. price4 is the BuySell right_price for 1 or the Supply total
                // for 4. Every other case is 0, so each row fills at most two of the four amounts.
                Oledbcomm.CommandText = "SELECT * FROM (SELECT Appear.adate,IIF(Appear.atype in (1,2),bs.o_num,su.o_num) as o_nums,IIF(Appear.atype in (1,2),bs.ocode,su.ocode) as ocodes,IIF(Appear.atype in (1,2),bs.onames,su.onames) as onames,";
                Oledbcomm.CommandText += "IIF(Appear.atype=2,bs.total_price,0) as price1,IIF(Appear.atype in (2,3),IIF(Appear.atype=2,bs.right_price,su.total_price),0) as price2,";
                Oledbcomm.CommandText += "IIF(Appear.atype=1,bs.total_price,0) as price3,IIF(Appear.atype in (1,4),IIF(Appear.atype=1,bs.right_price,su.total_price),0) as price4  ";
                // LEFT JOINs keep every Appear row even when no BuySell or Supply row matches; the
                // unmatched side then yields nulls.
                Oledbcomm.CommandText += "FROM (Appear ";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT keyindex,o_num,oc.ocode,oc.onames,total_price,right_price FROM BuySell LEFT JOIN (select num,ocode,onames FROM Office) as oc ON oc.num=BuySell.o_num) AS bs ON bs.keyindex=Appear.keyindex)";
                // The outer SELECT sorts by adate and then the ocodes alias; the date order is
                // what the day and month breaks below depend on.
                Oledbcomm.CommandText += "LEFT JOIN (SELECT keyindex,o_num,oc1.ocode,oc1.onames,total_price FROM Supply LEFT JOIN (select num,ocode,onames FROM Office) as oc1 ON oc1.num=Supply.o_num) as su ON su.keyindex=Appear.keyindex where Appear.atype<5 " + sql + ") order by adate,ocodes";

                // Columns added by name only are string columns, so amounts are stored as the text
                // com_clong returns, while the running sums are kept separately as Int64.
                dt.Columns.Add("date");
                dt.Columns.Add("ocode");
                dt.Columns.Add("onames");
                dt.Columns.Add("sale");
                dt.Columns.Add("right");
                dt.Columns.Add("buy");
                dt.Columns.Add("give");
                // sum1-4 total the current day, sumx1-4 the current month and allsum1-4 the whole
                // range; each level is added into the next one up when its total row is written,
                // then zeroed.
                Int64 sum1 = 0, sum2 = 0, sum3 = 0, sum4 = 0, sumx1 = 0, sumx2 = 0, sumx3 = 0, sumx4 = 0, allsum1 = 0, allsum2 = 0, allsum3 = 0, allsum4 = 0;
                // date is the current row's day as yyyy-MM-dd, date1 the previous row's day and
                // date2 the previous row's month as yyyy-MM; empty strings mean no row has been
                // read yet.
                string date="", date1="", date2 = "";
                DataRow dr;
                DataRow dr1 = dt.NewRow();
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    // A failure on one row is reported through exception(), and reading continues
                    // with the next row.
                    try
                    {
                        // Format "u" starts with yyyy-MM-dd, so the first ten characters are the
                        // day and the first seven the month; a null adate makes GetDateTime throw,
                        // and the inner catch skips that row.
                        date = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        // A day change closes the previous day before the new detail row is
                        // written. Example: sales of 100 and 200 on one day, then 50 on the next
                        // day in the same month, give detail, detail, a day total of 300, then the
                        // new detail; the 300 moves into sumx1 and sum1 restarts at 0.
                        if (date1 != "" && date != date1)
                        {
                            dr1 = dt.NewRow();
                            dr1.RowError = "일계";
                            dr1["onames"] = "(일계:" + date1 + ")";
                            dr1["sale"] = com_clong(sum1.ToString(), true);
                            dr1["right"] = com_clong(sum2.ToString(), true);
                            dr1["buy"] = com_clong(sum3.ToString(), true);
                            dr1["give"] = com_clong(sum4.ToString(), true);
                            dt.Rows.Add(dr1);
                            sumx1 += sum1;
                            sumx2 += sum2;
                            sumx3 += sum3;
                            sumx4 += sum4;
                            sum1 = 0;
                            sum2 = 0;
                            sum3 = 0;
                            sum4 = 0;
                            date1 = date;
                            // The month check sits inside the day check because a new month always
                            // means a new day; a finished month therefore ends with its last day
                            // total followed by its month total.
                            if (date2 != "" && date.Substring(0, 7) != date2)
                            {
                                dr1 = dt.NewRow();
                                dr1.RowError = "월계";
                                dr1["onames"] = "(월계:" + date2 + ")";
                                dr1["sale"] = com_clong(sumx1.ToString(), true);
                                dr1["right"] = com_clong(sumx2.ToString(), true);
                                dr1["buy"] = com_clong(sumx3.ToString(), true);
                                dr1["give"] = com_clong(sumx4.ToString(), true);
                                dt.Rows.Add(dr1);
                                allsum1 += sumx1;
                                allsum2 += sumx2;
                                allsum3 += sumx3;
                                allsum4 += sumx4;
                                sumx1 = 0;
                                sumx2 = 0;
                                sumx3 = 0;
                                sumx4 = 0;
                                date2 = date.Substring(0, 7);
                            }
                        }
                        // The detail row shows the raw amounts through com_clong, and the sums add
                        // ConvertInt64 of the same text, so the displayed values and the totals
                        // come from the same reader values.
                        dr = dt.NewRow();
                        dr["date"] = date;
                        dr["ocode"] = Oledbreader["ocodes"];
                        dr["onames"] = Oledbreader["onames"];
                        dr["sale"] = com_clong(Oledbreader["price1"].ToString(), true);
                        dr["right"] = com_clong(Oledbreader["price2"].ToString(), true);
                        dr["buy"] = com_clong(Oledbreader["price3"].ToString(), true);
                        dr["give"] = com_clong(Oledbreader["price4"].ToString(), true);
                        sum1 += ConvertInt64(Oledbreader["price1"].ToString());
                        sum2 += ConvertInt64(Oledbreader["price2"].ToString());
                        sum3 += ConvertInt64(Oledbreader["price3"].ToString());
                        sum4 += ConvertInt64(Oledbreader["price4"].ToString());
                        dt.Rows.Add(dr);
                        // Kept for the next row's comparison and for the labels of the closing day
                        // and month rows.
                        date1 = date;
                        date2 = date.Substring(0, 7);
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
                // With no data rows, no total rows are added and the table keeps only its columns.
                // Otherwise the day and month still open when the loop ends are closed here,
                // followed by one 누계 row holding allsum, the sum of every month total.
                if (dt.Rows.Count != 0)
                {
                    dr1 = dt.NewRow();
                    dr1.RowError = "일계";
                    dr1["onames"] = "(일계:" + date1 + ")";
                    dr1["sale"] = com_clong(sum1.ToString(), true);
                    dr1["right"] = com_clong(sum2.ToString(), true);
                    dr1["buy"] = com_clong(sum3.ToString(), true);
                    dr1["give"] = com_clong(sum4.ToString(), true);
                    dt.Rows.Add(dr1);
                    sumx1 += sum1;
                    sumx2 += sum2;
                    sumx3 += sum3;
                    sumx4 += sum4;
                    dr1 = dt.NewRow();
                    dr1.RowError = "월계";
                    dr1["onames"] = "(월계:" + date2 + ")";
                    dr1["sale"] = com_clong(sumx1.ToString(), true);
                    dr1["right"] = com_clong(sumx2.ToString(), true);
                    dr1["buy"] = com_clong(sumx3.ToString(), true);
                    dr1["give"] = com_clong(sumx4.ToString(), true);
                    dt.Rows.Add(dr1);
                    allsum1 += sumx1;
                    allsum2 += sumx2;
                    allsum3 += sumx3;
                    allsum4 += sumx4;
                    dr1 = dt.NewRow();
                    dr1.RowError = "누계";
                    dr1["onames"] = "(누계)";
                    dr1["sale"] = com_clong(allsum1.ToString(), true);
                    dr1["right"] = com_clong(allsum2.ToString(), true);
                    dr1["buy"] = com_clong(allsum3.ToString(), true);
                    dr1["give"] = com_clong(allsum4.ToString(), true);
                    dt.Rows.Add(dr1);
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Returns the same entries as the per-day statement regrouped by office: each office's
        /// detail rows sorted by date, then a 집계 row for that office, and at the end a 월계 row
        /// summing all offices.
        /// </summary>
        public DataTable Db_buysale_office_statement(string date_start, string date_end, string office1, string office2)
        {
            xml_load();
            System.Windows.Forms.Application.DoEvents();
            dt = new DataTable("final");
            // middles holds the raw query result so it can be sorted in memory before the report
            // rows are built.
            DataTable middles = new DataTable("middles");
            try
            {
                DateTime start = Convert.ToDateTime(date_start);
                DateTime end = Convert.ToDateTime(date_end);
                // Same swap, date range and office filter as the per-day statement.
                if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
                {
                    start = Convert.ToDateTime(date_end);
                    end = Convert.ToDateTime(date_start);
                }

                string sql = "and (adate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";

                if (office1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@off1", office1);
                    Oledbcomm.Parameters.AddWithValue("@off2", office2);
                    sql += " and (bs.ocode+','+bs.onames between @off1 and @off2 or su.ocode+','+su.onames between @off1 and @off2)";
                }

                // Same query as the per-day statement, except the office code alias is ocode and
                // there is no outer SELECT; the in-memory sort below sets the final order.
                Oledbcomm.CommandText = "SELECT Appear.adate,IIF(Appear.atype in (1,2),bs.o_num,su.o_num) as o_nums,IIF(Appear.atype in (1,2),bs.ocode,su.ocode) as ocode,IIF(Appear.atype in (1,2),bs.onames,su.onames) as onames,";
                Oledbcomm.CommandText += "IIF(Appear.atype=2,bs.total_price,0) as price1,IIF(Appear.atype in (2,3),IIF(Appear.atype=2,bs.right_price,su.total_price),0) as price2,";
                Oledbcomm.CommandText += "IIF(Appear.atype=1,bs.total_price,0) as price3,IIF(Appear.atype in (1,4),IIF(Appear.atype=1,bs.right_price,su.total_price),0) as price4  ";
                Oledbcomm.CommandText += "FROM (Appear ";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT keyindex,o_num,oc.ocode,oc.onames,total_price,right_price FROM BuySell LEFT JOIN (select num,ocode,onames FROM Office) as oc ON oc.num=BuySell.o_num) AS bs ON bs.keyindex=Appear.keyindex)";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT keyindex,o_num,oc1.ocode,oc1.onames,total_price FROM Supply LEFT JOIN (select num,ocode,onames FROM Office) as oc1 ON oc1.num=Supply.o_num) as su ON su.keyindex=Appear.keyindex where Appear.atype<5 " + sql + " order by Appear.adate";

                dt.Columns.Add("ocode");
                dt.Columns.Add("onames");
                dt.Columns.Add("date");
                dt.Columns.Add("sale");
                dt.Columns.Add("right");
                dt.Columns.Add("buy");
                dt.Columns.Add("give");
                // sum1-4 total the current office and sumx1-4 all offices; this statement has no
                // day or month breaks.
                Int64 sum1 = 0, sum2 = 0, sum3 = 0, sum4 = 0, sumx1 = 0, sumx2 = 0, sumx3 = 0, sumx4 = 0;
                // date holds the previous row's o_nums, the office number used for the group
                // break, and name holds that row's onames for the subtotal label.
                string date = "", name = "";
                DataRow dr1 = dt.NewRow();
                // The shared adapter runs the shared command, with any office parameters added
                // above, and fills middles.
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(middles);

                // An empty filter keeps every row; the sort string orders them by ocode, then
                // onames, then adate.
                DataRow[] results = middles.Select("", " ocode,onames,adate");

                for (int num = 0; num < results.Length; num++)
                {
                    // The group break compares o_nums with the previous row. Example: office
                    // number 3 with sales of 100 and 40, then office 7: after the second row sum1
                    // is 140, and reaching office 7 writes a 집계 row of 140 labelled with office
                    // 3's name before office 7's first detail row.
                    if (num != 0 && date != results[num]["o_nums"].ToString())
                    {
                        dr1 = dt.NewRow();
                        dr1.RowError = "집계";
                        dr1["onames"] = "(집계:" + name + ")";
                        dr1["sale"] = com_clong(sum1.ToString(), true);
                        dr1["right"] = com_clong(sum2.ToString(), true);
                        dr1["buy"] = com_clong(sum3.ToString(), true);
                        dr1["give"] = com_clong(sum4.ToString(), true);
                        dr1.RowError = "집계";
                        dt.Rows.Add(dr1);

                        sumx1 += sum1;
                        sumx2 += sum2;
                        sumx3 += sum3;
                        sumx4 += sum4;
                        sum1 = 0;
                        sum2 = 0;
                        sum3 = 0;
                        sum4 = 0;
                    }
                    dr1 = dt.NewRow();
                    // Column 0 is adate; it is turned to text and back to DateTime, then cut to
                    // yyyy-MM-dd as in the per-day statement.
                    dr1["date"] = Convert.ToDateTime(results[num][0].ToString()).ToString("u").Substring(0, 10);
                    dr1["ocode"] = results[num]["ocode"];
                    dr1["onames"] = results[num]["onames"];
                    dr1["sale"] = com_clong(results[num]["price1"].ToString(), true);
                    dr1["right"] = com_clong(results[num]["price2"].ToString(), true);
                    dr1["buy"] = com_clong(results[num]["price3"].ToString(), true);
                    dr1["give"] = com_clong(results[num]["price4"].ToString(), true);
                    sum1+=ConvertInt64(results[num]["price1"].ToString());
                    sum2 += ConvertInt64(results[num]["price2"].ToString());
                    sum3 += ConvertInt64(results[num]["price3"].ToString());
                    sum4 += ConvertInt64(results[num]["price4"].ToString());
                    // Saved after the sums so the next row can tell whether the office changed and
                    // the subtotal can carry this office's name.
                    date=results[num]["o_nums"].ToString();
                    name = results[num]["onames"].ToString();
                    dt.Rows.Add(dr1);
                }
                // If there were any detail rows, the last office is still open: it gets its 집계
                // row, then the 월계 row carries sumx, the total over all offices in the range, with
                // no date in its label.
                if (dt.Rows.Count != 0)
                {
                    dr1 = dt.NewRow();
                    dr1.RowError = "집계";
                    dr1["onames"] = "(집계:" + name + ")";
                    dr1["sale"] = com_clong(sum1.ToString(), true);
                    dr1["right"] = com_clong(sum2.ToString(), true);
                    dr1["buy"] = com_clong(sum3.ToString(), true);
                    dr1["give"] = com_clong(sum4.ToString(), true);
                    dt.Rows.Add(dr1);
                    sumx1 += sum1;
                    sumx2 += sum2;
                    sumx3 += sum3;
                    sumx4 += sum4;
                    dr1 = dt.NewRow();
                    dr1.RowError = "월계";
                    dr1["onames"] = "(월계)";
                    dr1["sale"] = com_clong(sumx1.ToString(), true);
                    dr1["right"] = com_clong(sumx2.ToString(), true);
                    dr1["buy"] = com_clong(sumx3.ToString(), true);
                    dr1["give"] = com_clong(sumx4.ToString(), true);
                    dt.Rows.Add(dr1);
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Returns a summary table built from the sale, buy, right, bond, expense and balance
        /// tables of sibling methods, with columns 구분 for the row label, 합계, and one column per
        /// period; choice "0", "1" or "2" selects month, quarter or half-year periods.
        /// </summary>
        public DataTable db_total_statement(string date_start, string date_end, string choice)
        {
            xml_load();
            DataRow dr;
            DataTable curtimes;
            DataTable sales = new DataTable("sale");
            DataTable buys = new DataTable("buy");
            DataTable rights = new DataTable("right");
            DataTable bonds = new DataTable("bond");
            DataTable expanses = new DataTable("expanse");
            DataTable balances = new DataTable("nright");
            DataTable final_table;
            // The dates are parsed before the try block, so a string Convert.ToDateTime rejects
            // throws to the caller rather than going through exception().
            DateTime startTime = Convert.ToDateTime(date_start);
            DateTime endTime = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                startTime = Convert.ToDateTime(date_end);
                endTime = Convert.ToDateTime(date_start);
            }
            try
            {
                curtimes = new DataTable();
                curtimes.Columns.Add("date");
                // startTime and endTime are moved by make_start to the unit matching choice; only
                // these values drive the period columns, while the six source methods below
                // receive the original strings.
                if (choice == "0")
                {
                    startTime = make_start(startTime, "month");
                    endTime = make_start(endTime, "month");
                }
                else if (choice == "1")
                {
                    startTime = make_start(startTime, "quater");
                    endTime = make_start(endTime, "quater");
                }
                else if (choice == "2")
                {
                    startTime = make_start(startTime, "half");
                    endTime = make_start(endTime, "half");
                }
                // Each pass adds one label and steps startTime by 1, 3 or 6 months. The loop runs
                // while startTime's month is not after endTime's month, so the period containing
                // endTime also gets a column.
                while (make_start(startTime, "month") <= make_start(endTime, "month"))
                {
                    dr = curtimes.NewRow();
                    // Substring(0, 7) here and the Substring(5, 2) month reads below rely on
                    // DateTime.ToString() in the current culture starting with yyyy-MM.
                    if (choice == "0") dr["date"] = make_start(startTime, "month").ToString().Substring(0, 7);
                    else if (choice == "1")
                    {
                        // The month of the quarter start picks the label: 1-3 gives quarter 1, 4-6
                        // quarter 2, 7-9 quarter 3 and 10-12 quarter 4, each prefixed with the
                        // year.
                        if (0 < ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) && ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) < 4)
                            dr["date"] = make_start(startTime, "quater").ToString().Substring(0, 4) + "년 1분기";
                        else if (3 < ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) && ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) < 7)
                            dr["date"] = make_start(startTime, "quater").ToString().Substring(0, 4) + "년 2분기";
                        else if (6 < ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) && ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) < 10)
                            dr["date"] = make_start(startTime, "quater").ToString().Substring(0, 4) + "년 3분기";
                        else if (9 < ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) && ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) < 13)
                            dr["date"] = make_start(startTime, "quater").ToString().Substring(0, 4) + "년 4분기";
                    }
                    else if (choice == "2")
                    {
                        // Half years also read the month of the quarter start: 1-6 gives the first
                        // half label and 7-12 the second.
                        if (0 < ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) && ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) < 7)
                            dr["date"] = make_start(startTime, "quater").ToString().Substring(0, 4) + "년 1반기";
                        else if (6 < ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) && ConvertInt64(make_start(startTime, "quater").ToString().Substring(5, 2)) < 13)
                            dr["date"] = make_start(startTime, "quater").ToString().Substring(0, 4) + "년 2반기";
                    }
                    curtimes.Rows.Add(dr);
                    if (choice == "0") startTime = startTime.AddMonths(1);
                    else if (choice == "1") startTime = startTime.AddMonths(3);
                    else if (choice == "2") startTime = startTime.AddMonths(6);

                }


                // Source rows are placed into the columns below by position only; nothing matches
                // them to a period label.
                sales = db_total_sale(date_start, date_end, choice);
                buys = db_total_buy(date_start, date_end, choice);
                rights = db_right_give(date_start, date_end, choice);
                bonds = db_bond_debt(date_start, date_end, choice);
                expanses = db_expense_earning(date_start, date_end, choice);
                balances = db_nright_ngive(date_start, date_end, choice);
                // final_table and the shared field dt point to the same table, and dt is what gets
                // returned.
                final_table = dt = new DataTable("final");
                // Columns are added only when curtimes has rows: 구분 and 합계 first, then one per
                // period label.
                for (int num = 0; num < curtimes.Rows.Count; num++)
                {
                    if (num == 0)
                    {
                        final_table.Columns.Add("구분");
                        final_table.Columns.Add("합계");
                    }
                    final_table.Columns.Add(curtimes.Rows[num]["date"].ToString());
                }
                // Every row follows one pattern: column 0 gets the label, and source row num goes
                // to column num+1, so the first source row fills 합계 and later rows fill the period
                // columns in order. The label is written only when num is 0, so a source table
                // with no rows gives a row whose cells are all empty, label included. A source
                // table with more rows than the period columns plus one throws on the index.
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "I.매출액";
                    dr[num+1] = sales.Rows[num]["sale"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -공급가액";
                    dr[num+1] = sales.Rows[num]["supply"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -세액";
                    dr[num+1] = sales.Rows[num]["tax"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -할인액";
                    dr[num+1] = sales.Rows[num]["discount"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -운송비";
                    dr[num+1] = sales.Rows[num]["etc"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "II.매출원가";
                    dr[num+1] = sales.Rows[num]["stock"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < buys.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "III.매입액";
                    dr[num+1] = buys.Rows[num]["buy"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < buys.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -공급가액";
                    dr[num+1] = buys.Rows[num]["supply"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < buys.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -세액";
                    dr[num+1] = buys.Rows[num]["tax"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < buys.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -할인액";
                    dr[num+1] = buys.Rows[num]["discount"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < buys.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "  -운송비";
                    dr[num+1] = buys.Rows[num]["etc"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "IV.매출총이익(I-II)";
                    dr[num+1] = ConvertInt64(sales.Rows[num]["sale"].ToString()) - Convert.ToDouble(sales.Rows[num]["stock"].ToString());
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < expanses.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "VI.비용";
                    dr[num+1] = expanses.Rows[num]["expanse"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < expanses.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "V.수익";
                    dr[num+1] = expanses.Rows[num]["earning"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < sales.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "순이익(IV+V-VI)";
                    // Net profit is the gross profit plus earning minus expanse, taken from
                    // expanses row num, so expanses must have at least as many rows as sales;
                    // otherwise the index throws, the catch reports it, and the rows built so far
                    // are returned. Example: sale 1000, stock 600, earning 50 and expanse 120 give
                    // 330.
                    dr[num+1] = ConvertInt64(sales.Rows[num]["sale"].ToString()) - Convert.ToDouble(sales.Rows[num]["stock"].ToString()) + ConvertInt64(expanses.Rows[num]["earning"].ToString()) - ConvertInt64(expanses.Rows[num]["expanse"].ToString());
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < rights.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "VII.수금액";
                    dr[num+1] = rights.Rows[num]["right"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < rights.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "VIII.지급액";
                    dr[num+1] = rights.Rows[num]["give"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < balances.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "미수금";
                    dr[num+1] = balances.Rows[num]["nright"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < balances.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "미지급금";
                    dr[num+1] = balances.Rows[num]["ngive"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < bonds.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "IX.기타채권";
                    dr[num+1] = bonds.Rows[num]["bond"].ToString();
                }
                final_table.Rows.Add(dr);
                dr = final_table.NewRow();
                for (int num = 0; num < bonds.Rows.Count; num++)
                {
                    if (num == 0) dr[0] = "X.기타채무";
                    dr[num+1] = bonds.Rows[num]["debt"].ToString();
                }
                final_table.Rows.Add(dr);
            }
            catch (Exception ee)
            {
                // Errors inside the try are reported and dt is returned as it stands; if the throw
                // came before dt was reassigned, dt is still whatever an earlier call left there.
                exception(ee.ToString());
            }
            return dt;
        }
    }
}
