/*
 * Builds report tables from a database through OleDb, using Jet/Access SQL functions such as
 * cdate, IIf and Format: a per-partner account statement with a running balance, a buy/sell
 * journal across partners, and a product price list. Each public method calls xml_load, assigns a
 * new DataTable to the shared dt field, fills it from queries run through the shared Oledbcomm and
 * Oledbreader, and returns it. Because these members are shared, calls must not overlap. The two
 * statements read rows in date order and keep running day, month and grand sums. They insert a
 * subtotal row whenever the next row's day or month changes, and close the last groups after the
 * loop. Failures are passed to exception() and processing carries on, so a returned table can be
 * partial instead of raising an error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace selvalin
{
    public partial class DBCONN2
    {
        public DataTable Db_buy_office_statement_B(string date_start, string date_end, string office, int type)
        {
            // Calls xml_load and lets pending Windows messages run once before the database work
            // starts; each public method here begins with this same pair.
            xml_load();
            Application.DoEvents();

            string qstr = "";
            string contents = "";
            // row holds four SQL filter fragments chosen by type below, and qrow holds the two
            // date-range fragments; all are spliced into query text as strings.
            string[] row = new string[] { "", "", "", "" };
            string[] qrow = new string[] { "", "" };
            // preDebt is the running balance. It starts as the opening balance before the range,
            // and every statement row writes its current value to nright_price.
            Int64 preDebt = 0;
            DateTime sdate, edate;

            // Accepts the range in either order: if the start parses later than the end, the two
            // are swapped. Convert.ToDateTime runs outside any try block, so unparsable text
            // throws to the caller.
            sdate = Convert.ToDateTime(date_start);
            edate = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                sdate = Convert.ToDateTime(date_end);
                edate = Convert.ToDateTime(date_start);
            }

            // type chooses the side of the ledger. With 1, the filters pick atype 1 and 4,
            // carry-over code 91 and the payment label; any other value picks atype 2 and 3, code
            // 92 and the collection label. row[0] filters the main Appear query, row[1] finds the
            // carry-over record, and row[2] and row[3] select the BuySell and Supply rows for the
            // opening balance.
            if (type == 1)
            {
                row[0] = "(A.atype=1 or A.atype=4) ";
                row[1] = "atype=91 ";    // 이월
                row[2] = "(atype=1 or atype=91) ";
                row[3] = "atype=4 ";
                contents = "외상대금 지급액";
            }
            else
            {
                row[0] = "(A.atype=2 or A.atype=3) ";
                row[1] = "atype=92 ";
                row[2] = "(atype=2 or atype=92) ";
                row[3] = "atype=3 ";
                contents = "외상대금 수금액";
            }

            DataRow dr, dtr;

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o1", office);
                // Compares the caller's string with ocode+','+onames, so the argument must be
                // exactly code, comma, name. The match is limited to otype 1 or 3 when type is 1,
                // and to 2, 3 or 4 otherwise.
                Oledbcomm.CommandText = string.Format("select num from Office where ocode+','+onames=@o1 AND otype in {0}", type == 1 ? "(1,3)" : "(2,3,4)");
                // Resolves "ocode,onames" to the partner's num, which later queries build into
                // their SQL text directly. If no match is found, ExecuteScalar returns null,
                // ToString throws, and an empty table is returned.
                office = Oledbcomm.ExecuteScalar().ToString();
            }
            catch
            {
                // A failed lookup returns a table with no columns, unlike a normal result, which
                // gets the column set added below.
                dt = new DataTable("diagram");
                return dt;
            }

            // qrow[0] bounds the opening balance to rows dated before the start day; it keeps only
            // the yyyy-MM-dd part of the "u" format, so no time of day is compared. qrow[1] bounds
            // the report from make_start of the first day to make_end of the last.
            qrow[0] = "and (adate<cdate('" + make_start(sdate, "day").ToString("u").Substring(0, 10) + "'))";
            qrow[1] = "and (A.adate between cdate('" + make_start(sdate, "day") + "') and cdate('" + make_end(edate, "day") + "'))";

            // 쿼리 컬럼
            try
            {
                // Each kind of row below fills only the columns that apply to it: header, product
                // line, pending charge, carry-over or total. The other columns stay empty.
                dt = new DataTable("diagram");
                dt.Columns.Add("bsdate");
                dt.Columns.Add("contents");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("punit");
                dt.Columns.Add("atype");
                dt.Columns.Add("unit");
                dt.Columns.Add("unit_price");
                dt.Columns.Add("supply_price");
                dt.Columns.Add("tax_price");
                dt.Columns.Add("total_price");
                dt.Columns.Add("right_price");
                dt.Columns.Add("sale_price");
                dt.Columns.Add("nright_price");
                dt.Columns.Add("keyindex");
                dt.Columns.Add("addinfo");

                // bsdate holds the carry-over record's date until its row is written and is then
                // cleared. sub_date is the yyyy-MM-dd of the last transaction or carry row and
                // drives the day and month breaks. prev_key groups the reader rows of one
                // transaction.
                string bsdate = "";
                string sub_date = "";
                string prev_key = "";
                long carry = 0;
                // d4, d5 and d6 keep the previous BuySell transaction's etc_price, b_sale_price
                // and card_price until the next transaction starts, and d7 adds up the product
                // lines' tax. p holds one transaction's amounts, c the current day, e the current
                // month and f the whole report; each level is added into the next when its group
                // closes.
                long d4 = 0, d5 = 0, d6 = 0, d7 = 0;
                long p1 = 0, p2 = 0, p3 = 0, p4 = 0, p5 = 0;
                long c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0;
                long e1 = 0, e2 = 0, e3 = 0, e4 = 0, e5 = 0;
                long f1 = 0, f2 = 0, f3 = 0, f4 = 0, f5 = 0;

                try
                {
                    try
                    {
                        // Opening balance, first part: the sum of nright_price over matching
                        // BuySell rows, carry-over records included, dated before the start day.
                        // IIf(IsNull(...)) turns an empty sum into 0, and Format returns text that
                        // ConvertInt64 parses.
                        qstr = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where " + row[2] + " and o_num=" + office + " " + qrow[0];
                        Oledbcomm.CommandText = qstr;
                        preDebt = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch (Exception exc)
                    {
                        // A failed query is reported and preDebt keeps its current value, 0 here,
                        // so the statement is still built.
                        exception(exc.ToString());
                    }
                    try
                    {
                        // Second part: Supply settlements before the start day are subtracted,
                        // counting total_price and sale_price together. For example, 500000 open
                        // in BuySell with 120000 plus a 5000 discount settled gives an opening
                        // balance of 375000.
                        qstr = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where " + row[3] + " and o_num=" + office + " " + qrow[0];
                        Oledbcomm.CommandText = qstr;
                        preDebt -= ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch (Exception exc)
                    {
                        exception(exc.ToString());
                    }

                    // The first row of every statement holds only the opening balance, under a
                    // label that depends on type.
                    dr = dt.NewRow();

                    if (type == 1)
                        dr["contents"] = "(전일미지급액)";
                    else
                        dr["contents"] = "(전일미수금액)";
                    dr["nright_price"] = com_clong(preDebt.ToString(), true);     // 합계
                    dt.Rows.Add(dr);

                    // Only the first carry-over record for this partner inside the range is read:
                    // its total_price goes to carry and its date to bsdate. With no such record,
                    // bsdate stays empty and no carry row is written.
                    qstr = "select total_price,adate from BuySell AS A WHERE o_num=" + office + " and " + row[1] + qrow[1];
                    Oledbcomm.CommandText = qstr;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    if (Oledbreader.Read())
                    {
                        carry = ConvertInt64(Oledbreader["total_price"].ToString());
                        bsdate = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                    }
                    // The reader is closed before the next ExecuteReader reuses the shared
                    // Oledbreader field on the same command.
                    Oledbreader.Close();

                    // The left joins from Appear produce one reader row per BuySell_products line
                    // of a transaction. A transaction with no product lines still arrives once,
                    // with null product fields. Supply and BuySell columns are aliased apart
                    // because both tables have total_price, sale_price and addinfo.
                    qstr = "SELECT A.keyindex,A.adate,A.atype,";
                    qstr += "B.total_price AS b_total_price,B.right_price,B.sale_price AS b_sale_price,B.supply_price AS b_supply_price,B.amount_price,B.addinfo AS b_addinfo,etc_price,card_price,";
                    qstr += "S.total_price AS s_total_price,S.sale_price AS s_sale_price,S.addinfo AS s_addinfo,";
                    qstr += "BP.supply_price AS bp_supply_price,BP.tax_price AS bp_tax_price,";
                    qstr += "P.pname,P.pstandard,P.pdstandard,P.punit,CSTR(BP.unit) as Units,CSTR(BP.unit_price) AS unit_prices,BP.sub_type ";
                    qstr += "FROM (((Appear AS A ";
                    qstr += "LEFT OUTER JOIN BuySell AS B ON B.keyindex=A.keyindex)";
                    qstr += "LEFT OUTER JOIN Supply AS S ON S.keyindex=A.keyindex)";
                    qstr += "LEFT OUTER JOIN BuySell_products AS BP ON BP.keyindex=A.keyindex )";
                    qstr += "LEFT OUTER JOIN Products AS P ON BP.p_num=P.num ";
                    qstr += "WHERE " + row[0] + qrow[1] + "and (B.o_num=" + office + " or B.o_num=" + office + " or S.o_num=" + office + " or s.o_num=" + office + ") ";
                    // Ordering by date, keyindex and list_num keeps all lines of one transaction
                    // together and in line order, which the prev_key grouping below relies on.
                    qstr += "order by A.adate,A.keyindex,BP.list_num";
                    Oledbcomm.CommandText = qstr;
                    Oledbreader = Oledbcomm.ExecuteReader();

                    d4 = d5 = d6 = d7 = 0;

                    // Each reader row is one line. Header work runs once per keyindex, then a
                    // product row is added for BuySell types 1 and 2.
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            // A new keyindex closes the previous transaction: its pending
                            // discount, extra-cost and card-fee rows are written now, so they
                            // follow that transaction's product lines.
                            if (prev_key == "" || prev_key != Oledbreader["keyindex"].ToString())
                            {
                                if (d5 != 0)
                                {
                                    dtr = dt.NewRow();
                                    dtr["contents"] = ">> 할인액";
                                    // The discount is shown negated: a b_sale_price of 3000
                                    // appears as -3000 in total_price.
                                    dtr["total_price"] = com_clong((-1 * d5).ToString(), true);
                                    dt.Rows.Add(dtr);
                                }

                                if (d4 != 0)
                                {
                                    dtr = dt.NewRow();
                                    dtr["contents"] = ">> 제비용";
                                    dtr["total_price"] = com_clong(d4.ToString(), true);
                                    dt.Rows.Add(dtr);
                                }

                                if (d6 != 0)
                                {
                                    dtr = dt.NewRow();
                                    dtr["contents"] = ">> 카드수수료";
                                    dtr["total_price"] = com_clong(d6.ToString(), true);
                                    dt.Rows.Add(dtr);
                                }

                                // Clears the pending charges so they are written only once, for
                                // the transaction they belong to.
                                d4 = d5 = d6 = d7 = 0;

                                // Places the carry-over row in date order. It is written before
                                // the first transaction whose date and time is later than midnight
                                // of the carry date, so a transaction later that same day already
                                // triggers it. Before writing, the day and month groups of earlier
                                // transactions are closed when the carry date differs from
                                // sub_date.
                                if (bsdate.Length == 10 && Oledbreader.GetDateTime(1) > Convert.ToDateTime(bsdate))
                                {
                                    if (bsdate != sub_date)
                                    {
                                        if (sub_date != "" && bsdate != sub_date)
                                        {
                                            diagram_office_statement_b(sub_date, c1, c2, c3, c4, c5, "일계");
                                            e1 += c1;
                                            e2 += c2;
                                            e3 += c3;
                                            e4 += c4;
                                            e5 += c5;

                                            c1 = c2 = c3 = c4 = c5 = 0;
                                        }

                                        if (sub_date != "" && bsdate.Substring(0, 7) != sub_date.Substring(0, 7))
                                        {
                                            diagram_office_statement_b(sub_date.Substring(0, 7), e1, e2, e3, e4, e5, "월계");
                                            f1 += e1;
                                            f2 += e2;
                                            f3 += e3;
                                            f4 += e4;
                                            f5 += e5;

                                            e1 = e2 = e3 = e4 = e5 = 0;
                                        }
                                    }

                                    dtr = dt.NewRow();
                                    dtr["bsdate"] = bsdate;
                                    if (type == 1)
                                        dtr["contents"] = "(미지급금액 이월)";
                                    else
                                        dtr["contents"] = "(미수금액 이월)";

                                    // The carry amount joins the running balance and the day's
                                    // total_price sum, so subtotals and the cumulative total
                                    // include it. Clearing bsdate afterwards means the row is
                                    // written at most once.
                                    preDebt += carry;
                                    c1 += carry;
                                    dtr["right_price"] = 0;
                                    dtr["nright_price"] = com_clong(preDebt.ToString(), true);     // 합계
                                    dtr["total_price"] = com_clong(carry.ToString(), true);
                                    sub_date = bsdate;
                                    bsdate = "";

                                    dt.Rows.Add(dtr);
                                }

                                // Day break: if this transaction's date differs from sub_date, the
                                // finished day's c1 to c5 are written as a daily subtotal through
                                // diagram_office_statement_b, added into the month sums and reset.
                                // sub_date starts empty, so nothing is written before the first
                                // transaction.
                                if (sub_date != "" && Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10) != sub_date)
                                {
                                    diagram_office_statement_b(sub_date, c1, c2, c3, c4, c5, "일계");
                                    e1 += c1;
                                    e2 += c2;
                                    e3 += c3;
                                    e4 += c4;
                                    e5 += c5;

                                    c1 = c2 = c3 = c4 = c5 = 0;
                                }

                                // The month break compares the yyyy-MM prefix and runs after the
                                // day break. Moving from one month's last day to the next month's
                                // first day therefore writes a daily row and then a monthly row.
                                if (sub_date != "" && Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10).Substring(0, 7) != sub_date.Substring(0, 7))
                                {
                                    diagram_office_statement_b(sub_date.Substring(0, 7), e1, e2, e3, e4, e5, "월계");
                                    f1 += e1;
                                    f2 += e2;
                                    f3 += e3;
                                    f4 += e4;
                                    f5 += e5;

                                    e1 = e2 = e3 = e4 = e5 = 0;
                                }

                                // atype 3 and 4 are Supply settlements, and both the settled
                                // amount and its discount lower the balance. For example, a
                                // balance of 130000 with s_total_price 25000 and s_sale_price 5000
                                // becomes 100000.
                                if (Oledbreader["atype"].ToString() == "3" || Oledbreader["atype"].ToString() == "4")
                                {
                                    p5 = ConvertInt64(Oledbreader["s_sale_price"].ToString());
                                    p2 = ConvertInt64(Oledbreader["s_total_price"].ToString());
                                    preDebt = preDebt - p2 - p5;

                                    dr = dt.NewRow();
                                    dr["bsdate"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                                    dr["contents"] = contents;
                                    dr["sale_price"] = com_clong(p5.ToString(), true);
                                    dr["right_price"] = com_clong(p2.ToString(), true);
                                    dr["nright_price"] = com_clong(preDebt.ToString(), true);
                                    dr["keyindex"] = Oledbreader["keyindex"].ToString();
                                    dr["addinfo"] = Oledbreader["s_addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                                    dt.Rows.Add(dr);
                                }
                                else
                                {
                                    // For BuySell transactions, the total raises the balance and
                                    // right_price, the part settled at once, lowers it. A 50000
                                    // purchase with 20000 paid moves a balance of 100000 to
                                    // 130000. amount_price is shown in the tax_price column.
                                    p1 = ConvertInt64(Oledbreader["b_total_price"].ToString());
                                    p2 = ConvertInt64(Oledbreader["right_price"].ToString());
                                    p3 = ConvertInt64(Oledbreader["b_supply_price"].ToString());
                                    p4 = ConvertInt64(Oledbreader["amount_price"].ToString());

                                    preDebt = preDebt - p2 + p1;

                                    dtr = dt.NewRow();
                                    dtr["bsdate"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                                    if (type == 1)
                                        dtr["contents"] = "상품구매";
                                    else
                                        dtr["contents"] = "상품판매";

                                    dtr["total_price"] = com_clong(p1.ToString(), true);
                                    dtr["right_price"] = com_clong(p2.ToString(), true);
                                    dtr["supply_price"] = com_clong(p3.ToString(), true);
                                    dtr["tax_price"] = com_clong(p4.ToString(), true);
                                    dtr["nright_price"] = com_clong(preDebt.ToString(), true);
                                    dtr["keyindex"] = Oledbreader["keyindex"].ToString();
                                    dtr["addinfo"] = Oledbreader["b_addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');

                                    dt.Rows.Add(dtr);

                                    // These are held for the pending rows written when the next
                                    // keyindex arrives or the reader ends.
                                    d4 = ConvertInt64(Oledbreader["etc_price"].ToString());
                                    d5 = ConvertInt64(Oledbreader["b_sale_price"].ToString());
                                    d6 = ConvertInt64(Oledbreader["card_price"].ToString());
                                }

                                // Only the header pass adds to the day sums, so a transaction
                                // counts once however many product lines it has. The reset below
                                // leaves the Supply branch with p1, p3 and p4 at 0, and BuySell
                                // with p5 at 0.
                                c1 += p1;
                                c2 += p2;
                                c3 += p3;
                                c4 += p4;
                                c5 += p5;

                                p1 = p2 = p3 = p4 = p5 = 0;

                                prev_key = Oledbreader["keyindex"].ToString();
                                // sub_date now holds this transaction's date, and the next day
                                // break compares against it.
                                sub_date = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                            }

                            // Product rows follow every reader row of a BuySell transaction,
                            // including the row that just wrote the header, so the header always
                            // precedes its lines.
                            if (Oledbreader["atype"].ToString() == "1" || Oledbreader["atype"].ToString() == "2")
                            {
                                dr = dt.NewRow();
                                dr["pname"] = Oledbreader["pname"];
                                dr["pstandard"] = Oledbreader["pstandard"];
                                dr["pdstandard"] = Oledbreader["pdstandard"];
                                dr["punit"] = Oledbreader["punit"];

                                // sub_type maps to a movement label, and pairs such as 3 and 9
                                // share one. A code not listed leaves atype empty, which sends the
                                // line through the non-return branch.
                                if (Oledbreader["sub_type"].ToString() == "1")
                                    dr["atype"] = "매출";
                                else if (Oledbreader["sub_type"].ToString() == "2")
                                    dr["atype"] = "반품출";
                                else if (Oledbreader["sub_type"].ToString() == "3" || Oledbreader["sub_type"].ToString() == "9")
                                    dr["atype"] = "기증";
                                else if (Oledbreader["sub_type"].ToString() == "4" || Oledbreader["sub_type"].ToString() == "10")
                                    dr["atype"] = "대여";
                                else if (Oledbreader["sub_type"].ToString() == "5" || Oledbreader["sub_type"].ToString() == "11")
                                    dr["atype"] = "샘플";
                                else if (Oledbreader["sub_type"].ToString() == "6" || Oledbreader["sub_type"].ToString() == "12")
                                    dr["atype"] = "지원";
                                else if (Oledbreader["sub_type"].ToString() == "7")
                                    dr["atype"] = "매입";
                                else if (Oledbreader["sub_type"].ToString() == "8")
                                    dr["atype"] = "반품입";

                                dr["unit_price"] = com(Oledbreader["unit_prices"].ToString(), true, "price");

                                // Returns in either direction negate quantity, supply, tax and
                                // total. A returned line of 2 units with 10000 supply and 1000 tax
                                // shows -2, -10000, -1000 and -11000. The line total is computed
                                // as supply plus tax, not read from a stored column.
                                if (dr["atype"].ToString() == "반품입" || dr["atype"].ToString() == "반품출")
                                {
                                    dr["unit"] = Convert.ToDouble(Oledbreader["Units"]) * -1;
                                    dr["supply_price"] = com_clong((Convert.ToDouble(Oledbreader["bp_supply_price"].ToString()) * -1).ToString(), true);
                                    dr["tax_price"] = com_clong((Convert.ToDouble(Oledbreader["bp_tax_price"].ToString()) * -1).ToString(), true);
                                    dr["total_price"] = com_clong(((ConvertInt64(Oledbreader["bp_supply_price"]) * -1) + (ConvertInt64(Oledbreader["bp_tax_price"]) * -1)).ToString(), true);
                                    d7 -= ConvertInt64(Oledbreader["bp_tax_price"]);
                                }
                                else
                                {
                                    dr["unit"] = Oledbreader["Units"];
                                    dr["supply_price"] = com_clong(Oledbreader["bp_supply_price"].ToString(), true);
                                    dr["tax_price"] = com_clong(Oledbreader["bp_tax_price"].ToString(), true);
                                    dr["total_price"] = com_clong((ConvertInt64(Oledbreader["bp_supply_price"]) + ConvertInt64(Oledbreader["bp_tax_price"])).ToString(), true);
                                    d7 += ConvertInt64(Oledbreader["bp_tax_price"]);
                                }

                                // The quantity is formatted only after its sign is set, with com
                                // in "unit" mode, just as unit_price uses "price" mode.
                                dr["unit"] = com(dr["unit"].ToString(), true, "unit");

                                dt.Rows.Add(dr);
                            }
                        }
                        catch (Exception exc)
                        {
                            // A failure on one reader row is reported and the loop moves on to the
                            // next row.
                            exception(exc.ToString());
                        }
                    }
                    // Closing here frees the shared reader before the closing rows are built.
                    Oledbreader.Close();

                    // The last transaction has no later keyindex to close it, so its pending
                    // discount, extra-cost and card-fee rows are written here.
                    if (d5 != 0)
                    {
                        dtr = dt.NewRow();
                        dtr["contents"] = ">> 할인액";
                        dtr["total_price"] = com_clong((-1 * d5).ToString(), true);
                        dt.Rows.Add(dtr);
                    }

                    if (d4 != 0)
                    {
                        dtr = dt.NewRow();
                        dtr["contents"] = ">> 제비용";
                        dtr["total_price"] = com_clong((d4).ToString(), true);
                        dt.Rows.Add(dtr);
                    }

                    if (d6 != 0)
                    {
                        dtr = dt.NewRow();
                        dtr["contents"] = ">> 카드수수료";
                        dtr["total_price"] = com_clong((d6).ToString(), true);
                        dt.Rows.Add(dtr);
                    }

                    /* 시작월 이월 처리*/
                    if (bsdate.Length == 10)
                    {
                        if (sub_date != "" && bsdate != sub_date)
                        {
                            diagram_office_statement_b(sub_date, c1, c2, c3, c4, c5, "일계");
                            e1 += c1;
                            e2 += c2;
                            e3 += c3;
                            e4 += c4;
                            e5 += c5;

                            c1 = c2 = c3 = c4 = c5 = 0;
                        }

                        if (sub_date != "" && bsdate.Substring(0, 7) != sub_date.Substring(0, 7))
                        {
                            diagram_office_statement_b(sub_date.Substring(0, 7), e1, e2, e3, e4, e5, "월계");
                            f1 += e1;
                            f2 += e2;
                            f3 += e3;
                            f4 += e4;
                            f5 += e5;

                            e1 = e2 = e3 = e4 = e5 = 0;
                        }

                        dtr = dt.NewRow();
                        dtr["bsdate"] = bsdate;
                        if (type == 1)
                            dtr["contents"] = "(미지급금액 이월)";
                        else
                            dtr["contents"] = "(미수금액 이월)";

                        preDebt += carry;
                        c1 += carry;
                        dtr["right_price"] = 0;
                        dtr["nright_price"] = com_clong(preDebt.ToString(), true);     // 합계
                        dtr["total_price"] = com_clong(carry.ToString(), true);
                        sub_date = bsdate;
                        bsdate = "";

                        dt.Rows.Add(dtr);
                    }
                    /************************/

                    if (dt.Rows.Count >= 2)
                    {
                        diagram_office_statement_b(sub_date, c1, c2, c3, c4, c5, "일계");
                        e1 += c1;
                        e2 += c2;
                        e3 += c3;
                        e4 += c4;
                        e5 += c5;

                        diagram_office_statement_b(sub_date.Substring(0, 7), e1, e2, e3, e4, e5, "월계");
                        f1 += e1;
                        f2 += e2;
                        f3 += e3;
                        f4 += e4;
                        f5 += e5;

                        dr = dt.NewRow();
                        // RowError carries the marker "누계", the same text
                        // diagram_buy_sale_statement sets on its cumulative row.
                        dr.RowError = "누계";
                        dr["contents"] = "(누계)";
                        dr["total_price"] = com_clong(f1.ToString(), true);
                        dr["right_price"] = com_clong(f2.ToString(), true);
                        dr["supply_price"] = com_clong(f3.ToString(), true);
                        dr["tax_price"] = com_clong(f4.ToString(), true);
                        dr["sale_price"] = com_clong(f5.ToString(), true);
                        dt.Rows.Add(dr);
                    }
                }
                catch (Exception exc)
                {
                    exception(exc.ToString());
                }
            }
            catch (Exception exc)
            {
                exception(exc.ToString());
            }
            // Errors in the body are reported through exception(), and the table built so far is
            // returned instead of an exception.
            return dt;
        }
        /// <summary>
        /// Builds a journal of every type 1 to 4 transaction in the range, optionally limited to
        /// partners whose "ocode,onames" lies between office1 and office2, with daily, monthly and
        /// cumulative subtotals. p1 to p4 hold the sale, received, purchase and paid amounts,
        /// matching the parameter names of diagram_buy_sale_statement.
        /// </summary>
        public DataTable Db_buysale_statement(string date_start, string date_end, string office1, string office2)
        {
            xml_load();
            Application.DoEvents();

            try
            {
                // The range is swapped when given in reverse, as in the statement method above.
                DateTime sdate=Convert.ToDateTime(date_start), edate=Convert.ToDateTime(date_end);
                if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
                {
                    sdate = Convert.ToDateTime(date_end);
                    edate = Convert.ToDateTime(date_start);
                }

                // dt is renamed "all" and rebuilt with its own columns, so any table an earlier
                // call returned keeps its own object.
                dt = new DataTable("all");
                DataRow dr;

                dt.Columns.Add("date");
                dt.Columns.Add("ocode");
                dt.Columns.Add("onames");
                dt.Columns.Add("p1");
                dt.Columns.Add("p2");
                dt.Columns.Add("p3");
                dt.Columns.Add("p4");
                dt.Columns.Add("atype");
                dt.Columns.Add("keyindex");

                long p1, p2, p3, p4, d1, d2, d3, d4, m1, m2, m3, m4, t1, t2, t3, t4;
                object date="", month="";

                try
                {
                    // Each Appear row is joined to both BuySell and Supply and to the office of
                    // each, so total_price, ocode and onames appear twice; the reader below tells
                    // them apart by alias-qualified names such as sy.total_price and o_bs.ocode.
                    // The Supply discount comes back negated as price.
                    Oledbcomm.CommandText = "SELECT ap.adate,ap.keyindex,ap.atype,bs.total_price,o_bs.ocode,o_bs.onames,sy.total_price,(sy.sale_price*-1) as price,o_sy.ocode,o_sy.onames,bs.right_price FROM ";
                    Oledbcomm.CommandText += "(((Appear AS ap ";
                    Oledbcomm.CommandText += "LEFT JOIN BuySell AS bs ON ap.keyindex=bs.keyindex) ";
                    Oledbcomm.CommandText += "LEFT JOIN supply AS sy ON ap.keyindex=sy.keyindex) ";
                    Oledbcomm.CommandText += "LEFT JOIN office AS o_sy ON o_sy.num=sy.o_num)";
                    Oledbcomm.CommandText += "LEFT JOIN office AS o_bs ON o_bs.num=bs.o_num ";
                    Oledbcomm.CommandText += "where (ap.adate between cdate('" + make_start(sdate, "day") + "') and cdate('" + make_end(edate, "day") + "'))";

                    // The partner filter compares the concatenated "ocode,onames" as text, on
                    // either joined office. With an empty office1 no filter is added and office2
                    // is not used.
                    if (office1 != "")
                    {
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@o1", office1);
                        Oledbcomm.Parameters.AddWithValue("@o2", office2);
                        Oledbcomm.CommandText += " and (o_sy.ocode+','+o_sy.onames between @o1 AND @o2 or o_bs.ocode+','+o_bs.onames between @o1 AND @o2 ) ";

                    }

                    // Only atype below 5 enters the journal, which excludes higher codes such as
                    // the 91 and 92 used for carry-over records in the statement above.
                    Oledbcomm.CommandText += " and ap.atype<5 order by ap.adate,o_bs.ocode,o_bs.onames";
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch (Exception exc)
                {
                    exception(exc.ToString());
                }

                // date and month hold the previous row's yyyy-MM-dd and yyyy-MM and start empty,
                // so no subtotal comes before the first row. d sums a day, m a month and t the
                // whole journal.
                month = "";
                date = "";

                d1 = d2 = d3 = d4 = 0;
                m1 = m2 = m3 = m4 = 0;
                t1 = t2 = t3 = t4 = 0;

                while (Oledbreader.Read())
                {
                    try
                    {
                        dr = dt.NewRow();

                        p1 = p2 = p3 = p4 = 0;

                        // Each type fills two of the four amount columns and takes the partner
                        // from the table that holds the transaction. For a collection (3), p2 is
                        // the amount received and p1 the negated discount, so 30000 received with
                        // a 2000 discount shows p2 30000 and p1 -2000. Payments (4) do the same
                        // with p4 and p3. An unlisted atype still adds a row with empty fields and
                        // adds nothing to the sums.
                        switch (Oledbreader["atype"].ToString())
                        {
                            case "1":
                                dr["atype"] = "매입";
                                p3 = ConvertInt64(Oledbreader["bs.total_price"].ToString());
                                dr["p3"] = com_clong(p3.ToString(), true);
                                p4 = ConvertInt64(Oledbreader["right_price"].ToString());
                                dr["p4"] = com_clong(p4.ToString(), true);
                                dr["ocode"] = Oledbreader["o_bs.ocode"];
                                dr["onames"] = Oledbreader["o_bs.onames"];
                                dr["date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                                dr["keyindex"] = Oledbreader["keyindex"];
                                break;

                            case "3":
                                dr["atype"] = "수금";
                                p2 = ConvertInt64(Oledbreader["sy.total_price"].ToString());
                                dr["p2"] = com_clong(p2.ToString(), true);
                                p1 = ConvertInt64(Oledbreader["price"].ToString());
                                dr["p1"] = com_clong(p1.ToString(), true);
                                dr["ocode"] = Oledbreader["o_sy.ocode"];
                                dr["onames"] = Oledbreader["o_sy.onames"];
                                dr["date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                                dr["keyindex"] = Oledbreader["keyindex"];
                                break;

                            case "2":
                                dr["atype"] = "매출";
                                p1 = ConvertInt64(Oledbreader["bs.total_price"].ToString());
                                dr["p1"] = com_clong(p1.ToString(), true);
                                p2 = ConvertInt64(Oledbreader["right_price"].ToString());
                                dr["p2"] = com_clong(p2.ToString(), true);
                                dr["ocode"] = Oledbreader["o_bs.ocode"];
                                dr["onames"] = Oledbreader["o_bs.onames"];
                                dr["date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                                dr["keyindex"] = Oledbreader["keyindex"];
                                break;

                            case "4":
                                dr["atype"] = "지급";
                                p4 = ConvertInt64(Oledbreader["sy.total_price"].ToString());
                                dr["p4"] = com_clong(p4.ToString(), true);
                                p3 = ConvertInt64(Oledbreader["price"].ToString());
                                dr["p3"] = com_clong(p3.ToString(), true);
                                dr["ocode"] = Oledbreader["o_sy.ocode"];
                                dr["onames"] = Oledbreader["o_sy.onames"];
                                dr["date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                                dr["keyindex"] = Oledbreader["keyindex"];
                                break;
                        }

                        // The previous day's subtotal is written before the current row is added,
                        // so each subtotal follows the rows it sums. The current amounts join d
                        // only after the breaks.
                        if (date.ToString() != "" && date.ToString() != Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10))
                        {
                            diagram_buy_sale_statement(date.ToString(), d1, d2, d3, d4, "일계");
                            m1 += d1;
                            m2 += d2;
                            m3 += d3;
                            m4 += d4;

                            d4 = d3 = d2 = d1 = 0;
                        }

                        // The month break is checked after the day break, so the last daily
                        // subtotal of a month comes before its monthly one.
                        if (month.ToString() != "" && month.ToString() != Oledbreader.GetDateTime(0).ToString("u").Substring(0, 7))
                        {
                            diagram_buy_sale_statement(month.ToString(), m1, m2, m3, m4, "월계");
                            t1 += m1;
                            t2 += m2;
                            t3 += m3;
                            t4 += m4;

                            m4 = m3 = m2 = m1 = 0;
                        }

                        date = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        month = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 7);

                        // Only now are this row's amounts added to the day sums, which then belong
                        // to the new day.
                        d1 += p1; d2 += p2; d3 += p3; d4 += p4;

                        dt.Rows.Add(dr);
                    }
                    catch (Exception exc)
                    {
                        exception(exc.ToString());
                    }
                }
                Oledbreader.Close();

                // If any row was added, the open day and month are closed, and the grand total
                // from t ends the journal with no date in its label.
                if (dt.Rows.Count != 0)
                {
                    diagram_buy_sale_statement(date.ToString(), d1, d2, d3, d4, "일계");
                    m1 += d1;
                    m2 += d2;
                    m3 += d3;
                    m4 += d4;

                    d4 = d3 = d2 = d1 = 0;

                    diagram_buy_sale_statement(month.ToString(), m1, m2, m3, m4, "월계");
                    t1 += m1;
                    t2 += m2;
                    t3 += m3;
                    t4 += m4;

                    m4 = m3 = m2 = m1 = 0;

                    diagram_buy_sale_statement("", t1, t2, t3, t4, "누계");
                }
            }
            catch (Exception exc)
            {
                exception(exc.ToString());
            }

            return dt;
        }
        /// <summary>
        /// Maps atype codes 1 to 4 to their labels; any other value, including null, returns the
        /// same label as code 2.
        /// </summary>
        string Convert_atype(string a)
        {
            if (a == "1") return "매입";
            if (a == "2") return "매출";
            if (a == "3") return "수금";
            if (a == "4") return "지급";
            return "매출";
        }
        /// <summary>
        /// Appends one subtotal row to the shared dt, so it must be called while dt is the table
        /// being built. The label goes into onames: type 일계 with date yyyy-MM-dd gives
        /// "(일계:yyyy-MM-dd)", and an empty date gives just "(type)". RowError is set only for the
        /// three known labels.
        /// </summary>
        void diagram_buy_sale_statement(string date, long sale, long right, long buy, long pay, string type)
        {
            try
            {
                DataRow dr;
                dr = dt.NewRow();
                if (type == "일계")
                    dr.RowError = "일계";
                else if (type == "월계")
                    dr.RowError = "월계";
                else if (type == "누계")
                    dr.RowError = "누계";

                if (date == "")
                {
                    dr["onames"] = "(" + type + ")";
                }
                else
                {
                    dr["onames"] = "(" + type + ":" + date + ")";
                }
                dr["p1"] = com_clong(sale.ToString(), true);
                dr["p2"] = com_clong(right.ToString(), true);
                dr["p3"] = com_clong(buy.ToString(), true);
                dr["p4"] = com_clong(pay.ToString(), true);

                dt.Rows.Add(dr);
            }
            catch (Exception exc)
            {
                exception(exc.ToString());
            }
        }

        /// <summary>
        /// Lists products with their stock, sale and retail prices, ordered by code, name and both
        /// standards. It can be limited to products whose "pcode,pname,pstandard,pdstandard" text
        /// lies between product1 and product2.
        /// </summary>
        public DataTable Db_product_unit_price(string product1, string product2)
        {
            xml_load();
            Application.DoEvents();

            string qstr = "";

            try
            {
                dt = new DataTable("products");

                dt.Columns.Add("product_code");
                dt.Columns.Add("product_name");
                dt.Columns.Add("p_standard");
                dt.Columns.Add("pd_standard");
                dt.Columns.Add("pstock_price");
                dt.Columns.Add("psale_price");
                dt.Columns.Add("pretail_price");

                // The filter text must use the same comma-joined form of the four fields for the
                // bounds to compare as intended. Parameters are set only in this branch because
                // the unfiltered query has no placeholders.
                if (product1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@pro1", product1);
                    Oledbcomm.Parameters.AddWithValue("@pro2", product2);
                    qstr = "select pcode,pname,pstandard,pdstandard,pstock_price,psale_price,pretail_price from Products where pcode+','+pname+','+pstandard+','+pdstandard between @pro1 and @pro2";
                }
                else
                {
                    qstr = "select pcode,pname,pstandard,pdstandard,pstock_price,psale_price,pretail_price from Products";
                }

                qstr += " ORDER BY pcode,pname,pstandard,pdstandard";

                Oledbcomm.CommandText = qstr;
                // Any failure in the query or the reader goes to the outer catch, which reports it
                // and returns the table as built so far.
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr;

                        dr = dt.NewRow();

                        dr["product_code"] = Oledbreader["pcode"];
                        dr["product_name"] = Oledbreader["pname"];
                        dr["p_standard"] = Oledbreader["pstandard"];
                        dr["pd_standard"] = Oledbreader["pdstandard"];
                        // Each price is read as text and passed to com in "price" mode for
                        // display.
                        dr["pstock_price"] = com(Oledbreader["pstock_price"].ToString(), true, "price");
                        dr["psale_price"] = com(Oledbreader["psale_price"].ToString(), true, "price");
                        dr["pretail_price"] = com(Oledbreader["pretail_price"].ToString(), true, "price");

                        dt.Rows.Add(dr);
                    }
                    catch (Exception exc)
                    {
                        // A bad product row is reported and skipped, and the remaining rows are
                        // still listed.
                        exception(exc.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception exc)
            {
                exception(exc.ToString());
            }
            return dt;
        }
    }
}
