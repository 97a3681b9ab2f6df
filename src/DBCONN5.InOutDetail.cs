/*
 * Builds report tables for a Windows Forms screen by running OLE DB queries whose SQL uses cdate,
 * IIf and IsNull, and copying the results into the shared dt field, which each public method
 * rebuilds and returns. The reports are bank balances per account, a dated movement list, a
 * per-product quantity summary, and sales against cost with earnings. The two dated reports keep
 * running day, month and overall sums, and call a private helper to append a summary row to dt
 * each time the day or month changes. All methods share the Oledbcomm command, Oledbreader and
 * Oledbadapter fields, so they must run one at a time, and each helper only works while its
 * report's dt is being filled.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Returns one row per bank with an opening balance before the period, money in and out
        /// during it, and a closing balance, plus a closing total row. Errors are passed to
        /// exception() and whatever dt holds at that point is returned. The bounds can come in
        /// either order.
        /// </summary>
        public DataTable Db_bank_remain_sum(string date_start, string date_end, string bank1, string bank2)
        {
            xml_load();

            // Lets Windows Forms process pending messages so the form stays responsive before the
            // per-bank queries run.
            Application.DoEvents();

            // Filled by the adapter with every bank that passes the range filter; each of its rows
            // drives four aggregate queries below.
            DataTable bank = new System.Data.DataTable("bank_num");
            DataTable before;
            DataRow NewRow;


            DateTime start = Convert.ToDateTime(date_start);
            DateTime end = Convert.ToDateTime(date_end);

            // Swaps the bounds when the start is later than the end, so a reversed range gives the
            // same report as the ordered one.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start = Convert.ToDateTime(date_end);
                end = Convert.ToDateTime(date_start);
            }
            // The sum_ values add up across all banks for the total row; in_unit, out_unit,
            // before_unit and sum_before hold one bank's figures and are reset for each bank.
            Int64 sum_in = 0; Int64 sum_out = 0; Int64 sum_before = 0; Int64 in_unit = 0, out_unit = 0, before_unit = 0; Int64 sum_final = 0;
            try
            {

                before = new DataTable("bank");
                before.Columns.Add("bank_name");
                before.Columns.Add("bank_num");
                before.Columns.Add("bank_number");
                before.Columns.Add("pre_price");
                before.Columns.Add("in_price");
                before.Columns.Add("out_price");
                // Columns are added without a type, so they are string columns and the Int64
                // values stored below are kept as their text until com_clong reformats them.
                dt = new DataTable("bank_remain");
                dt.Columns.Add("b_num");
                dt.Columns.Add("bname");
                dt.Columns.Add("bnumber");
                dt.Columns.Add("before_price");
                dt.Columns.Add("in_price");
                dt.Columns.Add("out_price");
                dt.Columns.Add("final_price");
                dt.Columns.Add("hidden");



                // An empty bank1 turns the filter off and bank2 is then ignored. Otherwise both
                // bounds must use the same comma-joined code,name,number form, because the
                // comparison is a string range on that joined text.
                if (bank1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@bank1", bank1);
                    Oledbcomm.Parameters.AddWithValue("@bank2", bank2);
                    Oledbcomm.CommandText = "select num as ba_num,baname,banumber from Bank where bacode+','+baname+','+banumber between @bank1 and @bank2";
                }
                else
                {
                    Oledbcomm.CommandText = "select num as ba_num,baname,banumber from Bank";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(bank);

                // For each bank, runs four SUM queries over Call rows whose call_type is strictly
                // between 10 and 20: money received (in_num) and money paid out (out_num), first
                // before the period and then inside it.
                for (int i = 0; i < bank.Rows.Count; i++)
                {
                    // Without this reset, a bank with no matching Call rows would carry over the
                    // previous bank's figures, because an empty SUM leaves the variable untouched.
                    in_unit = 0; out_unit = 0; before_unit = 0; sum_before = 0;
                    //이전계산
                    {
                        Oledbcomm.CommandText = "select sum(call_price) as call from Call where ";
                        Oledbcomm.CommandText += "(call_type>10 and call_type<20) and ";
                        // The comparison is strictly before the start bound, so movements on the
                        // start day count only in the period figures and not in the opening
                        // balance.
                        Oledbcomm.CommandText += "( cdate < cdate('" + make_start(start, "day") + "'))";
                        Oledbcomm.CommandText += "and in_num='" + bank.Rows[i]["ba_num"].ToString() + "'";
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                // SUM over no matching rows gives NULL, which reads back as an
                                // empty string; the check leaves the value at 0 in that case.
                                if (Oledbreader["call"].ToString() != "") before_unit = ConvertInt64(Oledbreader["call"].ToString());
                            }
                            catch (Exception ex)
                            {
                                exception(ex.ToString());
                            }
                        }
                        Oledbreader.Close();
                        // The outgoing side adds charge to call_price, so fees lower the balance
                        // along with the amount paid.
                        Oledbcomm.CommandText = "select sum(call_price+charge) as call from Call where ";
                        Oledbcomm.CommandText += "(call_type>10 and call_type<20) and ";
                        Oledbcomm.CommandText += "( cdate < cdate('" + make_start(start, "day") + "'))";
                        Oledbcomm.CommandText += "and out_num='" + bank.Rows[i]["ba_num"].ToString() + "'";
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                if (Oledbreader["call"].ToString() != "") sum_before = ConvertInt64(Oledbreader["call"].ToString());
                            }
                            catch (Exception ex)
                            {
                                exception(ex.ToString());
                            }

                        }
                        Oledbreader.Close();
                    }

                    //입금계산
                    {
                        // Uses the same call_type band as the opening-balance queries, but limits
                        // cdate to the period between the start and end bounds.
                        Oledbcomm.CommandText = "select sum(call_price) as call from Call where ";
                        Oledbcomm.CommandText += "(call_type>10 and call_type<20) and ";
                        Oledbcomm.CommandText += "( cdate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";
                        Oledbcomm.CommandText += "and in_num='" + bank.Rows[i]["ba_num"].ToString() + "'";

                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                if (Oledbreader["call"].ToString() != "") in_unit = ConvertInt64(Oledbreader["call"].ToString());
                            }
                            catch (Exception ex)
                            {
                                exception(ex.ToString());
                            }

                        }
                        Oledbreader.Close();
                        //출금계산
                        Oledbcomm.CommandText = "select sum(call_price+charge) as call from Call where ";
                        Oledbcomm.CommandText += "(call_type>10 and call_type<20) and ";
                        Oledbcomm.CommandText += "( cdate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";
                        Oledbcomm.CommandText += "and out_num='" + bank.Rows[i]["ba_num"].ToString() + "'";

                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                if (Oledbreader["call"].ToString() != "") out_unit = ConvertInt64(Oledbreader["call"].ToString());
                            }
                            catch (Exception ex)
                            {
                                exception(ex.ToString());
                            }

                        }
                        Oledbreader.Close();
                    }
                    // A bank with no movement before or during the period gets no row, so it also
                    // adds nothing to the totals.
                    if (before_unit != 0 || sum_before != 0 || in_unit != 0 || out_unit != 0)
                    {


                        NewRow = dt.NewRow();
                        // b_num shows the first element that get_bank returns for the bank's num,
                        // while hidden keeps the raw num for later lookups.
                        NewRow["b_num"] = get_bank(bank.Rows[i]["ba_num"].ToString())[0];
                        NewRow["hidden"] = bank.Rows[i]["ba_num"].ToString();

                        NewRow["bname"] = bank.Rows[i]["baname"];
                        NewRow["bnumber"] = bank.Rows[i]["banumber"];
                        // Opening balance is received minus paid out before the period; for
                        // example 500000 received and 120000 paid out gives 380000.
                        NewRow["before_price"] = before_unit - sum_before;
                        NewRow["in_price"] = in_unit;
                        NewRow["out_price"] = out_unit;
                        // Closing balance is the opening balance plus the period's net flow;
                        // continuing the example, 50000 in and 30000 out gives 380000 + 20000 =
                        // 400000.
                        NewRow["final_price"] = before_unit - sum_before + (in_unit - out_unit);
                        dt.Rows.Add(NewRow);
                        sum_in += in_unit;
                        sum_out += out_unit;
                        sum_final += before_unit - sum_before + (in_unit - out_unit);

                    }

                }
                // The total row is added only when at least one bank row exists, so an empty
                // result stays empty. It carries in, out and closing totals but no opening total.
                if (dt.Rows.Count != 0)
                {
                    NewRow = dt.NewRow();
                    // Tags the row through RowError, so consumers can tell the summary row apart
                    // from bank rows; the label is also shown in bnumber.
                    NewRow.RowError = "누계";
                    NewRow["bnumber"] = "(누계)";
                    NewRow["in_price"] = sum_in;
                    NewRow["out_price"] = sum_out;
                    NewRow["final_price"] = sum_final;
                    dt.Rows.Add(NewRow);

                    // Formatting runs after all sums are done, because the totals come from the
                    // Int64 locals and not from the formatted text in the table.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["before_price"] = com_clong(dt.Rows[i]["before_price"].ToString(), true);
                        dt.Rows[i]["in_price"] = com_clong(dt.Rows[i]["in_price"].ToString(), true);
                        dt.Rows[i]["out_price"] = com_clong(dt.Rows[i]["out_price"].ToString(), true);
                        dt.Rows[i]["final_price"] = com_clong(dt.Rows[i]["final_price"].ToString(), true);
                    }
                }

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists each product movement in the period, ordered by date, with a day-total row after
        /// each day, a month-total row after each month and one overall total at the end. Rows of
        /// sub_type 2 count as negative quantity and amount.
        /// </summary>
        public DataTable Db_inout_detail(string date_start, string date_end, string office1, string office2, string product1, string product2, string user1, string user2, string choice)
        {
            xml_load();

            Application.DoEvents();

            String query = "";
            string[] making = { "", "" };

            DateTime start = Convert.ToDateTime(date_start);
            DateTime end = Convert.ToDateTime(date_end);

            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start = Convert.ToDateTime(date_end);
                end = Convert.ToDateTime(date_start);
            }
            // making[0] holds a before-start condition with a date-only text, and making[1] holds
            // the period condition that is appended to the query below.
            making[0] = " and (bsdate<cdate('" + make_start(start, "day").ToString("u").Substring(0, 10) + "'))";
            making[1] = " and (bsdate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";

            DataRow NewRow;
            String diagram_date = "", diagram_month = "";
            Double total = 0, unit = 0, price = 0, diagram_unit = 0, diagram_price = 0, sum_total = 0, sum_unit = 0, sum_price = 0;
            try
            {
                // The left joins keep every BuySell_products row even when its product, user or
                // office is missing; price is computed in SQL as stock_price times unit.
                query = "SELECT bsdate, pcode, pname, atype, pstandard, pdstandard, punit, unit, stock_price, ";
                query += "(stock_price*unit) AS price, onames, uname, sub_type, keyindex ";
                query += "FROM ((BuySell_products AS B ";
                query += "LEFT JOIN Products AS P ON B.p_num = P.num) ";
                query += "LEFT JOIN Users AS U ON B.u_num = U.num) ";
                query += "LEFT JOIN Office AS O ON B.o_num = O.num ";
                query += "WHERE ";
                // choice is inserted as raw SQL straight after WHERE and is followed by clauses
                // that begin with and, so it must be a complete condition on its own.
                query += choice;

                // Drops rows with atype 99 whose quantity is 0; atype 99 rows that have a quantity
                // stay in and are labelled in onames below.
                query += " and not (atype=99 AND unit=0) ";

                Oledbcomm.Parameters.Clear();
                // Each filter is added only when its first bound is non-empty. The bounds compare
                // against comma-joined text, so they must use the same field order, such as
                // code,name,standard,detail standard for products.
                if (product1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@pro1", product1);
                    Oledbcomm.Parameters.AddWithValue("@pro2", product2);
                    query += " and pcode+','+pname+','+pstandard+','+pdstandard between @pro1 and @pro2";
                }
                if (user1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@user1", user1);
                    Oledbcomm.Parameters.AddWithValue("@user2", user2);
                    query += " and ucode+','+uname between @user1 and @user2";
                }
                if (office1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@office1", office1);
                    Oledbcomm.Parameters.AddWithValue("@office2", office2);
                    query += " and ocode+','+onames between @office1 and @office2";
                }


                query += making[1];

                // Sorting by date first is what the day and month grouping in the loop depends on:
                // a total is written whenever the date changes, so unsorted rows would split one
                // day into several totals.
                query += " ORDER BY B.bsdate, B.keyindex,B.list_num";

                Oledbcomm.CommandText = query;

                Oledbreader = Oledbcomm.ExecuteReader();

                Application.DoEvents();

                dt = new System.Data.DataTable("out_product");
                dt.Columns.Add("adate");
                dt.Columns.Add("pnum");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("punit");
                dt.Columns.Add("unit");
                dt.Columns.Add("stock_price");
                dt.Columns.Add("price");
                dt.Columns.Add("onames");
                dt.Columns.Add("uname");
                dt.Columns.Add("sub_type");
                dt.Columns.Add("keyindex");



                // diagram_* hold the current day's sums, sum_* the current month's, and total and
                // sum_total the overall sums; each level is added into the next when its period
                // ends.
                while (Oledbreader.Read())
                {
                    try
                    {
                        // The new row is created here but added only after any summary rows for
                        // the previous day or month, so each summary row comes right after the
                        // rows it sums.
                        NewRow = dt.NewRow();
                        unit = price = 0;
                        // Format "u" starts with yyyy-MM-dd, so the first 10 characters give the
                        // day key and the first 7 give the month key used for grouping.
                        NewRow["adate"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        // diagram_date is empty only before the first row, so nothing is flushed
                        // then. When the date changes, the previous day's sums are written and
                        // added into the month sums.
                        if (diagram_date != "" && diagram_date != NewRow["adate"].ToString())
                        {
                            diagram_into_statement(diagram_date, diagram_unit, diagram_price, "일계");
                            sum_unit += diagram_unit;
                            sum_price += diagram_price;
                            diagram_unit = diagram_price = 0;

                            // The month check sits inside the day check because a new month always
                            // means a new day. It closes the previous month before the new day's
                            // rows start.
                            if (diagram_month != "" && diagram_month != NewRow["adate"].ToString().Substring(0, 7))
                            {
                                diagram_into_statement(diagram_month, sum_unit, sum_price, "월계");
                                sum_total += sum_unit;
                                total += sum_price;
                                sum_unit = sum_price = 0;
                            }
                        }

                        NewRow["pnum"] = Oledbreader["pcode"];
                        NewRow["pname"] = Oledbreader["pname"];
                        NewRow["pstandard"] = Oledbreader["pstandard"];
                        NewRow["pdstandard"] = Oledbreader["pdstandard"];
                        NewRow["punit"] = Oledbreader["punit"];
                        NewRow["onames"] = Oledbreader["onames"];
                        // Carry-over rows (atype 99) show a fixed label instead of the office
                        // name.
                        if (Oledbreader["atype"].ToString() == "99")
                        {
                            NewRow["onames"] = "(이월처리)";
                        }
                        NewRow["uname"] = Oledbreader["uname"];
                        NewRow["sub_type"] = c_sub_type(Oledbreader["sub_type"].ToString());
                        NewRow["keyindex"] = Oledbreader["keyindex"];

                        // sub_type 2 flips the sign of both quantity and amount; for example unit
                        // 5 and price 3000 become -5 and -3000, and they are summed that way.
                        if (Oledbreader["sub_type"].ToString() == "2")
                        {
                            unit = Convert.ToDouble(Oledbreader["unit"].ToString()) * -1;
                            price = Convert.ToDouble(Oledbreader["price"].ToString()) * -1;
                        }
                        else
                        {
                            unit = Convert.ToDouble(Oledbreader["unit"].ToString());
                            price = Convert.ToDouble(Convert.ToDouble(Oledbreader["price"].ToString()));
                        }

                        // Values are formatted for display only after the signed doubles are
                        // worked out; the sums below use the unformatted unit and price.
                        NewRow["stock_price"] = com(Oledbreader["stock_price"].ToString(), true, "price");
                        NewRow["unit"] = com(unit.ToString(), true, "unit");
                        NewRow["price"] = com(price.ToString(), true, "price");
                        diagram_unit += unit;
                        diagram_price += price;

                        // The trackers are updated only after a row converts without error, so a
                        // failed row does not move the grouping.
                        diagram_date = NewRow["adate"].ToString();
                        diagram_month = NewRow["adate"].ToString().Substring(0, 7);
                        dt.Rows.Add(NewRow);
                    }
                    catch (Exception ex)
                    {
                        // A row that fails to convert is reported and left out, and reading goes
                        // on with the next row.
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            // The last day and month are never closed inside the loop because no later row arrives
            // to trigger them, so they are flushed here, followed by the overall total.
            if (dt.Rows.Count != 0)
            {
                diagram_into_statement(diagram_date, diagram_unit, diagram_price, "일계");
                sum_unit += diagram_unit;
                sum_price += diagram_price;
                diagram_into_statement(diagram_month, sum_unit, sum_price, "월계");
                sum_total += sum_unit;
                total += sum_price;
                diagram_into_statement("", sum_total, total, "누계");
            }
            return dt;
        }

        /// <summary>
        /// Appends one summary row to the current dt: RowError carries the level, pstandard carries
        /// the bracketed label with the day or month key, and only unit and price are filled.
        /// </summary>
        private void diagram_into_statement(String da, Double unit, Double cost, String type)
        {
            try
            {
                DataRow NewRow = dt.NewRow();

                if (type == "일계") NewRow.RowError = "일계";
                else if (type == "월계") NewRow.RowError = "월계";
                else if (type == "누계") NewRow.RowError = "누계";

                // An empty da, as used for the overall total, gives just the bracketed label;
                // otherwise the key follows a colon, such as the yyyy-MM text for a month.
                if (da == "") NewRow["pstandard"] = "(" + type + ")"; else NewRow["pstandard"] = "(" + type + ":" + da + ")";

                NewRow["unit"] = com(unit.ToString(), true, "unit");
                NewRow["price"] = com(cost.ToString(), true, "price");
                dt.Rows.Add(NewRow);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns one row per product with the net quantity before the period, the net quantity
        /// and stock value moved in it, and their combined quantity, plus a total row. Any
        /// exception is reported and the current dt is returned.
        /// </summary>
        public DataTable Db_sum_inproduct(String date_start, String date_end, String product1, String product2, String choice)
        {
            try
            {
                xml_load();

                Application.DoEvents();

                String query = "", choicetype = "", product_filter = "";
                string[] making = { "", "" };
                DateTime start = Convert.ToDateTime(date_start);
                DateTime end = Convert.ToDateTime(date_end);

                if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
                {
                    start = Convert.ToDateTime(date_end);
                    end = Convert.ToDateTime(date_start);
                }
                making[0] = " and (bsdate<cdate('" + make_start(start, "day").ToString("u").Substring(0, 10) + "'))";
                making[1] = " and (bsdate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";

                DataRow NewRow;

                // choice must be a complete condition, because the date condition is appended to
                // it with and.
                choicetype = "WHERE " + choice;
                // The same filter text and the @pro1/@pro2 parameters serve both queries below,
                // since they share Oledbcomm and its parameter list.
                if (product1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@pro1", product1);
                    Oledbcomm.Parameters.AddWithValue("@pro2", product2);
                    product_filter += " where pcode+','+pname+','+pstandard+','+pdstandard between @pro1 AND @pro2";
                }

                // Gives, per product, the net quantity before the start bound; IIf and IsNull turn
                // products with no movement into 0 instead of NULL.
                System.Data.DataTable before = new DataTable("before");
                query = "SELECT IIf(IsNull(S.uni),0,S.uni) AS units ";
                query += "FROM    Products AS P LEFT OUTER JOIN ";
                // sub_type 2 rows are subtracted and all others added, matching the sign rule of
                // the detail report.
                query += "  (SELECT p_num, SUM(IIf((sub_type=2),(unit*-1),unit)) AS uni ";
                query += " FROM    BuySell_Products AS S ";
                query += choicetype + making[0];
                query += " GROUP BY p_num) AS S ON(P.num = S.p_num) " + product_filter + " ORDER BY pcode,pname,pstandard,pdstandard,P.num";
                Oledbcomm.CommandText = query;
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(before);

                // Uses the same product list, filter and sort as the before query, but sums only
                // the period and also returns stock value as stock_price times signed unit.
                query = "SELECT P.num,pcode,pname,pstandard,pdstandard,";
                query += "IIf(IsNull(S.uni),0,S.uni) AS units, ";
                query += "IIf(IsNull(S.stock),0,S.stock) AS stocks ";
                query += "FROM    Products AS P LEFT OUTER JOIN ";
                query += "  (SELECT p_num, SUM(IIf((sub_type=2),(unit*-1),unit)) AS uni, ";
                query += " SUM(stock_price*IIf((sub_type=2),(unit*-1),unit)) AS stock";
                query += " FROM    BuySell_Products AS S ";
                query += choicetype + making[1];
                query += " GROUP BY p_num) AS S ON(P.num = S.p_num) " + product_filter + " ORDER BY pcode,pname,pstandard,pdstandard,P.num";


                Oledbcomm.CommandText = query;

                Oledbreader = Oledbcomm.ExecuteReader();

                Application.DoEvents();

                dt = new System.Data.DataTable("out_product");
                dt.Columns.Add("pnum");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("p_unit");
                dt.Columns.Add("unit");
                dt.Columns.Add("stock");
                dt.Columns.Add("all_unit");

                // Both queries read the same Products rows with the same filter and ORDER BY, so
                // row n of before belongs to the nth product read here; before_num walks the two
                // in step.
                int before_num = 0;
                Double unit = 0, price = 0, total = 0, sum_total = 0, sum_unit = 0, sum_price = 0;
                while (Oledbreader.Read())
                {
                    try
                    {
                        NewRow = dt.NewRow();
                        NewRow["pnum"] = Oledbreader["pcode"];
                        NewRow["pname"] = Oledbreader["pname"];
                        NewRow["pstandard"] = Oledbreader["pstandard"];
                        NewRow["pdstandard"] = Oledbreader["pdstandard"];
                        NewRow["p_unit"] = before.Rows[before_num++]["units"];
                        unit = Convert.ToDouble(Oledbreader["units"].ToString());
                        price = Convert.ToDouble(Oledbreader["stocks"].ToString());
                        // Combined quantity is the opening quantity plus the period quantity; for
                        // example 10 before and -3 in the period gives 7. It is read before p_unit
                        // is overwritten with formatted text.
                        total = Convert.ToDouble(NewRow["p_unit"].ToString()) + unit;
                        NewRow["p_unit"] = com(NewRow["p_unit"].ToString(), true, "unit");

                        NewRow["unit"] = com(unit.ToString(), true, "unit");
                        NewRow["stock"] = com(price.ToString(), true, "price");
                        NewRow["all_unit"] = com(total.ToString(), true, "unit");

                        dt.Rows.Add(NewRow);
                        // sum_total adds up period quantities, sum_unit stock values and sum_price
                        // combined quantities; they feed the unit, stock and all_unit cells of the
                        // total row.
                        sum_total += unit;
                        sum_unit += price;
                        sum_price += total;
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }

                }
                Oledbreader.Close();
                // The total row leaves p_unit empty, so opening quantities are not totalled.
                if (dt.Rows.Count != 0)
                {
                    NewRow = dt.NewRow();
                    NewRow.RowError = "누계";
                    NewRow["pstandard"] = "(누계)";

                    NewRow["unit"] = com(sum_total.ToString(), true, "unit");
                    NewRow["stock"] = com(sum_unit.ToString(), true, "price");
                    NewRow["all_unit"] = com(sum_price.ToString(), true, "unit");
                    dt.Rows.Add(NewRow);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Lists each movement in the period by date with quantity, cost at stock price, sale
        /// amount and earning, and adds day, month and overall summary rows in the same way as the
        /// detail report. Rows of sub_type 8 count as negative.
        /// </summary>
        public DataTable Db_product_output_price(String date_start, String date_end, String office1, String office2, String product1, String product2, String user1, String user2, String choice)
        {
            xml_load();

            Application.DoEvents();

            String query = "";
            string[] making = { "", "" };

            DateTime start = Convert.ToDateTime(date_start);
            DateTime end = Convert.ToDateTime(date_end);

            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start = Convert.ToDateTime(date_end);
                end = Convert.ToDateTime(date_start);
            }
            making[0] = " and (bsdate<cdate('" + make_start(start, "day").ToString("u").Substring(0, 10) + "'))";
            making[1] = " and (bsdate between cdate('" + make_start(start, "day") + "') and cdate('" + make_end(end, "day") + "'))";
            query = "SELECT bsdate, pcode, pname, pstandard, pdstandard, punit, unit, stock_price, ";
            // When tax_add is set the sale amount includes tax_price, otherwise only supply_price,
            // so earnings change with this setting.
            if (tax_add) query += "(supply_price+tax_price) AS price, onames, uname, sub_type, keyindex ";
            else query += "supply_price AS price, onames, uname, sub_type, keyindex ";
            query += "FROM ((BuySell_products AS B ";
            query += "LEFT JOIN Products AS P ON B.p_num = P.num) ";
            query += "LEFT JOIN Users AS U ON B.u_num = U.num) ";
            query += "LEFT JOIN Office AS O ON B.o_num = O.num ";
            query += "WHERE ";
            query += choice;

            Oledbcomm.Parameters.Clear();
            if (product1 != "")
            {
                Oledbcomm.Parameters.AddWithValue("@pro1", product1);
                Oledbcomm.Parameters.AddWithValue("@pro2", product2);
                query += " and pcode+','+pname+','+pstandard+','+pdstandard between @pro1 and @pro2";
            }
            if (user1 != "")
            {
                Oledbcomm.Parameters.AddWithValue("@user1", user1);
                Oledbcomm.Parameters.AddWithValue("@user2", user2);
                query += " and ucode+','+uname between @user1 and @user2";
            }
            if (office1 != "")
            {
                Oledbcomm.Parameters.AddWithValue("@office1", office1);
                Oledbcomm.Parameters.AddWithValue("@office2", office2);
                query += " and ocode+','+onames between @office1 and @office2";
            }
            query += making[1];
            query += " ORDER BY B.bsdate,B.keyindex,B.list_num";

            Oledbcomm.CommandText = query;

            // This method has no outer try, so a failing query throws to the caller instead of
            // going to exception().
            Oledbreader = Oledbcomm.ExecuteReader();

            Application.DoEvents();

            dt = new System.Data.DataTable("out_product");
            dt.Columns.Add("adate");
            dt.Columns.Add("pnum");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("punit");
            dt.Columns.Add("unit");
            dt.Columns.Add("stock_price");
            dt.Columns.Add("price");
            dt.Columns.Add("sale_price");
            dt.Columns.Add("earning");
            dt.Columns.Add("onames");
            dt.Columns.Add("uname");
            dt.Columns.Add("sub_type");
            dt.Columns.Add("keyindex");

            DataRow NewRow;
            String diagram_date = "", diagram_month = "";
            Double buy_price = 0, unit = 0, price = 0, stock_price = 0, earning = 0, diagram_unit = 0, diagram_price = 0, diagram_sale = 0, diagram_earning = 0, sum_unit = 0, sum_price = 0, sum_sale = 0, sum_earning = 0;
            Double total_unit = 0, total_price = 0, total_sale = 0, total_earning = 0;

            while (Oledbreader.Read())
            {
                try
                {
                    NewRow = dt.NewRow();
                    // Resets all per-row values so that a NULL unit or price, which is skipped
                    // below, reads as 0 and not as the previous row's value.
                    stock_price = price = unit = earning = buy_price = 0;

                    NewRow["adate"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);


                    // Same day and month flush as the detail report, with four sums per level:
                    // quantity, cost, sale amount and earning.
                    if (diagram_date != "" && diagram_date != NewRow["adate"].ToString())
                    {
                        diagram_out_products_statement(diagram_date, diagram_unit, diagram_price, diagram_sale, diagram_earning, "일계");
                        sum_unit += diagram_unit;
                        sum_price += diagram_price;
                        sum_sale += diagram_sale;
                        sum_earning += diagram_earning;
                        diagram_price = diagram_unit = diagram_sale = diagram_earning = 0;

                        if (diagram_month != "" && diagram_month != NewRow["adate"].ToString().Substring(0, 7))
                        {
                            diagram_out_products_statement(diagram_month, sum_unit, sum_price, sum_sale, sum_earning, "월계");
                            total_unit += sum_unit;
                            total_price += sum_price;
                            total_sale += sum_sale;
                            total_earning += sum_earning;
                            sum_price = sum_unit = sum_sale = sum_earning = 0;
                        }
                    }

                    NewRow["pnum"] = Oledbreader["pcode"];
                    NewRow["pname"] = Oledbreader["pname"];
                    NewRow["pstandard"] = Oledbreader["pstandard"];
                    NewRow["pdstandard"] = Oledbreader["pdstandard"];
                    NewRow["punit"] = Oledbreader["punit"];
                    NewRow["onames"] = Oledbreader["onames"];
                    NewRow["uname"] = Oledbreader["uname"];
                    NewRow["sub_type"] = c_sub_type(Oledbreader["sub_type"].ToString());
                    NewRow["keyindex"] = Oledbreader["keyindex"];

                    // sub_type 8 flips the sign of quantity and sale amount; cost and earning then
                    // come out negative as well because they are derived from these values.
                    if (Oledbreader["sub_type"].ToString() == "8")
                    {
                        // DBNull reads back as an empty string, and the check leaves the value at
                        // 0. stock_price has no such check, so a NULL there throws and the row is
                        // reported and skipped.
                        if (Oledbreader["unit"].ToString() != "") unit = Convert.ToDouble(Oledbreader["unit"].ToString()) * -1;
                        if (Oledbreader["price"].ToString() != "") price = Convert.ToDouble(Oledbreader["price"].ToString()) * -1;
                    }
                    else
                    {
                        if (Oledbreader["unit"].ToString() != "") unit = Convert.ToDouble(Oledbreader["unit"].ToString());
                        if (Oledbreader["price"].ToString() != "") price = Convert.ToDouble(Oledbreader["price"].ToString());
                    }

                    stock_price = Convert.ToDouble(Oledbreader["stock_price"].ToString());
                    // Cost is stock price times signed quantity, and earning is sale minus cost;
                    // for example unit 2, stock_price 1000 and sale 2500 give cost 2000 and
                    // earning 500, and under sub_type 8 they give -2000 and -500.
                    buy_price = Convert.ToDouble(stock_price * unit);
                    earning = price - buy_price;
                    NewRow["unit"] = com(unit.ToString(), true, "unit");
                    NewRow["stock_price"] = com(stock_price.ToString(), true, "price");
                    // The price column holds the cost, not the sale amount, which goes to
                    // sale_price and is formatted with com_clong instead of com.
                    NewRow["price"] = com(buy_price.ToString(), true, "price");
                    NewRow["sale_price"] = com_clong(price.ToString(), true);
                    NewRow["earning"] = com(earning.ToString(), true, "price");
                    diagram_unit += unit;
                    diagram_price += buy_price;
                    diagram_sale += price;
                    diagram_earning += earning;
                    diagram_date = NewRow["adate"].ToString();
                    diagram_month = NewRow["adate"].ToString().Substring(0, 7);

                    dt.Rows.Add(NewRow);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }

            Oledbreader.Close();
            // Closes the last open day and month and then writes the overall total, as no later
            // row arrives to trigger them.
            if (dt.Rows.Count != 0)
            {
                diagram_out_products_statement(diagram_date, diagram_unit, diagram_price, diagram_sale, diagram_earning, "일계");
                sum_unit += diagram_unit;
                sum_price += diagram_price;
                sum_sale += diagram_sale;
                sum_earning += diagram_earning;

                diagram_out_products_statement(diagram_month, sum_unit, sum_price, sum_sale, sum_earning, "월계");
                total_unit += sum_unit;
                total_price += sum_price;
                total_sale += sum_sale;
                total_earning += sum_earning;

                diagram_out_products_statement("", total_unit, total_price, total_sale, total_earning, "누계");
            }

            return dt;
        }
        /// <summary>
        /// Appends one summary row to the current dt: cost goes to price, total to sale_price and
        /// gain to earning, with RowError and the bracketed pstandard label marking the level.
        /// </summary>
        private void diagram_out_products_statement(String da, Double unit, Double cost, Double total, Double gain, String type)
        {
            try
            {
                DataRow NewRow = dt.NewRow();

                if (type == "일계") NewRow.RowError = "일계";
                else if (type == "월계") NewRow.RowError = "월계";
                else if (type == "누계") NewRow.RowError = "누계";

                if (da == "") NewRow["pstandard"] = "(" + type + ")"; else NewRow["pstandard"] = "(" + type + ":" + da + ")";
                NewRow["unit"] = com(unit.ToString(), true, "unit");
                NewRow["price"] = com(cost.ToString(), true, "price");
                NewRow["sale_price"] = com_clong(total.ToString(), true);
                NewRow["earning"] = com(gain.ToString(), true, "price");
                dt.Rows.Add(NewRow);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
    }
}
