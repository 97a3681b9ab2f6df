/*
 * Builds the report tables behind the collection list, the payment list and the
 * outstanding-balance overview, using Access-style SQL (IIf, cstr, cdate) through the class's
 * shared Oledbcomm, Oledbreader and dt fields. Db_collect_statement and Db_payment_statement each
 * run one joined Call query ordered by date and keyindex. As they walk the rows they insert daily,
 * monthly and cumulative subtotal rows whenever the day or month changes.
 * Db_collect_payment_present computes a balance per office in one aggregate query over eight
 * derived tables and can filter offices by those balances. The private helpers each sum one kind
 * of amount for a single office, either over a date range or before a date. Because the command,
 * reader and result table are shared fields, calls must not overlap.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace selvalin
{
    public partial class DBCONN2
    {
        // [수금/미지급리스트]

        // 수금리스트
        public DataTable Db_collect_statement(string date_start, string date_end, string office1, string office2, string user1, string user2)
        {
            // Returns the collection list: one detail row per Call record with atype 2 or 3 inside
            // the date, office and user filters, with subtotal rows in between. dt is a class
            // field; it is replaced by a new table here and returned, so a table from an earlier
            // call stays separate from this one.
            xml_load();
            // Lets pending window messages run before the query starts, so the form can repaint
            // while the report is built.
            Application.DoEvents();
            DateTime tmptime_start = Convert.ToDateTime(date_start);
            DateTime tmptime_end = Convert.ToDateTime(date_end);

            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                tmptime_start = Convert.ToDateTime(date_end);
                tmptime_end = Convert.ToDateTime(date_start);
            }

            string tmpstr = "";
            // tmpnum holds the keyindex of the previous detail row. tmpmonth holds the previous
            // row's full day (yyyy-MM-dd), not a month, and tmpmonth2 holds its yyyy-MM. Their
            // empty start values stop a subtotal from being written before the first row.
            string tmpnum = "";
            string tmpmonth = "";
            string tmpmonth2 = "";
            string income = "";
            string calltype = "";
            // tmpnumtotal is the current row's amount, tmpnumtotal3 the running day sum,
            // tmpnumtotal2 the running month sum, and collect_sum the total of all finished
            // months, which feeds the cumulative row.
            long tmpnumtotal = 0;
            long tmpnumtotal2 = 0;
            long collect_sum = 0;
            long tmpnumtotal3 = 0;

            DataRow row, row2;
            // b gives two values for each expression in a, in the same order, so six values go
            // with three expressions; Diagram_where_pra turns the pair of arrays into the WHERE
            // condition.
            string[] a = new string[] { "cdate", "ocode+','+onames", "ucode+','+uname" }; //Array for parameter
            string[] b = new string[] { date_start, date_end, office1, office2, user1, user2 }; //Array for parameter data

            try
            {
                tmpnumtotal3 = tmpnumtotal2 = tmpnumtotal = collect_sum = 0;
                
                //최초 조회 tmpstr(수금)
                tmpstr = "SELECT * FROM (((((((Call AS ca ";
                tmpstr += "LEFT OUTER JOIN Supply AS su ON ca.keyindex=su.keyindex) ";
                tmpstr += "LEFT OUTER JOIN BuySell AS bs ON ca.keyindex=bs.keyindex) ";
                tmpstr += "LEFT OUTER JOIN inout AS io ON ca.num=io.call_num) ";
                tmpstr += "LEFT OUTER JOIN Office AS os ON ca.o_num=os.num) ";
                tmpstr += "LEFT OUTER JOIN Users AS us ON ca.u_num=us.num) ";
                // Call.in_num and out_num are compared as text, so the bank and card numbers are
                // converted with cstr before the match. Both out_bk and cd are joined on out_num,
                // and call_type later decides which of the two names goes into the note.
                tmpstr += "LEFT OUTER JOIN Bank AS in_bk ON ca.in_num=cstr(in_bk.num)) ";
                tmpstr += "LEFT OUTER JOIN Bank AS out_bk ON ca.out_num=cstr(out_bk.num)) ";
                tmpstr += "LEFT OUTER JOIN Card AS cd ON ca.out_num=cstr(cd.num) ";
                // Besides the caller's filters, only Call rows with atype 2 or 3 are kept, and
                // rows with call_type 11, 12 or 15 are dropped.
                tmpstr = tmpstr + "WHERE " + Diagram_where_pra(a, b, true) + " AND ca.atype in (2,3) AND not ca.call_type in (11,12,15) ";
                // The subtotal logic below only works on this order: rows of one keyindex must be
                // adjacent and dates must ascend, or a day or month would be closed and reopened.
                tmpstr += "order by ca.cdate,ca.keyindex";

                Oledbcomm.CommandText = tmpstr;

                //list table column capture
                dt = new DataTable("collect");

                dt.Columns.Add("cdate");
                dt.Columns.Add("oname");
                dt.Columns.Add("uname");
                dt.Columns.Add("price");
                dt.Columns.Add("call_type");
                dt.Columns.Add("note");
                dt.Columns.Add("memo");
                dt.Columns.Add("keyindex");

                try
                {
                    // If the query cannot run, the table comes back with its columns and no rows,
                    // and exception is not called.
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch
                {
                    return dt;
                }

                while (Oledbreader.Read())
                {
                    try
                    {
                        // atype is read with its ca alias because Supply and BuySell, which are
                        // also joined, carry an atype column of their own.
                        income = Oledbreader["ca.atype"].ToString();
                        calltype = Oledbreader["call_type"].ToString();
                        tmpnumtotal = ConvertInt64(Oledbreader["call_price"].ToString());

                        row = dt.NewRow();

                        // The date is read by name (Call.cdate): the position of a column in
                        // SELECT * over these joins follows the tables' column order. The "u" format
                        // begins "yyyy-MM-dd", so the first 10 characters are the day and the first 7
                        // are the year and month.
                        row["cdate"] = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("cdate")).ToString("u").Substring(0, 10);

                        // Only the first row of each keyindex gets the office, user, keyindex and
                        // the day/month break checks. Following rows with the same keyindex get a
                        // blank date and no office or user, so a group shows as one block.
                        if (tmpnum != Oledbreader["ca.keyindex"].ToString())
                        {
                            row["oname"] = Oledbreader["onames"];
                            row["uname"] = Oledbreader["uname"];
                            row["keyindex"] = Oledbreader["ca.keyindex"];
                            tmpnum = row["keyindex"].ToString();
                            // Day break. The day that just ended is folded into the month sum and
                            // written as a daily subtotal row, then the day sum is reset.
                            if (tmpmonth != "" && tmpmonth != row["cdate"].ToString())
                            {
                                // This step has to run before the month check so that the monthly
                                // sum already includes the day that closed with it.
                                tmpnumtotal2 += tmpnumtotal3;

                                row2 = dt.NewRow();

                                // Subtotal rows fill only oname and price. Setting RowError tags
                                // the row with its kind, and DataRow.HasErrors becomes true for
                                // it, which sets these rows apart from detail rows.
                                row2["oname"] = "(일계:" + tmpmonth + ")";
                                row2["price"] = com_clong(tmpnumtotal3.ToString(), true);
                                row2.RowError = "일계";

                                // The subtotal is added before the current row, which is added
                                // further down, so it appears above the first row of the new day.
                                dt.Rows.Add(row2);

                                tmpnumtotal3 = 0;
                            }

                            // Month break. Example: days in the first month sum to 300 and the
                            // next row falls in a later month. The daily row above moves 300 into
                            // tmpnumtotal2, this block adds 300 to collect_sum, writes a 300
                            // monthly row and resets the month sum.
                            if (tmpmonth2 != "" && tmpmonth2 != row["cdate"].ToString().Substring(0, 7))
                            {
                                collect_sum += tmpnumtotal2;

                                row2 = dt.NewRow();

                                // tmpmonth still holds the previous row's day, so its first seven
                                // characters name the month that just ended, not the new one.
                                row2["oname"] = "(월계:" + tmpmonth.Substring(0, 7) + ")";
                                row2["price"] = com_clong(tmpnumtotal2.ToString(), true);
                                row2.RowError = "월계";

                                dt.Rows.Add(row2);

                                tmpnumtotal2 = 0;
                            }
                        }
                        else row["cdate"] = "";

                        // com_clong turns the Int64 amount into the text kept in price; subtotal
                        // rows go through the same call, so all prices share one format.
                        row["price"] = com_clong(tmpnumtotal.ToString(), true);
                        row["call_type"] = Convert_call_type(Oledbreader["call_type"].ToString());

                        // The note depends on call_type. Types 11, 13 use the incoming bank and
                        // number; 12, 14, 15 use the outgoing bank and number; 21 to 23 show
                        // out_num and call_option with the labels in the strings; 31 and 32 show
                        // the card's name. Any other type leaves note empty.
                        if (calltype == "11") row["note"] = Oledbreader["in_bk.baname"] + "," + Oledbreader["in_number"];
                        else if (calltype == "12") row["note"] = Oledbreader["out_bk.baname"] + "," + Oledbreader["out_number"];
                        else if (calltype == "13") row["note"] = Oledbreader["in_bk.baname"] + "," + Oledbreader["in_number"];
                        else if (calltype == "14") row["note"] = Oledbreader["out_bk.baname"] + "," + Oledbreader["out_number"];
                        else if (calltype == "15") row["note"] = Oledbreader["out_bk.baname"] + "," + Oledbreader["out_number"];
                        else if (calltype == "21") row["note"] = "어음번호:" + Oledbreader["out_num"] + ", 만기일:" + Oledbreader["call_option"];
                        else if (calltype == "22") row["note"] = "어음번호:" + Oledbreader["out_num"] + ", 만기일:" + Oledbreader["call_option"];
                        else if (calltype == "23") row["note"] = "어음번호:" + Oledbreader["out_num"] + ", 만기일:" + Oledbreader["call_option"];
                        else if (calltype == "31" || calltype == "32") row["note"] = Oledbreader["cd.baname"];

                        // For atype 2 the memo comes from the joined BuySell row, otherwise from
                        // Supply. Line breaks become spaces so the memo stays on one line.
                        if (income == "2") row["memo"] = Oledbreader["bs.addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        else row["memo"] = Oledbreader["su.addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');

                        dt.Rows.Add(row);

                        // The day and month are remembered only after the break checks and the
                        // Add, so the next row is compared with this one.
                        tmpmonth = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("cdate")).ToString("u").Substring(0, 10);
                        tmpmonth2 = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("cdate")).ToString("u").Substring(0, 7);

                        // Amounts of call types 11, 12 and 15 are not added to the day sum; every
                        // other row's amount is, including rows that continue a keyindex.
                        if (calltype == "11" || calltype == "12" || calltype == "15")
                        {

                        }
                        else tmpnumtotal3 += tmpnumtotal;

                    }
                    catch (Exception ex)
                    {
                        // A failure on one row is reported and the loop goes on with the next. If
                        // it happens before Rows.Add, that row is missing from the list.
                        exception(ex.ToString());
                    }
                }
                // The reader has to be closed before the shared command can run another query.
                Oledbreader.Close();

                Application.DoEvents();

                // The last day and month never see a break, so their subtotals are written here,
                // followed by the cumulative row. Continuing the example, a later day of 50 gives
                // a daily row of 50, a monthly row of 50 and a cumulative row of 350. An empty
                // result gets none of these rows.
                if (dt.Rows.Count != 0)
                {
                    //일계
                    tmpnumtotal2 += tmpnumtotal3;

                    row2 = dt.NewRow();

                    row2["oname"] = "(일계:" + tmpmonth + ")";
                    row2["price"] = com_clong(tmpnumtotal3.ToString(), true);
                    row2.RowError = "일계";

                    dt.Rows.Add(row2);

                    //월계
                    collect_sum += tmpnumtotal2;

                    row2 = dt.NewRow();

                    row2["oname"] = "(월계:" + tmpmonth.Substring(0, 7) + ")";
                    row2["price"] = com_clong(tmpnumtotal2.ToString(), true);
                    row2.RowError = "월계";

                    dt.Rows.Add(row2);

                    //누계
                    row2 = dt.NewRow();

                    // The cumulative row shows collect_sum, the sum of every monthly subtotal, so
                    // it equals the sum of all amounts added to the day sums.
                    row2["oname"] = "(누계)";
                    row2["price"] = com_clong(collect_sum.ToString(), true);
                    row2.RowError = "누계";

                    dt.Rows.Add(row2);

                }
            }
            catch (Exception ex)
            {
                // Failures outside the row loop are reported, and dt is returned with whatever
                // rows it already holds.
                exception(ex.ToString());
            }

            return dt;
        }


        // 결제리스트(미수금/미지급금)
        public DataTable Db_payment_statement(string date_start, string date_end, string office1, string office2)
        {
            // Returns the payment list in the same layout and with the same subtotal logic as
            // Db_collect_statement. The differences are Call rows with atype 1 or 4, a filter on
            // date and office only, no user column, and a separate month accumulator tmpnumtotal4
            // for the cumulative row.
            xml_load();
            Application.DoEvents();
            DateTime tmptime_start = Convert.ToDateTime(date_start);
            DateTime tmptime_end = Convert.ToDateTime(date_end);

            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                tmptime_start = Convert.ToDateTime(date_end);
                tmptime_end = Convert.ToDateTime(date_start);
            }

            string tmpstr = "";
            string tmpnum = "";
            string tmpmonth = "";
            string tmpmonth2 = "";
            string income = "";
            string calltype = "";
            long tmpnumtotal = 0;
            long tmpnumtotal2 = 0;
            long tmpnumtotal3 = 0;
            long tmpnumtotal4 = 0;

            DataRow row, row2;

            // Two expressions with two values each: the date range and the office range. There is
            // no user range here.
            string[] a = new string[] { "cdate", "ocode+','+onames" }; //Array for parameter
            string[] b = new string[] { date_start, date_end, office1, office2 }; //Array for parameter data

            try
            {
                tmpnumtotal3 = tmpnumtotal2 = tmpnumtotal = tmpnumtotal4 = 0;

                // Seven tables instead of eight, because Users is not joined; the opening
                // therefore has one bracket fewer.
                tmpstr = "SELECT * FROM ((((((Call AS ca ";
                tmpstr += "LEFT OUTER JOIN Supply AS su ON ca.keyindex=su.keyindex) ";
                tmpstr += "LEFT OUTER JOIN BuySell AS bs ON ca.keyindex=bs.keyindex) ";
                tmpstr += "LEFT OUTER JOIN inout AS io ON ca.num=io.call_num) ";
                tmpstr += "LEFT OUTER JOIN Office AS os ON ca.o_num=os.num) ";
                tmpstr += "LEFT OUTER JOIN Bank AS in_bk ON ca.in_num=cstr(in_bk.num)) ";
                tmpstr += "LEFT OUTER JOIN Bank AS out_bk ON ca.out_num=cstr(out_bk.num)) ";
                // The card here is matched on in_num, where the collection list matches it on
                // out_num.
                tmpstr += "LEFT OUTER JOIN Card AS cd ON ca.in_num=cstr(cd.num) ";
                // atype 1 and 4 select the rows for this list; call types 11, 12 and 15 are
                // dropped as in the collection list.
                tmpstr = tmpstr + "WHERE " + Diagram_where_pra(a, b, true) + " AND  ca.atype in (1,4) AND not ca.call_type in (11,12,15)";
                tmpstr += "order by ca.cdate,ca.keyindex";

                Oledbcomm.CommandText = tmpstr;

                //list table column capture
                dt = new DataTable("collect");

                dt.Columns.Add("cdate");
                dt.Columns.Add("oname");
                dt.Columns.Add("price");
                dt.Columns.Add("call_type");
                dt.Columns.Add("note");
                dt.Columns.Add("memo");
                dt.Columns.Add("keyindex");

                try
                {
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch
                {
                    return dt;
                }

                while (Oledbreader.Read())
                {
                    try
                    {
                        // Read with the ca alias for the same reason as in the collection list:
                        // the joined Supply and BuySell rows also carry atype.
                        income = Oledbreader["ca.atype"].ToString();
                        calltype = Oledbreader["call_type"].ToString();
                        tmpnumtotal = ConvertInt64(Oledbreader["call_price"].ToString());

                        row = dt.NewRow();

                        row["cdate"] = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("cdate")).ToString("u").Substring(0, 10);

                        // The first row of each keyindex carries the office and keyindex and runs
                        // the break checks; later rows of the same keyindex get a blank date.
                        if (tmpnum != Oledbreader["ca.keyindex"].ToString())
                        {
                            row["oname"] = Oledbreader["onames"];
                            row["keyindex"] = Oledbreader["ca.keyindex"];
                            tmpnum = row["keyindex"].ToString();
                            // Day break: the finished day goes into the month sum and is written
                            // out, then the day sum restarts at zero.
                            if (tmpmonth != "" && tmpmonth != row["cdate"].ToString())
                            {
                                tmpnumtotal2 += tmpnumtotal3;

                                row2 = dt.NewRow();

                                row2["oname"] = "(일계:" + tmpmonth + ")";
                                row2["price"] = com_clong(tmpnumtotal3.ToString(), true);
                                row2.RowError = "일계";

                                dt.Rows.Add(row2);

                                tmpnumtotal3 = 0;
                            }

                            // Month break: the month sum goes into tmpnumtotal4, which the
                            // cumulative row shows at the end, and the month sum is reset.
                            if (tmpmonth2 != "" && tmpmonth2 != row["cdate"].ToString().Substring(0, 7))
                            {
                                tmpnumtotal4 += tmpnumtotal2;

                                row2 = dt.NewRow();

                                row2["oname"] = "(월계:" + tmpmonth + ")";
                                row2["price"] = com_clong(tmpnumtotal2.ToString(), true);
                                row2.RowError = "일계";

                                dt.Rows.Add(row2);

                                tmpnumtotal2 = 0;
                            }
                        }
                        else row["cdate"] = "";

                        row["price"] = com_clong(tmpnumtotal.ToString(), true);
                        row["call_type"] = Convert_call_type(Oledbreader["call_type"].ToString());

                        if (calltype == "11") row["note"] = Oledbreader["in_bk.baname"] + "," + Oledbreader["in_number"];
                        else if (calltype == "12") row["note"] = Oledbreader["out_bk.baname"] + "," + Oledbreader["out_number"];
                        else if (calltype == "13") row["note"] = Oledbreader["in_bk.baname"] + "," + Oledbreader["in_number"];
                        else if (calltype == "14") row["note"] = Oledbreader["out_bk.baname"] + "," + Oledbreader["out_number"];
                        else if (calltype == "15") row["note"] = Oledbreader["out_bk.baname"] + "," + Oledbreader["out_number"];
                        else if (calltype == "21") row["note"] = "어음번호:" + Oledbreader["out_num"] + ", 만기일:" + Oledbreader["call_option"];
                        else if (calltype == "22") row["note"] = "어음번호:" + Oledbreader["out_num"] + ", 만기일:" + Oledbreader["call_option"];
                        else if (calltype == "23") row["note"] = "어음번호:" + Oledbreader["out_num"] + ", 만기일:" + Oledbreader["call_option"];
                        else if (calltype == "31") row["note"] = Oledbreader["cd.baname"];
                        else if (calltype == "32") row["note"] = Oledbreader["cd.baname"];

                        // Here atype 1 takes its memo from BuySell and every other atype from
                        // Supply, with line breaks replaced by spaces.
                        if (income == "1") row["memo"] = Oledbreader["bs.addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        else row["memo"] = Oledbreader["su.addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');

                        // Runs pending window messages once per row, so the form stays responsive
                        // while a long result is read.
                        Application.DoEvents();

                        dt.Rows.Add(row);

                        tmpmonth = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("cdate")).ToString("u").Substring(0, 10);
                        tmpmonth2 = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("cdate")).ToString("u").Substring(0, 7);

                        // Call types 11, 12 and 15 stay out of the day sum; all other amounts are
                        // added.
                        if (calltype == "11" || calltype == "12" || calltype == "15")
                        {

                        }
                        else tmpnumtotal3 += tmpnumtotal;

                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // Writes the final day, month and cumulative rows that no break produced, and only
                // when at least one detail row exists.
                if (dt.Rows.Count != 0)
                {
                    //일계
                    tmpnumtotal2 += tmpnumtotal3;

                    row2 = dt.NewRow();

                    row2["oname"] = "(일계:" + tmpmonth + ")";
                    row2["price"] = com_clong(tmpnumtotal3.ToString(), true);
                    row2.RowError = "일계";

                    dt.Rows.Add(row2);

                    //월계
                    tmpnumtotal4 += tmpnumtotal2;

                    row2 = dt.NewRow();

                    row2["oname"] = "(월계:" + tmpmonth + ")";
                    row2["price"] = com_clong(tmpnumtotal2.ToString(), true);
                    row2.RowError = "월계";

                    dt.Rows.Add(row2);

                    //누계
                    row2 = dt.NewRow();

                    // The cumulative row shows tmpnumtotal4, the sum of all month sums, including
                    // the last month added just above.
                    row2["oname"] = "(누계)";
                    row2["price"] = com_clong(tmpnumtotal4.ToString(), true);
                    row2.RowError = "누계";

                    dt.Rows.Add(row2);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }
        
        // 현황(미수,미지급)
        public DataTable Db_collect_payment_present(string date_start, string date_end, string office1, string office2, int s_num)
        {
            // Returns one row per office with its prior balance, the period's two amounts and the
            // current balance. The rows are filtered by s_num and followed by a cumulative row
            // when any row remains.
            xml_load();
            Application.DoEvents();
            string tmpstr = "";
            string[] tmparray = new string[2];

            DateTime tmptime_start = Convert.ToDateTime(date_start);
            DateTime tmptime_end = Convert.ToDateTime(date_end);

            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                tmptime_start = Convert.ToDateTime(date_end);
                tmptime_end = Convert.ToDateTime(date_start);
            }

            // 시간 입력비교..
            tmparray[0] = "and (adate<cdate('" + make_start(tmptime_start, "day").ToString("u").Substring(0, 10) + "'))";
            // tmparray[0] above keeps rows dated before the start day, for the prior balance. This
            // condition keeps rows between the bounds that make_start and make_end give for the
            // period. Both are pasted into the subqueries below.
            tmparray[1] = "and (adate between cdate('" + make_start(tmptime_start, "day") + "') and cdate('" + make_end(tmptime_end, "day") + "'))";

            // 전체 Query구문 경량화(condition before)

            tmpstr = "SELECT os.num,os.ocode,onames,ophone, ";

            // Each computed column applies (b_total − s_sale) − (s_total + rights) + b_pass to one
            // BuySell and one Supply subquery. Offices with no matching rows get NULL from the
            // LEFT JOIN, and IIf(IsNull(...),0,...) turns that into 0 so the arithmetic stays
            // defined.
            tmpstr += "((IIf(IsNull(B1.b_total),0,B1.b_total) - IIf(IsNull(S1.s_sale),0,S1.s_sale)) ";
            tmpstr += "- (IIf(IsNull(S1.s_total),0,S1.s_total)  + IIf(IsNull(B1.rights),0,B1.rights)) + IIf(IsNull(B1.b_pass),0,B1.b_pass)) AS b_nright1, ";

            // The pairs are B1/S1 to b_nright1, B2/S2 to s_nright1, B3/S3 to b_nright2 and B4/S4
            // to s_nright2. Pairs 1 and 2 use the before-start condition; pairs 3 and 4 use the
            // period.
            tmpstr += "((IIf(IsNull(B2.b_total),0,B2.b_total) - IIf(IsNull(S2.s_sale),0,S2.s_sale)) ";
            tmpstr += "- (IIf(IsNull(S2.s_total),0,S2.s_total)  + IIf(IsNull(B2.rights),0,B2.rights)) + IIf(IsNull(B2.b_pass),0,B2.b_pass)) AS s_nright1, ";

            tmpstr += "((IIf(IsNull(B3.b_total),0,B3.b_total) - IIf(IsNull(S3.s_sale),0,S3.s_sale)) ";
            tmpstr += "- (IIf(IsNull(S3.s_total),0,S3.s_total)  + IIf(IsNull(B3.rights),0,B3.rights)) + IIf(IsNull(B3.b_pass),0,B3.b_pass)) AS b_nright2, ";

            tmpstr += "((IIf(IsNull(B4.b_total),0,B4.b_total) - IIf(IsNull(S4.s_sale),0,S4.s_sale)) ";
            tmpstr += "- (IIf(IsNull(S4.s_total),0,S4.s_total)  + IIf(IsNull(B4.rights),0,B4.rights)) + IIf(IsNull(B4.b_pass),0,B4.b_pass)) AS s_nright2  ";

            // For each o_num, b_total sums total_price of atype 1 and b_pass sums atype 91. rights
            // sums right_price over both, because IIf limits only the first two sums.
            tmpstr += "FROM (((((((Office AS os LEFT JOIN (SELECT B1.o_num, SUM(IIF((atype=1),B1.total_price,0)) AS b_total, SUM(IIF((atype=91),B1.total_price,0)) AS b_pass,  SUM(B1.right_price) AS rights FROM BuySell AS B1 ";
            tmpstr = tmpstr + "WHERE atype in (1,91) " + tmparray[0] + " GROUP BY o_num) AS B1 ON os.num = B1.o_num)  ";

            // Supply rows with atype 4 pair with the atype 1/91 BuySell rows; s_total and s_sale
            // sum total_price and sale_price per office.
            tmpstr += "LEFT JOIN (SELECT S1.o_num, SUM(S1.total_price) AS s_total, SUM(S1.sale_price) AS s_sale FROM  Supply AS S1 ";
            tmpstr = tmpstr + "WHERE atype=4 " + tmparray[0] + " GROUP BY o_num) AS S1 ON os.num = S1.o_num) ";

            // Same as B1 but for BuySell atype 2 and 92, feeding s_nright1.
            tmpstr += "LEFT JOIN (SELECT B2.o_num, SUM(IIF((atype=2),B2.total_price,0)) AS b_total, SUM(IIF((atype=92),B2.total_price,0)) AS b_pass,  SUM(B2.right_price) AS rights FROM BuySell AS B2 ";
            tmpstr = tmpstr + "WHERE  atype in (2,92) " + tmparray[0] + " GROUP BY o_num) AS B2 ON os.num = B2.o_num) ";

            // Supply atype 3 pairs with the atype 2/92 BuySell rows.
            tmpstr += "LEFT JOIN (SELECT S2.o_num, SUM(S2.total_price) AS s_total, SUM(S2.sale_price) AS s_sale FROM  Supply AS S2 ";
            tmpstr = tmpstr + "WHERE atype=3 " + tmparray[0] + " GROUP BY o_num) AS S2 ON os.num = S2.o_num) ";

            // B3 to S4 repeat the four subqueries above with the period condition instead of the
            // before-start one.
            tmpstr += "LEFT JOIN (SELECT B3.o_num, SUM(IIF((atype=1),B3.total_price,0)) AS b_total, SUM(IIF((atype=91),B3.total_price,0)) AS b_pass,  SUM(B3.right_price) AS rights FROM BuySell AS B3 ";
            tmpstr = tmpstr + "WHERE atype in (1,91) " + tmparray[1] + " GROUP BY o_num) AS B3 ON os.num = B3.o_num)  ";

            tmpstr += "LEFT JOIN (SELECT S3.o_num, SUM(S3.total_price) AS s_total, SUM(S3.sale_price) AS s_sale FROM  Supply AS S3 ";
            tmpstr = tmpstr + "WHERE atype=4 " + tmparray[1] + " GROUP BY o_num) AS S3 ON os.num = S3.o_num) ";

            tmpstr += "LEFT JOIN (SELECT B4.o_num, SUM(IIF((atype=2),B4.total_price,0)) AS b_total, SUM(IIF((atype=92),B4.total_price,0)) AS b_pass, SUM(B4.right_price) AS rights FROM BuySell AS B4 ";
            tmpstr = tmpstr + "WHERE  atype in (2,92) " + tmparray[1] + " GROUP BY o_num) AS B4 ON os.num = B4.o_num) ";

            tmpstr += "LEFT JOIN (SELECT S4.o_num, SUM(S4.total_price) AS s_total, SUM(S4.sale_price) AS s_sale FROM  Supply AS S4 ";
            tmpstr = tmpstr + "WHERE atype=3 " + tmparray[1] + " GROUP BY o_num) AS S4 ON os.num = S4.o_num ";

            // 거래처코드 관련..
            if (office1 != "")
            {
                // OleDb passes parameters by position, not by name, so @p1 and @p2 must be added
                // in the order they appear in the SQL. Clearing first removes parameters left on
                // the shared command by earlier calls.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@p1", office1);
                Oledbcomm.Parameters.AddWithValue("@p2", office2);

                // Compares the combined "code,name" text, so the range is a text range on that
                // combined string.
                tmpstr += "where ocode+','+onames between @p1 AND @p2 ";
            }

            // Leading space keeps ORDER BY apart from the last join or the WHERE clause.
            tmpstr += " ORDER BY ocode,onames";

            DataRow row;
            long price_pre, price_nsale, price_nbuy, price_nowprice, sumpre, sumnsale, sumnbuy, sumnowprice;

            try
            {
                Oledbcomm.CommandText = tmpstr;
                Oledbreader = Oledbcomm.ExecuteReader();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            Application.DoEvents();

            // All columns are untyped strings. The amounts hold formatted text, and type holds a
            // label or stays empty.
            dt = new DataTable("collector");

            dt.Columns.Add("ocode");
            dt.Columns.Add("onames");
            dt.Columns.Add("ophone");
            dt.Columns.Add("pre");
            dt.Columns.Add("nsale");
            dt.Columns.Add("nbuy");
            dt.Columns.Add("price");
            dt.Columns.Add("type");

            // The running totals for the cumulative row start at zero once per call, while the
            // per-office values are reset for each row below.
            sumpre = sumnsale = sumnbuy = sumnowprice = 0;

            try
            {
                while (Oledbreader.Read())
                {
                    price_pre = price_nsale = price_nbuy = price_nowprice = 0;

                    row = dt.NewRow();

                    try
                    {
                        row["ocode"] = Oledbreader["ocode"];
                        row["onames"] = Oledbreader["onames"];
                        row["ophone"] = Oledbreader["ophone"];

                        // Example: s_nright1 500 and b_nright1 200 give a prior balance of 300.
                        // With s_nright2 100 and b_nright2 50, the current balance is 300 + 100 −
                        // 50 = 350.
                        price_pre = ConvertInt64(Oledbreader["s_nright1"].ToString()) - ConvertInt64(Oledbreader["b_nright1"].ToString());
                        price_nsale = ConvertInt64(Oledbreader["s_nright2"].ToString());
                        price_nbuy = ConvertInt64(Oledbreader["b_nright2"].ToString());
                        price_nowprice = price_pre + price_nsale - price_nbuy;
                        
                        // s_num 0 keeps every office, 1 only those with a zero current balance, 2
                        // only a non-zero one, 3 only a non-zero nsale, 4 only a non-zero nbuy.
                        // Any other value keeps every office, as 0 does.
                        switch (s_num)
                        {
                            case 0:
                                break;
                            // continue leaves the switch and goes on to the next Read, so a
                            // filtered office is neither added to the table nor counted in the
                            // sums.
                            case 1: if (price_nowprice != 0) continue; break;
                            case 2: if (price_nowprice == 0) continue; break;
                            case 3: if (price_nsale == 0) continue; break;
                            case 4: if (price_nbuy == 0) continue; break;
                        }

                        row["pre"] = com_clong(price_pre.ToString(), true);
                        row["nsale"] = com_clong(price_nsale.ToString(), true);
                        row["nbuy"] = com_clong(price_nbuy.ToString(), true);
                        row["price"] = com_clong(price_nowprice.ToString(), true);

                        // A positive balance is labelled "(미수)" and a negative one "(미지급)". A zero
                        // balance leaves type empty.
                        if (price_nowprice > 0) row["type"] = "(미수)";
                        else if (price_nowprice < 0) row["type"] = "(미지급)";

                        // The sums include only offices that passed the filter, so the cumulative
                        // row matches the rows shown.
                        sumpre += price_pre;
                        sumnsale += price_nsale;
                        sumnbuy += price_nbuy;
                        sumnowprice += price_nowprice;

                        dt.Rows.Add(row);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // The cumulative row carries the four sums, leaves code and phone empty, and is
                // tagged through RowError like the subtotal rows of the lists.
                if (dt.Rows.Count != 0)
                {
                    row = dt.NewRow();

                    row.RowError = "누계";

                    row["onames"] = "(누계)";
                    row["pre"] = com_clong(sumpre.ToString(), true);
                    row["nsale"] = com_clong(sumnsale.ToString(), true);
                    row["nbuy"] = com_clong(sumnbuy.ToString(), true);
                    row["price"] = com_clong(sumnowprice.ToString(), true);

                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        // 입력한 key의 반입/출고/선금/이월 합계 반환
        private long sale_price(string o_num, DateTime date1, DateTime date2, string type)
        {
            // Sums Supply.sale_price for one office: type "sale" uses atype 3 and "buy" atype 4.
            // Different dates sum the inclusive range of the two days; equal dates sum everything
            // before that day. Only the yyyy-MM-dd part of each DateTime is used.
            string tmpday1 = date1.ToString("u").Substring(0, 10);
            string tmpday2 = date2.ToString("u").Substring(0, 10);
            string tmpstr = "";
            long price = 0;

            try
            {
                // Equality is tested on the full DateTime values, so two times on the same day
                // still count as a range.
                if (type == "sale")
                {
                    if (date1 != date2) tmpstr = "select sum(sale_price) from Supply where atype=3 and adate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and o_num=@o_num";
                    else tmpstr = "select sum(sale_price) from Supply where atype=3 and adate < cdate('" + tmpday1 + "') and o_num=@o_num";
                }
                else if (type == "buy")
                {
                    if (date1 != date2) tmpstr = "select sum(sale_price) from Supply where atype=4 and adate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and o_num=@o_num";
                    else tmpstr = "select sum(sale_price) from Supply where atype=4 and adate < cdate('" + tmpday1 + "') and o_num=@o_num";
                }

                // o_num arrives as text and is sent as Int64. Any earlier parameters on the shared
                // command are cleared first.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o_num", ConvertInt64(o_num));
                Oledbcomm.CommandText = tmpstr;
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        // SUM over no rows yields NULL, whose ToString is an empty string, so
                        // price stays 0 for an office without rows.
                        if (Oledbreader[0].ToString() != "") price = ConvertInt64(Oledbreader[0].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            // A type other than "sale" or "buy" leaves the command text empty. The resulting
            // execution error is reported through exception, and 0 is returned.
            return price;
        }

        // 이월 합계 반환
        private long carry_price(string o_num, DateTime date1, DateTime date2, string type)
        {
            // Works like sale_price but sums BuySell.total_price: atype 92 for "sale" and atype 91
            // for "buy", with the same range-or-before rule on the dates.
            string tmpday1 = date1.ToString("u").Substring(0, 10);
            string tmpday2 = date2.ToString("u").Substring(0, 10);

            long tmpnumtotal = 0;
            string tmpstr = "";

            try
            {
                if (type == "sale")
                {
                    if (date1 != date2) tmpstr = "select sum(total_price) as price from BuySell where atype=92 and adate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and o_num=@o_num";
                    else tmpstr = "select sum(total_price) as price from BuySell where atype=92 and adate < cdate('" + tmpday1 + "') and o_num=@o_num";
                }
                else if (type == "buy")
                {
                    if (date1 != date2) tmpstr = "select sum(total_price) as price from BuySell where atype=91 and adate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and o_num=@o_num";
                    else tmpstr = "select sum(total_price) as price from BuySell where atype=91 and adate < cdate('" + tmpday1 + "') and o_num=@o_num";
                }

                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o_num", ConvertInt64(o_num));
                Oledbcomm.CommandText = tmpstr;
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        // The sum is read through its alias price. A NULL sum reads as an empty
                        // string and leaves the result at 0.
                        if (Oledbreader["price"].ToString() != "") tmpnumtotal = ConvertInt64(Oledbreader["price"].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return tmpnumtotal;
        }

        //입력한 key의 현재 미수/미지급 합계를 반환
        private long collect_payment_total_nright1(string o_num, DateTime date1, DateTime date2, string type)
        {
            // Runs three queries on the shared command: a BuySell total, minus one Call sum, plus
            // another Call sum. Example: a BuySell total of 1000, a first Call sum of 300 and a
            // second of 100 return 1000 − 300 + 100 = 800.
            string tmpday1 = date1.ToString("u").Substring(0, 10);
            string tmpday2 = date2.ToString("u").Substring(0, 10);

            long tmpnumtotal = 0;
            string tmpstr = "";

            try
            {
                if (type == "buy")
                {
                    // "buy" sums BuySell atype 1 and "sale" sums atype 2, over the range or before
                    // date1 as in sale_price.
                    if (date1 != date2) tmpstr = "select sum(total_price) as total_nright from BuySell where (atype=1) and o_num=@o_num and adate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "')";
                    else tmpstr = "select sum(total_price) as total_nright from BuySell where (atype=1) and o_num=@o_num and adate < cdate('" + tmpday1 + "')";
                }
                else if (type == "sale")
                {
                    if (date1 != date2) tmpstr = "select sum(total_price) as total_nright from BuySell where (atype=2) and o_num=@o_num and adate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "')";
                    else tmpstr = "select sum(total_price) as total_nright from BuySell where (atype=2) and o_num=@o_num and adate < cdate('" + tmpday1 + "')";
                }

                // The @o_num parameter is set once here. The two Call queries below only change
                // CommandText and reuse it, so it must not be cleared between them.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o_num", ConvertInt64(o_num));
                Oledbcomm.CommandText = tmpstr;
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        // An empty sum sets the base to 0.
                        if (Oledbreader["total_nright"].ToString() != "")
                        {
                            tmpnumtotal = ConvertInt64(Oledbreader["total_nright"].ToString());
                        }
                        else
                        {
                            tmpnumtotal = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();

                /////////////// 수금미지급 ///////////////

                if (type == "buy")
                {
                    // First Call sum, which is subtracted. For "buy" it takes Call atype 1 with
                    // call types 2, 13, 22, 23, 31. For "sale" it takes atype 2 with call types 1,
                    // 13, 21, 31.
                    if (date1 != date2) tmpstr = "select sum(call_price) as total_nright from Call where atype=1 and o_num=@o_num and cdate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and (call_type=2 or call_type=13 or call_type=22 or call_type=23 or call_type=31)";
                    else tmpstr = "select sum(call_price) as total_nright from Call where atype=1 and o_num=@o_num and cdate < cdate('" + tmpday1 + "') and (call_type=2 or call_type=13 or call_type=22 or call_type=23 or call_type=31)";
                }
                else if (type == "sale")
                {
                    if (date1 != date2) tmpstr = "select sum(call_price) as total_nright from Call where atype=2 and o_num=@o_num and cdate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and (call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    else tmpstr = "select sum(call_price) as total_nright from Call where atype=2 and o_num=@o_num and cdate < cdate('" + tmpday1 + "') and (call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                }

                // Only the text changes; the office parameter from the BuySell query stays in
                // place.
                Oledbcomm.CommandText = tmpstr;
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["total_nright"].ToString() != "")
                        {
                            // Subtracted from the BuySell base; an empty sum leaves the total
                            // unchanged.
                            tmpnumtotal -= ConvertInt64(Oledbreader["total_nright"].ToString());
                        }
                        else
                        {
                            tmpnumtotal = tmpnumtotal;
                        }
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();

                if (type == "buy")
                {
                    // Second Call sum, with the two call-type sets swapped between "buy" and
                    // "sale" compared to the first; it is added to the total.
                    if (date1 != date2) tmpstr = "select sum(call_price) as total_nright from Call where atype=1 and o_num=@o_num and cdate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and (call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    else tmpstr = "select sum(call_price) as total_nright from Call where atype=1 and o_num=@o_num and cdate < cdate('" + tmpday1 + "') and (call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                }
                else if (type == "sale")
                {
                    if (date1 != date2) tmpstr = "select sum(call_price) as total_nright from Call where atype=2 and o_num=@o_num and cdate between cdate('" + tmpday1 + "') and cdate('" + tmpday2 + "') and (call_type=2 or call_type=13 or call_type=22 or call_type=23 or call_type=31)";
                    else tmpstr = "select sum(call_price) as total_nright from Call where atype=2 and o_num=@o_num and cdate < cdate('" + tmpday1 + "') and (call_type=2 or call_type=13 or call_type=22 or call_type=23 or call_type=31)";
                }

                Oledbcomm.CommandText = tmpstr;
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["total_nright"].ToString() != "")
                        {
                            // Added to the running total; an empty sum leaves it unchanged.
                            tmpnumtotal += ConvertInt64(Oledbreader["total_nright"].ToString());
                        }
                        else
                        {
                            tmpnumtotal = tmpnumtotal;
                        }
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            // If a query fails partway, the failure is reported and the total built so far is
            // returned.
            return tmpnumtotal;
        }
    }
}
