/*
 * Builds per-partner balance reports from an Access-style OLE DB database into string-column
 * DataTables. The constructor stores the caller's connection and loads numeric and tax settings
 * from probe.xml; every report method calls xml_load again, which also replaces the shared
 * command. Each report then builds SQL text, runs it through the shared Oledbcomm and Oledbreader,
 * fills the shared dt field row by row, and appends a total row marked with RowError "누계".
 * Db_collector_statement and Db_paymentor_statement compute the same layout for the receivable and
 * payable sides by choosing different atype and call_type codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Newtonsoft.Json;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using NetFwTypeLib;
using DevExpress.XtraScheduler;
using DevExpress.XtraNavBar;

namespace selvalin
{
    public partial class DBCONN5
    {
        #region

        /// <summary>
        /// Nothing here opens or closes this connection, so it must already be open when a report
        /// runs, because ExecuteReader needs an open connection.
        /// </summary>
        private OleDbConnection Oledbconn;
        /// <summary>
        /// Replaced by a new command on every xml_load call, so text and parameters set before a
        /// report's own xml_load are discarded.
        /// </summary>
        private OleDbCommand Oledbcomm;
        private OleDbDataAdapter Oledbadapter;
        /// <summary>
        /// Shared by all reports; each report opens it with ExecuteReader and closes it once every
        /// row has been read.
        /// </summary>
        private OleDbDataReader Oledbreader;

        /// <summary>
        /// Each report assigns a new DataTable here and returns it, so a later call replaces the
        /// field but leaves an already returned table as it was.
        /// </summary>
        DataTable dt;


        /// <summary>
        /// Set from the dot_unit element (u_num) and dot_process_unit element (u_pro); they stay 0
        /// when the element is absent or empty.
        /// </summary>
        private int u_num = 0;
        private int u_pro = 0;

        /// <summary>
        /// Set from the dot_price element (p_num) and dot_process_price element (p_pro), defaulting
        /// to 0 in the same way.
        /// </summary>
        private int p_num = 0;
        private int p_pro = 0;

        /// <summary>
        /// Set from the tax_add element through Convert.ToBoolean, which accepts "True" or "False"
        /// in any letter case; other text throws and is reported by xml_load's catch.
        /// </summary>
        private bool tax_add = true;

        #endregion

        /// <summary>
        /// Settings are loaded once here, and every report loads them again before it builds its
        /// query.
        /// </summary>
        public DBCONN5(OleDbConnection conn)
        {
            this.Oledbconn = conn;
            xml_load();
        }



        /// <summary>
        /// Reads probe.xml from the program's startup folder. When a node with a known element name
        /// is met, one extra Read moves to the node after it, and that node's text is parsed. For
        /// example, with &lt;dot_unit&gt;3&lt;/dot_unit&gt; the extra Read lands on the text "3",
        /// so u_num becomes 3. An empty element, or the end tag, leads to a node with no text, so
        /// the earlier value is kept.
        /// </summary>
        public void xml_load()
        {
            try
            {
                // The command is created before the file is read, so a missing or malformed file
                // still leaves a fresh command on the shared connection.
                Oledbcomm = new OleDbCommand();
                Oledbadapter = new OleDbDataAdapter();
                Oledbcomm.Connection = this.Oledbconn;
                // 파일을 로드합니다.
                XmlTextReader Reader = new XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                // With no resolver, the reader does not fetch external DTDs or entities named in
                // the file.
                Reader.XmlResolver = null;

                while (Reader.Read())
                {
                    if (Reader.Name == "dot_unit")
                    {
                        Reader.Read();
                        // Convert.ToInt32 throws on non-numeric text. Processing then jumps to the
                        // catch, so settings that come later in the file keep their earlier
                        // values.
                        if (Reader.Value.ToString().Trim() != "")
                            u_num = Convert.ToInt32(Reader.Value.ToString());
                    }
                    else if (Reader.Name == "dot_price")
                    {
                        Reader.Read();
                        if (Reader.Value.ToString().Trim() != "")
                            p_num = Convert.ToInt32(Reader.Value.ToString());
                    }
                    else if (Reader.Name == "dot_process_unit")
                    {
                        Reader.Read();
                        if (Reader.Value.ToString().Trim() != "")
                            u_pro = Convert.ToInt32(Reader.Value.ToString());
                    }
                    else if (Reader.Name == "dot_process_price")
                    {
                        Reader.Read();
                        if (Reader.Value.ToString().Trim() != "")
                            p_pro = Convert.ToInt32(Reader.Value.ToString());
                    }
                    else if (Reader.Name == "tax_add")
                    {
                        Reader.Read();
                        // Unlike the numeric branches, this branch reads Value directly; Value is
                        // a string, so the result is the same.
                        if (Reader.Value.Trim() != "")
                            tax_add = Convert.ToBoolean(Reader.Value);
                    }
                }
                Reader.Close();
            }
            catch (Exception ex)
            {
                // Failures, including a missing probe.xml, are passed to exception as text instead
                // of being thrown, so callers continue with whatever settings were already loaded.
                exception(ex.ToString());
            }
        }


        #region 출납 관련

        /// <summary>
        /// Lists each partner's outstanding balance up to the end of date1. s_num filters rows: 1
        /// keeps only rows whose final balance is zero, 2 keeps only non-zero ones, 3 drops rows
        /// with zero nright, 4 drops rows with zero ngive, and any other value keeps all rows.
        /// </summary>
        public DataTable Db_nright_ngive_sum(string date1, string office1, string office2, int s_num)//  미수미지급 전체
        {
            // Also gives a fresh Oledbcomm, so parameters left by an earlier report are gone
            // before the office filter adds its own.
            xml_load(); //설정값 읽어오기

            dt = new DataTable("final");

            // Columns added by name only default to string type, so amounts are held as text and
            // compared with "0" below.
            dt.Columns.Add("o_code");
            dt.Columns.Add("o_name");
            dt.Columns.Add("o_phone");
            dt.Columns.Add("nright");
            dt.Columns.Add("ngive");
            dt.Columns.Add("final");
            dt.Columns.Add("type");
            dt.Columns.Add("hidden");
            // These three hold the raw Int64 values as text for filtering and summing; they are
            // removed before the table is returned.
            dt.Columns.Add("nright1");
            dt.Columns.Add("ngive1");
            dt.Columns.Add("final1");
            string strSql = "";
            // This conversion sits outside the try, so an unparsable date1 throws to the caller
            // instead of being reported.
            DateTime dtime = Convert.ToDateTime(date1);
            DataRow dr;
            double nright_all = 0, ngive_all = 0, final_all = 0;
            try
            {
                strSql = @"SELECT os.ocode,onames,ophone,"; ;
                // ngive is the unpaid amount on BuySell rows of atype 1 and 91, less Supply atype
                // 4 (total_price plus sale_price). nright is the same sum for atype 2 and 92, less
                // Supply atype 3. A partner with no rows on one side gets 0 through the IIf/IsNull
                // guards in the select list.
                strSql += @"(IIf(IsNull(ngiveb),0,ngiveb) - IIf(IsNull(gives),0,gives)) AS ngive, ";
                strSql += @"(IIf(IsNull(nrightb),0,nrightb) - IIf(IsNull(rights),0,rights)) AS nright  ";
                strSql += "FROM (((Office AS os ";
                strSql += "LEFT JOIN (SELECT B3.o_num, IIf(IsNull(sum(nright_price)),0,sum(nright_price)) AS ngiveb FROM BuySell AS B3 ";
                // ToString("u") begins with yyyy-MM-dd, so Substring(0, 10) keeps only the date of
                // the day after make_start's result. Because adate must fall before that date,
                // every row on date1 itself is included. The same cutoff is repeated in each of
                // the four subqueries.
                strSql += @"WHERE atype in (1,91) and (adate<cdate('" + make_start(dtime, "day").AddDays(1).ToString("u").Substring(0, 10) + "')) " + " GROUP BY o_num) AS B3 ON os.num = B3.o_num)  ";
                strSql += "LEFT JOIN (SELECT S3.o_num, IIf(IsNull(sum(total_price+sale_price)),0,sum(total_price+sale_price)) AS gives FROM  Supply AS S3 ";
                strSql += @"WHERE atype=4 and (adate<cdate('" + make_start(dtime, "day").AddDays(1).ToString("u").Substring(0, 10) + "')) " + " GROUP BY o_num) AS S3 ON os.num = S3.o_num) ";
                strSql += "LEFT JOIN (SELECT B4.o_num, IIf(IsNull(sum(nright_price)),0,sum(nright_price)) AS nrightb FROM BuySell AS B4 ";
                strSql += @"WHERE  atype in (2,92) and (adate<cdate('" + make_start(dtime, "day").AddDays(1).ToString("u").Substring(0, 10) + "')) " + " GROUP BY o_num) AS B4 ON os.num = B4.o_num) ";
                strSql += "LEFT JOIN (SELECT S4.o_num, IIf(IsNull(sum(total_price+sale_price)),0,sum(total_price+sale_price)) AS rights FROM  Supply AS S4 ";
                strSql += @"WHERE atype=3 and (adate<cdate('" + make_start(dtime, "day").AddDays(1).ToString("u").Substring(0, 10) + "')) " + " GROUP BY o_num) AS S4 ON os.num = S4.o_num ";

                // The filter compares the joined text ocode,onames against a range; an empty
                // office1 adds no WHERE, so every Office row is listed. OLE DB binds these
                // parameters by their order of addition, not by name.
                if (office1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@office1", office1);
                    Oledbcomm.Parameters.AddWithValue("@office2", office2);
                    strSql += @"where ocode+','+onames between @offce1 and @office2";
                }
                strSql += " ORDER BY ocode,onames";
                Oledbcomm.CommandText = strSql;
                Oledbreader = Oledbcomm.ExecuteReader();
                // A row whose values fail to convert is dropped without notice by the empty catch
                // below.
                while (Oledbreader.Read())
                {
                    try
                    {
                        dr = dt.NewRow();
                        dr["o_code"] = Oledbreader["ocode"];
                        dr["o_name"] = Oledbreader["onames"];
                        dr["o_phone"] = Oledbreader["ophone"];
                        dr["nright1"] = ConvertInt64(Oledbreader["nright"].ToString());
                        dr["ngive1"] = ConvertInt64(Oledbreader["ngive"].ToString());
                        // final1 is nright minus ngive. For example, nright 500 and ngive 200 give
                        // 300, which later gets the type "(미수)", while nright 100 and ngive 400
                        // give -300, typed "(미지급)".
                        dr["final1"] = ConvertInt64(Oledbreader["nright"].ToString()) - ConvertInt64(Oledbreader["ngive"].ToString());

                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                Oledbreader.Close();

                // Walks backwards so that removing a row does not shift rows that have not been
                // visited yet.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    dr = dt.Rows[i];
                    // The stored text of a zero Int64 is exactly "0", so string comparison is
                    // enough here.
                    if (s_num == 1 && dr["final1"].ToString() != "0")
                    {
                        dt.Rows.Remove(dr); continue;
                    }
                    else if (s_num == 2 && dr["final1"].ToString() == "0")
                    {
                        dt.Rows.Remove(dr); continue;
                    }
                    else if (s_num == 3 && dr["nright1"].ToString() == "0")
                    {
                        dt.Rows.Remove(dr); continue;
                    }
                    else if (s_num == 4 && dr["ngive1"].ToString() == "0")
                    {
                        dt.Rows.Remove(dr); continue;
                    }
                    // Only rows that survive the s_num filter reach this point, so the totals
                    // cover just the listed partners.
                    nright_all += ConvertInt64(dr["nright1"].ToString());
                    ngive_all += ConvertInt64(dr["ngive1"].ToString());
                    final_all += ConvertInt64(dr["final1"].ToString());
                    dr["nright"] = com_clong(dr["nright1"].ToString(), true);
                    dr["ngive"] = com_clong(dr["ngive1"].ToString(), true);
                    dr["final"] = com_clong(dr["final1"].ToString(), true);
                    // A zero balance falls into the else branch and is typed "(미수)".
                    if (Convert.ToInt64(dr["final1"].ToString()) < 0)
                        dr["type"] = "(미지급)";
                    else
                        dr["type"] = "(미수)";
                }

                // The total row is appended only when at least one partner row remains. The
                // RowError text sets it apart from partner rows, and its o_code and o_phone are
                // left empty.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["o_name"] = "(누계)";
                    dr["nright"] = com_clong(nright_all.ToString(), true);
                    dr["ngive"] = com_clong(ngive_all.ToString(), true);
                    dr["final"] = com_clong(final_all.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // On failure the reader is closed if it is still open, and the table is returned
                // with whatever rows were added before the error.
                if (Oledbreader != null && !Oledbreader.IsClosed)
                    Oledbreader.Close();
                exception(ex.ToString());
            }
            // These removals run after the try as well, so the returned table has the same columns
            // whether or not the query failed.
            dt.Columns.Remove("nright1");
            dt.Columns.Remove("ngive1");
            dt.Columns.Remove("final1");

            return dt;
        }

        #endregion

        #region 
        //총계
        public DataTable Db_collector_statement(string date_start, string date_end, string office1, string office2)
        {
            // Receivable-side statement for a period: the opening balance before date_start, the
            // period's sales and tax, amounts settled, payments split by method, and the closing
            // balance, one row per partner.
            xml_load(); //설정값 읽어오기
            // Handles pending window messages before the long query, so the form can repaint.
            Application.DoEvents();

            string strSql = "";
            string[] wherex = new string[2] { "", "" };
            DateTime start_date = Convert.ToDateTime(date_start);
            DateTime end_date = Convert.ToDateTime(date_end);
            // Reversed dates are swapped, so the start date is always the earlier of the two.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start_date = Convert.ToDateTime(date_end);
                end_date = Convert.ToDateTime(date_start);
            }

            // wherex[0] selects everything before the start day and feeds the opening balance;
            // wherex[1] selects rows inside the period, using DateTime's default string form
            // inside cdate.
            wherex[0] = @"and (adate<cdate('" + make_start(start_date, "day").ToString("u").Substring(0, 10) + "'))";

            wherex[1] = @"and (adate between cdate('" + make_start(start_date, "day") + @"') and cdate('" + make_end(end_date, "day") + @"'))";

            strSql = @"SELECT os.num,os.ocode,onames, ";//총

            // The opening balance is (b_total - s_sale) - (s_total + rights) + b_pass over rows
            // before the start date. For example, 1000, 50, 300, 100 and 20 give 950 - 400 + 20 =
            // 570.
            strSql += @"((IIf(IsNull(B1.b_total),0,B1.b_total) - IIf(IsNull(S1.s_sale),0,S1.s_sale)) - ";
            strSql += "(IIf(IsNull(S1.s_total),0,S1.s_total)  + IIf(IsNull(B1.rights),0,B1.rights)) + IIf(IsNull(B1.b_pass),0,B1.b_pass)) AS pre_nright, ";
            strSql += @"IIF(IsNull(B2.b_total),0,B2.b_total) AS b_totals, IIF(IsNull(B2.b_tax),0,B2.b_tax) AS tax, ";
            // The period's additions are b_total - s_sale + b_pass, and sprice is rights + s_total
            // for the same period.
            strSql += @"(IIF(IsNull(B2.b_total),0,B2.b_total) - IIF(IsNull(S2.s_sale),0,S2.s_sale) + IIf(IsNull(B2.b_pass),0,B2.b_pass)) AS adds, ";
            strSql += @"(IIF(IsNull(B2.rights),0,B2.rights) +  IIf(IsNull(S2.s_total),0,S2.s_total)) AS sprice,";
            strSql += @"IIF(IsNull(cash),0,cash) AS cashs, IIF(IsNull(bank),0,bank) AS banks, ";
            strSql += "IIF(IsNull(bill),0,bill) AS bills, IIF(IsNull(card),0,card) AS cards  ";


            strSql += "FROM ((((Office AS os  LEFT OUTER JOIN (SELECT o_num, ";//금액검색
            // Each payment method nets its call types: for cash, type 1 counts as positive and
            // type 2 as negative, so 100 of type 1 and 30 of type 2 give 70. Bank uses 13 and 14,
            // bill counts 21 against 22 and 23, and card uses 31 and 32.
            strSql += "SUM(IIF((call_type in (1,2)),IIF((call_type=1),call_price,call_price*-1),0)) AS cash,  ";
            strSql += "SUM(IIF((call_type in (13,14)),IIF((call_type=13),call_price,call_price*-1),0)) AS bank,  ";
            strSql += "SUM(IIF((call_type in (21,22,23)),IIF((call_type=21),call_price,call_price*-1),0)) AS bill,  ";
            strSql += "SUM(IIF((call_type in (31,32)),IIF((call_type=31),call_price,call_price*-1),0)) AS card  ";
            // Payments are filtered on the Call table's cdate column for atype 2 and 3 within the
            // period.
            strSql += "FROM Call AS ca WHERE atype in (2,3) and (cdate between cdate('" + make_start(start_date, "day") + "') and cdate('" + make_end(end_date, "day") + "'))";
            strSql += " GROUP BY o_num) AS ca ";
            strSql += "ON os.num=ca.o_num) LEFT JOIN (SELECT B1.o_num, ";
            strSql += "SUM(IIF((atype=2),B1.total_price,0)) AS b_total,SUM(IIF((atype=92),B1.total_price,0)) AS b_pass, SUM(B1.right_price) AS rights ";
            strSql += "FROM BuySell AS B1 WHERE atype in (2,92) " + wherex[0];
            strSql += "GROUP BY o_num) AS B1 ON os.num = B1.o_num)  ";

            strSql += "LEFT JOIN (SELECT S1.o_num, SUM(S1.total_price) AS s_total, SUM(S1.sale_price) AS s_sale ";//SUPPLY ACCESS S1
            strSql += "FROM  Supply AS S1 WHERE atype=3 " + wherex[0];
            strSql += "GROUP BY o_num) AS S1 ON os.num = S1.o_num) ";

            strSql += "LEFT JOIN (SELECT B2.o_num, SUM(IIF((atype=2),B2.total_price,0)) AS b_total,SUM(IIF((atype=92),B2.total_price,0)) AS b_pass, SUM(B2.amount_price) AS b_tax, SUM(B2.right_price) AS rights ";
            strSql += "FROM    BuySell AS B2 WHERE atype in (2,92) " + wherex[1];
            strSql += "GROUP BY o_num) AS B2 ON os.num = B2.o_num)  ";

            strSql += "LEFT JOIN (SELECT S2.o_num, ";//SUPPLY ACCESS S2
            strSql += "SUM(S2.total_price) AS s_total, SUM(S2.sale_price) AS s_sale ";
            strSql += "FROM  Supply AS S2 WHERE atype=3 " + wherex[1];
            strSql += "GROUP BY o_num) AS S2 ON os.num = S2.o_num  ";

            if (office1 != "")
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@p1", office1);
                Oledbcomm.Parameters.AddWithValue("@p2", office2);
                // Same range filter as the balance report; the two parameters are bound by
                // position.
                strSql += @"where ocode+','+onames between @p1 AND @p2 ";
            }
            strSql += " ORDER BY ocode,onames";
            DataRow dr;

            long pre_nright_all = 0, b_totals_all = 0, tax_all = 0, add_all = 0, sprice_all = 0, cash_all = 0, bank_all = 0, bill_all = 0, card_all = 0, nright_all = 0;
            long pre_nright, b_totals, tax, adds, sprice, cash, bank, bill, card, nright;

            // If ExecuteReader fails, the Read below throws inside the next try. The caller then
            // gets a table with columns but no rows, after two reports.
            try
            {
                Oledbcomm.CommandText = strSql;
                Oledbreader = Oledbcomm.ExecuteReader();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            dt = new DataTable("collector");

            dt.Columns.Add("ocode");
            dt.Columns.Add("onames");
            dt.Columns.Add("pre_nright");
            dt.Columns.Add("sale");
            dt.Columns.Add("tax");
            dt.Columns.Add("adds");
            dt.Columns.Add("price");
            dt.Columns.Add("cash");
            dt.Columns.Add("bank");
            dt.Columns.Add("bill");
            dt.Columns.Add("card");
            dt.Columns.Add("nright");

            try
            {
                while (Oledbreader.Read())
                {
                    // Resets all per-row figures, so a failed conversion cannot carry values from
                    // the previous partner.
                    pre_nright = b_totals = tax = adds = sprice = cash = bank = bill = card = nright = 0;
                    dr = dt.NewRow();
                    try
                    {
                        dr["ocode"] = Oledbreader["ocode"];
                        dr["onames"] = Oledbreader["onames"];
                        pre_nright = ConvertInt64(Oledbreader["pre_nright"].ToString());
                        b_totals = ConvertInt64(Oledbreader["b_totals"].ToString());
                        tax = ConvertInt64(Oledbreader["tax"].ToString());
                        adds = ConvertInt64(Oledbreader["adds"].ToString());
                        sprice = ConvertInt64(Oledbreader["sprice"].ToString());
                        cash = ConvertInt64(Oledbreader["cashs"].ToString());
                        bank = ConvertInt64(Oledbreader["banks"].ToString());
                        bill = ConvertInt64(Oledbreader["bills"].ToString());
                        card = ConvertInt64(Oledbreader["cards"].ToString());
                        // The closing balance is the opening balance plus additions minus settled
                        // amounts. For example, 570 + 400 - 250 gives 720.
                        nright = pre_nright + adds - sprice;
                        dr["pre_nright"] = com_clong(pre_nright.ToString(), true);
                        dr["sale"] = com_clong(b_totals.ToString(), true);
                        dr["tax"] = com_clong(tax.ToString(), true);
                        dr["adds"] = com_clong(adds.ToString(), true);
                        dr["price"] = com_clong(sprice.ToString(), true);
                        dr["cash"] = com_clong(cash.ToString(), true);
                        dr["bank"] = com_clong(bank.ToString(), true);
                        dr["bill"] = com_clong(bill.ToString(), true);
                        dr["card"] = com_clong(card.ToString(), true);
                        dr["nright"] = com_clong(nright.ToString(), true);
                        // A partner is left out when every figure except the four payment columns
                        // is zero, so payments alone do not make a row appear. Only rows that are
                        // added count toward the totals.
                        if (pre_nright == 0 && b_totals == 0 && tax == 0 && adds == 0 && sprice == 0 && nright == 0)
                        { }
                        else
                        {
                            pre_nright_all += pre_nright;
                            b_totals_all += b_totals;
                            tax_all += tax;
                            add_all += adds;
                            sprice_all += sprice;
                            cash_all += cash;
                            bank_all += bank;
                            bill_all += bill;
                            card_all += card;
                            nright_all += nright;

                            dt.Rows.Add(dr);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A conversion error is reported and that partner's row is not added,
                        // because Rows.Add comes after every conversion.
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // The total row is added only when at least one partner row exists, and is marked
                // by RowError like the other report.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["onames"] = "(누계)";
                    dr["pre_nright"] = com_clong(pre_nright_all.ToString(), true);
                    dr["sale"] = com_clong(b_totals_all.ToString(), true);
                    dr["tax"] = com_clong(tax_all.ToString(), true);
                    dr["adds"] = com_clong(add_all.ToString(), true);
                    dr["price"] = com_clong(sprice_all.ToString(), true);
                    dr["cash"] = com_clong(cash_all.ToString(), true);
                    dr["bank"] = com_clong(bank_all.ToString(), true);
                    dr["bill"] = com_clong(bill_all.ToString(), true);
                    dr["card"] = com_clong(card_all.ToString(), true);
                    dr["nright"] = com_clong(nright_all.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Payable-side counterpart of Db_collector_statement. It uses BuySell atype 1 and 91,
        /// Supply atype 4, and Call atype 1 and 4, and returns the same column layout under the
        /// same table name "collector".
        /// </summary>
        public DataTable Db_paymentor_statement(string date_start, string date_end, string office1, string office2)
        {
            xml_load(); //설정값 읽어오기
            Application.DoEvents();

            string strSql = "";
            string[] wherex = new string[2] { "", "" };
            DateTime start_date = Convert.ToDateTime(date_start);
            DateTime end_date = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start_date = Convert.ToDateTime(date_end);
                end_date = Convert.ToDateTime(date_start);
            }

            wherex[0] = @"and (adate<cdate('" + make_start(start_date, "day").ToString("u").Substring(0, 10) + "'))";

            wherex[1] = @"and (adate between cdate('" + make_start(start_date, "day") + @"') and cdate('" + make_end(end_date, "day") + @"'))";

            strSql = @"SELECT os.num,os.ocode,onames, ";//총

            strSql += @"((IIf(IsNull(B1.b_total),0,B1.b_total) - IIf(IsNull(S1.s_sale),0,S1.s_sale)) - ";
            strSql += "(IIf(IsNull(S1.s_total),0,S1.s_total)  + IIf(IsNull(B1.rights),0,B1.rights)) + IIf(IsNull(B1.b_pass),0,B1.b_pass)) AS pre_nright, ";
            strSql += @"IIF(IsNull(B2.b_total),0,B2.b_total) AS b_totals, IIF(IsNull(B2.b_tax),0,B2.b_tax) AS tax, ";
            strSql += @"(IIF(IsNull(B2.b_total),0,B2.b_total) - IIF(IsNull(S2.s_sale),0,S2.s_sale) + IIf(IsNull(B2.b_pass),0,B2.b_pass)) AS adds, ";
            strSql += @"(IIF(IsNull(B2.rights),0,B2.rights) +  IIf(IsNull(S2.s_total),0,S2.s_total)) AS sprice,";
            strSql += @"IIF(IsNull(cash),0,cash) AS cashs, IIF(IsNull(bank),0,bank) AS banks, ";
            strSql += "IIF(IsNull(bill),0,bill) AS bills, IIF(IsNull(card),0,card) AS cards  ";


            strSql += "FROM ((((Office AS os  LEFT OUTER JOIN (SELECT o_num, ";//금액검색
            // Signs are reversed from the receivable report: call types 2, 14, 22, 23 and 32 count
            // as positive, and 1, 13, 21 and 31 as negative.
            strSql += "SUM(IIF((call_type in (1,2)),IIF((call_type=2),call_price,call_price*-1),0)) AS cash,  ";
            strSql += "SUM(IIF((call_type in (13,14)),IIF((call_type=14),call_price,call_price*-1),0)) AS bank,  ";
            strSql += "SUM(IIF((call_type in (21,22,23)),IIF((call_type in (22,23)),call_price,call_price*-1),0)) AS bill,  ";
            strSql += "SUM(IIF((call_type in (31,32)),IIF((call_type=32),call_price,call_price*-1),0)) AS card  ";
            // Only Call rows of atype 1 or 4 dated inside the period count toward this side's
            // payments.
            strSql += "FROM Call AS ca WHERE atype in (1,4) and (cdate between cdate('" + make_start(start_date, "day") + "') and cdate('" + make_end(end_date, "day") + "'))";
            strSql += " GROUP BY o_num) AS ca ";
            strSql += "ON os.num=ca.o_num) LEFT JOIN (SELECT B1.o_num, ";
            // b_total takes atype 1 and b_pass takes atype 91, matching the codes in the WHERE
            // clause.
            strSql += "SUM(IIF((atype=1),B1.total_price,0)) AS b_total,SUM(IIF((atype=91),B1.total_price,0)) AS b_pass, SUM(B1.right_price) AS rights ";
            strSql += "FROM BuySell AS B1 WHERE atype in (1,91) " + wherex[0];
            strSql += "GROUP BY o_num) AS B1 ON os.num = B1.o_num)  ";

            strSql += "LEFT JOIN (SELECT S1.o_num, SUM(S1.total_price) AS s_total, SUM(S1.sale_price) AS s_sale ";//SUPPLY ACCESS S1
            strSql += "FROM  Supply AS S1 WHERE atype=4 " + wherex[0];
            strSql += "GROUP BY o_num) AS S1 ON os.num = S1.o_num) ";

            strSql += "LEFT JOIN (SELECT B2.o_num, SUM(IIF((atype=1),B2.total_price,0)) AS b_total,SUM(IIF((atype=91),B2.total_price,0)) AS b_pass, SUM(B2.amount_price) AS b_tax, SUM(B2.right_price) AS rights ";
            strSql += "FROM    BuySell AS B2 WHERE atype in (1,91) " + wherex[1];
            strSql += "GROUP BY o_num) AS B2 ON os.num = B2.o_num)  ";

            strSql += "LEFT JOIN (SELECT S2.o_num, ";//SUPPLY ACCESS S2
            strSql += "SUM(S2.total_price) AS s_total, SUM(S2.sale_price) AS s_sale ";
            strSql += "FROM  Supply AS S2 WHERE atype=4 " + wherex[1];
            strSql += "GROUP BY o_num) AS S2 ON os.num = S2.o_num  ";

            if (office1 != "")
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@p1", office1);
                Oledbcomm.Parameters.AddWithValue("@p2", office2);
                strSql += @"where ocode+','+onames between @p1 AND @p2 ";
            }
            strSql += " ORDER BY ocode,onames";
            DataRow dr;

            long pre_nright_all = 0, b_totals_all = 0, tax_all = 0, add_all = 0, sprice_all = 0, cash_all = 0, bank_all = 0, bill_all = 0, card_all = 0, nright_all = 0;
            long pre_nright, b_totals, tax, adds, sprice, cash, bank, bill, card, nright;

            try
            {
                Oledbcomm.CommandText = strSql;
                Oledbreader = Oledbcomm.ExecuteReader();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            dt = new DataTable("collector");

            dt.Columns.Add("ocode");
            dt.Columns.Add("onames");
            dt.Columns.Add("pre_nright");
            dt.Columns.Add("sale");
            dt.Columns.Add("tax");
            dt.Columns.Add("adds");
            dt.Columns.Add("price");
            dt.Columns.Add("cash");
            dt.Columns.Add("bank");
            dt.Columns.Add("bill");
            dt.Columns.Add("card");
            dt.Columns.Add("nright");

            try
            {
                // Same per-row flow as the receivable report: convert, compute nright, format,
                // then add the row only if it carries a non-zero figure.
                while (Oledbreader.Read())
                {
                    pre_nright = b_totals = tax = adds = sprice = cash = bank = bill = card = nright = 0;
                    dr = dt.NewRow();
                    try
                    {
                        dr["ocode"] = Oledbreader["ocode"];
                        dr["onames"] = Oledbreader["onames"];
                        pre_nright = ConvertInt64(Oledbreader["pre_nright"].ToString());
                        b_totals = ConvertInt64(Oledbreader["b_totals"].ToString());
                        tax = ConvertInt64(Oledbreader["tax"].ToString());
                        adds = ConvertInt64(Oledbreader["adds"].ToString());
                        sprice = ConvertInt64(Oledbreader["sprice"].ToString());
                        cash = ConvertInt64(Oledbreader["cashs"].ToString());
                        bank = ConvertInt64(Oledbreader["banks"].ToString());
                        bill = ConvertInt64(Oledbreader["bills"].ToString());
                        card = ConvertInt64(Oledbreader["cards"].ToString());
                        nright = pre_nright + adds - sprice;
                        dr["pre_nright"] = com_clong(pre_nright.ToString(), true);
                        dr["sale"] = com_clong(b_totals.ToString(), true);
                        dr["tax"] = com_clong(tax.ToString(), true);
                        dr["adds"] = com_clong(adds.ToString(), true);
                        dr["price"] = com_clong(sprice.ToString(), true);
                        dr["cash"] = com_clong(cash.ToString(), true);
                        dr["bank"] = com_clong(bank.ToString(), true);
                        dr["bill"] = com_clong(bill.ToString(), true);
                        dr["card"] = com_clong(card.ToString(), true);
                        dr["nright"] = com_clong(nright.ToString(), true);
                        if (pre_nright == 0 && b_totals == 0 && tax == 0 && adds == 0 && sprice == 0 && nright == 0)
                        { }
                        else
                        {
                            pre_nright_all += pre_nright;
                            b_totals_all += b_totals;
                            tax_all += tax;
                            add_all += adds;
                            sprice_all += sprice;
                            cash_all += cash;
                            bank_all += bank;
                            bill_all += bill;
                            card_all += card;
                            nright_all += nright;

                            dt.Rows.Add(dr);
                        }
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // The closing total row appears only when the table holds at least one partner
                // row.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["onames"] = "(누계)";
                    dr["pre_nright"] = com_clong(pre_nright_all.ToString(), true);
                    dr["sale"] = com_clong(b_totals_all.ToString(), true);
                    dr["tax"] = com_clong(tax_all.ToString(), true);
                    dr["adds"] = com_clong(add_all.ToString(), true);
                    dr["price"] = com_clong(sprice_all.ToString(), true);
                    dr["cash"] = com_clong(cash_all.ToString(), true);
                    dr["bank"] = com_clong(bank_all.ToString(), true);
                    dr["bill"] = com_clong(bill_all.ToString(), true);
                    dr["card"] = com_clong(card_all.ToString(), true);
                    dr["nright"] = com_clong(nright_all.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }
        #endregion

    }

}
