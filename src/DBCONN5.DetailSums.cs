/*
 * Builds the sales-summary and payroll report tables for the display screens, each from one
 * Access-dialect query. The sales methods add up BuySell_products rows with atype=1 between two
 * dates, signing amounts by sub_type. They then walk the ordered reader and insert subtotal and
 * grand-total rows whose RowError text marks the row kind. The payroll methods fill tables through
 * Oledbadapter, with some columns pre-typed as Int64. Every method shares the instance's
 * Oledbcomm, Oledbreader and Oledbadapter, and all but the first replace the shared dt field, so
 * calls must not run at the same time. Errors go to exception(), and the table built so far is
 * still returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace selvalin
{
    public partial class DBCONN5//각 화면 별 DB 조회만 별로도 클래스 생성하여 수정화면에 포함하지 않도록 제조
    {
        #region office+product 별 거래처 입출고 요약 매출조회 2018-03-13
        /// <summary>
        /// Lists sales per product and office pair, with a subtotal row each time pstandard
        /// changes, another each time pname changes, and one grand total at the end. Both ranges
        /// are optional: an empty product1 or office1 turns that filter off, and then the matching
        /// second bound is ignored.
        /// </summary>
        public DataTable db_product_buy_sum2(string date1, string date2, string product1, string product2, string office1, string office2)
        {
            // date1,date2:date to date, product1,product2: 품목코드+구분+품명+규격+품종 between ~ and, office1,office2: 거래처코드+상호 between ~ and
            //xml변수초기화
            xml_load();
            string sql = "";

            // Columns are added without a type, so they default to string and hold the text
            // returned by com and com_clong. Subtotal rows fill only onames and the four amount
            // columns.
            DataTable final = new DataTable("data");
            final.Columns.Add("pcode");
            final.Columns.Add("pname");
            final.Columns.Add("pstandard");
            final.Columns.Add("pdstandard");
            final.Columns.Add("ocode");
            final.Columns.Add("onames");
            final.Columns.Add("unit");
            final.Columns.Add("supply");
            final.Columns.Add("tax");
            final.Columns.Add("total_price");

            DataTable product = new DataTable("product"); DataRow dr;
            DateTime Day1 = Convert.ToDateTime(date1);
            DateTime Day2 = Convert.ToDateTime(date2);

            // If the dates arrive reversed they are swapped, so Day1 is never later than Day2 and
            // the BETWEEN below still matches.
            if (Convert.ToDateTime(date1) > Convert.ToDateTime(date2))
            {
                Day1 = Convert.ToDateTime(date2);
                Day2 = Convert.ToDateTime(date1);
            }

            // There are three levels of running sums. total covers the whole report and is never
            // reset. pname is reset at each product-name break, and extn at each pstandard break.
            double sum_total_unit2 = 0; double sum_total_supply2 = 0; double sum_total_tax2 = 0; double sum_total_price2 = 0;
            double sum_pname_unit2 = 0; double sum_pname_supply2 = 0; double sum_pname_tax2 = 0; double sum_pname_price2 = 0;
            double sum_extn_unit2 = 0; double sum_extn_supply2 = 0; double sum_extn_tax2 = 0; double sum_extn_price2 = 0;


            // These hold the previous row's pname and pstandard. An empty string means no row has
            // been read yet, so the first row emits no subtotal.
            string old_pname = "", old_standard = "";

            #region data
            try
            {
                System.Windows.Forms.Application.DoEvents();
                sql = "SELECT DISTINCT(p_num),S1.pcode,S1.pname,S1.pstandard,S1.pdstandard,o_num,S2.ocode,S2.onames,";
                // A sub_type 2 row counts its unit as negative, and every other sub_type counts it
                // as positive. For example, units 10 (sub_type 7), 3 (sub_type 2) and 4 (sub_type
                // 5) sum to 11.
                sql += "SUM(IIF(sub_type in (2),unit*-1,unit)) AS units,";
                // Supply and tax are counted only for sub_type 7 and 10 (positive) and sub_type 2
                // (negative); any other sub_type adds 0. For example, supplies of 1000 (sub_type
                // 7), 300 (sub_type 2) and 50 (sub_type 5) give 700.
                sql += "SUM(IIF((sub_type in (7,10)),supply_price,IIF((sub_type=2),-1*(supply_price),0))) AS supply,";
                sql += "SUM(IIF((sub_type in (7,10)),tax_price,IIF((sub_type=2),-1*(tax_price),0))) AS tax ";
                sql += "FROM ((BuySell_products as S0 ";
                sql += "LEFT OUTER JOIN (SELECT num,pcode,pname,pstandard,pdstandard FROM Products";
                // OleDb binds parameters by position, not by name. The product bounds are added
                // before the office bounds because the product condition comes first in the SQL
                // text.
                Oledbcomm.Parameters.Clear();
                if (product1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@product1", product1);
                    Oledbcomm.Parameters.AddWithValue("@product2", product2);
                    // The bounds are compared as strings against the comma-joined
                    // pcode,pname,pstandard,pdstandard, so product1 and product2 must be given in
                    // that same joined form.
                    sql += " where pcode+','+pname+','+pstandard+','+pdstandard between @product1 and @product2";
                }
                sql += ") AS S1 ON (S1.num=S0.p_num)) ";
                // Only offices with otype 1, 3 or 4 can be matched.
                sql += "LEFT OUTER JOIN (SELECT num,ocode,onames FROM Office where otype in (1,3,4)";
                sql += ") AS S2 ON(S2.num=S0.o_num)) ";
                // Requiring p_num=S1.num and o_num=S2.num drops sale rows whose product or office
                // was filtered out of the subqueries, so both outer joins act as inner joins. The
                // date bounds are written into the text as cdate literals.
                sql += "where atype=1 and p_num=S1.num and o_num=S2.num and bsdate between cdate('" + make_start(Day1, "day") + "') and cdate('" + make_end(Day2, "day") + "') ";
                if (office1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@office1", office1);
                    Oledbcomm.Parameters.AddWithValue("@office2", office2);
                    sql += " and S2.ocode+','+S2.onames between @office1 and @office2 ";
                }
                // Grouping by both product and office fields yields one row per product and office
                // pair.
                sql += "GROUP BY p_num,pcode,pname,pstandard,pdstandard,o_num,S1.num,S2.num,ocode,onames ";
                // The loop's break logic depends on this order. Rows with the same pname and
                // pstandard must be adjacent, or a group would be split into several subtotals.
                sql += "ORDER BY S1.pcode,S1.pname,S1.pstandard,S1.pdstandard,S2.ocode,S2.onames";

                Oledbcomm.CommandText = sql;

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // Rows A/S1, A/S2 and B/S3 (pname/pstandard) produce the following. The
                        // second row emits the S1 subtotal, and the third emits the S2 subtotal.
                        // The pname check below then emits the A subtotal.
                        if ((old_pname != "") && (old_standard != Oledbreader["pstandard"].ToString()))
                        {
                            dr = final.NewRow();
                            // The RowError text labels the row kind and also makes the row report
                            // HasErrors, which lets readers of the table tell summary rows from
                            // detail rows.
                            dr.RowError = "규격별합계";
                            dr["onames"] = "(규격합계:" + old_standard + ")";
                            dr["unit"] = com(sum_extn_unit2.ToString(), true, "unit");
                            dr["supply"] = com_clong(sum_extn_supply2.ToString(), true);
                            dr["tax"] = com_clong(sum_extn_tax2.ToString(), true);
                            dr["total_price"] = com_clong(sum_extn_price2.ToString(), true);
                            final.Rows.Add(dr);
                            sum_extn_unit2 = 0; sum_extn_supply2 = 0; sum_extn_tax2 = 0; sum_extn_price2 = 0;
                            old_standard = Oledbreader["pstandard"].ToString();

                        }
                        else if (old_standard == "")
                        {
                            old_standard = Oledbreader["pstandard"].ToString();

                        }
                        // This is checked after the pstandard break, so when both values change
                        // the standard subtotal row comes before the product subtotal row.
                        if ((old_pname != "") && (old_pname != Oledbreader["pname"].ToString()))
                        {
                            dr = final.NewRow();
                            dr.RowError = "품목별합계";
                            dr["onames"] = "(품목합계:" + old_pname + ")";
                            dr["unit"] = com(sum_pname_unit2.ToString(), true, "unit");
                            dr["supply"] = com_clong(sum_pname_supply2.ToString(), true);
                            dr["tax"] = com_clong(sum_pname_tax2.ToString(), true);
                            dr["total_price"] = com_clong(sum_pname_price2.ToString(), true);
                            final.Rows.Add(dr);
                            sum_pname_unit2 = 0; sum_pname_supply2 = 0; sum_pname_tax2 = 0; sum_pname_price2 = 0;
                            old_pname = Oledbreader["pname"].ToString(); old_standard = Oledbreader["pstandard"].ToString();

                        }
                        else if (old_pname == "")
                        {
                            old_pname = Oledbreader["pname"].ToString(); old_standard = Oledbreader["pstandard"].ToString();

                        }

                        dr = final.NewRow();
                        dr["pcode"] = Oledbreader["pcode"];
                        dr["pname"] = Oledbreader["pname"];
                        dr["pstandard"] = Oledbreader["pstandard"];
                        dr["pdstandard"] = Oledbreader["pdstandard"];
                        dr["ocode"] = Oledbreader["ocode"];
                        dr["onames"] = Oledbreader["onames"];
                        dr["unit"] = com(Oledbreader["units"].ToString(), true, "unit");
                        dr["supply"] = com_clong(Oledbreader["supply"].ToString(), true);
                        dr["tax"] = com_clong(Oledbreader["tax"].ToString(), true);
                        dr["total_price"] = com_clong((Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString())).ToString(), true);

                        final.Rows.Add(dr);
                        // 누계
                        sum_total_unit2 += Convert.ToDouble(Oledbreader["units"].ToString());
                        // Each pair's amounts are added to all three levels at once, so a subtotal
                        // row only has to print its level's sums and reset them.
                        sum_total_supply2 += Convert.ToDouble(Oledbreader["supply"].ToString());
                        sum_total_tax2 += Convert.ToDouble(Oledbreader["tax"].ToString());
                        sum_total_price2 += Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString());
                        //품목별합계
                        sum_pname_unit2 += Convert.ToDouble(Oledbreader["units"].ToString());
                        sum_pname_supply2 += Convert.ToDouble(Oledbreader["supply"].ToString());
                        sum_pname_tax2 += Convert.ToDouble(Oledbreader["tax"].ToString());
                        sum_pname_price2 += Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString());
                        //규격별합계
                        sum_extn_unit2 += Convert.ToDouble(Oledbreader["units"].ToString());
                        sum_extn_supply2 += Convert.ToDouble(Oledbreader["supply"].ToString());
                        sum_extn_tax2 += Convert.ToDouble(Oledbreader["tax"].ToString());
                        sum_extn_price2 += Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString());
                    }
                    catch (Exception err)
                    {
                        // A failure on one row is reported and reading continues with the next
                        // row. Sums that were already added for that row stay in the totals.
                        exception(err.ToString());
                    }

                }

                // The reader must be closed before Oledbcomm can run another command.
                Oledbreader.Close();

                // The last group never meets a break inside the loop, so its standard and product
                // subtotals are written here, followed by the grand total. No trailer rows are
                // added to an empty result.
                if (final.Rows.Count != 0)
                {
                    dr = final.NewRow();
                    dr.RowError = "규격별합계";
                    dr["onames"] = "(규격합계:" + old_standard + ")";
                    dr["unit"] = com(sum_extn_unit2.ToString(), true, "unit");
                    dr["supply"] = com_clong(sum_extn_supply2.ToString(), true);
                    dr["tax"] = com_clong(sum_extn_tax2.ToString(), true);
                    dr["total_price"] = com_clong(sum_extn_price2.ToString(), true);
                    final.Rows.Add(dr);

                    dr = final.NewRow();
                    dr.RowError = "품목별합계";
                    dr["onames"] = "(품목합계:" + old_pname + ")";
                    dr["unit"] = com(sum_pname_unit2.ToString(), true, "unit");
                    dr["supply"] = com_clong(sum_pname_supply2.ToString(), true);
                    dr["tax"] = com_clong(sum_pname_tax2.ToString(), true);
                    dr["total_price"] = com_clong(sum_pname_price2.ToString(), true);
                    final.Rows.Add(dr);

                    dr = final.NewRow();
                    dr.RowError = "누계";
                    dr["onames"] = "(누계)";
                    dr["unit"] = com(sum_total_unit2.ToString(), true, "unit");
                    dr["supply"] = com_clong(sum_total_supply2.ToString(), true);
                    dr["tax"] = com_clong(sum_total_tax2.ToString(), true);
                    dr["total_price"] = com_clong(sum_total_price2.ToString(), true);
                    final.Rows.Add(dr);
                }
            }
            catch (Exception err)
            {

                exception(err.ToString());
            }

            return final;

            #endregion
        } // Datatable db_product_buy_sum2()
        #endregion

        #region product(품목) 조회 2018-03-06
        /// <summary>
        /// Lists every product's sales in the date range. Products with zero units and zero supply
        /// are dropped. A subtotal row is added whenever pcode changes, and a grand total at the
        /// end.
        /// </summary>
        public DataTable db_product_buy_total_sum(string date1, string date2, string product1, string product2)
        {
            //xml변수초기화
            xml_load();
            string sql = "";

            // This replaces the shared dt field, so a table returned by an earlier call on the
            // same instance is no longer referenced here.
            dt = new DataTable("final");
            dt.Columns.Add("pcode");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("unit");
            dt.Columns.Add("supply_price");
            dt.Columns.Add("tax_price");
            dt.Columns.Add("total_price");

            DateTime Day1 = Convert.ToDateTime(date1);
            DateTime Day2 = Convert.ToDateTime(date2);

            // Reversed dates are swapped so Day1 is the earlier one.
            if (Convert.ToDateTime(date1) > Convert.ToDateTime(date2))
            {
                Day1 = Convert.ToDateTime(date2);
                Day2 = Convert.ToDateTime(date1);
            }

            DataRow dr;

            // pu_ holds sums for the current pcode group and is reset at each break. total holds
            // the whole report.
            double pu_total_unit = 0;
            double pu_total_supply = 0;
            double pu_total_tax = 0;
            double pu_total_price = 0;

            double total_unit2 = 0;
            double total_supply2 = 0;
            double total_tax2 = 0;
            double total_price2 = 0;

            string old_num = "";
            string old_pname = "";

            #region data
            try
            {
                sql = "SELECT P.num,pcode,pname,pstandard,pdstandard, ";
                // Products with no sales in the range get NULL from the outer join, and
                // IIf(IsNull(...)) turns that into 0.
                sql += "IIf(IsNull(S2.uni2),0,S2.uni2) AS units2, ";
                sql += "IIf(IsNull(S2.sprice2),0,S2.sprice2) AS sprices2, ";
                sql += "IIf(IsNull(S2.tprice2),0,S2.tprice2) AS tprices2 ";
                sql += "FROM   ( Products AS P ";
                sql += "LEFT OUTER JOIN ";
                // Sales are added up per p_num inside the subquery, with the same signs used by
                // db_product_buy_sum2. The date filter sits in the subquery, so it does not remove
                // products from the outer list.
                sql += "(SELECT p_num, SUM(IIF(sub_type in (2),unit*-1,unit)) AS uni2, ";
                sql += "SUM(IIF((sub_type in (7,10)),supply_price,IIF((sub_type=2),-1*(supply_price),0))) AS sprice2, ";
                sql += "SUM(IIF((sub_type in (7,10)),tax_price,IIF((sub_type=2),-1*(tax_price),0))) AS tprice2 ";
                sql += "FROM    BuySell_Products AS S2 ";
                sql += "WHERE atype=1";
                sql += " AND (bsdate between cdate('" + make_start(Day1, "day") + "') and cdate('" + make_end(Day2, "day") + "')) ";
                sql += "GROUP BY p_num ";
                sql += ")  AS S2 ON(P.num = S2.p_num))";

                // Parameters are cleared and filled only when a product range is given. The
                // product condition then goes into the outer WHERE.
                if (product1 != "")
                {
                    Oledbcomm.Parameters.Clear();//쿼리인젝션 대비
                    Oledbcomm.Parameters.AddWithValue("@product1", product1);
                    Oledbcomm.Parameters.AddWithValue("@product2", product2);
                    sql += " where pcode+','+pname+','+pstandard+','+pdstandard between @product1 and @product2";
                }

                sql += " order by pcode,pname,pstandard,pdstandard";

                Oledbcomm.CommandText = sql;

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // This compares the text of the values. A product whose units and supply
                        // both read "0" is skipped even if its tax is not zero.
                        if ((Oledbreader["units2"].ToString() != "0") || (Oledbreader["sprices2"].ToString() != "0"))
                        {
                            // old_num holds the previous pcode. The subtotal covers all adjacent
                            // rows sharing a pcode, and it is labelled with the pname of that
                            // group's first row.
                            if ((old_num != "") && (old_num != Oledbreader["pcode"].ToString()))
                            {
                                dr = dt.NewRow();
                                dr.RowError = "품목별합계";
                                // The label is written into the pstandard column, because this
                                // table has no office column.
                                dr["pstandard"] = "(품목합계:" + old_pname + ")";
                                dr["unit"] = com(pu_total_unit.ToString(), true, "unit");
                                dr["supply_price"] = com_clong(pu_total_supply.ToString(), true);
                                dr["tax_price"] = com_clong(pu_total_tax.ToString(), true);
                                dr["total_price"] = com_clong(pu_total_price.ToString(), true);
                                dt.Rows.Add(dr);
                                old_num = Oledbreader["pcode"].ToString();
                                old_pname = Oledbreader["pname"].ToString();
                                pu_total_unit = 0; pu_total_supply = 0; pu_total_tax = 0; pu_total_price = 0;
                            }
                            else if (old_num == "")
                            {
                                old_num = Oledbreader["pcode"].ToString();
                                old_pname = Oledbreader["pname"].ToString();
                            }

                            dr = dt.NewRow();
                            dr["pcode"] = Oledbreader["pcode"];
                            dr["pname"] = Oledbreader["pname"];
                            dr["pstandard"] = Oledbreader["pstandard"];
                            dr["pdstandard"] = Oledbreader["pdstandard"];
                            dr["unit"] = com(Oledbreader["units2"].ToString(), true, "unit");
                            dr["supply_price"] = com_clong(Oledbreader["sprices2"].ToString(), true);
                            dr["tax_price"] = com_clong(Oledbreader["tprices2"].ToString(), true);
                            dr["total_price"] = com_clong((Convert.ToDouble(Oledbreader["sprices2"].ToString()) + Convert.ToDouble(Oledbreader["tprices2"].ToString())).ToString(), true);
                            dt.Rows.Add(dr);
                            //품목별합계
                            pu_total_unit += Convert.ToDouble(Oledbreader["units2"].ToString());
                            pu_total_supply += Convert.ToDouble(Oledbreader["sprices2"].ToString());
                            pu_total_tax += Convert.ToDouble(Oledbreader["tprices2"].ToString());
                            pu_total_price += Convert.ToDouble(Oledbreader["sprices2"].ToString()) + Convert.ToDouble(Oledbreader["tprices2"].ToString());
                            //누계
                            total_unit2 += Convert.ToDouble(Oledbreader["units2"].ToString());
                            total_supply2 += Convert.ToDouble(Oledbreader["sprices2"].ToString());
                            total_tax2 += Convert.ToDouble(Oledbreader["tprices2"].ToString());
                            total_price2 += Convert.ToDouble(Oledbreader["sprices2"].ToString()) + Convert.ToDouble(Oledbreader["tprices2"].ToString());
                        }
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }

                Oledbreader.Close();
                // This closes the last pcode group and appends the grand total, but only when at
                // least one product row was kept.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "품목별합계";
                    dr["pstandard"] = "(품목합계:" + old_pname + ")";
                    dr["unit"] = com(pu_total_unit.ToString(), true, "unit");
                    dr["supply_price"] = com_clong(pu_total_supply.ToString(), true);
                    dr["tax_price"] = com_clong(pu_total_tax.ToString(), true);
                    dr["total_price"] = com_clong(pu_total_price.ToString(), true);
                    dt.Rows.Add(dr);

                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["pstandard"] = "(누계)";
                    dr["unit"] = com(total_unit2.ToString(), true, "unit");
                    dr["supply_price"] = com_clong(total_supply2.ToString(), true);
                    dr["tax_price"] = com_clong(total_tax2.ToString(), true);
                    dr["total_price"] = com_clong(total_price2.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception err)
            {

                exception(err.ToString());
            }

            #endregion
            return dt;
        } // Datatable db_product_buy_total_sum()
        #endregion

        #region office(업체) 조회 2018-03-06
        /// <summary>
        /// Lists per-office sales totals for offices of otype 1 or 3, with one grand total row. The
        /// method has no intermediate subtotals.
        /// </summary>
        public DataTable db_office_sale_total_sum(string date1, string date2, string office1, string office2)
        {
            //xml변수초기화
            xml_load();
            string sql = "";

            // Like the other methods, this replaces the shared dt field with a fresh, untyped
            // table.
            dt = new DataTable("final");
            dt.Columns.Add("ocode");
            dt.Columns.Add("oname");
            dt.Columns.Add("unit");
            dt.Columns.Add("supply");
            dt.Columns.Add("tax");
            dt.Columns.Add("total");
            DateTime Day1 = Convert.ToDateTime(date1);
            DateTime Day2 = Convert.ToDateTime(date2);

            if (Convert.ToDateTime(date1) > Convert.ToDateTime(date2))
            {
                Day1 = Convert.ToDateTime(date2);
                Day2 = Convert.ToDateTime(date1);
            }

            DataRow dr;

            double total_unit2 = 0;
            double total_supply2 = 0;
            double total_tax2 = 0;
            double total_price2 = 0;

            double units2 = 0;
            double sprices2 = 0;
            double tprices2 = 0;

            #region data
            try
            {
                sql = "SELECT O.num,ocode,onames, ";
                sql += "IIf(IsNull(S2.uni2),0,S2.uni2) AS units2, ";
                sql += "IIf(IsNull(S2.sprice2),0,S2.sprice2) AS sprices2, ";
                sql += "IIf(IsNull(S2.tprice2),0,S2.tprice2) AS tprices2 ";
                sql += "FROM   ( Office AS O ";
                sql += "LEFT OUTER JOIN ";
                // Sales are added up per o_num inside the subquery, with the same sub_type signs
                // as the product queries. Offices with no sales come back as zeros through the
                // IIf(IsNull(...)) wrappers.
                sql += "(SELECT o_num, SUM(IIF(sub_type in (2),unit*-1,unit)) AS uni2, ";
                sql += "SUM(IIF((sub_type in (7,10)),supply_price,IIF((sub_type=2),-1*(supply_price),0))) AS sprice2, ";
                sql += "SUM(IIF((sub_type in (7,10)),tax_price,IIF((sub_type=2),-1*(tax_price),0))) AS tprice2 ";
                sql += "FROM    BuySell_Products AS S2 ";
                sql += "WHERE atype=1";
                sql += " AND (bsdate between cdate('" + make_start(Day1, "day") + "') and cdate('" + make_end(Day2, "day") + "')) ";
                sql += "GROUP BY o_num ";
                sql += ")  AS S2 ON(O.num = S2.o_num))";

                if (office1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@office1", office1);
                    Oledbcomm.Parameters.AddWithValue("@office2", office2);
                    // The office range and the otype filter are appended together. The else branch
                    // applies otype (1,3) alone, so that restriction holds either way.
                    sql += " where ocode+','+onames between @office1 and @office2"; sql += " and O.otype in (1,3) ";
                }
                else
                    sql += " where O.otype in (1,3) ";

                sql += " order by ocode,onames";

                Oledbcomm.CommandText = sql;

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // The three amounts are converted once into locals, so the skip test, the
                        // total and the accumulation all use the same numbers.
                        units2 = Convert.ToDouble(Oledbreader["units2"].ToString());
                        sprices2 = Convert.ToDouble(Oledbreader["sprices2"].ToString());
                        tprices2 = Convert.ToDouble(Oledbreader["tprices2"].ToString());

                        // An office with zero units and zero supply is left out of the table and
                        // the totals, even if its tax is not zero.
                        if ((units2 == 0) && (sprices2 == 0))
                            continue;

                        dr = dt.NewRow();
                        dr["ocode"] = Oledbreader["ocode"];
                        dr["oname"] = Oledbreader["onames"];
                        dr["unit"] = com(Oledbreader["units2"].ToString(), true, "unit");
                        dr["supply"] = com_clong(Oledbreader["sprices2"].ToString(), true);
                        dr["tax"] = com_clong(Oledbreader["tprices2"].ToString(), true);
                        dr["total"] = com_clong((sprices2 + tprices2).ToString(), true);

                        if ((units2 == 0) && (sprices2 == 0))
                            continue;

                        dt.Rows.Add(dr);

                        // Totals are added only after the row is in the table, so the grand total
                        // equals the sum of the listed rows.
                        total_unit2 += units2;
                        total_supply2 += sprices2;
                        total_tax2 += tprices2;
                        total_price2 += sprices2 + tprices2;
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }

                Oledbreader.Close();
                // The single trailer row puts its label in the oname column. It is added only when
                // some office was listed.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["oname"] = "(누계)";
                    dr["unit"] = com(total_unit2.ToString(), true, "unit");
                    dr["supply"] = com_clong(total_supply2.ToString(), true);
                    dr["tax"] = com_clong(total_tax2.ToString(), true);
                    dr["total"] = com_clong(total_price2.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception err)
            {

                exception(err.ToString());
            }

            #endregion
            return dt;
        } // Datatable db_office_sale_total_sum()
        #endregion

        #region office sale total sum detail 2018-03-07
        /// <summary>
        /// Lists sales per office and product pair, grouped by office, with a subtotal row per
        /// office name and a grand total. Either range is optional.
        /// </summary>
        public DataTable db_office_sale_total_sum_detail(string date1, string date2, string office1, string office2, string product1, string product2)
        {
            //xml변수초기화
            xml_load();
            string sql = "";

            dt = new DataTable();
            dt.Columns.Add("ocode");
            dt.Columns.Add("oname");
            dt.Columns.Add("pcode");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("unit");
            dt.Columns.Add("supply_price");
            dt.Columns.Add("tax_price");
            dt.Columns.Add("total_price");

            DataTable office = new DataTable("office");

            DateTime Day1 = Convert.ToDateTime(date1);
            DateTime Day2 = Convert.ToDateTime(date2);

            if (Convert.ToDateTime(date1) > Convert.ToDateTime(date2))
            {
                Day1 = Convert.ToDateTime(date2);
                Day2 = Convert.ToDateTime(date1);
            }

            DataRow dr;

            double sum_unit = 0;
            double sum_supply_sprices = 0;
            double sum_tax_sprices = 0;
            double sum_price_sprices = 0;

            double sum_total_unit = 0;
            double sum_total_supply_sprices = 0;
            double sum_total_tax_sprices = 0;
            double sum_total_price_sprices = 0;

            string old_num = "";

            #region data
            try
            {
                sql = "SELECT DISTINCT(o_num),S1.ocode,S1.onames,p_num,S2.pcode,S2.pname,S2.pstandard,S2.pdstandard,";
                sql += "SUM(IIF(sub_type in (2),unit*-1,unit)) AS units, ";
                sql += "SUM(IIF((sub_type in (7,10)),supply_price,IIF((sub_type=2),-1*(supply_price),0))) AS supply,";
                sql += "SUM(IIF((sub_type in (7,10)),tax_price,IIF((sub_type=2),-1*(tax_price),0))) AS tax ";
                sql += "FROM ((BuySell_products as S0 ";
                // The Office subquery already has a WHERE on otype, so the office range is
                // attached with AND. The office parameters are added before the product ones,
                // which matches their order in the SQL text.
                sql += "LEFT OUTER JOIN (SELECT num,ocode,onames FROM Office where otype in (1,3)";
                Oledbcomm.Parameters.Clear();
                if (office1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@office1", office1);
                    Oledbcomm.Parameters.AddWithValue("@office2", office2);
                    sql += " and (ocode+','+onames between @office1 and @office2) ";
                }
                sql += ") AS S1 ON (S1.num=S0.o_num)) ";
                sql += "LEFT OUTER JOIN (SELECT num,pcode,pname,pstandard,pdstandard FROM Products";
                // The Products subquery has no other condition, so the product range opens with
                // WHERE. product2 is used only when product1 is given.
                if (product1 != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@product1", product1);
                    Oledbcomm.Parameters.AddWithValue("@product2", product2);
                    sql += " where pcode+','+pname+','+pstandard+','+pdstandard between @product1 and @product2 ";
                }
                sql += ") AS S2 ON(S2.num=S0.p_num)) ";
                // As in db_product_buy_sum2, matching o_num and p_num against the subquery keys
                // removes sales whose office or product was filtered out.
                sql += "where atype=1 and o_num=S1.num and p_num=S2.num and bsdate between cdate('" + make_start(Day1, "day") + "') and cdate('" + make_end(Day2, "day") + "') ";
                sql += "GROUP BY p_num,pcode,pname,pstandard,pdstandard,o_num,S1.num,S2.num,ocode,onames ";
                // Office columns lead the sort, so all rows of one office are adjacent for the
                // break test below.
                sql += "ORDER BY S1.ocode,S1.onames,S2.pcode,S2.pname,S2.pstandard,S2.pdstandard";

                Oledbcomm.CommandText = sql;

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // The break compares onames only, and old_num holds that name. For
                        // example, rows for office X, X, Y put the X subtotal between the second
                        // and third rows.
                        if ((old_num != "") && (old_num != Oledbreader["onames"].ToString()))
                        {
                            dr = dt.NewRow();
                            dr.RowError = "업체별합계";
                            // Office subtotal labels go into the pname column.
                            dr["pname"] = "(업체합계:" + old_num + ")";
                            dr["unit"] = com(sum_unit.ToString(), true, "unit");
                            dr["supply_price"] = com_clong(sum_supply_sprices.ToString(), true);
                            dr["tax_price"] = com_clong(sum_tax_sprices.ToString(), true);
                            dr["total_price"] = com_clong(sum_price_sprices.ToString(), true);
                            dt.Rows.Add(dr);
                            sum_unit = 0; sum_supply_sprices = 0; sum_tax_sprices = 0; sum_price_sprices = 0;
                            old_num = Oledbreader["onames"].ToString();

                        }
                        else if (old_num == "")
                        {
                            old_num = Oledbreader["onames"].ToString();

                        }
                        dr = dt.NewRow();
                        dr["ocode"] = Oledbreader["ocode"];
                        dr["oname"] = Oledbreader["onames"];
                        dr["pcode"] = Oledbreader["pcode"];
                        dr["pname"] = Oledbreader["pname"];
                        dr["pstandard"] = Oledbreader["pstandard"];
                        dr["pdstandard"] = Oledbreader["pdstandard"];
                        dr["unit"] = com(Oledbreader["units"].ToString(), true, "unit");
                        dr["supply_price"] = com_clong(Oledbreader["supply"].ToString(), true);
                        dr["tax_price"] = com_clong(Oledbreader["tax"].ToString(), true);
                        dr["total_price"] = com_clong((Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString())).ToString(), true);
                        dt.Rows.Add(dr);

                        // The first set of sums belongs to the current office and is reset at each
                        // break. The second set below runs for the whole report.
                        sum_unit += Convert.ToDouble(Oledbreader["units"].ToString());
                        sum_supply_sprices += Convert.ToDouble(Oledbreader["supply"].ToString());
                        sum_tax_sprices += Convert.ToDouble(Oledbreader["tax"].ToString());
                        sum_price_sprices += Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString());

                        sum_total_unit += Convert.ToDouble(Oledbreader["units"].ToString());
                        sum_total_supply_sprices += Convert.ToDouble(Oledbreader["supply"].ToString());
                        sum_total_tax_sprices += Convert.ToDouble(Oledbreader["tax"].ToString());
                        sum_total_price_sprices += Convert.ToDouble(Oledbreader["supply"].ToString()) + Convert.ToDouble(Oledbreader["tax"].ToString());

                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }

                }
                Oledbreader.Close();

                // This closes the last office's subtotal and appends the grand total, but only
                // when detail rows exist.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "업체별합계";
                    dr["pname"] = "(업체합계:" + old_num + ")";
                    dr["unit"] = com(sum_unit.ToString(), true, "unit");
                    dr["supply_price"] = com_clong(sum_supply_sprices.ToString(), true);
                    dr["tax_price"] = com_clong(sum_tax_sprices.ToString(), true);
                    dr["total_price"] = com_clong(sum_price_sprices.ToString(), true);
                    dt.Rows.Add(dr);

                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["pname"] = "(누계)";
                    dr["unit"] = com(sum_total_unit.ToString(), true, "unit");
                    dr["supply_price"] = com_clong(sum_total_supply_sprices.ToString(), true);
                    dr["tax_price"] = com_clong(sum_total_tax_sprices.ToString(), true);
                    dr["total_price"] = com_clong(sum_total_price_sprices.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception err)
            {

                exception(err.ToString());
            }

            #endregion
            return dt;
        } // Datatable db_office_sale_total_sum_detail()
        #endregion

        #region 급여항목 상세내역
        /// <summary>
        /// Totals salary amounts per EmpAttr item in the EmpAttr.group given. Rows are read from
        /// EmpRecv when group is "rec" and from EmpDeduct otherwise, grouped by item, year and
        /// month between the two months.
        /// </summary>
        public DataTable Print_EmpSalaryTotalAttr(DateTime startDT, DateTime endDT, string group)
        {
            dt = new DataTable("EmpSalaryTotal");
            // A null group is not "rec", so it selects EmpDeduct. The parameter below turns null
            // into "".
            string tablename = group == "rec" ? "EmpRecv" : "EmpDeduct";

            try
            {
                // price_total is created as Int64 before Fill, so the adapter loads the summed
                // price into that type. The other columns are added by Fill from the result
                // schema.
                dt.Columns.Add("price_total", typeof(Int64));
                Oledbcomm.Parameters.Clear();
                // @group is the only bound parameter. The table name and the month bounds are
                // placed into the text by string.Format.
                Oledbcomm.Parameters.AddWithValue("@group", group ?? "");
                // {1} is the table name and {2}/{3} are yyyy-MM bounds, while {0} is not
                // referenced. yy+'-'+mm is compared as a string, so a month stored without a
                // leading zero sorts wrongly: "3" sorts after "12". Items with no rows in range
                // still appear through the left join, with a null price_total and the literal
                // label as yy.
                Oledbcomm.CommandText = string.Format(@"SELECT attr_name, {1}.price_total as price_total, 
IIF(isnull({1}.yy), '미사용', {1}.yy) as yy, {1}.mm as mm
From 
(EmpAttr LEFT OUTER JOIN (SELECT SUM(price) as price_total, attr_num, yy, mm 
FROM {1} where {1}.yy+'-'+{1}.mm >= '{2}' and {1}.yy+'-'+{1}.mm <= '{3}' GROUP BY attr_num, yy, mm) as {1} ON EmpAttr.num = {1}.attr_num)
WHERE EmpAttr.group=@group

"
, group, tablename, startDT.ToString("yyyy-MM"),endDT.ToString("yyyy-MM"))
  ;
                // Fill opens and closes the connection as needed and appends the rows to dt.
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        } // DataTable Print_EmpSalaryTotalAttr()
        #endregion

        #region 급여합계표
        // 인건비의 손익계산에서 '총인건비' 항목과 연계한 급여합계표
        public DataTable Db_EmpSalaryTotal(DateTime startDT, DateTime endDT, string selector, string search_txt)
        {

            // Returns the salary records whose complete_recv falls between the two days,
            // optionally filtered by a name substring. When selector is "y", rows are summed per
            // year; otherwise each record is listed with a yymm column.
            dt = new DataTable();
            string search_add = "";
            // search_txt.Trim() runs before the try block, so a null search_txt throws out of this
            // method instead of reaching exception().
            Oledbcomm.Parameters.Clear();
            if (search_txt.Trim() != "")
            {
                search_add = "and EmpSalary.uname Like @search_txt";
                // Wrapping the text in % makes LIKE match any uname that contains it. The value is
                // bound as @search_txt, and search_add only inserts the placeholder.
                Oledbcomm.Parameters.AddWithValue("@search_txt", "%" + search_txt + "%");
            }
            // These amount columns are pre-typed Int64, so Fill loads the sums into that type
            // instead of taking the provider's type.
            dt.Columns.Add("price_recv", typeof(Int64));
            dt.Columns.Add("price_basic", typeof(Int64));
            dt.Columns.Add("price_benefit", typeof(Int64));
            dt.Columns.Add("price_deduct", typeof(Int64));
            dt.Columns.Add("price_total", typeof(Int64));

            try
            {

                // The "y" branch adds up each amount per yy, part_name, ustatus, uname and stype.
                // price_total is basic plus benefit, and price_recv and price_deduct are not part
                // of it.
                if (selector == "y")
                {
                    // complete_recv is compared as text with yyyy-MM-dd bounds.
                    Oledbcomm.CommandText = string.Format(@"SELECT EmpSalary.yy as yy, EmpSalary.stype as stype , EmpSalary.part_name, EmpSalary.ustatus, EmpSalary.uname, sum(EmpSalary.price_recv) as price_recv, sum(EmpSalary.price_basic) as price_basic , sum(EmpSalary.price_benefit) as price_benefit, sum(EmpSalary.price_deduct) as price_deduct, sum(EmpSalary.price_basic + EmpSalary.price_benefit) as price_total  From EmpSalary WHERE (EmpSalary.complete_recv <>'' or EmpSalary.complete_recv <>' ') and complete_recv between '{0}' and '{1}' {2} GROUP BY EmpSalary.yy, part_name, ustatus, uname, stype", startDT.ToString("yyyy-MM-dd"), endDT.ToString("yyyy-MM-dd"), search_add);
                }
                else
                {
                    // The other branch lists each record unsummed and adds yymm as yy+'-'+mm for
                    // display.
                    Oledbcomm.CommandText = string.Format(@"SELECT EmpSalary.yy as yy, EmpSalary.mm as mm, (EmpSalary.yy+'-'+EmpSalary.mm) as yymm, EmpSalary.stype as stype , EmpSalary.part_name, EmpSalary.ustatus, EmpSalary.uname, EmpSalary.price_recv as price_recv, EmpSalary.price_basic as price_basic ,EmpSalary.price_benefit as price_benefit, EmpSalary.price_deduct as price_deduct, EmpSalary.price_basic + EmpSalary.price_benefit as price_total From EmpSalary WHERE (EmpSalary.complete_recv <>'' or EmpSalary.complete_recv <>' ') and complete_recv between '{0}' and '{1}' {2} ", startDT.ToString("yyyy-MM-dd"), endDT.ToString("yyyy-MM-dd"), search_add);
                }
               

                // Both branches return dt. On an error, whatever rows Fill loaded before the
                // failure are returned.
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return dt;
            }
        } // DataTable Db_EmpSalaryTotal()
        #endregion

        #region 조회조건 where절 생성
        /// <summary>
        /// Builds a condition fragment, without a leading WHERE, from columns and paired bounds.
        /// Bounds for column idx are where[idx*2] and where[idx*2+1], so where needs at least twice
        /// as many entries as column_name. Bounds are inserted into the text unquoted, and an empty
        /// result means no conditions.
        /// </summary>
        private string Diagram_where(string[] column_name, string[] where, bool day_check)
        {
            string sql = "";
            int where_check = 0;

            try
            {
                for (int idx = 0; idx < column_name.Length; idx++)
                {
                    // The "and " joiner is added only when an earlier column produced a condition
                    // and this pair has a bound. Pairs with both bounds empty add nothing at all.
                    if ((where_check != 0) && (where[idx * 2] != "" || where[idx * 2 + 1] != ""))
                        sql += "and ";

                    // Equal, non-empty bounds become an equality test. For example, "5","5" on
                    // o_num gives "(o_num=5) ".
                    if ((where[idx * 2] == where[idx * 2 + 1]) && (where[idx * 2] != ""))
                    {
                        // Only the first column can be a date. ToString("u") gives "yyyy-MM-dd
                        // HH:mm:ssZ", and Substring(0,10) keeps the date part inside cdate(...).
                        if ((idx == 0) && day_check)
                            sql += "(" + column_name[idx] + " between cdate('" + make_start(Convert.ToDateTime(where[idx * 2]), "day").ToString("u").Substring(0, 10) + "') and cdate('" + make_end(Convert.ToDateTime(where[idx * 2 + 1]), "day").ToString("u").Substring(0, 10) + "'))";
                        else
                            sql += "(" + column_name[idx] + "=" + where[idx * 2] + ") ";
                        // where_check records that a condition was written, so later columns are
                        // prefixed with "and ".
                        where_check = 1;
                    }
                    else if (where[idx * 2] != where[idx * 2 + 1])
                    {
                        // When the bounds differ, a BETWEEN is built. For a first-column date both
                        // bounds are parsed, so an empty bound throws and the catch reports it.
                        if ((idx == 0) && day_check)
                            sql += "(" + column_name[idx] + " between cdate('" + make_start(Convert.ToDateTime(where[idx * 2]), "day").ToString("u").Substring(0, 10) + "') and cdate('" + make_end(Convert.ToDateTime(where[idx * 2 + 1]), "day").ToString("u").Substring(0, 10) + "'))";
                        else
                            sql += "(" + column_name[idx] + " between " + where[idx * 2] + " and " + where[idx * 2 + 1] + ") ";
                        // The same marker is set here as in the equality branch.
                        where_check = 1;
                    }
                }
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }

            // If an exception stops the loop, the conditions built up to that point are still
            // returned.
            return sql;
        } // string Diagram_where()
        #endregion
    }
}//namespace end
