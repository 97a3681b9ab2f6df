/*
 * Builds stock report tables from BuySell_products and Products, joined in one report with Office
 * and Users, through the shared OLE DB command and reader. Each public method calls xml_load,
 * replaces the shared dt field with a new DataTable and returns it. Db_product_inout_price lists
 * matching movement lines in date order and inserts daily, monthly and cumulative subtotal rows
 * through diagram_inout_products_statement, which writes into that same dt. Db_sum_inoutproduct
 * and db_product_buy_sum return one row per product, with a balance before the period and
 * movements inside it, then a total row. Numbers end as strings formatted by com or com_clong.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Returns one row per movement line plus subtotal rows: a "일계" row before each new day, a
        /// "월계" row before each new month, and after the last line a closing "일계", "월계" and a "누계"
        /// row. choice narrows the lines to one sub_type, and the other arguments are range bounds
        /// passed on to Diagram_where_pra.
        /// </summary>
        public DataTable Db_product_inout_price(string date_start, string date_end, string office1, string office2, string product1, string product2, string user1, string user2, string choice)
        {
            xml_load();
            // "0" is the sentinel for "no date seen yet". old_date keeps the day key (first ten
            // characters of bsdate) and old_date2 the month key (first seven), so a subtotal is
            // only emitted once a real previous key exists.
            string old_date = "0";
            string old_date2 = "0";
            // The *_day totals restart at each day change and the *_month totals at each month
            // change. remain_* add up money, as signed quantity times stock_price.
            double incount_day = 0, outcount_day = 0, remain_day = 0, incount_month = 0, outcount_month = 0, remain_month = 0;
            // Each expression here is the column side of a range condition. med_com below supplies
            // two bounds per expression, in the same order: dates, office, product, user.
            string[] insert_com = { "bsdate", "ocode+','+onames", "pcode+','+pname+','+pstandard+','+pdstandard", "ucode+','+uname" };
            string[] med_com = { date_start, date_end, office1, office2, product1, product2, user1, user2 };
            string sql = "";
            DataRow row;
            double unit = 0, unit_price = 0, u_price = 0;
            try
            {
                // The column set here is also what diagram_inout_products_statement fills in, so
                // that helper only works after dt has been rebuilt with these columns.
                dt = new DataTable("inout");
                dt.Columns.Add("date");
                dt.Columns.Add("product_num");
                dt.Columns.Add("product_name");
                dt.Columns.Add("product_standard");
                dt.Columns.Add("product_dstandard");
                dt.Columns.Add("product_unit");
                dt.Columns.Add("in_unit");
                dt.Columns.Add("out_unit");
                dt.Columns.Add("unit_price");
                dt.Columns.Add("remain_price");
                dt.Columns.Add("office");
                dt.Columns.Add("keyindex");
                // DoEvents lets the Windows Forms UI repaint while the query and the long read
                // loop run on the UI thread.
                Application.DoEvents();
                // IIF(ISNULL(...)) turns a missing unit_price into 0. The three LEFT JOINs keep
                // movement lines even when the product, user or office row is absent, leaving
                // those columns null.
                sql = "select bsdate,pcode,pname,pstandard,pdstandard,punit,atype,unit,IIF(ISNULL(unit_price),0,unit_price) as u_price,stock_price,onames,keyindex,sub_type ";
                sql += "from ((BuySell_products AS BS LEFT JOIN (select PT.num,pcode,pname,pstandard,pdstandard,punit from Products AS PT) AS PT ON PT.num=BS.p_num) LEFT JOIN (select UE.num,ucode,uname from Users AS UE) AS UE ON UE.num=BS.u_num)";
                sql += "LEFT JOIN (select OT.num,ocode,onames from Office AS OT) AS OT ON OT.num=BS.o_num ";
                sql += "where ";
                // Excludes atype 99 lines whose quantity is zero, so an empty "이월처리" line never
                // shows up.
                sql += " not (atype=99 AND unit=0) and ";
                // choice picks a sub_type filter, and the mapping is not the identity: for example
                // "2" selects sub_type 8, "7" selects 20, "9" selects 2. "0" and any unlisted
                // value add no filter, and each filter ends with "and" for the text that follows.
                if (choice == "0") sql += " ";
                else if (choice == "1") sql += "(sub_type=1) and ";
                else if (choice == "2") sql += "(sub_type=8) and ";
                else if (choice == "3") sql += "(sub_type=3) and ";
                else if (choice == "4") sql += "(sub_type=4) and ";
                else if (choice == "5") sql += "(sub_type=5) and ";
                else if (choice == "6") sql += "(sub_type=6) and ";
                else if (choice == "7") sql += "(sub_type=20) and ";
                else if (choice == "8") sql += "(sub_type=7) and ";
                else if (choice == "9") sql += "(sub_type=2) and ";
                else if (choice == "10") sql += "(sub_type=9) and ";
                else if (choice == "11") sql += "(sub_type=10) and ";
                else if (choice == "12") sql += "(sub_type=11) and ";
                else if (choice == "13") sql += "(sub_type=12) and ";
                else if (choice == "14") sql += "(sub_type=21) and ";
                // The returned text is placed right after the trailing "and" of the where clause
                // and before "order by", so it has to begin a condition and end with a space.
                sql += Diagram_where_pra(insert_com, med_com, true);
                // Sorting by bsdate first is what makes the day and month break logic below work.
                // A day key that comes back after a different one would get a second subtotal.
                sql += "order by bsdate,keyindex,list_num";
                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // A value that does not convert throws here and the whole line is skipped
                        // by the inner catch, leaving totals and dt unchanged for it.
                        unit = Convert.ToDouble(Oledbreader["unit"].ToString());
                        u_price = Convert.ToDouble(Oledbreader["u_price"].ToString());
                        // stock_price, not unit_price, is the per-unit value used for every remain
                        // amount and for the unit_price column of the row.
                        unit_price = Convert.ToDouble(Oledbreader["stock_price"].ToString());
                        // Day break: when this line's day differs from the previous one, the
                        // previous day's totals are written as a "일계" row before this line. The
                        // totals then restart from this line's own amounts. The first line always
                        // takes the else branch because old_date is still "0".
                        if (old_date != "0" && old_date != Oledbreader["bsdate"].ToString().Substring(0, 10))
                        {
                            diagram_inout_products_statement(old_date, incount_day, outcount_day, remain_day, "일계");
                            old_date = Oledbreader["bsdate"].ToString().Substring(0, 10);
                            incount_day = 0;
                            outcount_day = 0;
                            remain_day = 0;
                            // Same sign rules as the else branch below: atype 1 counts as incoming
                            // except sub_type 2, which subtracts. Other atype 1 sub_types add
                            // quantity but no money. atype 2 and 6 count as outgoing, atype 7, 93
                            // and 99 as incoming, and any other atype changes no total.
                            if (Oledbreader["atype"].ToString() == "1")
                            {
                                // Only sub_types 7 and 10 add value for atype 1. For example unit
                                // 3 and stock_price 1500 give incount_day +3 and remain_day +4500.
                                if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")
                                {
                                    incount_day += unit;
                                    outcount_day += 0;
                                    remain_day += unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "2")
                                {
                                    // sub_type 2 reverses an incoming line: unit 3 at 1500 takes
                                    // incount_day down by 3 and remain_day down by 4500.
                                    incount_day -= unit;
                                    outcount_day -= 0;
                                    remain_day -= unit * unit_price;
                                }
                                else
                                {
                                    // Other atype 1 sub_types raise the incoming quantity while
                                    // leaving the money total untouched.
                                    incount_day += unit;
                                    outcount_day += 0;
                                    remain_day -= 0;
                                }
                            }
                            else if (Oledbreader["atype"].ToString() == "2")
                            {
                                // For atype 2, sub_types 1 and 4 and the default branch are
                                // ordinary outgoing lines. They add to the outgoing quantity and
                                // subtract value from remain.
                                if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")
                                {
                                    incount_day += 0;
                                    outcount_day += unit;
                                    remain_day -= unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "8")
                                {
                                    // sub_type 8 reverses an outgoing line: unit 2 at 1000 lowers
                                    // outcount_day by 2 and raises remain_day by 2000.
                                    incount_day -= 0;
                                    outcount_day -= unit;
                                    remain_day += unit * unit_price;
                                }
                                else
                                {
                                    incount_day += 0;
                                    outcount_day += unit;
                                    remain_day -= unit * unit_price;
                                }

                            }
                            else if (Oledbreader["atype"].ToString() == "6")
                            {
                                // atype 6 is treated exactly like an ordinary atype 2 outgoing
                                // line.
                                incount_day += 0;
                                outcount_day += unit;
                                remain_day -= unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "7")
                            {
                                // atype 7 adds both quantity and value as incoming.
                                incount_day += unit;
                                outcount_day += 0;
                                remain_day += unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")
                            {
                                // Carry-over (99) and adjustment (93) lines add as incoming, so a
                                // negative unit lowers both totals.
                                incount_day += unit;
                                outcount_day += 0;
                                remain_day += unit * unit_price;
                            }
                        }
                        else
                        {
                            // No day break: this line is added to the running day totals. These
                            // rules must stay identical to the break branch above, or a day's
                            // first line would be counted differently from the rest.
                            if (Oledbreader["atype"].ToString() == "1")
                            {
                                if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")
                                {
                                    incount_day += unit;
                                    outcount_day += 0;
                                    remain_day += unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "2")
                                {
                                    incount_day -= unit;
                                    outcount_day -= 0;
                                    remain_day -= unit * unit_price;
                                }
                                else
                                {
                                    incount_day += unit;
                                    outcount_day += 0;
                                    remain_day -= 0;
                                }
                            }
                            else if (Oledbreader["atype"].ToString() == "2")
                            {
                                if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")
                                {
                                    incount_day += 0;
                                    outcount_day += unit;
                                    remain_day -= unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "8")
                                {
                                    incount_day -= 0;
                                    outcount_day -= unit;
                                    remain_day += unit * unit_price;
                                }
                                else
                                {
                                    incount_day += 0;
                                    outcount_day += unit;
                                    remain_day -= unit * unit_price;
                                }

                            }
                            else if (Oledbreader["atype"].ToString() == "6")
                            {
                                incount_day += 0;
                                outcount_day += unit;
                                remain_day -= unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "7")
                            {
                                incount_day += unit;
                                outcount_day += 0;
                                remain_day += unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")
                            {
                                incount_day += unit;
                                outcount_day += 0;
                                remain_day += unit * unit_price;
                            }
                            // The day key is set only here and at the break, so the first line of
                            // the report initialises it.
                            old_date = Oledbreader["bsdate"].ToString().Substring(0, 10);
                        }
                        // Month break works like the day break but on the first seven characters
                        // of bsdate. It is checked after the day break, so at a month change the
                        // "일계" row lands before the "월계" row, and both land before this line.
                        if (old_date2 != "0" && old_date2 != Oledbreader["bsdate"].ToString().Substring(0, 7))
                        {
                            // The previous month's totals become a "월계" row, and the month totals
                            // restart from this line.
                            diagram_inout_products_statement(old_date2, incount_month, outcount_month, remain_month, "월계");
                            old_date2 = Oledbreader["bsdate"].ToString().Substring(0, 7);
                            incount_month = 0;
                            outcount_month = 0;
                            remain_month = 0;
                            if (Oledbreader["atype"].ToString() == "1")
                            {
                                if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")
                                {
                                    incount_month += unit;
                                    outcount_month += 0;
                                    remain_month += unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "2")
                                {
                                    incount_month -= unit;
                                    outcount_month -= 0;
                                    remain_month -= unit * unit_price;
                                }
                                else
                                {
                                    incount_month += unit;
                                    outcount_month += 0;
                                    remain_month -= 0;
                                }
                            }
                            else if (Oledbreader["atype"].ToString() == "2")
                            {
                                if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")
                                {
                                    incount_month += 0;
                                    outcount_month += unit;
                                    remain_month -= unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "8")
                                {
                                    incount_month -= 0;
                                    outcount_month -= unit;
                                    remain_month += unit * unit_price;
                                }
                                else
                                {
                                    incount_month += 0;
                                    outcount_month += unit;
                                    remain_month -= unit * unit_price;
                                }
                            }
                            else if (Oledbreader["atype"].ToString() == "6")
                            {
                                incount_month += 0;
                                outcount_month += unit;
                                remain_month -= unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "7")
                            {
                                incount_month += unit;
                                outcount_month += 0;
                                remain_month += unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")
                            {
                                incount_month += unit;
                                outcount_month += 0;
                                remain_month += unit * unit_price;
                            }

                        }
                        else
                        {
                            // No month break: accumulate into the month totals with the same sign
                            // rules as the day totals.
                            if (Oledbreader["atype"].ToString() == "1")
                            {
                                if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")
                                {
                                    incount_month += unit;
                                    outcount_month += 0;
                                    remain_month += unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "2")
                                {
                                    incount_month -= unit;
                                    outcount_month -= 0;
                                    remain_month -= unit * unit_price;
                                }
                                else
                                {
                                    incount_month += unit;
                                    outcount_month += 0;
                                    remain_month -= 0;
                                }
                            }
                            else if (Oledbreader["atype"].ToString() == "2")
                            {
                                if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")
                                {
                                    incount_month += 0;
                                    outcount_month += unit;
                                    remain_month -= unit * unit_price;
                                }
                                else if (Oledbreader["sub_type"].ToString() == "8")
                                {
                                    incount_month -= 0;
                                    outcount_month -= unit;
                                    remain_month += unit * unit_price;
                                }
                                else
                                {
                                    incount_month += 0;
                                    outcount_month += unit;
                                    remain_month -= unit * unit_price;
                                }
                            }
                            else if (Oledbreader["atype"].ToString() == "6")
                            {
                                incount_month += 0;
                                outcount_month += unit;
                                remain_month -= unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "7")
                            {
                                incount_month += unit;
                                outcount_month += 0;
                                remain_month += unit * unit_price;
                            }
                            else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")
                            {
                                incount_month += unit;
                                outcount_month += 0;
                                remain_month += unit * unit_price;
                            }
                            old_date2 = Oledbreader["bsdate"].ToString().Substring(0, 7);
                        }
                        // The line's own row is added after any subtotal rows produced for it, so
                        // each subtotal sits between the last line of the old period and the first
                        // line of the new one.
                        row = dt.NewRow();
                        // Column 0 is bsdate. Format "u" is year-month-day first, so the ten
                        // characters kept are the calendar date.
                        row["date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        row["product_num"] = Oledbreader["pcode"];
                        row["product_name"] = Oledbreader["pname"];
                        row["product_standard"] = Oledbreader["pstandard"];
                        row["product_dstandard"] = Oledbreader["pdstandard"];
                        row["product_unit"] = Oledbreader["punit"];
                        // The row shows the same signs as the totals, for example a sub_type 2
                        // return as a negative in_unit and negative remain_price.
                        if (Oledbreader["atype"].ToString() == "1")
                        {
                            if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")
                            {
                                row["in_unit"] = unit;
                                row["out_unit"] = "0";
                                row["unit_price"] = unit_price;
                                row["remain_price"] = unit * unit_price;
                            }
                            else if (Oledbreader["sub_type"].ToString() == "2")
                            {
                                row["in_unit"] = -unit;
                                row["out_unit"] = "0";
                                row["unit_price"] = unit_price;
                                row["remain_price"] = -(unit * unit_price);

                            }
                            else
                            {
                                // Incoming atype 1 lines without value show unit_price and
                                // remain_price as "0", matching the totals that add no money for
                                // them.
                                row["in_unit"] = unit;
                                row["out_unit"] = "0";
                                row["unit_price"] = "0";
                                row["remain_price"] = "0";
                            }
                        }
                        else if (Oledbreader["atype"].ToString() == "2")
                        {
                            if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")
                            {
                                row["in_unit"] = "0";
                                row["out_unit"] = unit;
                                row["unit_price"] = unit_price;
                                row["remain_price"] = -(unit * unit_price);
                            }
                            else if (Oledbreader["sub_type"].ToString() == "8")
                            {
                                row["in_unit"] = "0";
                                // A sub_type 8 line shows a negative out_unit and a positive
                                // remain_price, mirroring its effect on the totals.
                                row["out_unit"] = -unit;
                                row["unit_price"] = unit_price;
                                row["remain_price"] = unit * unit_price;

                            }
                            else
                            {
                                row["in_unit"] = "0";
                                row["out_unit"] = unit;
                                row["unit_price"] = unit_price;
                                row["remain_price"] = -(unit * unit_price);
                            }

                        }
                        else if (Oledbreader["atype"].ToString() == "6")
                        {
                            row["in_unit"] = "0";
                            row["out_unit"] = unit;
                            row["unit_price"] = unit_price;
                            row["remain_price"] = -(unit * unit_price);
                        }
                        else if (Oledbreader["atype"].ToString() == "7")
                        {
                            row["in_unit"] = unit;
                            row["out_unit"] = "0";
                            row["unit_price"] = unit_price;
                            row["remain_price"] = unit * unit_price;
                        }
                        else
                        {
                            // Any atype other than 1, 2, 6 and 7 is shown as incoming with its
                            // value. The totals above count only 93 and 99 among these.
                            row["in_unit"] = unit;
                            row["out_unit"] = "0";
                            row["unit_price"] = unit_price;
                            row["remain_price"] = unit * unit_price;
                        }

                        // Carry-over and adjustment lines get a fixed label instead of an office
                        // name and an empty keyindex.
                        if (Oledbreader["atype"].ToString() == "99")
                        {
                            row["office"] = "(이월처리)";
                            row["keyindex"] = "";
                        }
                        else if (Oledbreader["atype"].ToString() == "93")
                        {
                            row["office"] = "(재고조정)";
                            row["keyindex"] = "";
                        }
                        else
                        {
                            row["office"] = Oledbreader["onames"];
                            row["keyindex"] = Oledbreader["keyindex"];
                        }
                        // Rows are added while the reader is open, so subtotal rows and data rows
                        // come out in one pass in report order.
                        dt.Rows.Add(row);
                        Application.DoEvents();
                    }
                    catch (Exception e1)
                    {
                        // A failing line is reported through exception and the loop moves on to
                        // the next line.
                        exception(e1.ToString());
                    }
                }
                // The reader is closed before the closing subtotals, which only read dt.
                Oledbreader.Close();
                // Closing subtotals are only written when at least one row came back, so an empty
                // result returns just the columns.
                if (dt.Rows.Count != 0)
                {
                    // The last row is still the last data line, so the final day and month are
                    // labelled with its date.
                    diagram_inout_products_statement(dt.Rows[dt.Rows.Count - 1]["date"].ToString(), incount_day, outcount_day, remain_day, "일계");
                    // After the "일계" row is added, the row two from the end is that same last data
                    // line, so the "월계" label also gets its date.
                    diagram_inout_products_statement(dt.Rows[dt.Rows.Count - 2]["date"].ToString(), incount_month, outcount_month, remain_month, "월계");
                    incount_month = 0;
                    outcount_month = 0;
                    remain_month = 0;
                    // The cumulative total is rebuilt from the "월계" rows in dt, not from the
                    // per-line figures, reusing the month variables as sums.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["product_standard"].ToString() != "")
                        {
                            if (dt.Rows[i]["product_standard"].ToString().Length > 3)
                            {
                                // Recognises monthly rows by their label text: "(월계:2024-…)" or
                                // "(월계)" has "월계" at index 1. The Length check keeps Substring(1,
                                // 2) from throwing on short labels. Changing the label format in
                                // diagram_inout_products_statement would break this test.
                                if ((dt.Rows[i]["product_standard"].ToString().Substring(1, 2) == "월계"))
                                {
                                    incount_month += Convert.ToDouble(dt.Rows[i]["in_unit"].ToString());
                                    outcount_month += Convert.ToDouble(dt.Rows[i]["out_unit"].ToString());
                                    remain_month += Convert.ToDouble(dt.Rows[i]["remain_price"].ToString());
                                }
                            }
                        }
                    }
                    // Three rows from the end is once more the last data line, so "누계" carries the
                    // same date as the final day and month rows.
                    diagram_inout_products_statement(dt.Rows[dt.Rows.Count - 3]["date"].ToString(), incount_month, outcount_month, remain_month, "누계");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["in_unit"] = com(dt.Rows[i]["in_unit"].ToString(), true, "unit");
                        dt.Rows[i]["out_unit"] = com(dt.Rows[i]["out_unit"].ToString(), true, "unit");
                        // Subtotal rows leave unit_price empty, so it is only formatted when
                        // present.
                        if (dt.Rows[i]["unit_price"].ToString() != "")
                            dt.Rows[i]["unit_price"] = com(dt.Rows[i]["unit_price"].ToString(), true, "price");
                        dt.Rows[i]["remain_price"] = com(dt.Rows[i]["remain_price"].ToString(), true, "price");
                    }
                }
            }
            catch (Exception e3)
            {
                // Any failure outside a single line, such as the query itself, is reported and the
                // table built so far is still returned.
                exception(e3.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Appends one subtotal row to the shared dt with the quantities and remain amount. Its
        /// label goes into product_standard as "(type:date)", or "(type)" when da is empty.
        /// RowError is set to the same label only for "일계", "월계" and "누계".
        /// </summary>
        private void diagram_inout_products_statement(string da, double inunit, double outunit, double remain, string type)
        {
            try
            {
                // NewRow on dt means the row gets the columns set up by Db_product_inout_price.
                // Columns not set here, such as date and unit_price, stay empty.
                DataRow first = dt.NewRow();
                if (type == "일계") first.RowError = "일계";
                else if (type == "월계") first.RowError = "월계";
                else if (type == "누계") first.RowError = "누계";
                if (da == "") first["product_standard"] = "(" + type + ")";
                else first["product_standard"] = "(" + type + ":" + da + ")";
                first["in_unit"] = inunit;
                first["out_unit"] = outunit;
                first["remain_price"] = remain;
                dt.Rows.Add(first);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Returns one row per product in the product range: quantity before date_start, incoming
        /// and outgoing quantity and value within the dates, and closing quantity. A "누계" row comes
        /// last.
        /// </summary>
        public DataTable Db_sum_inoutproduct(string date_start, string date_end, string product1, string product2, string choice)
        {
            xml_load();
            Application.DoEvents();
            string sql = "";
            string[] date_where = { "", "" };
            string product_where = "";
            string choice_where = "";
            // Reversed bounds are swapped, so a start later than the end still yields a valid
            // range.
            DateTime d_start = Convert.ToDateTime(date_start);
            DateTime d_end = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                d_start = Convert.ToDateTime(date_end);
                d_end = Convert.ToDateTime(date_start);
            }
            // date_where[0] selects everything before the period for the opening balance, and
            // date_where[1] selects the period itself.
            date_where[0] = " where (bsdate<cdate('" + make_start(d_start, "day") + "')) ";
            date_where[1] = " where (bsdate between cdate('" + make_start(d_start, "day") + "') and cdate('" + make_end(d_end, "day") + "')) ";
            // The product filter is only added when a lower bound is given, comparing the joined
            // code, name and standards text between the two bounds. OLE DB binds these parameters
            // by position, so they are added in the order they appear in the SQL.
            if (product1 != "")
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@pro1", product1);
                Oledbcomm.Parameters.AddWithValue("@pro2", product2);
                product_where += " where pcode+','+pname+','+pstandard+','+pdstandard between @pro1 AND @pro2";

            }
            // The table is rebuilt before the query runs, so even a query failure returns these
            // columns.
            dt = new DataTable("final");
            dt.Columns.Add("pcode");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("pre_unit");
            dt.Columns.Add("in_unit");
            dt.Columns.Add("in_price");
            dt.Columns.Add("out_unit");
            dt.Columns.Add("out_price");
            dt.Columns.Add("total_unit");
            // Same choice-to-sub_type mapping as Db_product_inout_price. Unlisted values leave no
            // filter, and the filter applies both to the opening balance and to the period.
            switch (choice)
            {
                case "0":
                    choice_where = "";
                    break;
                case "1":
                    choice_where = " AND sub_type=1 ";
                    break;
                case "2":
                    choice_where = " AND sub_type=8 ";
                    break;
                case "3":
                    choice_where = " AND sub_type=3 ";
                    break;
                case "4":
                    choice_where = "AND sub_type=4 ";
                    break;
                case "5":
                    choice_where = " AND sub_type=5 ";
                    break;
                case "6":
                    choice_where = " AND sub_type=6 ";
                    break;
                case "7":
                    choice_where = " AND sub_type=20 ";
                    break;
                case "8":
                    choice_where = " AND sub_type=7 ";
                    break;
                case "9":
                    choice_where = " AND sub_type=2 ";
                    break;
                case "10":
                    choice_where = " AND sub_type=9 ";
                    break;
                case "11":
                    choice_where = " AND sub_type=10 ";
                    break;
                case "12":
                    choice_where = " AND sub_type=11 ";
                    break;
                case "13":
                    choice_where = " AND sub_type=12 ";
                    break;
                case "14":
                    choice_where = " AND sub_type=21 ";
                    break;
            }
            // Products is the left side of both joins, so every product in range appears. Those
            // with no movements get zeros from the IIf(IsNull(...)) wrappers.
            sql += "SELECT P.num,pcode,pname,pstandard,pdstandard, ";
            sql += "IIf(IsNull(PS.puni1),0,PS.puni1) AS punits1, ";
            sql += "IIf(IsNull(PS.puni2),0,PS.puni2) AS punits2, ";
            sql += "IIf(IsNull(S.uni_b),0,S.uni_b) AS units_b, ";
            sql += "IIf(IsNull(S.price_b),0,S.price_b) AS prices_b, ";
            sql += "IIf(IsNull(S.uni_s),0,S.uni_s) AS units_s, ";
            sql += "IIf(IsNull(S.price_s),0,S.price_s) AS prices_s ";
            sql += "FROM   ( Products AS P ";
            sql += "LEFT OUTER JOIN (SELECT p_num, ";
            // Incoming atypes (1, 7, 93, 99) count positive except sub_type 2, which counts
            // negative. Outgoing atypes (2, 6) count positive except sub_type 8.
            sql += "SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0)) AS puni1, ";
            sql += "SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0)) AS puni2 ";
            sql += "FROM    BuySell_Products AS PS ";
            sql += date_where[0] + choice_where;
            sql += " GROUP BY p_num)  AS PS ON(P.num = PS.p_num)) ";
            sql += "LEFT OUTER JOIN (SELECT p_num, ";
            sql += "SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0)) AS uni_b, ";
            // Incoming value is stock_price times the signed quantity, while outgoing value below
            // is supply_price plus tax_price, with sub_type 8 negated.
            sql += "SUM(IIF((atype in (1,7,93,99)), (stock_price * IIF((sub_type=2),(unit*-1),unit)) ,0)) AS price_b, ";
            sql += "SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0)) AS uni_s, ";
            sql += "SUM(IIF((atype in (2,6)), IIF((sub_type=8),((supply_price+tax_price)*-1),(supply_price+tax_price)) ,0)) AS price_s ";
            sql += "FROM    BuySell_Products AS S ";
            sql += date_where[1] + choice_where;
            sql += " GROUP BY p_num)  AS S ON(P.num = S.p_num) ";
            // The product filter is applied to the outer query on Products, not to the movement
            // subqueries.
            sql += product_where + " ORDER BY pcode,pname,pstandard,pdstandard";

            Oledbcomm.CommandText = sql;
            DataRow row;
            double unit_pre, unit_in, price_in, unit_out, price_out, unit_total, unit_in_sum = 0, price_in_sum = 0, unit_out_sum = 0, price_out_sum = 0, unit_total_sum = 0;
            // If the query fails, the table returns with no rows, not even the total row.
            try
            {
                Oledbreader = Oledbcomm.ExecuteReader();
            }
            catch (Exception e2)
            {
                exception(e2.ToString());
                // Returning early also skips the reader loop, which would otherwise run on a
                // reader that was not opened here.
                return dt;
            }
            while (Oledbreader.Read())
            {
                try
                {
                    unit_pre = 0;
                    unit_in = 0;
                    price_in = 0;
                    unit_out = 0;
                    price_out = 0;
                    unit_total = 0;
                    row = dt.NewRow();
                    Application.DoEvents();
                    row["pcode"] = Oledbreader["pcode"];
                    row["pname"] = Oledbreader["pname"];
                    row["pstandard"] = Oledbreader["pstandard"];
                    row["pdstandard"] = Oledbreader["pdstandard"];
                    // Opening quantity is prior incoming minus prior outgoing. For example 8 in
                    // and 3 out before the start give pre_unit 5.
                    unit_pre = Convert.ToDouble(Oledbreader["punits1"].ToString()) - Convert.ToDouble(Oledbreader["punits2"].ToString());
                    unit_in = Convert.ToDouble(Oledbreader["units_b"].ToString());
                    price_in = Convert.ToDouble(Oledbreader["prices_b"].ToString());
                    unit_out = Convert.ToDouble(Oledbreader["units_s"].ToString());
                    price_out = Convert.ToDouble(Oledbreader["prices_s"].ToString());
                    // Closing quantity is opening plus period in minus period out. Continuing the
                    // example, 4 in and 1 out give total_unit 8.
                    unit_total = unit_pre + unit_in - unit_out;

                    // Rows hold formatted strings, while the running sums below use the raw
                    // doubles.
                    row["pre_unit"] = com(unit_pre.ToString(), true, "unit");
                    row["in_unit"] = com(unit_in.ToString(), true, "unit");
                    row["in_price"] = com(price_in.ToString(), true, "price");
                    row["out_unit"] = com(unit_out.ToString(), true, "unit");
                    row["out_price"] = com(price_out.ToString(), true, "price");
                    row["total_unit"] = com(unit_total.ToString(), true, "unit");
                    dt.Rows.Add(row);
                    // Sums are updated only after the row was added, so a line that throws adds
                    // nothing. Opening quantity is not summed and the total row leaves pre_unit
                    // empty.
                    unit_in_sum += unit_in;
                    price_in_sum += price_in;
                    unit_out_sum += unit_out;
                    price_out_sum += price_out;
                    unit_total_sum += unit_total;
                }
                catch (Exception e1)
                {
                    exception(e1.ToString());
                }

            }
            // The total row is added even when no product rows came back, and then shows all
            // zeros.
            Oledbreader.Close();
            // RowError and the "(누계)" label mark this row as the total, the same way as in
            // Db_product_inout_price.
            row = dt.NewRow();
            row.RowError = "누계";
            row["pstandard"] = "(누계)";
            row["in_unit"] = com(unit_in_sum.ToString(), true, "unit");
            row["in_price"] = com(price_in_sum.ToString(), true, "price");
            row["out_unit"] = com(unit_out_sum.ToString(), true, "unit");
            row["out_price"] = com(price_out_sum.ToString(), true, "price");
            row["total_unit"] = com(unit_total_sum.ToString(), true, "unit");
            dt.Rows.Add(row);
            return dt;
        }


        /// <summary>
        /// Returns one row per product with purchase figures from atype 1 lines only: quantity and
        /// value before date_start, quantity with supply, tax and their sum inside the dates, and
        /// the combined final figures. A total row follows when any product rows came back.
        /// </summary>
        public DataTable db_product_buy_sum(string date_start, string date_end, string product1, string product2)
        {
            xml_load();
            Application.DoEvents();
            string sql = "";
            dt = new DataTable("all");
            DateTime d_start = Convert.ToDateTime(date_start);
            DateTime d_end = Convert.ToDateTime(date_end);
            // Reversed bounds are swapped as in Db_sum_inoutproduct.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                d_start = Convert.ToDateTime(date_end);
                d_end = Convert.ToDateTime(date_start);
            }
            try
            {
                string product_where = "";
                // Same product range filter as Db_sum_inoutproduct, with positional OLE DB
                // parameters @p1 then @p2. It is appended after the second join so it filters the
                // outer Products rows.
                if (product1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@p1", product1);
                    Oledbcomm.Parameters.AddWithValue("@p2", product2);
                    product_where = "where pcode+','+pname+','+pstandard+','+pdstandard between @p1 AND @p2 ";
                }
                sql = "SELECT P.num,pcode,pname,pstandard,pdstandard, ";
                sql += "IIf(IsNull(S1.uni1),0,S1.uni1) AS units1, ";
                sql += "IIf(IsNull(S1.price1),0,S1.price1) AS prices1, ";
                sql += "IIf(IsNull(S2.uni2),0,S2.uni2) AS units2, ";
                sql += "IIf(IsNull(S2.sprice2),0,S2.sprice2) AS sprices2, ";
                sql += "IIf(IsNull(S2.tprice2),0,S2.tprice2) AS tprices2 ";
                sql += "FROM   ( Products AS P ";
                sql += "LEFT OUTER JOIN ";
                // Prior quantity counts every atype 1 line positive except sub_type 2, which
                // counts negative.
                sql += "(SELECT p_num, SUM(IIf((sub_type=2),(unit*-1),unit)) AS uni1, ";
                // Prior value counts supply_price plus tax_price only for sub_types 7 and 10,
                // negative for sub_type 2 and zero for the rest. So a quantity may appear without
                // a matching value.
                sql += "SUM(IIF((sub_type in (7,10)),supply_price+tax_price,IIF((sub_type=2),-1*(supply_price+tax_price),0))) AS price1 ";
                sql += "FROM    BuySell_Products AS S1 " ;
                sql += "WHERE atype=1 ";
                // Only lines dated before the period start feed the prior figures.
                sql += " AND (bsdate<cdate('" + make_start(d_start, "day") + "')) ";
                sql += "GROUP BY p_num ";
                sql += ")  AS S1 ON(P.num = S1.p_num)) ";
                sql += "LEFT OUTER JOIN ";
                sql += "(SELECT p_num, SUM(IIf((sub_type=2),(unit*-1),unit)) AS uni2, ";
                // Period supply and tax are summed separately with the same sub_type rules as the
                // prior value, and added together in C#.
                sql += "SUM(IIF((sub_type in (7,10)),supply_price,IIF((sub_type=2),-1*(supply_price),0))) AS sprice2, ";
                sql += "SUM(IIF((sub_type in (7,10)),tax_price,IIF((sub_type=2),-1*(tax_price),0))) AS tprice2 ";
                sql += "FROM    BuySell_Products AS S2 ";
                sql += "WHERE atype=1 ";
                // Lines inside the period feed S2, so a line is never counted in both S1 and S2.
                sql += " AND (bsdate between cdate('" + make_start(d_start, "day") + "') and cdate('" + make_end(d_end, "day") + "')) ";
                sql += "GROUP BY p_num ";
                sql += ")  AS S2 ON(P.num = S2.p_num) " + product_where;
                sql += " ORDER BY pcode,pname,pstandard,pdstandard";
                dt.Columns.Add("pcode");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("pre_unit");
                dt.Columns.Add("pre_price");
                dt.Columns.Add("unit");
                dt.Columns.Add("supply");
                dt.Columns.Add("amount");
                dt.Columns.Add("price");
                dt.Columns.Add("final_unit");
                dt.Columns.Add("final_price");
                // Quantities are doubles and money amounts are longs converted with ConvertInt64.
                // Several accumulators do not match their names: prices_sum collects supply,
                // sprices2_2 tax, tprices2_2 supply plus tax, prices2_2 the final price.
                double final_unit_sum = 0, units1_2, units2_2 = 0;
                double units_sum = 0;
                long prices1_2, price_sum;
                long prices2_2 = 0, sprices2_2 = 0, tprices2_2 = 0;
                long prices_sum = 0, supplyPrice, amountPrice;
                Oledbcomm.CommandText = sql;
                DataRow row;
                try
                {
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch (Exception e2)
                {
                    exception(e2.ToString());
                }
                while (Oledbreader.Read())
                {
                    try
                    {
                        row = dt.NewRow();
                        row["pcode"] = Oledbreader["pcode"];
                        row["pname"] = Oledbreader["pname"];
                        row["pstandard"] = Oledbreader["pstandard"];
                        row["pdstandard"] = Oledbreader["pdstandard"];
                        price_sum = 0;
                        amountPrice = 0;
                        prices1_2 = 0;
                        supplyPrice = 0;
                        units1_2 = 0;
                        units2_2 = 0;
                        // A row whose value does not convert throws and is skipped by the inner
                        // catch, with no effect on the sums.
                        units1_2 = Convert.ToDouble(Oledbreader["units1"].ToString());
                        prices1_2 = ConvertInt64(Oledbreader["prices1"].ToString());
                        units2_2 = Convert.ToDouble(Oledbreader["units2"].ToString());
                        supplyPrice = ConvertInt64(Oledbreader["sprices2"].ToString());
                        amountPrice = ConvertInt64(Oledbreader["tprices2"].ToString());
                        // Period price is supply plus tax, for example 10000 supply and 1000 tax
                        // give 11000.
                        price_sum = supplyPrice + amountPrice;
                        row["pre_unit"] = com(units1_2.ToString(), true, "unit");
                        row["pre_price"] = com_clong(prices1_2.ToString(), true);
                        row["unit"] = com(units2_2.ToString(), true, "unit");
                        row["supply"] = com_clong(supplyPrice.ToString(), true);
                        row["amount"] = com_clong(amountPrice.ToString(), true);
                        row["price"] = com_clong(price_sum.ToString(), true);
                        row["price"] = com_clong((supplyPrice + amountPrice).ToString(), true);
                        row["pre_price"] = com_clong(prices1_2.ToString(), true);
                        // Final figures add the period to the prior totals, for example prior 5
                        // units and 20000 plus period 3 units and 11000 give 8 units and 31000.
                        row["final_unit"] = com((units2_2 + units1_2).ToString(), true, "unit");
                        row["final_price"] = com_clong((price_sum + prices1_2).ToString(), true);
                        // Prior quantity and prior value are not accumulated on their own, so the
                        // total row leaves pre_unit and pre_price empty.
                        units_sum += units2_2;
                        prices_sum += supplyPrice;
                        sprices2_2 += amountPrice;
                        tprices2_2 += price_sum;
                        final_unit_sum += units2_2 + units1_2;
                        prices2_2 += price_sum + prices1_2;
                        dt.Rows.Add(row);
                    }
                    catch (Exception e1)
                    {
                        exception(e1.ToString());
                    }

                }
                Oledbreader.Close();
                // With no product rows, no total row is added and the table comes back empty.
                if (dt.Rows.Count != 0)
                {
                    // Each total column draws on a differently named accumulator, as listed above.
                    row = dt.NewRow();
                    row.RowError = "누계";
                    row["pstandard"] = "(누계)";
                    row["unit"] = com(units_sum.ToString(), true, "unit");
                    row["supply"] = com_clong(prices_sum.ToString(), true);
                    row["amount"] = com_clong(sprices2_2.ToString(), true);
                    row["price"] = com_clong(tprices2_2.ToString(), true);
                    row["final_unit"] = com(final_unit_sum.ToString(), true, "unit");
                    row["final_price"] = com_clong(prices2_2.ToString(), true);
                    dt.Rows.Add(row);
                }
            }
            catch (Exception e3)
            {
                exception(e3.ToString());
            }
            return dt;
        }
    }
}
