/*
 * Builds a sales statement as a DataTable from an OLE DB database: one formatted row per sold
 * product line, followed by per-voucher adjustment rows and daily, monthly and cumulative summary
 * rows. Settings read from probe.xml, including whether tax counts toward earnings, are reloaded
 * when the object is built and again before each report. Db_sale_statement reads the joined query
 * in date and voucher order and keeps three tiers of running sums, emitting a summary row whenever
 * the date, month or voucher key changes from the previous row. The diagram helpers append to the
 * shared dt field, so they only work after Db_sale_statement has created that table.
 */
namespace selvalin
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
  
    public partial class DBCONN2
    {
        /// <summary>
        /// Connection passed in by the caller; xml_load binds every new command to it.
        /// </summary>
        private OleDbConnection Oledbconn;
        private OleDbCommand Oledbcomm;
        private OleDbDataAdapter Oledbadapter;
        /// <summary>
        /// Kept as a field so the reading loop in Db_sale_statement can close it after the last
        /// row.
        /// </summary>
        private OleDbDataReader Oledbreader;
        /// <summary>
        /// These four settings stay 0 unless probe.xml supplies a non-blank value for them.
        /// </summary>
        private int u_num = 0;
        private int u_pro = 0;
        private int p_num = 0;
        private int p_pro = 0;
        /// <summary>
        /// Defaults to true; when true, sale_earning counts supply plus tax amount against cost,
        /// otherwise supply alone.
        /// </summary>
        private bool tax_add = true;
        /// <summary>
        /// Result table shared by Db_sale_statement and the diagram helpers, which add summary rows
        /// to whichever table it currently holds.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Stores the connection and loads settings at once, so the command exists before any
        /// report is requested.
        /// </summary>
        public DBCONN2(OleDbConnection conn)
        {
            Oledbconn = conn;
            xml_load();
        }

        /// <summary>
        /// Scans probe.xml for five element names and parses the text that follows each, then
        /// replaces the command and adapter with new ones bound to the stored connection.
        /// </summary>
        public void xml_load()
        {
            // The settings file is looked up in the application's startup folder; if it is absent
            // the reader throws and nothing below runs.
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(System.Windows.Forms.Application.StartupPath.ToString()+"\\\\probe.xml");
            reader.XmlResolver = null;
            while (reader.Read())
            {
                // Name matches both the opening and closing tag of an element; the blank check
                // below keeps the closing-tag case from changing anything.
                if (reader.Name == "dot_unit")
                {
                    // Advances to the node after the tag, which holds the element's text when the
                    // element is not empty.
                    reader.Read();
                    // A blank value leaves the field as it was, so defaults survive an empty
                    // element; a non-numeric value makes Convert throw out of this method.
                    if(reader.Value.Trim() !="")
                        u_num = Convert.ToInt32(reader.Value);
                }
                else if (reader.Name == "dot_price")
                {
                    reader.Read();
                    if (reader.Value.Trim() != "")
                        p_num = Convert.ToInt32(reader.Value);
                }
                else if (reader.Name == "dot_process_unit")
                {
                    reader.Read();
                    if (reader.Value.Trim() != "")
                        u_pro = Convert.ToInt32(reader.Value);
                }
                else if (reader.Name == "dot_process_price")
                {
                    reader.Read();
                    if (reader.Value.Trim() != "")
                        p_pro = Convert.ToInt32(reader.Value);
                }
                else if (reader.Name == "tax_add")
                {
                    reader.Read();
                    if (reader.Value.Trim() != "")
                        tax_add = Convert.ToBoolean(reader.Value);
                }
            }
            reader.Close();
            // A fresh command on each load means any earlier CommandText is dropped before the
            // next query is set.
            Oledbcomm = new OleDbCommand();
            Oledbadapter = new OleDbDataAdapter();
            Oledbcomm.Connection = Oledbconn;
        }

        /// <summary>
        /// Returns the report table: detail rows for every atype 2 line in the filter range,
        /// voucher adjustment rows unless etc_check is true, and daily, monthly and cumulative
        /// summary rows, all as formatted text.
        /// </summary>
        public DataTable Db_sale_statement(string date_start, string date_end, string office1, string office2, string product1, string product2, string user1, string user2, bool etc_check)
        {
            xml_load();//환경설정값 갱신
            Application.DoEvents();
            DateTime start = Convert.ToDateTime(date_start);
            DateTime end = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start = Convert.ToDateTime(date_end);
                end = Convert.ToDateTime(date_start);
            }
            string buy_where = "";
            string memo = "";
            string temp_date = "";
            string temp_month = "";
            // temp_* hold the current line's numbers after formatting is stripped, ready to be
            // added into the daily and monthly tiers.
            double temp_unite = 0;
            long temp_supply = 0;
            long temp_amount = 0;
            long temp_total = 0;
            double temp_cost = 0;
            double temp_earning = 0;
            double temp_date_unite = 0;//일계
            long temp_date_supply = 0;
            long temp_date_amount = 0;
            long temp_date_total = 0;
            double temp_date_cost = 0;
            double temp_date_earning = 0;
            // Adjustment amounts of the previous voucher, held until its key changes; starting at
            // "0" means no adjustment rows come out before the first voucher.
            String temp_discounts = "0";
            String temp_etc_cost = "0";
            String temp_card_price = "0";
            double t_unite = 0;//누계
            long t_supply = 0;
            long t_amount = 0;
            long t_total = 0;
            double t_cost = 0;
            double t_earning = 0;
            double t_dea_unite = 0;//월계
            long t_dea_supply = 0;
            long t_dea_amount = 0;
            long t_dea_total = 0;
            double t_dea_cost = 0;
            double t_dea_earning = 0;
            // Receives the two tax_calcu results for each line: index 0 feeds supply_price, index
            // 1 feeds amount.
            string[] sarr = { "0", "0" };
            string[] temp = new string[6];
            // Four filter expressions (date, office, product, user), whose order must match the
            // pairs of bounds in where_pra that Diagram_where_pra receives with them.
            string[] where_data = { "bp.bsdate", "oc.ocode+','+oc.onames", "pt.pcode+','+pt.pname+','+pt.pstandard+','+pt.pdstandard", "us.ucode+','+us.uname" };
            string[] where_pra = { date_start, date_end, office1, office2, product1, product2, user1, user2 };
            try
            {
                // A new table on every call, so rows from an earlier report never carry over.
                dt = new DataTable("diagram");
                dt.Columns.Add("bsdate");
                dt.Columns.Add("oname");
                dt.Columns.Add("uname");
                dt.Columns.Add("p_num");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("punit");
                dt.Columns.Add("sub_type");
                dt.Columns.Add("unit");
                dt.Columns.Add("unit_price");
                dt.Columns.Add("supply_price");
                dt.Columns.Add("amount");
                dt.Columns.Add("total_price");
                dt.Columns.Add("sale_cost");
                dt.Columns.Add("sale_earning");
                dt.Columns.Add("pmemo");
                dt.Columns.Add("memo");
                dt.Columns.Add("keyindex");
                t_amount = t_supply = t_total = 0;
                t_earning = t_cost = temp_earning = temp_cost = 0;
                temp_supply = temp_amount = temp_total = 0;
                temp_unite = 0;
                try
                {
                    buy_where = "SELECT * FROM (((BuySell_products AS bp ";
                    buy_where += "LEFT OUTER JOIN BuySell AS bs ON bs.keyindex=bp.keyindex)";
                    buy_where += "LEFT OUTER JOIN Products AS pt ON bp.p_num=pt.num) ";
                    buy_where += "LEFT OUTER JOIN Users AS us ON bp.u_num=us.num) ";
                    buy_where += "LEFT OUTER JOIN Office AS oc ON bp.o_num=oc.num ";
                    // Only lines with atype 2 are reported, on top of the range filter.
                    buy_where += "WHERE " + Diagram_where_pra(where_data,where_pra, true) + " AND bp.atype=2 ";
                    // The break logic below compares each row with the previous one, so this
                    // ordering by date, then voucher key, then line number is what makes the day,
                    // month and voucher groups contiguous.
                    buy_where += "order by bp.bsdate,bp.keyindex,bp.list_num";
                    Oledbcomm.CommandText = buy_where;
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch (Exception ex)
                { exception(ex.ToString()); }
                // Errors inside one row are reported through exception() and that row is not
                // added; the loop then moves on to the next line.
                while (Oledbreader.Read())
                {
                    try
                    {
                        double dou_unit = Convert.ToDouble(Oledbreader["unit"].ToString());
                        double dou_price = Convert.ToDouble(Oledbreader["unit_price"].ToString());
                        double dou_stock_price = Convert.ToDouble(Oledbreader["stock_price"].ToString());
                        DataRow rw = dt.NewRow();
                        // The "u" format begins with yyyy-MM-dd, so the first ten characters give
                        // the date and the first seven (used below) give yyyy-MM.
                        rw["bsdate"] = Oledbreader.GetDateTime(Oledbreader.GetOrdinal("bsdate")).ToString("u").Substring(0, 10);
                        rw["oname"] = Oledbreader["onames"];
                        rw["uname"] = Oledbreader["uname"];
                        rw["p_num"] = Oledbreader["pcode"];
                        rw["pname"] = Oledbreader["pname"];
                        rw["punit"] = Oledbreader["punit"];
                        rw["pstandard"] = Oledbreader["pstandard"];
                        rw["pdstandard"] = Oledbreader["pdstandard"];
                        // Codes not listed here leave sub_type empty, and such rows take the
                        // zero-price branch below.
                        switch (Oledbreader["sub_type"].ToString())
                        {
                            case "1":
                                rw["sub_type"] = "매출";
                                break;
                            case "8":
                                rw["sub_type"] = "반품입";
                                break;
                            case "3":
                                rw["sub_type"] = "기증";
                                break;
                            case "4":
                                rw["sub_type"] = "대여";
                                break;
                            case "5":
                                rw["sub_type"] = "샘플";
                                break;
                            case "6":
                                rw["sub_type"] = "지원";
                                break;
                        }
                        // The line value passed in is unit price times quantity, e.g. 3 units at
                        // 1000 gives "3000", along with the line's stored amount and its amount
                        // option.
                        sarr = tax_calcu(Convert.ToDouble(dou_price * dou_unit).ToString(), Oledbreader["bp.amount"].ToString(), Oledbreader["bp.amount_option"].ToString());
                        // Sale (1) and rental (4) lines keep their prices. If tax_calcu gave
                        // {3000, 300} and stock_price is 800, cost is 2400 and earning is 900 with
                        // tax_add, 600 without.
                        if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")
                        {
                            rw["unit"] = dou_unit;
                            rw["unit_price"] = dou_price;
                            rw["supply_price"] = com_clong(sarr[0], false);
                            rw["amount"] = com_clong(sarr[1], false);
                            // total_price is supply plus amount, parsed back from the strings just
                            // stored.
                            rw["total_price"] = Convert.ToInt32(rw["supply_price"].ToString()) + Convert.ToInt32(rw["amount"].ToString());
                            rw["sale_cost"] = dou_stock_price * dou_unit;
                            if (tax_add)
                                rw["sale_earning"] = Convert.ToDouble(sarr[0]) + Convert.ToDouble(sarr[1]) - (dou_stock_price * dou_unit);
                            else
                                rw["sale_earning"] = Convert.ToDouble(sarr[0]) - (dou_stock_price * dou_unit);
                        }
                        else if (Oledbreader["sub_type"].ToString() == "8")
                        {
                            rw["unit"] = -(dou_unit);
                            rw["unit_price"] = dou_price;
                            rw["supply_price"] =-Convert.ToInt32( com_clong(sarr[0], false));
                            rw["amount"] =- Convert.ToInt32(com_clong(sarr[1], false));
                            rw["total_price"] = Convert.ToInt32(rw["supply_price"].ToString()) + Convert.ToInt32(rw["amount"].ToString());
                            rw["sale_cost"] = -(dou_stock_price * dou_unit);
                            if (tax_add)
                                rw["sale_earning"] =- (Convert.ToDouble(sarr[0]) + Convert.ToDouble(sarr[1]) - (dou_stock_price * dou_unit));
                            else
                                rw["sale_earning"] = -(Convert.ToDouble(sarr[0]) - (dou_stock_price * dou_unit));
                        }
                        else
                        {
                            rw["unit"] = dou_unit;
                            rw["unit_price"] = dou_price;
                            rw["supply_price"] = "0";
                            rw["amount"] = "0";
                            rw["total_price"] = "0";
                            rw["sale_cost"] = dou_stock_price * dou_unit;
                            rw["sale_earning"] = -(dou_stock_price * dou_unit);
                        }
                        // Every numeric column is rewritten as display text here; later sums strip
                        // commas from it before parsing.
                        rw["unit"] = com(rw["unit"].ToString(), true, "unit");
                        rw["unit_price"] = com(rw["unit_price"].ToString(), true, "price");
                        rw["supply_price"] = com_clong(rw["supply_price"].ToString(), true);
                        rw["amount"] = com_clong(rw["amount"].ToString(), true);
                        rw["total_price"] = com_clong(rw["total_price"].ToString(), true);
                        rw["sale_cost"] = com(rw["sale_cost"].ToString(), true, "price");
                        rw["sale_earning"] = com(rw["sale_earning"].ToString(), true, "price");
                        rw["keyindex"] = Oledbreader["bp.keyindex"];
                        // Line breaks are turned into spaces so the memo stays on one row of the
                        // report.
                        rw["memo"] = Oledbreader["addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        rw["pmemo"] = Oledbreader["pmemo"].ToString();
                        // A new voucher key means the previous voucher is finished, so its
                        // discount, extra cost and card fee rows are written before this line,
                        // unless etc_check suppresses them.
                        if (memo != "" && memo != rw["keyindex"].ToString() && !etc_check)
                        {
                            if (temp_discounts != "" && temp_discounts != "0")//할인액
                            {
                                DataRow etc_row = dt.NewRow();
                                // RowError serves as a row-kind tag here; adjustment rows get "5",
                                // summary rows get their type name.
                                etc_row.RowError = "5";
                                // The current row is not yet added, so the last table row belongs
                                // to the previous voucher, whose date and office the adjustment
                                // row copies.
                                etc_row["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                                etc_row["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                                etc_row["keyindex"] = memo;
                                etc_row["pstandard"] = "(할인액)";
                                // A discount lowers both total and earning, so it is stored
                                // negated and subtracted from the daily and monthly tiers.
                                etc_row["total_price"] = com_clong((-ConvertInt64(temp_discounts)).ToString(), true);
                                etc_row["sale_earning"] = com_clong((-ConvertInt64(temp_discounts)).ToString(), true); ;
                                dt.Rows.Add(etc_row);
                                temp_date_total -= ConvertInt64(Convert.ToDouble(temp_discounts));
                                t_dea_total -= ConvertInt64(Convert.ToDouble(temp_discounts));
                                temp_date_earning -= ConvertInt64(Convert.ToDouble(temp_discounts));
                                t_dea_earning -= ConvertInt64(Convert.ToDouble(temp_discounts));
                            }
                            // Extra cost and card fee are added as stored, with their sign, to the
                            // total and earning of the daily and monthly tiers.
                            if (temp_etc_cost != "" && temp_etc_cost != "0")//제비용
                            {
                                DataRow etc_row = dt.NewRow();
                                etc_row.RowError = "5";
                                etc_row["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                                etc_row["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                                etc_row["keyindex"] = memo;
                                etc_row["pstandard"] = "(제비용)";
                                etc_row["total_price"] = com_clong(temp_etc_cost, true);
                                etc_row["sale_earning"] = com_clong(temp_etc_cost, true); ;
                                dt.Rows.Add(etc_row);
                                temp_date_total += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                                t_dea_total += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                                temp_date_earning += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                                t_dea_earning += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                            }
                            if (temp_card_price != "" && temp_card_price != "0")//신용카드수수료
                            {
                                DataRow etc_row = dt.NewRow();
                                etc_row.RowError = "5";
                                etc_row["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                                etc_row["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                                etc_row["keyindex"] = memo;
                                etc_row["pstandard"] = "(카드수수료)";
                                etc_row["total_price"] = com_clong(temp_card_price, true);
                                etc_row["sale_earning"] = com_clong(temp_card_price, true); ;
                                dt.Rows.Add(etc_row);
                                temp_date_total += ConvertInt64(Convert.ToDouble(temp_card_price));
                                t_dea_total += ConvertInt64(Convert.ToDouble(temp_card_price));
                                temp_date_earning += ConvertInt64(Convert.ToDouble(temp_card_price));
                                t_dea_earning += ConvertInt64(Convert.ToDouble(temp_card_price));
                            }
                            Application.DoEvents();
                        }
                        // Runs after the voucher adjustments so that they count toward the day
                        // they belong to, not the next one.
                        if (temp_date != "" && temp_date != rw["bsdate"].ToString())//달라지면
                        {
                            diagram_sale_statement(temp_date, temp_date_unite, temp_date_supply, temp_date_amount, temp_date_total, temp_date_cost, temp_date_earning, "일계");//일계
                            temp_date_total = 0;
                            temp_date_amount = 0;
                            temp_date_supply = 0;
                            temp_date_unite = 0;
                            temp_date_cost = temp_date_earning = 0;
                        }
                        // When the month changes, the monthly sums are written and then folded
                        // into the cumulative tier before being reset.
                        if (temp_month != "" && temp_month != rw["bsdate"].ToString().Substring(0, 7))//달라지면
                        {
                            diagram_sale_statement(temp_month, t_dea_unite, t_dea_supply, t_dea_amount, t_dea_total, t_dea_cost, t_dea_earning, "월계");//월계
                            t_unite += t_dea_unite;
                            t_supply += t_dea_supply;
                            t_amount += t_dea_amount;
                            t_total += t_dea_total;
                            t_cost += t_dea_cost;
                            t_earning += t_dea_earning;
                            t_dea_total = 0;
                            t_dea_amount = 0;
                            t_dea_supply = 0;
                            t_dea_unite = 0;
                            t_dea_cost = t_dea_earning = 0;
                        }
                        // Quantity comes from the raw reader value, not the formatted column,
                        // which is why returns are negated again just below.
                        temp_unite = dou_unit;
                        // Commas from the display formatting are stripped so the text parses as a
                        // number.
                        temp_supply = ConvertInt64(Convert.ToDouble(rw["supply_price"].ToString().Replace(",","")));//원단위
                        temp_amount = ConvertInt64(rw["amount"].ToString().Replace(",", ""));
                        temp_total = ConvertInt64(Convert.ToDouble(rw["total_price"].ToString().Replace(",", "")));
                        temp_cost = Convert.ToDouble(rw["sale_cost"].ToString().Replace(",", ""));
                        temp_earning = Convert.ToDouble(rw["sale_earning"].ToString().Replace(",", ""));
                        if (rw["sub_type"].ToString() == "반품입")
                            temp_unite = -temp_unite;
                        temp_date_unite += temp_unite;
                        temp_date_supply += temp_supply;
                        temp_date_amount += temp_amount;
                        temp_date_total += temp_total;
                        temp_date_cost += temp_cost;
                        temp_date_earning += temp_earning;

                        t_dea_unite += temp_unite;
                        t_dea_supply += temp_supply;
                        t_dea_amount += temp_amount;
                        t_dea_total += temp_total;
                        t_dea_cost += temp_cost;
                        t_dea_earning += temp_earning;
                        // These keys are what the next row is compared with to detect day, month
                        // and voucher changes.
                        temp_date = rw["bsdate"].ToString();
                        temp_month = rw["bsdate"].ToString().Substring(0, 7);
                        memo = rw["keyindex"].ToString();
                        // Voucher-level amounts from the joined BuySell row; they are kept only
                        // until the next voucher break writes them out.
                        temp_discounts = Oledbreader["sale_price"].ToString();
                        temp_etc_cost = Oledbreader["etc_price"].ToString();
                        temp_card_price = Oledbreader["card_price"].ToString();
                        dt.Rows.Add(rw);
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    { exception(ex.ToString()); }
                }
                Oledbreader.Close();
                // The last voucher never meets a key change inside the loop, so its adjustment
                // rows are written here, using the same rules as inside the loop.
                if (dt.Rows.Count != 0)
                {
                    if (!etc_check)
                    {
                        if (temp_discounts != "" && temp_discounts != "0")//할인액
                        {
                            DataRow rw = dt.NewRow();
                            rw.RowError = "5";
                            rw["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                            rw["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                            rw["keyindex"] = memo;
                            rw["pstandard"] = "(할인액)";
                            rw["total_price"] = com_clong((-ConvertInt64(Convert.ToDouble(temp_discounts))).ToString(), true);
                            rw["sale_earning"] = com_clong((-ConvertInt64(Convert.ToDouble(temp_discounts))).ToString(), true); ;
                            dt.Rows.Add(rw);
                            temp_date_total -= ConvertInt64(Convert.ToDouble(temp_discounts));
                            t_dea_total -= ConvertInt64(Convert.ToDouble(temp_discounts));
                            temp_date_earning -= ConvertInt64(Convert.ToDouble(temp_discounts));
                            t_dea_earning -= ConvertInt64(Convert.ToDouble(temp_discounts));
                        }
                        if (temp_etc_cost != "" && temp_etc_cost != "0")//제비용
                        {
                            DataRow rw = dt.NewRow();
                            rw.RowError = "5";
                            rw["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                            rw["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                            rw["keyindex"] = memo;
                            rw["pstandard"] = "(제비용)";
                            rw["total_price"] = com_clong(temp_etc_cost, true);
                            rw["sale_earning"] = com_clong(temp_etc_cost, true); ;
                            dt.Rows.Add(rw);
                            temp_date_total += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                            t_dea_total += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                            temp_date_earning += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                            t_dea_earning += ConvertInt64(Convert.ToDouble(temp_etc_cost));
                        }
                        if (temp_card_price != "" && temp_card_price != "0")//신용카드수수료
                        {
                            DataRow rw = dt.NewRow();
                            rw.RowError = "5";
                            rw["bsdate"] = dt.Rows[dt.Rows.Count - 1]["bsdate"];
                            rw["oname"] = dt.Rows[dt.Rows.Count - 1]["oname"];
                            rw["keyindex"] = memo;
                            rw["pstandard"] = "(카드수수료)";
                            rw["total_price"] = com_clong(temp_card_price, true);
                            rw["sale_earning"] = com_clong(temp_card_price, true); ;
                            dt.Rows.Add(rw);
                            temp_date_total += ConvertInt64(Convert.ToDouble(temp_card_price));
                            t_dea_total += ConvertInt64(Convert.ToDouble(temp_card_price));
                            temp_date_earning += ConvertInt64(Convert.ToDouble(temp_card_price));
                            t_dea_earning += ConvertInt64(Convert.ToDouble(temp_card_price));
                        }
                    }
                    Application.DoEvents();
                }
                // Closes the last day and month, then adds that month into the cumulative tier
                // before writing the cumulative row, so the final month is counted once.
                if (dt.Rows.Count != 0)
                {
                    diagram_sale_statement(temp_date, temp_date_unite, temp_date_supply, temp_date_amount, temp_date_total, temp_date_cost, temp_date_earning, "일계");
                    diagram_sale_statement(temp_month, t_dea_unite, t_dea_supply, t_dea_amount, t_dea_total, t_dea_cost, t_dea_earning, "월계");

                    t_unite += t_dea_unite;
                    t_supply += t_dea_supply;
                    t_amount += t_dea_amount;
                    t_total += t_dea_total;
                    t_cost += t_dea_cost;
                    t_earning += t_dea_earning;
                    // An empty date string makes the helper write the label without a date.
                    diagram_sale_statement("", t_unite, t_supply, t_amount, t_total, t_cost, t_earning, "누계");
                }
            }
            catch (Exception ex)
            { exception(ex.ToString()); }
            // After an error the table is returned with whatever rows were already added.
            return dt;
        }
        /// <summary>
        /// Adds one summary row to dt with the given sums formatted like detail rows and labelled
        /// in pstandard with the type and, when present, the date or month.
        /// </summary>
        private void diagram_sale_statement(string da, double unit, long supply, long amount, long total, double cost, double earning, string type)
        {
            try
            {
                DataRow rw = dt.NewRow();
                // Only the three known type names tag the row; any other type leaves RowError
                // empty.
                if (type == "일계")
                    rw.RowError = "일계";
                else if (type == "월계")
                    rw.RowError = "월계";
                else if (type == "누계")
                    rw.RowError = "누계";
                // Empty da gives a label like "(누계)"; otherwise "(type:da)", e.g. "(월계:yyyy-MM)".
                if (da != "")
                    rw["pstandard"] = "(" + type + ":" + da + ")";
                else
                    rw["pstandard"] = "(" + type + ")";
                rw["unit"] = com(unit.ToString(), true,"unit");
                rw["supply_price"] = com_clong(supply.ToString(), true);
                rw["amount"] = com_clong(amount.ToString(), true);
                rw["total_price"] = com_clong(total.ToString(), true);
                rw["sale_cost"] = com(cost.ToString(), true,"price");
                rw["sale_earning"] = com(earning.ToString(), true,"price");
                dt.Rows.Add(rw);
            }
            catch (Exception ex)
            { exception(ex.ToString()); }
        }
        /// <summary>
        /// Adds a summary row with the label in pname, always including da, and stores the numbers
        /// as raw longs without formatting.
        /// </summary>
        private void diagram_sale_office_statement(string da, long supply, long amount, long total, long right, long enury, string type)
        {
            try
            {
                DataRow rw = dt.NewRow();
                if (type == "일계")
                    rw.RowError = "일계";
                else if (type == "월계")
                    rw.RowError = "월계";
                else if (type == "누계")
                    rw.RowError = "누계";
                rw["pname"] = "(" + type + ":" + da + ")";
                rw["supply_price"] = supply;
                rw["amount"] = amount;
                rw["total_price"] = total;
                // These two columns must already exist in dt; otherwise the failure goes to
                // exception() and no row is added.
                rw["right_price"] = right;
                rw["right_enury"] = enury;
                dt.Rows.Add(rw);
            }
            catch (Exception ex)
            { exception(ex.ToString()); }
        }
    }
}
