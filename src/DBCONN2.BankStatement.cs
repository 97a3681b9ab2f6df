/*
 * Builds report tables for three bank and bill screens from the Call, Bank and Office tables over
 * OleDb: a transaction ledger for one bank with a running balance and subtotals, a balance per
 * bank, and a list of bill movements between books. Each public method runs its queries through
 * the shared Oledbcomm command, using either Oledbreader or Oledbadapter. Each stages raw rows in
 * a local table, then builds the shared dt field and returns it. Subtotal and total rows are
 * marked by setting RowError to a label such as 일계, 월계 or 누계. Amounts are summed as long values
 * first and passed through com_clong only at the end. Exceptions go to exception(), and the method
 * returns whatever dt holds at that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace selvalin
{
   public partial class DBCONN2
    {
        #region 1. 은행입출금통계 = 파일명 :14050101
        //! 은행입출금통계(파일명 : 14050101) 조회
        /*!
         * \param date_start 조회시작일 
         * \param date_end 조회종료일 
         * \param bank_name 은행명 
         * \return 입출금 통계 DataTable
         */
        /// <summary>
        /// 은행입출금통계(파일명 : 14050101) 조회
        /// </summary>
        /// <param name="date_start">조회시작일</param>
        /// <param name="date_end">조회종료일</param>
        /// <param name="bank_name">은행명</param>
        /// <returns>은행 입출금 통계 DataTable</returns>
        public DataTable Db_bank_statement(string date_start, string date_end, string bank_name)
        {
            // Lists one bank's transfers of call_type 11 to 15 between two dates, with a running
            // balance that starts from the balance carried in from before the period. It inserts
            // daily (일계) and monthly (월계) subtotal rows and a grand total (누계) built from the
            // monthly ones. The work runs in three passes: read the records into middle, walk
            // middle to fill dt with balances and subtotals, then translate codes into display
            // text.
            xml_load();
            // DoEvents lets the form's message loop handle pending messages before the queries
            // start, and again once per row in the loops below.
            System.Windows.Forms.Application.DoEvents();
            DateTime staday = Convert.ToDateTime(date_start);
            DateTime endday = Convert.ToDateTime(date_end);
            // The two dates may arrive in either order, so staday and endday always hold the
            // earlier and the later date, and the range query below works either way.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                staday = Convert.ToDateTime(date_end);
                endday = Convert.ToDateTime(date_start);
            }
            
            // middle holds one row per qualifying Call record, already resolved to this bank's
            // side (our_num), the counterpart (user_num) and the direction in_out ("1" for in, "2"
            // for out); dt is built from it afterwards.
            DataTable middle;
            // a holds the Bank.num of the selected bank as text; it is compared with in_num and
            // out_num both in SQL and in code.
            string a = "";
            // remain_price carries the running balance from the opening balance through every
            // detail row in order.
            long remain_price = 0;
            string sql = "";
            DataRow new_R;
            // space_day and space_day1 keep the current day key (yyyy-MM-dd) and month key
            // (yyyy-MM) for the subtotal breaks; the third pass reuses them as scratch strings for
            // the office and user names.
            string space_day = "";
            string space_day1 = "";
            // spaceday and spacemonth receive parts of get_bank's result for the counterpart when
            // the contents text is built.
            string spaceday = "";
            string spacemonth = "";
            // in_price and out_price sum the current day, and in_price2 and out_price2 sum the
            // current month; each pair restarts at zero after its break.
            long in_price = 0;
            long out_price = 0;
            long in_price2 = 0;
            long out_price2 = 0;
            try
            {
                middle = new DataTable("middle");
                middle.Columns.Add("atype");
                middle.Columns.Add("cdate");
                middle.Columns.Add("keyindex");
                middle.Columns.Add("call_type");
                middle.Columns.Add("call_price");
                middle.Columns.Add("o_num");
                middle.Columns.Add("u_num");
                middle.Columns.Add("our_num");
                middle.Columns.Add("user_num");
                middle.Columns.Add("in_out");
                // dt is the shared field that every method here fills and returns; atype, u_num,
                // our_num and user_num are working columns that are removed before returning.
                dt = new DataTable("bank");
                dt.Columns.Add("atype");
                dt.Columns.Add("cdate");
                dt.Columns.Add("keyindex");
                dt.Columns.Add("call_type");
                dt.Columns.Add("bank_in");
                dt.Columns.Add("bank_out");
                dt.Columns.Add("bank_remain");
                dt.Columns.Add("contents");
                dt.Columns.Add("note");
                dt.Columns.Add("u_num");
                dt.Columns.Add("our_num");
                dt.Columns.Add("user_num");
                try
                {
                    // Parameters are cleared before every command because Oledbcomm is shared and
                    // reused for each query in this class.
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@bank1", bank_name);
                    // bank_name must equal the Bank row's code, name and account number joined
                    // with commas, exactly as concatenated here.
                    Oledbcomm.CommandText = "select num from Bank where bacode+','+baname+','+banumber=@bank1";
                    // If no Bank row matches, ExecuteScalar returns null and ToString throws. The
                    // catch then sets a to an empty string, and the later queries run with "" as
                    // the bank number.
                    a = Oledbcomm.ExecuteScalar().ToString();
                }
                catch
                {
                    a = "";
                }
                // The IIF adds the charge only on the sending side. A transfer of 10000 with a
                // charge of 500 reads as 10000 when this bank is in_num and as 10500 when it is
                // the sender.
                sql = "select atype,cdate,keyindex,call_type,(IIF((in_num=@bank2),call_price,call_price+charge)) AS call_price,o_num,u_num,out_num,in_num,out_number,in_number from Call where ";
                // The filter admits call types 11 to 19, while the branches below recognise only
                // 11 to 15.
                sql += "call_type>10 and call_type<20 and ";
                // The date range is spliced into the SQL text from make_start and make_end, while
                // the bank number goes in as parameters.
                sql += "( cdate between cdate('" + make_start(staday, "day") + "') and cdate('" + make_end(endday, "day") + "'))";
                sql += " and (out_num=@bank3 or in_num=@bank4)";
                // The running balance and the subtotal breaks both depend on this order: rows of
                // one day, and of one month, must be adjacent.
                sql += " order by cdate,keyindex";
                Oledbcomm.Parameters.Clear();
                // OleDb binds parameters by position, not by name, so these three adds must follow
                // the order in which @bank2, @bank3 and @bank4 appear in the SQL.
                Oledbcomm.Parameters.AddWithValue("@bank2", a);
                Oledbcomm.Parameters.AddWithValue("@bank3", a);
                Oledbcomm.Parameters.AddWithValue("@bank4", a);
                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // Records with an empty cdate are skipped, since cdate is read with
                        // GetDateTime and its day key drives the subtotals.
                        if (Oledbreader["cdate"].ToString() != "")
                        {
                            new_R = middle.NewRow();
                            new_R["atype"] = Oledbreader["atype"];
                            // GetDateTime(1) relies on cdate being the second column in the select
                            // list. The "u" format begins with yyyy-MM-dd, so the first 10
                            // characters give the day key.
                            new_R["cdate"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                            new_R["keyindex"] = Oledbreader["keyindex"];
                            new_R["call_type"] = Oledbreader["call_type"];
                            new_R["call_price"] = Oledbreader["call_price"];
                            new_R["o_num"] = Oledbreader["o_num"];
                            new_R["u_num"] = Oledbreader["u_num"];
                            // Types 11 and 13 credit in_num (in_out "1"), and 12 and 14 debit
                            // out_num (in_out "2"). Types 13 and 14 also record the outside
                            // account number as user_num, while 11 and 12 leave it empty.
                            if (Oledbreader["call_type"].ToString() == "11")
                            {
                                new_R["our_num"] = Oledbreader["in_num"];
                                new_R["user_num"] = "";
                                new_R["in_out"] = "1";
                            }
                            else if (Oledbreader["call_type"].ToString() == "12")
                            {
                                new_R["our_num"] = Oledbreader["out_num"];
                                new_R["user_num"] = "";
                                new_R["in_out"] = "2";
                            }
                            else if (Oledbreader["call_type"].ToString() == "13")
                            {
                                new_R["our_num"] = Oledbreader["in_num"];
                                new_R["user_num"] = Oledbreader["out_number"];
                                new_R["in_out"] = "1";
                            }
                            else if (Oledbreader["call_type"].ToString() == "14")
                            {
                                new_R["our_num"] = Oledbreader["out_num"];
                                new_R["user_num"] = Oledbreader["in_number"];
                                new_R["in_out"] = "2";
                            }
                            else if (Oledbreader["call_type"].ToString() == "15")
                            {
                                // In type 15 both sides are own accounts, so the direction depends
                                // on which side equals a: sending from the selected bank gives "2"
                                // and receiving gives "1".
                                if (Oledbreader["out_num"].ToString() == a)
                                {
                                    new_R["our_num"] = Oledbreader["out_num"];
                                    new_R["user_num"] = Oledbreader["in_num"];
                                    new_R["in_out"] = "2";
                                }
                                else if (Oledbreader["in_num"].ToString() == a)
                                {
                                    new_R["our_num"] = Oledbreader["in_num"];
                                    new_R["user_num"] = Oledbreader["out_num"];
                                    new_R["in_out"] = "1";
                                }
                            }
                            middle.Rows.Add(new_R);
                        }
                    }
                    catch (Exception e)
                    {
                        // A record that fails is reported and skipped, and reading continues with
                        // the next one.
                        exception(e.ToString());
                    }
                }
                // The reader must be closed before Oledbcomm runs again, since an OleDb connection
                // allows only one open data reader.
                Oledbreader.Close();
                try
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@bank5", a);
                    Oledbcomm.Parameters.AddWithValue("@bank6", a);
                    Oledbcomm.Parameters.AddWithValue("@bank7", a);
                    Oledbcomm.Parameters.AddWithValue("@bank8", a);
                    // @date1 is the earlier of the two input dates, the same date staday holds.
                    Oledbcomm.Parameters.AddWithValue("@date1", Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end) ? date_end : date_start);
                    // The opening balance is everything received before the start date minus
                    // everything sent, charges included. For example, 50000 received and 20000
                    // sent with a charge of 1000 gives 29000.
                    Oledbcomm.CommandText = "select SUM(IIF((in_num=@bank5),call_price,0))-SUM(IIF((out_num=@bank6),call_price+charge,0)) from Call where (in_num=@bank7 or out_num=@bank8) AND call_type in (11,12,13,14,15) AND cdate < cdate(@date1)";
                    string date = Oledbcomm.ExecuteScalar().ToString();
                    // SUM over no rows yields DBNull, whose text is empty, so the balance is read
                    // as 0.
                    if (date == "") date = "0";
                    remain_price = ConvertInt64(date);
                    // The opening row (전일잔액) is the first row in dt and has no cdate, which keeps
                    // it out of the detail handling in the later loops.
                    new_R = dt.NewRow();
                    new_R["call_type"] = "전일잔액";
                    new_R["bank_remain"] = com_clong(date,true);
                    dt.Rows.Add(new_R);
                }
                catch (Exception e)
                {
                    // If the opening-balance query fails, remain_price stays 0 and the running
                    // balances below start from zero.
                    exception(e.ToString());
                }
                // Second pass: each middle row becomes a dt detail row, and subtotal rows are
                // appended right after it when the day or the month changes.
                for (int i = 0; i < middle.Rows.Count; i++)
                {
                    // The day and month keys are taken from the current row on each iteration.
                    space_day = middle.Rows[i]["cdate"].ToString();
                    space_day1 = middle.Rows[i]["cdate"].ToString().Substring(0, 7);
                    new_R = dt.NewRow();
                    new_R["atype"] = middle.Rows[i]["atype"];
                    new_R["cdate"] = middle.Rows[i]["cdate"].ToString();
                    new_R["keyindex"] = middle.Rows[i]["keyindex"];
                    new_R["call_type"] = middle.Rows[i]["call_type"];
                    // Types 11 and 13 add the amount, 12 and 14 subtract it, and 15 follows
                    // in_out; bank_remain shows the balance after the row. Starting from 29000, a
                    // type 11 row of 5000 shows 34000, and a following type 14 row of 3000 shows
                    // 31000.
                    if (middle.Rows[i]["call_type"].ToString() == "11")
                    {
                        new_R["bank_in"] = middle.Rows[i]["call_price"];
                        new_R["bank_out"] = "0";
                        new_R["bank_remain"] = remain_price + ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        remain_price = remain_price + ConvertInt64(middle.Rows[i]["call_price"].ToString());
                    }
                    else if (middle.Rows[i]["call_type"].ToString() == "12")
                    {
                        new_R["bank_in"] = "0";
                        new_R["bank_out"] = middle.Rows[i]["call_price"];
                        new_R["bank_remain"] = remain_price - ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        remain_price = remain_price - ConvertInt64(middle.Rows[i]["call_price"].ToString());
                    }
                    else if (middle.Rows[i]["call_type"].ToString() == "13")
                    {
                        new_R["bank_in"] = middle.Rows[i]["call_price"];
                        new_R["bank_out"] = "0";
                        new_R["bank_remain"] = remain_price + ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        remain_price = remain_price + ConvertInt64(middle.Rows[i]["call_price"].ToString());
                    }
                    else if (middle.Rows[i]["call_type"].ToString() == "14")
                    {
                        new_R["bank_in"] = "0";
                        new_R["bank_out"] = middle.Rows[i]["call_price"];
                        new_R["bank_remain"] = remain_price - ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        remain_price = remain_price - ConvertInt64(middle.Rows[i]["call_price"].ToString());
                    }
                    else if (middle.Rows[i]["call_type"].ToString() == "15")
                    {
                        if (middle.Rows[i]["in_out"].ToString() == "1")
                        {
                            new_R["bank_in"] = middle.Rows[i]["call_price"];
                            new_R["bank_out"] = "0";
                            new_R["bank_remain"] = remain_price + ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            remain_price = remain_price + ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                        else if (middle.Rows[i]["in_out"].ToString() == "2")
                        {
                            new_R["bank_in"] = "0";
                            new_R["bank_out"] = middle.Rows[i]["call_price"];
                            new_R["bank_remain"] = remain_price - ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            remain_price = remain_price - ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                    }
                    new_R["contents"] = "";
                    // note holds o_num for now; the third pass replaces it with the office and
                    // user names.
                    new_R["note"] = middle.Rows[i]["o_num"];
                    new_R["u_num"] = middle.Rows[i]["u_num"];
                    new_R["our_num"] = middle.Rows[i]["our_num"];
                    new_R["user_num"] = middle.Rows[i]["user_num"];
                    dt.Rows.Add(new_R);
                    // Daily subtotal: the current amount is added first, then a 일계 row is written
                    // if this is the last row. For example, in 5000 and out 3000 on one day,
                    // followed by a row on a new day, gives a 일계 row for that day holding 5000 and
                    // 3000, placed right after the day's last row.
                    if (i + 1 == middle.Rows.Count)
                    {
                        if (middle.Rows[i]["in_out"].ToString() == "1")
                        {
                            in_price += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            out_price = out_price;
                        }
                        else if (middle.Rows[i]["in_out"].ToString() == "2")
                        {
                            in_price = in_price;
                            out_price += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                        diagram_bank_statement(space_day, in_price, out_price, "일계");
                    }
                    else if (space_day != middle.Rows[i + 1]["cdate"].ToString())
                    {
                        if (middle.Rows[i]["in_out"].ToString() == "1")
                        {
                            in_price += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            out_price = out_price;
                        }
                        else if (middle.Rows[i]["in_out"].ToString() == "2")
                        {
                            in_price = in_price;
                            out_price += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                        diagram_bank_statement(space_day, in_price, out_price, "일계");
                        space_day = middle.Rows[i + 1]["cdate"].ToString();
                        // The day totals restart from zero for the next day.
                        in_price = 0;
                        out_price = 0;
                    }
                    else
                    {
                            // The same day continues, so the amount is only added to the day
                            // totals.
                            if (middle.Rows[i]["in_out"].ToString() == "1")
                            {
                                in_price += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                                out_price = out_price;
                            }
                            else if (middle.Rows[i]["in_out"].ToString() == "2")
                            {
                                in_price = in_price;
                                out_price += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            }
                    }
                    // The monthly subtotal works like the daily one but uses the yyyy-MM key.
                    // Because it runs after the daily check, a month's last day ends with its 일계
                    // row followed by the 월계 row.
                    if (i + 1 == middle.Rows.Count)
                    {
                        if (middle.Rows[i]["in_out"].ToString() == "1")
                        {
                            in_price2 += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            out_price2 = out_price2;
                        }
                        else if (middle.Rows[i]["in_out"].ToString() == "2")
                        {
                            in_price2 = in_price2;
                            out_price2 += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                        diagram_bank_statement(space_day1, in_price2, out_price2, "월계");
                    }
                    else if (space_day1 != middle.Rows[i + 1]["cdate"].ToString().Substring(0, 7))
                    {
                        if (middle.Rows[i]["in_out"].ToString() == "1")
                        {
                            in_price2 += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            out_price2 = out_price2;
                        }
                        else if (middle.Rows[i]["in_out"].ToString() == "2")
                        {
                            in_price2 = in_price2;
                            out_price2 += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                        diagram_bank_statement(space_day1, in_price2, out_price2, "월계");
                        space_day1 = middle.Rows[i + 1]["cdate"].ToString().Substring(0, 7);
                        in_price2 = 0;
                        out_price2 = 0;
                    }
                    else
                    {
                        if (middle.Rows[i]["in_out"].ToString() == "1")
                        {
                            in_price2 += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                            out_price2 = out_price2;
                        }
                        else if (middle.Rows[i]["in_out"].ToString() == "2")
                        {
                            in_price2 = in_price2;
                            out_price2 += ConvertInt64(middle.Rows[i]["call_price"].ToString());
                        }
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                if (dt.Rows.Count != 0)
                {
                    // The grand total is the sum of the 월계 rows. These are found as rows with no
                    // cdate whose call_type has 월계 right after the opening parenthesis, such as
                    // "(월계:yyyy-MM)".
                    in_price2 = 0;
                    out_price2 = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["cdate"].ToString() == "" && dt.Rows[i]["call_type"].ToString() != "")
                        {
                            // Substring(1, 2) takes the two characters after "(". The opening 전일잔액
                            // row also passes the outer test, but its characters differ, so it is
                            // not counted.
                            if (dt.Rows[i]["call_type"].ToString().Substring(1, 2) == "월계")
                            {
                                in_price2 += ConvertInt64(dt.Rows[i]["bank_in"].ToString());
                                out_price2 += ConvertInt64(dt.Rows[i]["bank_out"].ToString());
                            }
                        }
                    }
                    // The 누계 row gets an empty period, so its call_type reads "(누계)".
                    diagram_bank_statement("", in_price2, out_price2, "누계");
                    // Amounts are passed through com_clong only after all the sums, because the
                    // totals above read these columns back with ConvertInt64.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["bank_in"] = com_clong(dt.Rows[i]["bank_in"].ToString(),true);
                        dt.Rows[i]["bank_out"] = com_clong(dt.Rows[i]["bank_out"].ToString(), true);
                        dt.Rows[i]["bank_remain"] = com_clong(dt.Rows[i]["bank_remain"].ToString(), true);
                    }
                }
                // Third pass: only detail rows (cdate set) are rewritten, and the subtotal and
                // opening rows keep their labels.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    spaceday = "";
                    spacemonth = "";
                    if (dt.Rows[i]["cdate"].ToString() != "")
                    {
                        if (dt.Rows[i]["call_type"].ToString() == "11")
                        {
                            dt.Rows[i]["call_type"] = "자사현금을 예입";
                        }
                        else if (dt.Rows[i]["call_type"].ToString() == "12")
                        {
                            dt.Rows[i]["call_type"] = "현금을 인출";
                        }
                        else if (dt.Rows[i]["call_type"].ToString() == "13")
                        {
                            // A type 13 row with atype 99 is shown as a carry-over entry, and its
                            // keyindex and contents are cleared.
                            if (dt.Rows[i]["atype"].ToString() == "99")
                            {
                                dt.Rows[i]["keyindex"] = "";
                                dt.Rows[i]["call_type"] = "(이월처리)";
                                dt.Rows[i]["contents"] = "";
                            }
                            else
                            {
                                dt.Rows[i]["call_type"] = "은행으로 수금";
                            }
                        }
                        else if (dt.Rows[i]["call_type"].ToString() == "14")
                        {
                            dt.Rows[i]["call_type"] = "은행으로 지급";
                        }
                        else if (dt.Rows[i]["call_type"].ToString() == "15")
                        {
                            dt.Rows[i]["call_type"] = "자사통장간 이체";
                        }
                        // When user_num is set, get_bank is looked up for it. Elements 2 and 1 of
                        // the result go into contents if element 2 is not empty; otherwise the raw
                        // user_num follows the label.
                        if (dt.Rows[i]["user_num"].ToString() != "")
                        {
                            string[] get_bank_info = get_bank(dt.Rows[i]["user_num"].ToString());
                            spaceday = get_bank_info[2];
                            spacemonth = get_bank_info[1];
                        }
                        if (spaceday != "")
                        {
                            // atype 1 to 5 choose the description text; any other atype leaves
                            // contents empty, as set in the second pass.
                            if (dt.Rows[i]["atype"].ToString() == "1")
                            {
                                dt.Rows[i]["contents"] = "매입대금 지급," + spaceday + "," + spacemonth;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "2")
                            {
                                dt.Rows[i]["contents"] = "매출대금 수금," + spaceday + "," + spacemonth;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "3")
                            {
                                dt.Rows[i]["contents"] = "외상대수금," + spaceday + "," + spacemonth;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "4")
                            {
                                dt.Rows[i]["contents"] = "외상대 지급," + spaceday + "," + spacemonth;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "5")
                            {
                                dt.Rows[i]["contents"] = "입출금 경비," + spaceday + "," + spacemonth;
                            }
                        }
                        else
                        {
                            if (dt.Rows[i]["atype"].ToString() == "1")
                            {
                                dt.Rows[i]["contents"] = "매입대금 지급," + dt.Rows[i]["user_num"].ToString();
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "2")
                            {
                                dt.Rows[i]["contents"] = "매출대금 수금," + dt.Rows[i]["user_num"].ToString(); ;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "3")
                            {
                                dt.Rows[i]["contents"] = "외상대수금," + dt.Rows[i]["user_num"].ToString();
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "4")
                            {
                                dt.Rows[i]["contents"] = "외상대 지급," + dt.Rows[i]["user_num"].ToString(); ;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "5")
                            {
                                dt.Rows[i]["contents"] = "입출금 경비," + dt.Rows[i]["user_num"].ToString(); ;
                            }
                            else if (dt.Rows[i]["atype"].ToString() == "99")
                            {
                                dt.Rows[i]["contents"] = "";
                            }
                        }
                        // note becomes element 1 of get_office for the stored o_num and element 1
                        // of get_user for u_num, joined with a comma; atype 99 rows get an empty
                        // note.
                        if (dt.Rows[i]["atype"].ToString() != "99")
                        {
                            space_day = get_office(dt.Rows[i]["note"].ToString())[1];
                            space_day1 = get_user(dt.Rows[i]["u_num"].ToString())[1];
                            dt.Rows[i]["note"] = space_day + "," + space_day1;
                        }
                        else if (dt.Rows[i]["atype"].ToString() == "99")
                        {
                            dt.Rows[i]["note"] = "";
                        }
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                // The working columns are removed last because the third pass still reads them.
                // The returned table keeps cdate, keyindex, call_type, bank_in, bank_out,
                // bank_remain, contents and note.
                dt.Columns.Remove("atype");
                dt.Columns.Remove("u_num");
                dt.Columns.Remove("our_num");
                dt.Columns.Remove("user_num");
            }
            catch (Exception e)
            {
                // On an error the method reports it and returns dt as far as it was built.
                exception(e.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Appends one subtotal row to dt with an empty cdate. RowError is set to the label, which
        /// makes HasErrors true for the row. call_type reads "(label:da)", or "(label)" when da is
        /// empty. The amounts are stored raw, and Db_bank_statement formats them afterwards.
        /// </summary>
        private void diagram_bank_statement(string da, long in_price, long out_price, string type)
        {
            try
            {
                DataRow new_R = dt.NewRow();
                if (type == "일계") new_R.RowError = "일계";
                else if (type == "월계") new_R.RowError = "월계";
                else if (type == "누계") new_R.RowError = "누계";
                if (da != "") new_R["call_type"] = "("+type+":" + da + ")";
                else new_R["call_type"] = "(" + type + ")";
                new_R["bank_in"] = in_price;
                new_R["bank_out"] = out_price;
                dt.Rows.Add(new_R);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }
        #endregion

        #region 2. 통장잔액 = 파일명 :14050103
        //! 통장잔액(파일명 : 14050103) 조회
        /*!
         * \param date_start 조회시작일 
         * \param date_end 조회종료일 
         * \param bank_num1 조회시작은행코드
         * \param bank_num2 조회종료은행코드
         * \return 은행 잔액 DataTable
         */
        /// <summary>
        /// 통장잔액(파일명 : 14050103) 조회
        /// </summary>
        /// <param name="date_start">조회시작일</param>
        /// <param name="date_end">조회종료일</param>
        /// <param name="bank_num1">조회시작은행코드</param>
        /// <param name="bank_num2">조회종료은행코드</param>
        /// <returns>은행 잔액 DataTable</returns>
        public DataTable Db_bank_remain_statement(string date_start, string date_end,string bank_num1,string bank_num2)
        {
            // Computes each bank's balance up to date_start, for all banks or for a range of
            // Bank.num. Each balance is the amount received minus the amount sent with charges,
            // and a 누계 row adds up the total.
            xml_load();
            System.Windows.Forms.Application.DoEvents();
            // bank_num lists the candidate banks, middle keeps only those with any movement, and
            // dt is the table returned.
            DataTable bank_num = new DataTable("bank_num");
            DataTable middle;
            DataRow new_R;
            // a accumulates the grand total across banks, while date and date1 hold the current
            // bank's in and out sums.
            long a = 0;
            long date = 0;
            long date1 = 0;
            try
            {
                middle = new DataTable("bank");
                middle.Columns.Add("bank_name");
                middle.Columns.Add("bank_num");
                middle.Columns.Add("bank_number");
                middle.Columns.Add("in_price");
                middle.Columns.Add("out_price");
                dt = new DataTable("bank_remain");
                dt.Columns.Add("b_num");
                dt.Columns.Add("bname");
                dt.Columns.Add("bnumber");
                dt.Columns.Add("price");
                // When bank_num1 is given, both bounds are parsed with Convert.ToInt64, so
                // bank_num2 must be numeric too. Otherwise the exception reaches the outer catch
                // and dt is returned with only its columns.
                if (bank_num1 != "")
                {
                    Oledbcomm.CommandText = "select num as ba_num,baname,banumber from Bank where num between " + Convert.ToInt64(bank_num1) + " and " + Convert.ToInt64(bank_num2);
                }
                else
                {
                    Oledbcomm.CommandText = "select num as ba_num,baname,banumber from Bank";
                }
                // The adapter loads every bank before the loop, so no reader is open while the
                // per-bank queries below run.
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(bank_num);
                for (int i = 0; i < bank_num.Rows.Count; i++)
                {
                    // Both sums reset per bank, so a bank with no records does not inherit the
                    // previous bank's figures.
                    date = 0;
                    date1 = 0;
                    // This sums inflows per bank. Only the outflow sum adds the
                    // charge.
                    Oledbcomm.CommandText = "select sum(call_price) from Call where ";
                    Oledbcomm.CommandText += "call_type>10 and call_type<20 and ";
                    // An empty date_start becomes today's date in yyyy-MM-dd form. Because
                    // date_start itself is overwritten, later banks reuse the same value.
                    if (date_start == "") date_start = DateTime.Now.ToString("u").Substring(0, 10);
                    // Only records on or before the make_start boundary of date_start count toward
                    // the balance.
                    Oledbcomm.CommandText += " cdate <= cdate('" + make_start(Convert.ToDateTime(date_start), "day") + "')";
                    Oledbcomm.CommandText += "and in_num=@ba_num";
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@ba_num", bank_num.Rows[i]["ba_num"].ToString());
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            // The sum comes back as a single row. An empty value means there are
                            // no records and leaves the sum at 0.
                            if (Oledbreader[0].ToString() != "") date = ConvertInt64(Oledbreader[0].ToString());
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }
                    }
                    // The reader must be closed before the outflow query runs on the same
                    // connection.
                    Oledbreader.Close();
                   
                    // The outflow sum includes the charge, matching the rule used for the opening
                    // balance in the ledger report.
                    Oledbcomm.CommandText = "select sum(call_price+charge) from Call where ";
                    Oledbcomm.CommandText += "call_type>10 and call_type<20 and ";
                    if (date_start == "")
                    {
                        date_start = DateTime.Now.ToString("u").Substring(0, 10);
                    }
                    Oledbcomm.CommandText += " cdate <= cdate('" + make_start(Convert.ToDateTime(date_start), "day") + "')";
                    Oledbcomm.CommandText += "and out_num=@ba_num";
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@ba_num", bank_num.Rows[i]["ba_num"].ToString());
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader[0].ToString() != "") date1 = ConvertInt64(Oledbreader[0].ToString());
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // Banks with neither inflow nor outflow are left out of the result.
                    if (date != 0 || date1 != 0)
                    {
                        new_R = middle.NewRow();
                        new_R["bank_name"] = bank_num.Rows[i]["baname"];
                        new_R["bank_num"] = bank_num.Rows[i]["ba_num"];
                        new_R["bank_number"] = bank_num.Rows[i]["banumber"];
                        new_R["in_price"] = date;
                        new_R["out_price"] = date1;
                        middle.Rows.Add(new_R);
                    }
                }
                if (middle.Rows.Count != 0)
                {
                    for (int i = 0; i < middle.Rows.Count; i++)
                    {
                        new_R = dt.NewRow();
                        new_R["b_num"] = middle.Rows[i]["bank_num"];
                        new_R["bname"] = middle.Rows[i]["bank_name"];
                        new_R["bnumber"] = middle.Rows[i]["bank_number"];
                        // The balance is in minus out, so 80000 received and 30500 sent gives
                        // 49500; a adds up the same figure for every bank.
                        new_R["price"] = ConvertInt64(middle.Rows[i]["in_price"].ToString()) - ConvertInt64(middle.Rows[i]["out_price"].ToString());
                        dt.Rows.Add(new_R);
                        a = a + ConvertInt64(middle.Rows[i]["in_price"].ToString()) - ConvertInt64(middle.Rows[i]["out_price"].ToString());
                        // dt starts empty and gets exactly one row per middle row here, so
                        // dt.Rows[i] is the row just added. Its b_num is replaced by element 0 of
                        // get_bank's result.
                        if (dt.Rows[i]["b_num"].ToString() != "")
                        {
                            dt.Rows[i]["b_num"] = get_bank(dt.Rows[i]["b_num"].ToString())[0];
                        }
                    }
                }
                if (dt.Rows.Count != 0)
                {
                    // The total row is marked by RowError 누계 and "(누계)" in bnumber, and every
                    // price is formatted through com_clong only after the summing.
                    new_R = dt.NewRow();
                    new_R.RowError = "누계";
                    new_R["bnumber"] = "(누계)";
                    new_R["price"] = a;
                    dt.Rows.Add(new_R);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["price"] = com_clong(dt.Rows[i]["price"].ToString(), true);
                    }
                }
            }
            catch (Exception e)
            {
                // On an error the method reports it and returns dt as far as it was built.
                exception(e.ToString());
            }
            return dt;
        }
        #endregion

        #region 3. 장부이동상세내역 = 파일명 :14050104
        //! 장부이동상세내역(파일명 : 14050104) 조회
        /*!
         * \param date_start 조회시작일 
         * \param date_end 조회종료일 
         * \param office1 조회시작장부코드
         * \param office2 조회종료장부코드
         * \param choice 타계좌입출금라디오버튼:"0" 어음이동라디오버튼:"1"
         * \return 어음내역 DataTable
         */
        /// <summary>
        /// 장부이동상세내역(파일명 : 14050104) 조회
        /// </summary>
        /// <param name="date_start">조회시작일</param>
        /// <param name="date_end">조회종료일</param>
        /// <param name="office1">조회시작장부코드</param>
        /// <param name="office2">조회종료장부코드</param>
        /// <param name="choice">타계좌입출금라디오버튼:"0" 어음이동라디오버튼:"1"</param>
        /// <returns>어음내역 DataTable</returns>
        public DataTable Db_bill_depart_statement(string date_start, string date_end,string office1,string office2,string choice)
        {
            // Lists bill movements between books for the period and the range of office codes.
            // choice "0" gives type 21 rows, each paired with the type 23 row that refers to it,
            // and choice "1" gives type 22 rows. Any other choice leaves dt with only its columns.
            xml_load();
            System.Windows.Forms.Application.DoEvents();
            DateTime staday = Convert.ToDateTime(date_start);
            DateTime endday = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                staday = Convert.ToDateTime(date_end);
                endday = Convert.ToDateTime(date_start);
            }
            // con_price totals bprice across all rows for the 누계 row.
            long con_price = 0;
            string sql = "";
            DataRow new_R;
            // arrColumn and arrData are passed to Diagram_where_pra to build the rest of the where
            // clause, and arrData holds the four inputs as given.
            string[] arrColumn = new string[] { "cdate", "oc.ocode+','+oc.onames " };
            string[] arrData = new string[] { date_start, date_end, office1, office2 };
            try
            {
                DataTable middle = new DataTable("middle");
                dt = new DataTable("bill");
                dt.Columns.Add("date");
                dt.Columns.Add("bnumber");
                dt.Columns.Add("bprice");
                dt.Columns.Add("bedate");
                dt.Columns.Add("getoffice");
                dt.Columns.Add("giveoffice");
                dt.Columns.Add("keyindex");
                dt.Columns.Add("num");
                dt.Columns.Add("atype");
                if (choice == "0")
                {
                    // The left join to Office on o_num makes oc.ocode and oc.onames available to
                    // the generated where clause.
                    sql = "select ca.num,call_type,cdate,out_num,keyindex,call_price,call_option,o_num,in_num,atype from Call AS ca LEFT OUTER JOIN (select * from Office) AS oc ON oc.num=ca.o_num where (call_type=21 or call_type=23) and ";
                    sql += Diagram_where_pra(arrColumn, arrData, true);
                    sql += "order by cdate,keyindex";
                    Oledbcomm.CommandText = sql;
                    Oledbadapter.SelectCommand = Oledbcomm;
                    // Here rows are loaded into middle through the adapter rather than a reader,
                    // because type 23 rows can only be matched once all type 21 rows exist in dt.
                    Oledbadapter.Fill(middle);
                    if (middle.Rows.Count != 0)
                    {
                        // First pass: each type 21 row becomes a dt row with getoffice taken from
                        // o_num, and its Call num is kept for matching.
                        for (int i = 0; i < middle.Rows.Count; i++)
                        {
                            if (middle.Rows[i]["call_type"].ToString() == "21")
                            {
                                new_R = dt.NewRow();
                                new_R["date"] = Convert.ToDateTime(middle.Rows[i]["cdate"]).ToString("u").Substring(0, 10);
                                new_R["bnumber"] = middle.Rows[i]["out_num"];
                                new_R["bprice"] = middle.Rows[i]["call_price"];
                                new_R["bedate"] = middle.Rows[i]["call_option"];
                                new_R["getoffice"] = middle.Rows[i]["o_num"];
                                new_R["giveoffice"] = "";
                                new_R["keyindex"] = middle.Rows[i]["keyindex"];
                                new_R["num"] = middle.Rows[i]["num"];
                                new_R["atype"] = middle.Rows[i]["atype"];
                                dt.Rows.Add(new_R);
                            }
                        }
                        // Second pass: a type 23 row whose in_num equals a dt row's num supplies
                        // that row's giveoffice. Only the first matching dt row is updated, and a
                        // 23 row that matches nothing adds no row.
                        for (int i = 0; i < middle.Rows.Count; i++)
                        {
                            if (middle.Rows[i]["call_type"].ToString() == "23")
                            {
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    if (middle.Rows[i]["in_num"].ToString() == dt.Rows[j]["num"].ToString())
                                    {
                                        dt.Rows[j]["giveoffice"] = middle.Rows[i]["o_num"];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (choice == "1")
                {
                    sql = "select ca.num,call_type,cdate,out_num,keyindex,call_price,call_option,o_num,in_num,atype from Call AS ca LEFT OUTER JOIN (select * from Office) AS oc ON oc.num=ca.o_num where call_type=22 and ";
                    sql += Diagram_where_pra(arrColumn, arrData, true);
                    sql += "order by cdate,keyindex";
                    Oledbcomm.CommandText = sql;
                    // Type 22 rows are read directly. Each fills only giveoffice and leaves num
                    // unset, since no pairing is needed.
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["cdate"].ToString() != "")
                            {
                                new_R = dt.NewRow();
                                // GetDateTime(2) relies on cdate being the third column in the
                                // select list.
                                new_R["date"] = Oledbreader.GetDateTime(2).ToString("u").Substring(0, 10);
                                new_R["bnumber"] = Oledbreader["out_num"];
                                new_R["bprice"] = Oledbreader["call_price"].ToString();
                                new_R["bedate"] = Oledbreader["call_option"];
                                new_R["getoffice"] = "";
                                new_R["giveoffice"] = Oledbreader["o_num"];
                                new_R["keyindex"] = Oledbreader["keyindex"];
                                new_R["atype"] = Oledbreader["atype"];
                                dt.Rows.Add(new_R);
                            }
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }
                    }
                    Oledbreader.Close();
                }
                // Office numbers are replaced by element 1 of get_office's result, atype 99 rows
                // lose their keyindex, and bprice is summed before any formatting.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["getoffice"] = get_office(dt.Rows[i]["getoffice"].ToString())[1];
                    dt.Rows[i]["giveoffice"] = get_office(dt.Rows[i]["giveoffice"].ToString())[1];
                    if (dt.Rows[i]["atype"].ToString() == "99")
                    {
                        dt.Rows[i]["keyindex"] = "";
                    }
                    con_price += ConvertInt64(dt.Rows[i]["bprice"].ToString());
                }
                if (dt.Rows.Count != 0)
                {
                    // num and atype are removed only when there are rows, so an empty result keeps
                    // all nine columns.
                    dt.Columns.Remove("num");
                    dt.Columns.Remove("atype");
                    new_R = dt.NewRow();
                    // The total row is marked by RowError 누계 and "(누계)" in bnumber, and prices are
                    // formatted through com_clong after the total is taken.
                    new_R.RowError = "누계";
                    new_R["bnumber"] = "(누계)";
                    new_R["bprice"] = con_price;
                    dt.Rows.Add(new_R);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["bprice"] = com_clong(dt.Rows[i]["bprice"].ToString(),true);
                    }
                }
            }
            catch (Exception e)
            {
                // On an error the method reports it and returns dt as far as it was built.
                exception(e.ToString());
            }
            return dt;
        }
        #endregion
    }
}
