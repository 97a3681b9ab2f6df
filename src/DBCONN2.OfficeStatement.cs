/*
 * Builds a ledger-style statement table of one office's credit purchases or sales over a date
 * range from an OLE DB database, and computes an office's balance before a given day.
 * Db_buy_office_statement first resolves the office and its opening balance. It then reads joined
 * Appear, BuySell, Supply and product rows in date order into the shared dt field, adding a
 * carry-over row, one header row per document with its product lines and extra amounts, and day,
 * month and cumulative subtotal rows as dates change. The subtotal helpers append to that same dt,
 * so they must run only after dt has been created with matching columns. Every query reuses the
 * shared Oledbcomm and Oledbreader, so each reader is closed before the next command runs.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Data.SqlClient;
using System.Net.Mail;
namespace selvalin
{
    public partial class DBCONN2
    {
        /// <summary>
        /// Returns the statement table named "diagram", whose columns all hold strings. type 1
        /// selects purchase records (atype 1, 4 and 91, offices of otype 1 or 3), and any other
        /// value selects sale records (atype 2, 3 and 92, otype 2, 3 or 4). office must be given as
        /// "ocode,onames". If the office is not found, an empty table with no columns comes back.
        /// If a later step fails, whatever rows were built so far are returned.
        /// </summary>
        public DataTable Db_buy_office_statement(string date_start, string date_end, string office, int type)
        {
            xml_load();
            // Processes pending window messages before the queries block the UI thread.
            System.Windows.Forms.Application.DoEvents();
            string sql = "";
            string type_name = "";
            string[] s1 = new string[] { "", "", "", "" };
            string[] s2 = new string[] { "", "" };
            long total_pr = 0;
            DateTime start_date = Convert.ToDateTime(date_start);
            DateTime end_date = Convert.ToDateTime(date_end);
            // A reversed range is swapped rather than rejected, so a later start and an earlier
            // end give the same statement as the ordered pair.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start_date = Convert.ToDateTime(date_end);
                end_date = Convert.ToDateTime(date_start);
            }
            try
            {
                // Clears any parameters left by earlier commands on the shared Oledbcomm, so only
                // @o1 is bound for this lookup.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o1", office);
                // The office argument is matched against "ocode,onames" and replaced by the Office
                // num. If there is no match, ExecuteScalar returns null and ToString throws, so
                // the catch returns a new empty table.
                Oledbcomm.CommandText = "select num from Office where ocode+','+onames=@o1 AND otype in " + (type == 1 ? "(1,3)" : "(2,3,4)");
                office = Oledbcomm.ExecuteScalar().ToString();
            }
            catch
            {
                dt = new DataTable("diagram");
                return dt;
            }
            // The four filters have distinct roles. s1[0] picks the listed documents through alias
            // A, s1[1] the carry-over record type, s1[2] the BuySell types summed for the opening
            // balance, and s1[3] the Supply type subtracted from it.
            if (type == 1)
            {
                s1[0] = "(A.atype=1 or A.atype=4) ";
                s1[1] = "atype=91 ";
                s1[2] = "(atype=1 or atype=91) ";
                s1[3] = "atype=4 ";
                type_name = "외상대금 지급액";
            }
            else
            {
                s1[0] = "(A.atype=2 or A.atype=3) ";
                s1[1] = "atype=92 ";
                s1[2] = "(atype=2 or atype=92) ";
                s1[3] = "atype=3 ";
                type_name = "외상대금 수금액";
            }
            // s2[0] keeps only the yyyy-MM-dd part of the "u" format, so the opening balance
            // covers records strictly before the start day. s2[1] bounds the listed records to the
            // range.
            s2[0] = "and (adate<cdate('" + make_start(start_date, "day").ToString("u").Substring(0, 10) + "'))";
            s2[1] = "and (A.adate between cdate('" + make_start(start_date, "day") + "') and cdate('" + make_end(end_date, "day") + "'))";
            try
            {
                dt = new DataTable("diagram");
                dt.Columns.Add("bsdate");
                dt.Columns.Add("contents");
                dt.Columns.Add("total_price");
                dt.Columns.Add("right_price");
                dt.Columns.Add("nright_price");
                dt.Columns.Add("keyindex");
                dt.Columns.Add("addinfo");
                // t_bs_date holds the carry-over day until its row is written, and is then
                // cleared. b_bs_date is the yyyy-MM-dd day of the last written record, and
                // ck_keyindex is the document being read.
                string t_bs_date = "", b_bs_date = "", ck_keyindex = "", amount_option_name = "";
                long carry_price = 0;
                // Three tiers of accumulators: t_* for the current day, total_t_* for the current
                // month, and total_b_* for the grand total shown in the cumulative row.
                long t_total_price = 0, t_right_price = 0, total_t_total_price = 0, total_t_right_price = 0;
                // Extras of the current document, held back until its product lines have been
                // written.
                long etc_price = 0, sale_price = 0, card_price = 0;
                long total_b_total_price = 0, total_b_right_price = 0;
                long dif_price = 0, sum_price = 0, tax_price = 0;

                try
                {
                    // The SQL IIf turns a null sum into 0, so an office with no earlier records
                    // starts from 0 instead of failing the conversion.
                    sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where " + s1[2] + " and o_num=" + office + " " + s2[0];
                    Oledbcomm.CommandText = sql;
                    total_pr = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                try
                {
                    sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where " + s1[3] + " and o_num=" + office + " " + s2[0];
                    Oledbcomm.CommandText = sql;
                    // Earlier payments and discounts reduce the opening balance. For example,
                    // 500000 of earlier nright_price minus 120000 of Supply totals gives 380000.
                    total_pr -= ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                // The opening-balance row is always row 0. The final Count >= 2 test relies on
                // this to tell whether anything else was added.
                DataRow tr = dt.NewRow();
                if (type == 1)
                    tr["contents"] = "(전일미지급액)";
                else
                    tr["contents"] = "(전일미수금액)";
                tr["nright_price"] = com_clong(total_pr.ToString(), true);
                dt.Rows.Add(tr);
                // Only the first carry-over record in the range is used. Its amount and day wait
                // in carry_price and t_bs_date until the loop reaches a later record.
                sql = "select total_price,adate from BuySell AS A WHERE o_num=" + office + " and " + s1[1] + s2[1];
                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                if (Oledbreader.Read())
                {
                    carry_price = ConvertInt64(Oledbreader["total_price"].ToString());
                    t_bs_date = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                }
                Oledbreader.Close();
                DataRow tr2;
                // Because of the product join, one document yields one row per product line. The
                // first row of each keyindex drives the header, and every row adds a product line.
                sql = "SELECT A.keyindex,A.adate,A.atype,B.total_price,B.right_price,B.sale_price,B.addinfo,B.amount_option,etc_price,card_price,";
                sql += "S.total_price,S.sale_price,S.addinfo,";
                sql += "BP.supply_price,BP.tax_price,BP.sub_type, ";
                sql += "('>>> '+P.pname+', '+P.pstandard+', '+P.pdstandard+', '+CSTR(BP.unit)+P.punit+', '+CSTR(BP.unit_price)+'원') as context ";
                sql += "FROM (((Appear AS A ";
                sql += "LEFT OUTER JOIN BuySell AS B ON B.keyindex=A.keyindex)";
                sql += "LEFT OUTER JOIN Supply AS S ON S.keyindex=A.keyindex)";
                sql += "LEFT OUTER JOIN BuySell_products AS BP ON BP.keyindex=A.keyindex )";
                sql += "LEFT OUTER JOIN Products AS P ON BP.p_num=P.num ";
                // The office may match either the BuySell or the Supply side, because a document
                // comes from one table or the other.
                sql += "WHERE " + s1[0] + s2[1] + "and (B.o_num=" + office + " or B.o_num=" + office + " or S.o_num=" + office + " or s.o_num=" + office + ") ";
                // Sorting by date, then document, then list_num keeps each document's lines
                // together and makes the day and month breaks below fire in order.
                sql += "order by A.adate,A.keyindex,BP.list_num";

                Oledbcomm.CommandText = sql;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // Runs once per document, on the first joined row of a new keyindex.
                        if (ck_keyindex == "" || ck_keyindex != Oledbreader["keyindex"].ToString())
                        {
                            // Writes the previous document's VAT, discount, extra-cost and
                            // card-fee rows after its product lines and before the new document's
                            // header.
                            if (sum_price != 0)
                            {
                                tr2 = dt.NewRow();
                                tr2["contents"] = ">>> 부가세"+ amount_option_name;
                                tr2["total_price"] = com_clong(sum_price.ToString(), true);
                                dt.Rows.Add(tr2);
                            }
                            if (sale_price != 0)
                            {
                                tr2 = dt.NewRow();
                                tr2["contents"] = ">>> 할인액";
                                tr2["total_price"] = com_clong((sale_price * -1).ToString(), true);
                                dt.Rows.Add(tr2);
                            }
                            if (etc_price != 0)
                            {
                                tr2 = dt.NewRow();
                                tr2["contents"] = ">>> 제비용";
                                tr2["total_price"] = com_clong(etc_price.ToString(), true);
                                dt.Rows.Add(tr2);
                            }
                            if (card_price != 0)
                            {
                                tr2 = dt.NewRow();
                                tr2["contents"] = ">>> 카드수수료";
                                tr2["total_price"] = com_clong(card_price.ToString(), true);
                                dt.Rows.Add(tr2);
                            }
                            // Cleared so the next document starts without the previous one's
                            // extras.
                            sum_price = card_price = etc_price = sale_price = 0;
                            // The carry-over row goes in just before the first record later than
                            // midnight of the carry day. It is first preceded by any day and month
                            // subtotals due for the days already written.
                            if (t_bs_date.Length == 10 && Oledbreader.GetDateTime(1) > Convert.ToDateTime(t_bs_date))
                            {
                                if (t_bs_date != b_bs_date)
                                {
                                    // Closes the previous day, and the previous month if it
                                    // differs, so the carry-over amount counts toward its own day.
                                    if (b_bs_date != "" && t_bs_date != b_bs_date)
                                    {
                                        diagram_office_statement(b_bs_date, t_total_price, t_right_price, "일계");
                                        total_t_total_price += t_total_price;
                                        total_t_right_price += t_right_price;
                                        t_total_price = t_right_price = 0;
                                    }
                                    if (b_bs_date != "" && t_bs_date.Substring(0, 7) != b_bs_date.Substring(0, 7))
                                    {
                                        diagram_office_statement(b_bs_date.Substring(0, 7), total_t_total_price, total_t_right_price, "월계");
                                        total_b_total_price += total_t_total_price;
                                        total_b_right_price += total_t_right_price;
                                        total_t_total_price = total_t_right_price = 0;
                                    }
                                }
                                tr = dt.NewRow();
                                tr["bsdate"] = t_bs_date;
                                if (type == 1)
                                    tr["contents"] = "(미지급금액 이월)";
                                else
                                    tr["contents"] = "(미수금액 이월)";
                                // The carry-over adds to both the running balance and the day
                                // total, but not to the settled column, which is set to 0.
                                total_pr += carry_price;
                                t_total_price += carry_price;
                                tr["right_price"] = 0;
                                tr["nright_price"] = com_clong(total_pr.ToString(), true);
                                tr["total_price"] = com_clong(carry_price.ToString(), true);
                                b_bs_date = t_bs_date;
                                // Clearing t_bs_date makes the carry-over row appear only once,
                                // and tells the code after the loop that it has been written.
                                t_bs_date = "";
                                dt.Rows.Add(tr);
                            }
                            // Day break: when the new record's day differs from the last one, the
                            // finished day's totals are written and rolled into the month totals.
                            if (b_bs_date != "" && Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10) != b_bs_date)
                            {
                                diagram_office_statement(b_bs_date, t_total_price, t_right_price, "일계");
                                total_t_total_price += t_total_price;
                                total_t_right_price += t_right_price;
                                t_total_price = t_right_price = 0;

                            }
                            // Month break after the day break, so the last day's amounts are
                            // already included in the month total. Comparing the first seven
                            // characters compares yyyy-MM.
                            if (b_bs_date != "" && Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10).Substring(0, 7) != b_bs_date.Substring(0, 7))
                            {
                                diagram_office_statement(b_bs_date.Substring(0, 7), total_t_total_price, total_t_right_price, "월계");
                                total_b_total_price += total_t_total_price;
                                total_b_right_price += total_t_right_price;
                                total_t_total_price = total_t_right_price = 0;
                            }

                            // Supply documents (atype 3 or 4) are payments. The settled amount is
                            // S.total_price, and the discount becomes a negative total.
                            if (Oledbreader["atype"].ToString() == "3" || Oledbreader["atype"].ToString() == "4")
                            {
                                // Example: balance 440000, payment 100000, discount 5000 gives
                                // 440000 - 100000 + (-5000) = 335000.
                                dif_price = ConvertInt64(Oledbreader["S.sale_price"].ToString()) * -1;
                                tax_price = ConvertInt64(Oledbreader["S.total_price"].ToString());
                                total_pr = total_pr - tax_price + dif_price;
                                tr = dt.NewRow();
                                tr["bsdate"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                                tr["contents"] = type_name;
                                tr["total_price"] = com_clong(dif_price.ToString(), true);
                                tr["right_price"] = com_clong(tax_price.ToString(), true);
                                tr["nright_price"] = com_clong(total_pr.ToString(), true);
                                tr["keyindex"] = Oledbreader["keyindex"].ToString();
                                tr["addinfo"] = Oledbreader["S.addinfo"].ToString().Replace('\n',' ').Replace('\r',' ');
                                dt.Rows.Add(tr);
                            }
                            else
                            {
                                // BuySell documents add their total and subtract right_price. For
                                // example, balance 380000 with total 110000 and right_price 50000
                                // gives 440000.
                                dif_price = ConvertInt64(Oledbreader["B.total_price"].ToString());
                                tax_price = ConvertInt64(Oledbreader["right_price"].ToString());
                                total_pr = total_pr - tax_price + dif_price;
                                tr = dt.NewRow();
                                tr["bsdate"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                                if (type == 1)
                                    tr["contents"] = "상품구매";
                                else
                                    tr["contents"] = "상품판매";
                                tr["total_price"] = com_clong(dif_price.ToString(), true);
                                tr["right_price"] = com_clong(tax_price.ToString(), true);
                                tr["nright_price"] = com_clong(total_pr.ToString(), true);
                                tr["keyindex"] = Oledbreader["keyindex"].ToString();
                                tr["addinfo"] = Oledbreader["B.addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                                dt.Rows.Add(tr);

                                // Turns the amount_option code into the label appended to this
                                // document's later VAT row. Any other value is used as it stands.
                                amount_option_name = Oledbreader["amount_option"].ToString();
                                if (amount_option_name == "1")
                                    amount_option_name = "(부가세별도)";
                                else if (amount_option_name == "2")
                                    amount_option_name = "(부가세포함)";
                                else if (amount_option_name == "3")
                                    amount_option_name = "(면세율적용)";

                                // Stored rather than written now, so these rows follow the
                                // document's product lines.
                                etc_price = ConvertInt64(Oledbreader["etc_price"].ToString());
                                sale_price = ConvertInt64(Oledbreader["B.sale_price"].ToString());
                                card_price = ConvertInt64(Oledbreader["card_price"].ToString());
                            }
                            // Both branches feed the day totals, so the day, month and cumulative
                            // rows add the same values that moved the balance.
                            t_total_price += dif_price;
                            t_right_price += tax_price;
                            ck_keyindex = Oledbreader["keyindex"].ToString();
                            b_bs_date = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        }
                        // Product lines are written for purchase and sale documents, including on
                        // the first joined row of each document.
                        if (Oledbreader["atype"].ToString() == "1" || Oledbreader["atype"].ToString() == "2")
                        {
                            tr2 = dt.NewRow();
                            tr2["contents"] = Oledbreader["context"].ToString();
                            // sub_type 2 or 8 lines are shown as negative supply, and their tax is
                            // subtracted from the document's VAT sum.
                            if (Oledbreader["sub_type"].ToString() == "2" || Oledbreader["sub_type"].ToString() == "8")
                            {
                                tr2["total_price"] = com_clong((Convert.ToDouble(Oledbreader["supply_price"].ToString()) * -1).ToString(),true);
                                sum_price -= ConvertInt64(Oledbreader["tax_price"].ToString());
                            }
                            else
                            {
                                tr2["total_price"] = com_clong(Oledbreader["supply_price"].ToString(), true);
                                sum_price += ConvertInt64(Oledbreader["tax_price"].ToString());
                            }
                            dt.Rows.Add(tr2);
                        }

                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                // Any failed row was reported through exception inside the loop, and reading went
                // on with the next row.
                Oledbreader.Close();
                //각종 금액 마무리
                if (sum_price != 0)
                {
                    // The last document has no following keyindex to trigger its flush inside the
                    // loop, so its extras are written here.
                    tr2 = dt.NewRow();
                    tr2["contents"] = ">>> 부가세" + amount_option_name;
                    tr2["total_price"] = com_clong(sum_price.ToString(), true);
                    dt.Rows.Add(tr2);
                }
                if (sale_price != 0)
                {
                    tr2 = dt.NewRow();
                    tr2["contents"] = ">>> 할인액";
                    tr2["total_price"] = com_clong((sale_price * -1).ToString(), true);
                    dt.Rows.Add(tr2);
                }
                if (etc_price != 0)
                {
                    tr2 = dt.NewRow();
                    tr2["contents"] = ">>> 제비용";
                    tr2["total_price"] = com_clong(etc_price.ToString(), true);
                    dt.Rows.Add(tr2);
                }
                if (card_price != 0)
                {
                    tr2 = dt.NewRow();
                    tr2["contents"] = ">>> 카드수수료";
                    tr2["total_price"] = com_clong(card_price.ToString(), true);
                    dt.Rows.Add(tr2);
                }

                // When t_bs_date is still set, no record came after the carry day.
                // The carry row is added here so it still appears.
                if (t_bs_date != "")
                {
                    if (b_bs_date != "" && t_bs_date != b_bs_date)
                    {
                        diagram_office_statement(b_bs_date, t_total_price, t_right_price, "일계");
                        total_t_total_price += t_total_price;
                        total_t_right_price += t_right_price;
                        t_total_price = t_right_price = 0;
                    }
                    if (b_bs_date != "" && t_bs_date.Substring(0, 7) != b_bs_date.Substring(0, 7))
                    {
                        diagram_office_statement(b_bs_date.Substring(0, 7), total_t_total_price, total_t_right_price, "월계");
                        total_b_total_price += total_t_total_price;
                        total_b_right_price += total_t_right_price;
                        total_t_total_price = total_t_right_price = 0;
                    }
                    tr = dt.NewRow();
                    tr["bsdate"] = t_bs_date;
                    if (type == 1)
                        tr["contents"] = "(미지급금액 이월)";
                    else
                        tr["contents"] = "(미수금액 이월)";
                    total_pr += carry_price;
                    t_total_price += carry_price;
                    tr["right_price"] = 0;
                    tr["nright_price"] = com_clong(total_pr.ToString(), true);
                    tr["total_price"] = com_clong(carry_price.ToString(), true);
                    b_bs_date = t_bs_date;
                    t_bs_date = "";
                    dt.Rows.Add(tr);
                }
                //일별 합계
                if (dt.Rows.Count >= 2)
                {
                    // Row 0 is always the opening balance, so a count of 2 or more means at least
                    // one record or the carry-over was written. This closes the last day and
                    // month, whose key is taken from b_bs_date, and adds the cumulative row.
                    diagram_office_statement(b_bs_date, t_total_price, t_right_price, "일계");
                    total_t_total_price += t_total_price;
                    total_t_right_price += t_right_price;
                    //월별 합계
                    diagram_office_statement(b_bs_date.Substring(0, 7), total_t_total_price, total_t_right_price, "월계");
                    total_b_total_price += total_t_total_price;
                    total_b_right_price += total_t_right_price;
                    //누계
                    tr = dt.NewRow();
                    // RowError is used as a tag on summary rows. Code reading the table can tell
                    // them apart without parsing contents.
                    tr.RowError = "누계";
                    tr["contents"] = "(누계)";
                    tr["total_price"] = com_clong(total_b_total_price.ToString(), true);
                    tr["right_price"] = com_clong(total_b_right_price.ToString(), true);
                    dt.Rows.Add(tr);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            // Returns the shared dt field itself, so a later call that rebuilds dt replaces what
            // this caller held as the current table.
            return dt;
        }
        /// <summary>
        /// Appends a subtotal row to the shared dt, with contents shaped like "(type:da)". da is
        /// yyyy-MM-dd for day rows and yyyy-MM for month rows. Only the three known type values set
        /// the RowError tag, and a failure is reported rather than thrown.
        /// </summary>
        private void diagram_office_statement(string da, long total, long right, string type)
        {
            try
            {
                DataRow dr = dt.NewRow();
                if (type == "일계")
                    dr.RowError = "일계";
                else if (type == "월계")
                    dr.RowError = "월계";
                else if (type == "누계")
                    dr.RowError = "누계";
                dr["contents"] = "(" + type + ":" + da + ")";
                dr["total_price"] = com_clong(total.ToString(),true);
                dr["right_price"] = com_clong(right.ToString(), true);
                dt.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Like diagram_office_statement, but also fills supply, tax and sale amounts. dt must then
        /// hold supply_price, tax_price and sale_price columns besides those used above. Otherwise
        /// the indexer throws, and the error goes to exception.
        /// </summary>
        private void diagram_office_statement_b(string da, long total, long right, long supply, long tax, long sale,string type)
        {
            try
            {
                DataRow dr = dt.NewRow();
                if (type == "일계")
                    dr.RowError = "일계";
                else if (type == "월계")
                    dr.RowError = "월계";
                else if (type == "누계")
                    dr.RowError = "누계";
                dr["contents"] = "(" + type + ":" + da + ")";
                dr["supply_price"] = com_clong(supply.ToString(), true);
                dr["tax_price"] = com_clong(tax.ToString(), true);
                dr["total_price"] = com_clong(total.ToString(), true);
                dr["right_price"] = com_clong(right.ToString(), true);
                dr["sale_price"] = com_clong(sale.ToString(), true);
                dt.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Computes an office's balance before the start of date's day. Purchase-side or sale-side
        /// record types are chosen by type, as in the statement. BuySell totals of the main and
        /// carry-over types are added, then Supply totals and the net of the Call amounts are
        /// subtracted. Any query failure is reported, and 0 is returned because centry_price is set
        /// only at the end.
        /// </summary>
        private long nright_carry(string o_num, string date, int type)
        {
            DateTime date_start = Convert.ToDateTime(date);
            long centry_price = 0;
            string atype1 = "", atype2 = "", atype3 = "";
            long total_price1 = 0;
            long total_price2 = 0;
            long total_price3 = 0;
            if (type == 1)
            {
                atype1 = "1";
                atype2 = "4";
                atype3 = "91";
            }
            else
            {
                atype1 = "2";
                atype2 = "3";
                atype3 = "92";
            }
            try
            {
                // The aggregate returns one row. Its value is DBNull, read as an empty string,
                // when nothing matches, which leaves total_price1 at 0.
                Oledbcomm.CommandText = "select sum(total_price) from BuySell where o_num=" + o_num + " and atype=" + atype1 + " and adate < cdate('" + make_start(date_start, "day") + "')";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[0].ToString() != "")
                            total_price1 = ConvertInt64(Oledbreader[0].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                // Carry-over records (atype 91 or 92) add to the same total as the main records.
                Oledbcomm.CommandText = "select sum(total_price) from BuySell where o_num=" + o_num + " and atype=" + atype3 + " and adate < cdate('" + make_start(date_start, "day") + "')";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[0].ToString() != "")
                            total_price1 += ConvertInt64(Oledbreader[0].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                // The Call amount is the sum of one group of call_type codes minus the sum of the
                // other. Which group is added depends on the side chosen by atype1.
                Oledbcomm.CommandText = "select sum(call_price) as price from Call where o_num=" + o_num + " and atype=" + atype1 + " and cdate <cdate('" + make_start(date_start, "day") + "') and ";
                if (atype1 == "1")
                    Oledbcomm.CommandText += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                else
                    Oledbcomm.CommandText += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["price"].ToString() != "")
                            total_price3 = ConvertInt64(Oledbreader["price"].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                // This query uses the swapped set of call_type codes, and the result is subtracted
                // from total_price3.
                Oledbcomm.CommandText = "select sum(call_price) as price from Call where o_num=" + o_num + " and atype=" + atype1 + " and cdate <cdate('" + make_start(date_start, "day") + "') and ";
                if (atype1 == "1")
                    Oledbcomm.CommandText += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                else
                    Oledbcomm.CommandText += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["price"].ToString() != "")
                            total_price3 -= ConvertInt64(Oledbreader["price"].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                // Supply totals of the payment type for the same side form total_price2.
                Oledbcomm.CommandText = "select sum(total_price) from Supply where o_num=" + o_num + " and atype=" + atype2 + " and adate < cdate('" + make_start(date_start, "day") + "')";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[0].ToString() != "")
                            total_price2 = ConvertInt64(Oledbreader[0].ToString());
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                // Example: 300000 of purchases and carry-overs, 100000 of supply, and a Call net
                // of 15000 - 5000 = 10000 give 300000 - 100000 - 10000 = 190000.
                centry_price = total_price1 - total_price2 - total_price3;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return centry_price;
        }
    }
}
