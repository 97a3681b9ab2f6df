/*
 * Builds report tables of purchase and sale line items from an OLE DB source for a Windows Forms
 * screen, and formats every amount as display text. Db_buy_statement reads purchase lines in date
 * and document order, turns sub_type codes into labels and signs, and streams the rows into the
 * shared dt table. As it goes it inserts per-document charge rows and daily, monthly and overall
 * subtotal rows through diagram_buy_statement. Db_buysale_statement_detail gives a flat line
 * listing with a single total row. Both methods replace the shared dt field, so
 * diagram_buy_statement must only be called after Db_buy_statement has built dt.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace selvalin
{
    public partial class DBCONN2
    {
        /// <summary>
        /// Returns a purchase statement for the given date, office, product and user ranges. Data
        /// rows are tagged with a blank RowError and synthetic rows with a non-empty one, so
        /// callers can tell them apart. When etc_check is true, discount, extra-cost and card-fee
        /// rows are left out entirely, and their amounts stay out of the totals.
        /// </summary>
        public DataTable Db_buy_statement(
                     string date_start, string date_end,
                     string office1, string office2, string product1, string product2,
                     string user1, string user2,
                     bool etc_check
            )
        {
            xml_load();

            // Lets the form process pending messages before the query starts, so the UI keeps
            // responding during long reports.
            Application.DoEvents();

            DateTime currentday = Convert.ToDateTime(date_start);
            DateTime lastday = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                currentday = Convert.ToDateTime(date_end);
                lastday = Convert.ToDateTime(date_start);
            }

            string sql = "";
            string keyindex = "";
            string redate = "";
            string remonth = "";
            long r_supply = 0;
            long r_amount = 0;
            long r_total = 0;

            // The a-prefixed values accumulate the current day, the g-prefixed ones the current
            // month, and gc with the c-prefixed ones the whole report. Each day and month group is
            // added into the next level only when it is closed.
            double aunit = 0;
            long asupply = 0;
            long aamount = 0;
            long atotal = 0;
            double gunit = 0;
            long gsupply = 0;
            long gamount = 0;
            long gtotal = 0;
            double gc = 0;
            long csupply = 0;
            long camount = 0;
            long ctotal = 0;
            // These hold the discount, extra-cost and card-fee values of the previous document.
            // Its charge rows are only written once a row from a different keyindex arrives, or
            // after the loop ends.
            string sale_price = "0";
            string etc_price = "0"; string card_price = "0";
            double continue_unit = 0;
            string[] sum_result = { "0", "0" };

            // c_name and v_data are passed together to Diagram_where_pra: the four column
            // expressions line up with the four start/end value pairs.
            string[] c_name = {
                    "bp.bsdate", "oc.ocode+','+oc.onames",  
                    "pt.pcode+','+pt.pname+','+pt.pstandard+','+pt.pdstandard", "us.ucode+','+us.uname"
                    };

            string[] v_data = {
                    date_start,date_end,
                    office1,office2,
                    product1,product2,
                    user1,user2
                    };

            try
            {
                // The new table goes into the shared dt field, not a local, because
                // diagram_buy_statement appends its subtotal rows to that same field.
                dt = new DataTable("final");
                dt.Columns.Add("bsdate");
                dt.Columns.Add("oname");
                dt.Columns.Add("uname");
                dt.Columns.Add("p_num");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("sub_type");
                dt.Columns.Add("punit");
                dt.Columns.Add("unit");
                dt.Columns.Add("unit_price");
                dt.Columns.Add("supply_price");
                dt.Columns.Add("amount");
                dt.Columns.Add("total_price");
                dt.Columns.Add("pmemo");
                dt.Columns.Add("memo");
                dt.Columns.Add("keyindex");

                r_total = r_amount = r_supply = 0;
                continue_unit = 0;

                try
                {
                    sql = "SELECT * FROM (((BuySell_products AS bp ";
                    sql += "LEFT JOIN BuySell AS bs ON bs.keyindex=bp.keyindex)";
                    sql += "LEFT JOIN Products AS pt ON bp.p_num=pt.num) ";
                    sql += "LEFT JOIN Users AS us ON bp.u_num=us.num) ";
                    sql += "LEFT JOIN Office AS oc ON bp.o_num=oc.num ";
                    // Only rows with bp.atype=1 are read, unlike the detail listing, which has no
                    // atype filter.
                    sql += "WHERE " + Diagram_where_pra(c_name, v_data, true)+" AND bp.atype=1 ";
                    // This ordering is required: the day, month and document break checks below
                    // compare each row only with the one before it. Unsorted input would repeat
                    // subtotals and split document charges.
                    sql += "order by bp.bsdate,bp.keyindex,bp.list_num";

                    Oledbcomm.CommandText = sql;
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch
                {
                    // If building or running the query fails, the caller gets the empty table with
                    // columns defined and no rows. No error is reported.
                    return dt;
                }

                while (Oledbreader.Read())
                {
                    // A row that throws is reported through exception and skipped. Any state
                    // updates after the throw point, including the totals, are not applied for
                    // that row.
                    try
                    {
                        double unit = Convert.ToDouble(Oledbreader["unit"].ToString());
                        double unit_price = Convert.ToDouble(Oledbreader["unit_price"].ToString());
                        double stock_price = Convert.ToDouble(Oledbreader["stock_price"].ToString());
                        DataRow row = dt.NewRow();

                        // Format "u" starts with "yyyy-MM-dd", so the first 10 characters give the
                        // date. Later its first 7 characters act as the month key.
                        row["bsdate"] = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("bsdate")).ToString("u").Substring(0, 10);
                        row["oname"] = Oledbreader["onames"];
                        row["uname"] = Oledbreader["uname"];
                        row["p_num"] = Oledbreader["pcode"];
                        row["pname"] = Oledbreader["pname"];
                        row["pstandard"] = Oledbreader["pstandard"];
                        row["pdstandard"] = Oledbreader["pdstandard"];
                        row["punit"] = Oledbreader["punit"];
                        // Codes outside these six leave sub_type empty. Such rows then fall into
                        // the zero-price branch below.
                        switch (Oledbreader["sub_type"].ToString())
                        {
                            case "7":
                                row["sub_type"] = "매입";
                                break;
                            case "2":
                                row["sub_type"] = "반품출";
                                break;
                            case "9":
                                row["sub_type"] = "기증";
                                break;
                            case "10":
                                row["sub_type"] = "대여";
                                break;
                            case "11":
                                row["sub_type"] = "샘플";
                                break;
                            case "12":
                                row["sub_type"] = "지원";
                                break;
                        }

                        // The gross value unit_price × unit goes into tax_calcu together with the
                        // row's amount and amount_option. Element 0 of the result is used as the
                        // supply price and element 1 as the amount. For example, 3 units at 1000
                        // send "3000".
                        sum_result = tax_calcu(Convert.ToDouble(unit_price * unit).ToString(), Oledbreader["bp.amount"].ToString(), Oledbreader["bp.amount_option"].ToString());

                        // Codes "7" and "10" keep positive prices. Code "2" negates quantity and
                        // prices. All other codes show the quantity but zero money, so they add
                        // units to the totals but no value.
                        if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")
                        {
                            row["unit"] = unit;
                            row["unit_price"] = unit_price;
                            row["supply_price"] = com_clong(sum_result[0], false);
                            row["amount"] = com_clong(sum_result[1], false);
                            row["total_price"] = Convert.ToInt32(row["supply_price"].ToString()) + Convert.ToInt32(row["amount"].ToString());
                        }
                        else if (Oledbreader["sub_type"].ToString() == "2")
                        {
                            // A return with unit 5 and supply 5000 is shown as -5 and -5000, and
                            // its total is the sum of the two negated parts.
                            row["unit"] = -unit;
                            row["unit_price"] = unit_price;
                            row["supply_price"] = -Convert.ToInt32(com_clong(sum_result[0], false));
                            row["amount"] = -Convert.ToInt32(com_clong(sum_result[1], false));
                            row["total_price"] = Convert.ToInt32(row["supply_price"].ToString()) + Convert.ToInt32(row["amount"].ToString());
                        }
                        else
                        {
                            row["unit"] = unit;
                            row["unit_price"] = unit_price;
                            row["supply_price"] = "0";
                            row["amount"] = "0";
                            row["total_price"] = "0";
                        }

                        // The numbers now become display strings. Any later arithmetic on these
                        // cells has to strip commas first.
                        row["unit"] = com(row["unit"].ToString(), true, "unit");
                        row["unit_price"] = com(row["unit_price"].ToString(), true, "price");
                        row["supply_price"] = com_clong(row["supply_price"].ToString(), true);
                        row["amount"] = com_clong(row["amount"].ToString(), true);
                        row["total_price"] = com_clong(row["total_price"].ToString(), true);
                        row["keyindex"] = Oledbreader["bp.keyindex"];
                        row["memo"] = Oledbreader["addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        row["pmemo"] = Oledbreader["pmemo"].ToString();

                        // A change of keyindex means the previous document is finished. Its charge
                        // rows are added now, before the current row, so they follow that
                        // document's last line.
                        if (keyindex != "" && keyindex != row["keyindex"].ToString() && !etc_check)
                        {
                            if (sale_price != "" && sale_price != "0")
                            {
                                DataRow row_e = dt.NewRow();
                                // RowError "5" marks a charge row. It fills only date, office,
                                // keyindex, a label in pstandard and total_price.
                                row_e.RowError = "5";
                                // The current row has not been added yet, so the last row in dt
                                // still belongs to the previous document. A subtotal row added
                                // between documents would have empty values here.
                                row_e["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                                row_e["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                                row_e["keyindex"] = keyindex;
                                row_e["pstandard"] = "(할인액)";
                                row_e["total_price"] = com_clong((ConvertInt64(Convert.ToDouble(sale_price)) * (-1)).ToString(), true);
                                dt.Rows.Add(row_e);
                                // The discount is subtracted and the extra costs and card fees are
                                // added, only to the day and month totals, never to supply or
                                // amount. For example, two lines of 1000 supply plus 100 tax with
                                // a 50 discount give a day total of 2150 against supply 2000 and
                                // amount 200.
                                atotal -= ConvertInt64(Convert.ToDouble(sale_price)); gtotal -= ConvertInt64(Convert.ToDouble(sale_price));
                            }

                            if (etc_price != "" && etc_price != "0")
                            {
                                DataRow row_e = dt.NewRow();
                                row_e.RowError = "5";
                                row_e["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                                row_e["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                                row_e["keyindex"] = keyindex;
                                row_e["pstandard"] = "(제비용)";
                                row_e["total_price"] = com_clong(etc_price, true);
                                dt.Rows.Add(row_e);
                                atotal += ConvertInt64(Convert.ToDouble(etc_price)); gtotal += ConvertInt64(Convert.ToDouble(etc_price));
                            }

                            if (card_price != "" && card_price != "0")
                            {
                                DataRow row_e = dt.NewRow();
                                row_e.RowError = "5";
                                row_e["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                                row_e["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                                row_e["keyindex"] = keyindex;
                                row_e["pstandard"] = "(카드수수료)";
                                row_e["total_price"] = com_clong(card_price, true);
                                dt.Rows.Add(row_e);
                                atotal += ConvertInt64(Convert.ToDouble(card_price)); gtotal += ConvertInt64(Convert.ToDouble(card_price));
                            }

                            Application.DoEvents();
                        }

                        // A new date closes the previous day. This check runs after the charge
                        // rows, so those charges count in the day they belong to.
                        if (redate != "" && redate != row["bsdate"].ToString())
                        {
                            diagram_buy_statement(redate, aunit, asupply, aamount, atotal, "일계");
                            atotal = aamount = asupply = 0;
                            aunit = 0;
                        }
                        // A month change comes with a day change, so the day subtotal is always
                        // written before the month subtotal. The month's figures are then added
                        // into the grand totals.
                        if (remonth != "" && remonth != row["bsdate"].ToString().Substring(0, 7))
                        {
                            diagram_buy_statement(remonth, gunit, gsupply, gamount, gtotal, "월계"); gc += gunit;
                            csupply += gsupply;
                            camount += gamount;
                            ctotal += gtotal;
                            gunit = gsupply = gamount = gtotal = 0;
                        }

                        // The raw positive unit is used here. A return is flipped back to negative
                        // so that units in the totals match the signed unit shown in the row.
                        continue_unit = unit;
                        // The commas added by the display formatting are removed so the cell text
                        // can be parsed back to a number.
                        r_supply = ConvertInt64(Convert.ToDouble(row["supply_price"].ToString().Replace(",", "")));
                        r_amount = ConvertInt64(row["amount"].ToString().Replace(",", ""));
                        r_total = ConvertInt64(Convert.ToDouble(row["total_price"].ToString().Replace(",", "")));
                        if (row["sub_type"].ToString() == "반품출") continue_unit = -continue_unit;

                        aunit += continue_unit;
                        asupply += r_supply;
                        aamount += r_amount;
                        atotal += r_total;
                        gunit += continue_unit;
                        gsupply += r_supply;
                        gamount += r_amount;
                        gtotal += r_total;
                        // The break keys are updated only after the break checks, so the next row
                        // is compared with this one.
                        redate = row["bsdate"].ToString();
                        remonth = row["bsdate"].ToString().Substring(0, 7);
                        keyindex = row["keyindex"].ToString();
                        // These are read on every row, so the values on the last line of each
                        // document decide which charge rows are written for it.
                        sale_price = Oledbreader["sale_price"].ToString();
                        etc_price = Oledbreader["etc_price"].ToString();
                        card_price = Oledbreader["card_price"].ToString();
                        dt.Rows.Add(row);

                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        // Errors are reported per row and the loop goes on with the next record.
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();

                // The last document never sees a keyindex change, so its charge rows are written
                // here. This block is the same as the one inside the loop, except the date comes
                // from redate.
                if (dt.Rows.Count != 0 && !etc_check)
                {
                    if (sale_price != "" && sale_price != "0")
                    {
                        DataRow row_e = dt.NewRow();
                        row_e.RowError = "5";
                        row_e["bsdate"] = redate;
                        row_e["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                        row_e["keyindex"] = keyindex;
                        row_e["pstandard"] = "(할인액)";
                        row_e["total_price"] = com_clong((ConvertInt64(Convert.ToDouble(sale_price)) * (-1)).ToString(), true);
                        dt.Rows.Add(row_e);
                        atotal -= ConvertInt64(Convert.ToDouble(sale_price)); gtotal -= ConvertInt64(Convert.ToDouble(sale_price));
                    }

                    if (etc_price != "" && etc_price != "0")
                    {
                        DataRow row_e = dt.NewRow();
                        row_e.RowError = "5";
                        row_e["bsdate"] = redate;
                        row_e["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                        row_e["keyindex"] = keyindex;
                        row_e["pstandard"] = "(제비용)";
                        row_e["total_price"] = com_clong(etc_price, true);
                        dt.Rows.Add(row_e);
                        atotal += ConvertInt64(Convert.ToDouble(etc_price)); gtotal += ConvertInt64(Convert.ToDouble(etc_price));
                    }

                    if (card_price != "" && card_price != "0")
                    {
                        DataRow row_e = dt.NewRow();
                        row_e.RowError = "5";
                        row_e["bsdate"] = redate;
                        row_e["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                        row_e["keyindex"] = keyindex;
                        row_e["pstandard"] = "(카드수수료)";
                        row_e["total_price"] = com_clong(card_price, true);
                        dt.Rows.Add(row_e);
                        atotal += ConvertInt64(Convert.ToDouble(card_price)); gtotal += ConvertInt64(Convert.ToDouble(card_price));
                    }

                    Application.DoEvents();
                }

                // The last day and month were never closed by a break, so they are closed here
                // before the overall row. An empty result gets no subtotal rows at all.
                if (dt.Rows.Count != 0)
                {
                    diagram_buy_statement(redate, aunit, asupply, aamount, atotal, "일계");
                    diagram_buy_statement(remonth, gunit, gsupply, gamount, gtotal, "월계");
                    gc += gunit;
                    csupply += gsupply;
                    camount += gamount;
                    ctotal += gtotal;
                    // An empty date makes diagram_buy_statement write a label with no date part.
                    diagram_buy_statement("", gc, csupply, camount, ctotal, "누계");
                    gunit = 0;
                    gsupply = 0; gamount = 0; gtotal = 0;
                }
            }
            catch(Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Adds one subtotal row to the shared dt, showing the given quantity and amounts as
        /// display text. It relies on dt already having the columns Db_buy_statement creates.
        /// </summary>
        private void diagram_buy_statement(string da, double unit, long supply, long amount, long total, string type)
        {
            try
            {
                DataRow row = dt.NewRow();
                // The type label is copied into RowError only for the three known labels, so
                // callers can find subtotal rows by it. Any other type leaves RowError blank.
                if (type == "일계")
                    row.RowError = "일계";
                else if (type == "월계")
                    row.RowError = "월계";
                else if (type == "누계")
                    row.RowError = "누계";

                // The label is shown in pstandard. A daily row with da "yyyy-MM-dd" shows
                // "(일계:yyyy-MM-dd)", and an empty da shows only the type in parentheses.
                if (da != "")
                    row["pstandard"] = "(" + type + ":" + da + ")";
                else
                    row["pstandard"] = "(" + type + ")";

                row["unit"] = com(unit.ToString(), true, "unit");
                row["supply_price"] = com_clong(supply.ToString(), true);
                row["amount"] = com_clong(amount.ToString(), true);
                row["total_price"] = com_clong(total.ToString(), true);
                dt.Rows.Add(row);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// Returns a flat listing of buy and sell lines for the given date, office and product
        /// ranges, with no user filter and no atype filter. Rows are in document and line order,
        /// and one cumulative row comes at the end. It replaces the shared dt field.
        /// </summary>
        public DataTable Db_buysale_statement_detail(
            string date_start, string date_end,
            string office1, string office2, string product1, string product2
            )
        {
            xml_load();

            Application.DoEvents();

            DateTime currentday = Convert.ToDateTime(date_start);
            DateTime lastday = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                currentday = Convert.ToDateTime(date_end);
                lastday = Convert.ToDateTime(date_start);
            }

            // The table is created before the try block, so a failed query still returns the
            // columns with no rows.
            dt = new DataTable("buySell_detail");
            dt.Columns.Add("bsdate");
            dt.Columns.Add("keyindex");
            dt.Columns.Add("onames");
            dt.Columns.Add("subtype");
            dt.Columns.Add("pname");
            dt.Columns.Add("unit");
            dt.Columns.Add("unit_price");
            dt.Columns.Add("s_price");
            dt.Columns.Add("t_price");
            dt.Columns.Add("addinfo");

            try
            {
                string[] c_name = {
                    "bp.bsdate", "office.ocode+','+office.onames", 
                    "pro.pcode+','+pro.pname+','+pro.pstandard+','+pro.pdstandard"
                    };

                string[] v_data = {
                    date_start,date_end,
                    office1,office2,
                    product1,product2
                    };

                Oledbcomm.CommandText = "";
                // A NULL sub_type is shown as the fixed label in parentheses instead of a code.
                // bsdate is selected first because the loop reads it by ordinal 0.
                Oledbcomm.CommandText = "SELECT bp.bsdate as bsdate,bp.keyindex,office.onames,IIF(IsNull(sub_type),'(초기이월)',sub_type) as subtype,pname,unit,unit_price,bp.supply_price as s_price,bp.tax_price as t_price,addinfo FROM ((BuySell_products AS bp ";
                Oledbcomm.CommandText += "LEFT JOIN BuySell AS bs ON bp.keyindex=bs.keyindex) ";
                Oledbcomm.CommandText += "LEFT JOIN office ON office.num=bp.o_num) ";
                Oledbcomm.CommandText += "LEFT JOIN Products AS pro ON pro.num=bp.p_num ";
                Oledbcomm.CommandText += "where " + Diagram_where_pra(c_name, v_data, true);
                // Rows are ordered by document and line number, not by date. This listing has no
                // date breaks.
                Oledbcomm.CommandText += " order by bp.keyindex,list_num ";

                long s_price = 0;
                long t_price = 0;
                long a_s_price = 0;
                long a_t_price = 0;

                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow row = dt.NewRow();

                        // This depends on bsdate being column 0. A NULL date throws, and that
                        // record is skipped.
                        row["bsdate"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        row["keyindex"] = Oledbreader["keyindex"];
                        row["onames"] = Oledbreader["onames"];
                        row["pname"] = Oledbreader["pname"];
                        // Only one-character codes go through Convert_type2. Longer values, such
                        // as the NULL label or a two-digit code like "10", are shown exactly as
                        // read.
                        if (Oledbreader["subtype"].ToString().Length == 1)
                            row["subtype"] = Convert_type2(Oledbreader["subtype"].ToString());
                        else
                            row["subtype"] = Oledbreader["subtype"].ToString();

                        // The raw values are parsed before formatting so the totals add real
                        // numbers. A record that fails to parse is skipped before its values reach
                        // the totals.
                        s_price = ConvertInt64(Oledbreader["s_price"].ToString());
                        t_price = ConvertInt64(Oledbreader["t_price"].ToString());

                        row["unit"] = com(Oledbreader["unit"].ToString(), true, "unit");
                        row["unit_price"] = com(Oledbreader["unit_price"].ToString(), true, "price");
                        row["s_price"] = com_clong(Oledbreader["s_price"].ToString(), true);
                        row["t_price"] = com_clong(Oledbreader["t_price"].ToString(), true);
                        row["addinfo"] = Oledbreader["addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');

                        a_s_price += s_price;
                        a_t_price += t_price;

                        dt.Rows.Add(row);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();

                // The total row carries only the summed supply and tax values. It is marked with
                // RowError "누계" in the same way as the cumulative row of the purchase statement.
                if (dt.Rows.Count != 0)
                {
                    DataRow row = dt.NewRow();
                    row.RowError = "누계";
                    row["pname"] = "(누계)";
                    row["s_price"] = com_clong(a_s_price.ToString(), true);
                    row["t_price"] = com_clong(a_t_price.ToString(), true);

                    dt.Rows.Add(row);
                }
            }
            catch(Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }
    }
}
