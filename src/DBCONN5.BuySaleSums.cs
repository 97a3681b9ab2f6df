/*
 * Builds four report tables for a date range from the BuySell_Products, BuySell, Supply, Office
 * and Products tables: outgoing sales summed per office and per product, incoming purchases summed
 * per office, and a per-office balance statement. Each public method calls xml_load, puts the two
 * dates in order and composes Access SQL that sums an opening window before the start and a period
 * window inside the range. It then runs that SQL through the shared Oledbcomm command. Results go
 * into a new DataTable held in the shared dt field, with amounts formatted by com_clong or com,
 * and running sums that feed a totals row added only when at least one data row exists. Errors are
 * caught and handed to exception rather than rethrown, and dt is returned as far as it was filled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Sums outgoing rows (atype=2) per office for offices with otype 2, 3 or 4. Each office
        /// gets an opening figure from rows dated before the start and a period figure from rows
        /// inside the range. Merit is derived as revenue minus stock cost. Offices whose opening
        /// and period amounts are both zero are dropped, and a totals row is appended. office1 and
        /// office2 bound a text range; an empty office1 means no office filter.
        /// </summary>
        public DataTable db_office_sale_sum(string date_start, string date_end, string office1, string office2)
        {
            xml_load();
            Application.DoEvents();
            string sql = "";
            dt = new DataTable("all");
            // If the first date is later than the second, the two are swapped, so a range given
            // end-first covers the same days as one given start-first.
            DateTime db_start = Convert.ToDateTime(date_start);
            DateTime db_end = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                db_start = Convert.ToDateTime(date_end);
                db_end = Convert.ToDateTime(date_start);
            }
            try
            {
                string where_add = "";
                // OleDb binds parameters by position rather than by name, so @o1 must be added
                // before @o2 to match their order in the text. The range compares the text
                // "ocode,onames" character by character, so "10,X" sorts before "9,Y".
                if (office1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@o1", office1);
                    Oledbcomm.Parameters.AddWithValue("@o2", office2);
                    // where_add starts with AND because it is appended after the outer WHERE otype
                    // clause.
                    where_add = "AND O.ocode+','+O.onames between @o1 AND @o2 ";
                }
                // SQL 작성(업무구분:출고)
                sql = "SELECT O.num,ocode,onames, ";
                // The LEFT OUTER JOINs give nulls for an office with no rows in a window, and
                // IIf(IsNull(...),0,...) turns those into zeros so the parsing in the loop below
                // always sees a number.
                sql = sql + "IIf(IsNull(S1.uni1),0,S1.uni1) AS units1, ";
                sql = sql + "IIf(IsNull(S1.prices),0,S1.prices) AS pricess, ";
                sql = sql + "IIf(IsNull(S1.pricet),0,S1.pricet) AS pricest, ";
                sql = sql + "IIf(IsNull(S1.stock1),0,S1.stock1) AS stocks1, ";
                sql = sql + "IIf(IsNull(S2.uni2),0,S2.uni2) AS units2, ";
                sql = sql + "IIf(IsNull(S2.sprice2),0,S2.sprice2) AS sprices2, ";
                sql = sql + "IIf(IsNull(S2.tprice2),0,S2.tprice2) AS tprices2, ";
                sql = sql + "IIf(IsNull(S2.stock2),0,S2.stock2) AS stocks2 ";
                sql = sql + "FROM   ( Office AS O ";
                sql = sql + "LEFT OUTER JOIN ";
                sql = sql + "(SELECT o_num, SUM(unit) AS uni1, ";
                // Supply and tax amounts are signed by sub_type: 1 and 4 add, 8 subtracts, and any
                // other sub_type contributes 0. For example, rows of (sub_type 1, 1000), (sub_type
                // 8, 300) and (sub_type 5, 200) sum to 700.
                sql = sql + "SUM(IIF((sub_type in (1,4)),supply_price,IIF((sub_type=8),-1*(supply_price),0))) AS prices, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),tax_price,IIF((sub_type=8),-1*(tax_price),0))) AS pricet, ";
                // The opening cost counts sub-types 1 and 4 as positive and 8 as negative, as the
                // period cost below does; other sub-types add no cost to either figure.
                sql = sql + "SUM(stock_price*IIf((sub_type=8),(unit*-1),IIF((sub_type in (1,4)),unit,0))) AS stock1 ";
                sql = sql + "FROM    BuySell_Products AS S1 ";
                sql = sql + "WHERE atype=2";       //atype=2:출고
                // The opening window S1 takes rows strictly before make_start(db_start, "day"),
                // and the period window S2 takes rows from that same point through
                // make_end(db_end, "day") inclusive, so a row dated exactly at the start falls in
                // S2, not S1. The dates are spliced into the text as literals read by cdate; only
                // the office bounds are parameters.
                sql = sql + " AND (bsdate<cdate('" + make_start(db_start, "day") + "')) ";
                sql = sql + "GROUP BY o_num ";  //그룹화
                sql = sql + ")  AS S1 ON(O.num = S1.o_num)) ";
                sql = sql + "LEFT OUTER JOIN ";
                sql = sql + "(SELECT o_num, SUM(unit) AS uni2, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),supply_price,IIF((sub_type=8),-1*(supply_price),0))) AS sprice2, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),tax_price,IIF((sub_type=8),-1*(tax_price),0))) AS tprice2, ";
                // Cost is stock_price times a signed unit count. For example, stock_price 50 with
                // unit 10 at sub_type 1 gives 500, and unit 2 at sub_type 8 gives -100.
                sql = sql + "SUM(stock_price*IIf((sub_type=8),(unit*-1),IIF((sub_type in (1,4)),unit,0))) AS stock2 ";
                sql = sql + "FROM    BuySell_Products AS S2 ";
                sql = sql + "WHERE atype=2";       //atype=2:출고
                sql = sql + " AND (bsdate between cdate('" + make_start(db_start, "day") + "') and cdate('" + make_end(db_end, "day") + "')) ";
                sql = sql + "GROUP BY o_num ";  //그룹화
                // Because both joins are LEFT OUTER, every office passing this WHERE yields one
                // row even with no transactions; the loop below drops such rows.
                sql = sql + ")  AS S2 ON(O.num = S2.o_num) WHERE otype in (2,3,4) " + where_add;     //otype=2:판매, 3:매입판매, 4:구매판매
                sql = sql + " ORDER BY ocode,onames";
                //위에서부터(판매,매입판매,구매판매)
                dt.Columns.Add("ocode");
                dt.Columns.Add("onames");
                dt.Columns.Add("pre_price");    //기초금
                dt.Columns.Add("pre_merit");    //기초이익
                dt.Columns.Add("supply");       //판매
                dt.Columns.Add("amount");       //부가세
                dt.Columns.Add("price");        //합계액
                dt.Columns.Add("stock");        //매입가(원가)
                dt.Columns.Add("merit");        //당월이익
                dt.Columns.Add("final_price");  //잔  금
                dt.Columns.Add("final_merit");  //잔여이익
                // These totals accumulate across offices for the totals row; stock1 collects each
                // row's period cost stock2.
                Int64 price_s, price_v;
                Int64 pre_price = 0; //기초금
                Int64 price2_s = 0, price2_v = 0, price = 0; //매출금
                Int64 price0 = 0; //매출금
                Int64 pre_price0 = 0; //기초금
                double stock1 = 0, stock2 = 0;   //기초이익,당월이익
                double pre_merit1 = 0; //기초이익
                double merit1 = 0, merit = 0, final_merit = 0;
                // Any parameters added above are still on the command and bind to the placeholders
                // in where_add.
                Oledbcomm.CommandText = sql;
                try
                {
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                // Each row is converted inside its own try, so a bad value is reported through
                // exception and the loop moves on to the next office.
                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr;
                        dr = dt.NewRow();
                        dr["ocode"] = Oledbreader["ocode"];   // 사업자번호
                        dr["onames"] = Oledbreader["onames"];   // 업체명
                        pre_price = 0;
                        price = price_v = price_s = 0;
                        merit1 = pre_merit1 = 0;
                        // The opening amount pre_price is opening supply plus opening tax.
                        // pre_merit1 is opening revenue minus opening cost stocks1, and that
                        // revenue includes tax only when tax_add is true.
                        pre_price = ConvertInt64(Oledbreader["pricess"].ToString()) + ConvertInt64(Oledbreader["pricest"].ToString());
                        if (tax_add) pre_merit1 = ConvertInt64(Oledbreader["pricess"].ToString()) + ConvertInt64(Oledbreader["pricest"].ToString()) - Convert.ToDouble(Oledbreader["stocks1"].ToString());
                        else pre_merit1 = ConvertInt64(Oledbreader["pricess"].ToString()) - Convert.ToDouble(Oledbreader["stocks1"].ToString());
                        price_s = ConvertInt64(Oledbreader["sprices2"].ToString());
                        price_v = ConvertInt64(Oledbreader["tprices2"].ToString());
                        price = price_s + price_v;
                        // The test is on money only, so an office whose signed amounts cancel out
                        // is also dropped; for example, sub_type 1 for 1000 and sub_type 8 for
                        // 1000 net to 0. continue leaves the row unadded and the totals untouched.
                        if (price == 0 && pre_price == 0)
                        {
                            continue;
                        }
                        stock2 = Convert.ToDouble(Oledbreader["stocks2"].ToString());
                        // With price_s 1000, price_v 100 and stock2 600, merit1 is 500 when
                        // tax_add is true and 400 when it is false.
                        if (tax_add) merit1 = price_s + price_v - stock2;
                        else merit1 = price_s - stock2;
                        // Int64 money columns are formatted by com_clong; cost and merit are
                        // doubles and go through com with "price".
                        dr["pre_price"] = com_clong(pre_price.ToString(), true);   //기초금
                        dr["supply"] = com_clong(price_s.ToString(), true); //판매
                        dr["amount"] = com_clong(price_v.ToString(), true); //부가세
                        dr["price"] = com_clong(price.ToString(), true);    //합계액
                        dr["stock"] = com(stock2.ToString(), true, "price");    //원가
                        dr["price"] = com_clong(price.ToString(), true);                    //합계액
                        dr["pre_price"] = com_clong(pre_price.ToString(), true);            //기초금
                        dr["merit"] = com(merit1.ToString(), true, "price");                        //당월이익
                        // final_price adds the period total to the opening amount, and final_merit
                        // adds period merit to opening merit; for example, 1100 plus 2000 gives
                        // 3100.
                        dr["final_price"] = com_clong((price + pre_price).ToString(), true);  //잔  금
                        dr["final_merit"] = com((merit1 + pre_merit1).ToString(), true, "price");   //잔여이익                     
                        dr["pre_merit"] = com(pre_merit1.ToString(), true, "price");            //기초이익                        
                        //합계
                        price2_s += price_s; price2_v += price_v; price0 += price; stock1 += stock2; merit += merit1;
                        // pre_price0 sums the final_price values, not the opening amounts, and the
                        // totals row shows it under final_price.
                        pre_price0 += price + pre_price; final_merit += merit1 + pre_merit1;
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                // A connection allows only one open OleDb data reader, so the next ExecuteReader
                // on the shared command needs this reader closed.
                Oledbreader.Close();
                // Setting RowError gives the totals row HasErrors, which sets it apart from data
                // rows. pre_price and pre_merit stay empty there, since opening amounts are
                // already folded into final_price and final_merit.
                if (dt.Rows.Count != 0)
                {
                    DataRow dr;
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["onames"] = "(누계)";
                    dr["supply"] = com_clong(price2_s.ToString(), true); //판매
                    dr["amount"] = com_clong(price2_v.ToString(), true); //부가세
                    dr["price"] = com_clong(price0.ToString(), true);    //합계액
                    dr["stock"] = com(stock1.ToString(), true, "price");    //원가
                    dr["merit"] = com(merit.ToString(), true, "price");    //당월이익
                    dr["final_price"] = com_clong(pre_price0.ToString(), true);  //잔  금
                    dr["final_merit"] = com(final_merit.ToString(), true, "price");   //잔여이익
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
        /// Follows the same two-window pattern as the office sales report, but over Products
        /// grouped by p_num, with unit counts added. There is no type filter and no zero-row skip,
        /// so every product inside the range appears, even when all its values are zero.
        /// </summary>
        public DataTable db_product_sale_sum(string date_start, string date_end, string product1, string product2)
        {
            xml_load();
            Application.DoEvents();
            string sql = "";
            dt = new DataTable("all");
            DateTime db_start = Convert.ToDateTime(date_start);
            DateTime db_end = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                db_start = Convert.ToDateTime(date_end);
                db_end = Convert.ToDateTime(date_start);
            }
            try
            {
                string where_add = "";
                if (product1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@p1", product1);
                    Oledbcomm.Parameters.AddWithValue("@p2", product2);
                    // where_add begins with WHERE because the outer query has no other condition.
                    // The key joins four text fields with commas and is compared as one string.
                    where_add = "where pcode+','+pname+','+pstandard+','+pdstandard between @p1 AND @p2 ";
                }
                // SQL 작성(업무구분:출고)
                sql = "SELECT P.num,pcode,pname,pstandard,pdstandard, ";
                sql = sql + "IIf(IsNull(S1.uni1),0,S1.uni1) AS units1, ";
                sql = sql + "IIf(IsNull(S1.prices),0,S1.prices) AS pricess, ";
                sql = sql + "IIf(IsNull(S1.pricet),0,S1.pricet) AS pricest, ";
                sql = sql + "IIf(IsNull(S1.stock1),0,S1.stock1) AS stocks1, ";
                sql = sql + "IIf(IsNull(S2.uni2),0,S2.uni2) AS units2, ";
                sql = sql + "IIf(IsNull(S2.sprice2),0,S2.sprice2) AS sprices2, ";
                sql = sql + "IIf(IsNull(S2.tprice2),0,S2.tprice2) AS tprices2, ";
                sql = sql + "IIf(IsNull(S2.stock2),0,S2.stock2) AS stocks2 ";
                sql = sql + "FROM   ( Products AS P ";
                sql = sql + "LEFT OUTER JOIN ";
                // Units negate sub_type 8 and count every other sub_type as positive, while the
                // amounts ignore sub_types other than 1, 4 and 8. For example, units 10 at
                // sub_type 1, 3 at sub_type 8 and 2 at sub_type 5 give 9.
                sql = sql + "(SELECT p_num, SUM(IIf((sub_type=8),(unit*-1),unit)) AS uni1, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),supply_price,IIF((sub_type=8),-1*(supply_price),0))) AS prices, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),tax_price,IIF((sub_type=8),-1*(tax_price),0))) AS pricet, ";
                sql = sql + "SUM(stock_price*IIf((sub_type=8),(unit*-1),IIF((sub_type in (1,4)),unit,0))) AS stock1 ";
                sql = sql + "FROM    BuySell_Products AS S1 ";
                sql = sql + "WHERE atype=2 ";       //atype=2:출고
                sql = sql + " AND (bsdate<cdate('" + make_start(db_start, "day") + "')) ";
                sql = sql + "GROUP BY p_num ";  //그룹화
                sql = sql + ")  AS S1 ON(P.num = S1.p_num)) ";
                sql = sql + "LEFT OUTER JOIN ";
                sql = sql + "(SELECT p_num, SUM(IIf((sub_type=8),(unit*-1),unit)) AS uni2, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),supply_price,IIF((sub_type=8),-1*(supply_price),0))) AS sprice2, ";
                sql = sql + "SUM(IIF((sub_type in (1,4)),tax_price,IIF((sub_type=8),-1*(tax_price),0))) AS tprice2, ";
                sql = sql + "SUM(stock_price*IIf((sub_type=8),(unit*-1),IIF((sub_type in (1,4)),unit,0))) AS stock2 ";
                sql = sql + "FROM    BuySell_Products AS S2 ";
                sql = sql + "WHERE atype=2 ";       //atype=2:출고
                sql = sql + " AND (bsdate between cdate('" + make_start(db_start, "day") + "') and cdate('" + make_end(db_end, "day") + "')) ";
                sql = sql + "GROUP BY p_num ";  //그룹화
                sql = sql + ")  AS S2 ON(P.num = S2.p_num) " + where_add;
                sql = sql + " ORDER BY pcode,pname,pstandard,pdstandard";
                dt.Columns.Add("pcode");
                dt.Columns.Add("pname");
                dt.Columns.Add("pstandard");
                dt.Columns.Add("pdstandard");
                dt.Columns.Add("pre_unit");     //기초수량
                dt.Columns.Add("pre_price");    //기초금
                dt.Columns.Add("pre_merit");    //기초이익
                dt.Columns.Add("unit");         //판매수량
                dt.Columns.Add("supply");       //판매
                dt.Columns.Add("amount");       //부가세
                dt.Columns.Add("price");        //합계액
                dt.Columns.Add("stock");        //매입가(원가)
                dt.Columns.Add("merit");        //당월이익
                dt.Columns.Add("final_unit");   //잔여수량
                dt.Columns.Add("final_price");  //잔  금
                dt.Columns.Add("final_merit");  //잔여이익
                Int64 pre_price = 0; //기초금
                Int64 price_s, price_v;
                Int64 price2_s = 0, price2_v = 0, price = 0; //매출금
                Int64 price0 = 0; //매출금
                Int64 pre_price0 = 0; //기초금
                // unit0 sums period units and final_unit sums opening plus period units for the
                // totals row; merit2 holds the current row's period merit.
                double unit, unit1 = 0;  //수량
                double stock1 = 0, stock2 = 0;   //기초이익,당월이익
                double pre_merit1 = 0, merit2 = 0; //기초이익
                double merit = 0, final_merit = 0;
                double unit0 = 0, final_unit = 0;
                Oledbcomm.CommandText = sql;
                try
                {
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr;
                        dr = dt.NewRow();
                        dr["pcode"] = Oledbreader["pcode"];         //상품코드
                        dr["pname"] = Oledbreader["pname"];         //상품명
                        dr["pstandard"] = Oledbreader["pstandard"]; //규격1
                        dr["pdstandard"] = Oledbreader["pdstandard"];//규격2
                        pre_price = 0;
                        price = price_s = price_v = 0;
                        unit = unit1 = 0;
                        pre_merit1 = merit2 = 0;
                        // unit1 is the opening unit count. pre_price and pre_merit1 are derived as
                        // in the office report: supply plus tax, and revenue minus opening cost,
                        // with tax counted only under tax_add.
                        unit1 = Convert.ToDouble(Oledbreader["units1"].ToString());
                        pre_price = ConvertInt64(Oledbreader["pricess"].ToString()) + ConvertInt64(Oledbreader["pricest"].ToString());
                        if (tax_add) pre_merit1 = Convert.ToDouble(Oledbreader["pricess"].ToString()) + ConvertInt64(Oledbreader["pricest"].ToString()) - Convert.ToDouble(Oledbreader["stocks1"].ToString());
                        else pre_merit1 = Convert.ToDouble(Oledbreader["pricess"].ToString()) - Convert.ToDouble(Oledbreader["stocks1"].ToString());
                        unit = Convert.ToDouble(Oledbreader["units2"].ToString());
                        price_s = ConvertInt64(Oledbreader["sprices2"].ToString());
                        price_v = ConvertInt64(Oledbreader["tprices2"].ToString());
                        price = price_s + price_v;
                        stock2 = Convert.ToDouble(Oledbreader["stocks2"].ToString());
                        dr["pre_unit"] = com(unit1.ToString(), true, "unit"); //기초수량
                        dr["pre_price"] = com_clong(pre_price.ToString(), true);   //기초금
                        dr["unit"] = com(unit.ToString(), true, "unit"); //판매
                        dr["supply"] = com_clong(price_s.ToString(), true); //판매
                        dr["amount"] = com_clong(price_v.ToString(), true); //부가세
                        dr["price"] = com_clong(price.ToString(), true);    //합계액
                        dr["stock"] = com(stock2.ToString(), true, "price");    //원가
                        dr["price"] = com_clong((price_s + price_v).ToString(), true);                    //합계액
                        dr["pre_price"] = com_clong(pre_price.ToString(), true);            //기초금                        
                        // The merit column honours tax_add, and so does merit2 below, which feeds
                        // final_merit and the merit total.
                        if (tax_add) dr["merit"] = com((price_s + price_v - stock2).ToString(), true, "price");
                        else dr["merit"] = com((price_s - stock2).ToString(), true, "price");                                                //당월이익                       
                        // Remaining units add period units to opening units; for example, 5
                        // opening and 9 in the period give 14.
                        dr["final_unit"] = com((unit + unit1).ToString(), true, "unit");    //잔여수량                       
                        dr["final_price"] = com_clong((price + pre_price).ToString(), true);  //잔  금
                        if (tax_add) merit2 = price_s + price_v - stock2;
                        else merit2 = price_s - stock2;
                        dr["final_merit"] = com((merit2 + pre_merit1).ToString(), true, "price");   //잔여이익                     
                        dr["pre_merit"] = com(pre_merit1.ToString(), true, "price");            //기초이익
                        //합계
                        unit0 += unit; price2_s += price_s; price2_v += price_v; price0 += price; stock1 += stock2; merit += merit2;
                        pre_price0 += price + pre_price; final_merit += merit2 + pre_merit1; final_unit += unit + unit1;
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                if (dt.Rows.Count != 0)
                {
                    DataRow dr;
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    // The label goes into pstandard because this table has no onames column.
                    // pre_unit, pre_price and pre_merit stay empty on the totals row.
                    dr["pstandard"] = "(누계)";
                    dr["unit"] = com(unit0.ToString(), true, "unit"); //판매 
                    dr["supply"] = com_clong(price2_s.ToString(), true); //판매
                    dr["amount"] = com_clong(price2_v.ToString(), true); //부가세
                    dr["price"] = com_clong(price0.ToString(), true);    //합계액
                    dr["stock"] = com(stock1.ToString(), true, "price");    //원가
                    dr["merit"] = com(merit.ToString(), true, "price");    //당월이익
                    dr["final_unit"] = com(final_unit.ToString(), true, "unit");    //잔여수량 
                    dr["final_price"] = com_clong(pre_price0.ToString(), true);  //잔  금
                    dr["final_merit"] = com(final_merit.ToString(), true, "price");   //잔여이익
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
        /// Sums incoming rows (atype=1) per office for offices with otype 1 or 3, reporting money
        /// only with no cost or merit. Here sub_types 7 and 10 add and 2 subtracts. Offices with
        /// zero opening and zero period amounts are dropped, and a totals row is appended.
        /// </summary>
        public DataTable db_office_buy_sum(string date_start, string date_end, string office1, string office2)
        {
            xml_load();
            Application.DoEvents();
            string sql = "";
            dt = new DataTable("all");
            DateTime db_start = Convert.ToDateTime(date_start);
            DateTime db_end = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                db_start = Convert.ToDateTime(date_end);
                db_end = Convert.ToDateTime(date_start);
            }
            try
            {
                string where_add = "";
                if (office1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@o1", office1);
                    Oledbcomm.Parameters.AddWithValue("@o2", office2);
                    where_add = " AND O.ocode+','+O.onames between @o1 AND @o2 ";
                }
                // SQL 작성(업무구분:입고)
                sql = "SELECT O.num,ocode,onames, ";
                sql = sql + "IIf(IsNull(S1.uni1),0,S1.uni1) AS units1, ";
                sql = sql + "IIf(IsNull(S1.price1),0,S1.price1) AS prices1, ";
                sql = sql + "IIf(IsNull(S2.uni2),0,S2.uni2) AS units2, ";
                sql = sql + "IIf(IsNull(S2.sprice2),0,S2.sprice2) AS sprices2, ";
                sql = sql + "IIf(IsNull(S2.tprice2),0,S2.tprice2) AS tprices2 ";
                sql = sql + "FROM   ( Office AS O ";
                sql = sql + "LEFT OUTER JOIN ";
                sql = sql + "(SELECT o_num, SUM(unit) AS uni1, ";
                // The opening sum combines supply and tax into a single figure, while the period
                // window below keeps them apart. For example, (sub_type 7, supply 1000, tax 100)
                // and (sub_type 2, supply 200, tax 20) give 880.
                sql = sql + "SUM(IIF((sub_type in (7,10)),supply_price+tax_price,IIF((sub_type=2),-1*(supply_price+tax_price),0))) AS price1 ";
                sql = sql + "FROM    BuySell_Products AS S1 ";
                sql = sql + "WHERE atype=1 ";       //atype=1:입고
                sql = sql + " AND (bsdate<cdate('" + make_start(db_start, "day") + "')) ";
                sql = sql + "GROUP BY o_num ";  //그룹화
                sql = sql + ")  AS S1 ON(O.num = S1.o_num)) ";
                sql = sql + "LEFT OUTER JOIN ";
                sql = sql + "(SELECT o_num, SUM(unit) AS uni2, ";
                sql = sql + "SUM(IIF((sub_type in (7,10)),supply_price,IIF((sub_type=2),-1*(supply_price),0))) AS sprice2, ";
                sql = sql + "SUM(IIF((sub_type in (7,10)),tax_price,IIF((sub_type=2),-1*(tax_price),0))) AS tprice2 ";
                sql = sql + "FROM    BuySell_Products AS S2 ";
                sql = sql + "WHERE atype=1 ";       //atype=1:입고
                sql = sql + " AND (bsdate between cdate('" + make_start(db_start, "day") + "') and cdate('" + make_end(db_end, "day") + "')) ";
                sql = sql + "GROUP BY o_num ";  //그룹화
                sql = sql + ")  AS S2 ON(O.num = S2.o_num) WHERE otype in (1,3) " + where_add;    //otype=1:공급,3:매입판매
                sql = sql + " ORDER BY ocode,onames";
                //위에서부터(공급,매입판매)
                dt.Columns.Add("ocode");
                dt.Columns.Add("onames");
                dt.Columns.Add("pre_price");    //기초금
                dt.Columns.Add("supply");       //판매
                dt.Columns.Add("amount");       //부가세
                dt.Columns.Add("price");        //합계액
                dt.Columns.Add("final_price");  //잔  금
                Int64 price_s, price_v;
                Int64 pre_price = 0; //기초금
                Int64 price2_s = 0, price2_v = 0, price = 0; //매출금
                Int64 price0 = 0; //매출금
                Int64 pre_price0 = 0; //기초금
                Oledbcomm.CommandText = sql;
                try
                {
                    Oledbreader = Oledbcomm.ExecuteReader();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr;
                        dr = dt.NewRow();
                        dr["ocode"] = Oledbreader["ocode"];   // 사업자번호
                        dr["onames"] = Oledbreader["onames"];   // 업체명
                        pre_price = 0;
                        price = price_v = price_s = 0;
                        // prices1 already combines supply and tax, so it is taken as the opening
                        // amount without adding anything to it.
                        pre_price = ConvertInt64(Oledbreader["prices1"].ToString());
                        price_s = ConvertInt64(Oledbreader["sprices2"].ToString());
                        price_v = ConvertInt64(Oledbreader["tprices2"].ToString());
                        price = price_s + price_v;
                        // As in the sales report, an office is dropped only when both money
                        // figures are zero.
                        if (pre_price == 0 && price == 0)
                        {
                            continue;
                        }
                        dr["pre_price"] = com_clong(pre_price.ToString(), true);   //기초금
                        dr["supply"] = com_clong(price_s.ToString(), true); //판매
                        dr["amount"] = com_clong(price_v.ToString(), true); //부가세
                        dr["price"] = com_clong(price.ToString(), true);    //합계액
                        dr["final_price"] = com_clong((price + pre_price).ToString(), true);  //잔  금
                        //합계
                        price2_s += price_s; price2_v += price_v; price0 += price;
                        // pre_price0 sums final balances and is shown as the total final_price.
                        pre_price0 += price + pre_price;
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
                if (dt.Rows.Count != 0)
                {
                    DataRow dr;
                    dr = dt.NewRow();
                    // The totals row has no pre_price, because opening amounts are already inside
                    // final_price.
                    dr.RowError = "누계";
                    dr["onames"] = "(누계)";
                    dr["supply"] = com_clong(price2_s.ToString(), true); //판매
                    dr["amount"] = com_clong(price2_v.ToString(), true); //부가세
                    dr["price"] = com_clong(price0.ToString(), true);    //합계액
                    dr["final_price"] = com_clong(pre_price0.ToString(), true);  //잔  금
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
        /// Builds a per-office balance statement from four runs of the query made by
        /// Db_buysale_total_statement_sql. Two type pairs are each run over an opening window and a
        /// period window. The four results are combined by row index into 14 amounts per office,
        /// and a totals row sums the ten period and combined amounts.
        /// </summary>
        public DataTable Db_buysale_total_statement(string date_start, string date_end, string office1, string office2)
        {
            xml_load();
            Application.DoEvents();
            dt = new DataTable("final");
            try
            {
                DataRow dr;
                DateTime db_start = Convert.ToDateTime(date_start);
                DateTime db_end = Convert.ToDateTime(date_end);
                if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
                {
                    db_start = Convert.ToDateTime(date_end);
                    db_end = Convert.ToDateTime(date_start);
                }
                // type1[k] filters BuySell and type2[k] filters Supply for the same k: pair 0 is
                // atype 1 with 4, pair 1 is atype 2 with 3. Each entry ends in a space so that the
                // "and" clause of where_date follows cleanly.
                string[] type1 = { "atype=1 ", "atype=2 " };   //그룹화
                string[] type2 = { "atype=4 ", "atype=3 " };     //그룹화
                string[] where_date = { "", "" };
                string where_add = "";
                // ToString("u") yields "yyyy-MM-dd HH:mm:ssZ", and its first ten characters keep
                // only the date part for the opening bound. The period bounds use the default
                // DateTime string form and are inclusive.
                where_date[0] = "and (adate<cdate('" + make_start(db_start, "day").ToString("u").Substring(0, 10) + "'))";
                where_date[1] = "and (adate between cdate('" + make_start(db_start, "day") + "') and cdate('" + make_end(db_end, "day") + "'))";
                if (office1 != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@o1", office1);
                    Oledbcomm.Parameters.AddWithValue("@o2", office2);
                    // The outer query has no other condition, hence "where". There is no otype
                    // filter, so every office inside the range is listed.
                    where_add = "where ocode+','+onames between @o1 AND @o2 ";
                }
                dt.Columns.Add("o_num");
                dt.Columns.Add("onames");
                dt.Columns.Add("pre_buy");//미수금(기초)
                dt.Columns.Add("pre_ngive");//미지급금(기초)
                dt.Columns.Add("pre_sale");//미불금(기초)
                dt.Columns.Add("pre_nright");//미입금(기초)
                dt.Columns.Add("buy_total");//미수금합계
                dt.Columns.Add("give_price");//미지급합계
                dt.Columns.Add("ngive_price");//미지급잔금
                dt.Columns.Add("sale_total");//미불금합계
                dt.Columns.Add("right_price");//미입금합계
                dt.Columns.Add("nright_price");//미입금잔금
                dt.Columns.Add("total_buy");//기초 중 현재 상계액(미수/미지급)
                dt.Columns.Add("total_ngive");//상계액
                dt.Columns.Add("total_sale");//기초 중 현재 상계액(미불/미입금)
                dt.Columns.Add("total_nright");//상계액
                DataTable dt1 = new DataTable("dt1");
                DataTable dt2 = new DataTable("dt2");
                DataTable dt3 = new DataTable("dt3");
                DataTable dt4 = new DataTable("dt4");
                try
                {
                    // dt1 holds pair 0 in the opening window, dt2 pair 1 in the opening window,
                    // dt3 pair 0 in the period and dt4 pair 1 in the period. The same command and
                    // its parameters serve all four fills, so the office bounds apply to each. If
                    // a fill throws, the fills after it do not run and their tables stay empty.
                    Oledbcomm.CommandText = Db_buysale_total_statement_sql(type1[0], type2[0], where_date[0], where_add);
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt1);
                    Oledbcomm.CommandText = Db_buysale_total_statement_sql(type1[1], type2[1], where_date[0], where_add);
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt2);
                    Oledbcomm.CommandText = Db_buysale_total_statement_sql(type1[0], type2[0], where_date[1], where_add);
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt3);
                    Oledbcomm.CommandText = Db_buysale_total_statement_sql(type1[1], type2[1], where_date[1], where_add);
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt4);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                // price holds one office's 14 amounts and is cleared for each office; price1 holds
                // ten running totals over all offices and is never cleared within the call.
                Int64[] price; Int64[] price1;
                price = new Int64[14];
                price1 = new Int64[10];
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    try
                    {
                        for (int j = 0; j < price.Length; j++) price[j] = 0;
                        dr = dt.NewRow();
                        dr["o_num"] = dt1.Rows[i]["ocode"];
                        dr["onames"] = dt1.Rows[i]["onames"];
                        // Each amount is one total minus another from the same result row; for
                        // example, btotal 5000 and sale 1200 give price[0] of 3800.
                        price[0] = ConvertInt64(dt1.Rows[i]["btotal"].ToString()) - ConvertInt64(dt1.Rows[i]["sale"].ToString());
                        price[1] = ConvertInt64(dt1.Rows[i]["nrights"].ToString()) - ConvertInt64(dt1.Rows[i]["stotal"].ToString());
                        // dt1 to dt4 are read with the same index i, which assumes all four
                        // queries return the same offices in the same row order; the SQL orders
                        // every query by office number for this. A row missing from dt2, dt3 or dt4 throws and is
                        // caught below, so that office is skipped.
                        price[2] = ConvertInt64(dt2.Rows[i]["btotal"].ToString()) - ConvertInt64(dt2.Rows[i]["sale"].ToString());
                        price[3] = ConvertInt64(dt2.Rows[i]["nrights"].ToString()) - ConvertInt64(dt2.Rows[i]["stotal"].ToString());
                        price[4] = ConvertInt64(dt3.Rows[i]["btotal"].ToString()) - ConvertInt64(dt3.Rows[i]["sale"].ToString());
                        price[6] = ConvertInt64(dt3.Rows[i]["nrights"].ToString()) - ConvertInt64(dt3.Rows[i]["stotal"].ToString());
                        // price[5] is price[4] minus price[6]; for example, 3000 and 1000 give
                        // 2000. price[8] is derived the same way from price[7] and price[9].
                        price[5] = price[4] - price[6];
                        price[7] = ConvertInt64(dt4.Rows[i]["btotal"].ToString()) - ConvertInt64(dt4.Rows[i]["sale"].ToString());
                        price[9] = ConvertInt64(dt4.Rows[i]["nrights"].ToString()) - ConvertInt64(dt4.Rows[i]["stotal"].ToString());
                        price[8] = price[7] - price[9];
                        // Indexes 10 to 13 add opening to period: 10 from 0 and 4, 11 from 1 and
                        // 6, 12 from 2 and 7, 13 from 3 and 9. For example, 3800 plus 3000 gives
                        // 6800.
                        price[10] = price[0] + price[4];
                        price[11] = price[1] + price[6];
                        price[12] = price[2] + price[7];
                        price[13] = price[3] + price[9];
                        // dr[j + 2] writes price[0] through price[13] into columns 2 to 15 in
                        // their declared order, so pre_buy gets price[0] and total_nright gets
                        // price[13]; changing the column order above would shift every value.
                        for (int j = 0; j < price.Length; j++) dr[j + 2] = com_clong(price[j].ToString(), true);
                        // Each price1[k] accumulates price[k + 4], that is, every amount except
                        // the four opening ones.
                        price1[0] += price[4]; price1[1] += price[5]; price1[2] += price[6]; price1[3] += price[7]; price1[4] += price[8]; price1[5] += price[9]; price1[6] += price[10]; price1[7] += price[11]; price1[8] += price[12]; price1[9] += price[13];
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                try
                {
                    if (dt.Rows.Count != 0)
                    {
                        dr = dt.NewRow();
                    dr["onames"] = "(누계)";
                    dr.RowError = "누계";

                        // price1[0] through price1[9] go into columns 6 to 15, buy_total through
                        // total_nright, matching where price[4] through price[13] went for each
                        // office; the four opening columns stay empty.
                        for (int i = 0; i < price1.Length; i++) dr[i + 6] = com_clong(price1[i].ToString(), true);
                        dt.Rows.Add(dr);
                    }
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Builds one query that returns a row for every office passing w_num. BuySell sums are
        /// left-joined under w_type1 and Supply sums under w_type2, with the same date clause
        /// applied to both. The rows are ordered by office number.
        /// </summary>
        private string Db_buysale_total_statement_sql(string w_type1, string w_type2, string w_date, string w_num)
        {
            string sql = "";
            sql = sql + "SELECT num,ocode,onames,";
            // Missing sums become 0, and present ones pass through Format, so they reach the
            // caller as text that ConvertInt64 parses.
            sql = sql + " IIf(IsNull(b_total),0,Format(b_total,0)) AS btotal,";
            sql = sql + " IIf(IsNull(nright),0,Format(nright,0)) AS nrights,";
            sql = sql + " IIf(IsNull(s_total),0,Format(s_total,0)) AS stotal,";
            sql = sql + " IIf(IsNull(s_sale),0,Format(s_sale,0)) AS sale";
            sql = sql + " FROM   (Office AS O LEFT OUTER JOIN";
            sql = sql + " (";
            sql = sql + " SELECT B.o_num,";
            sql = sql + " sum(total_price) AS b_total,";
            sql = sql + " SUM(nright_price) AS nright";
            sql = sql + " FROM BuySell AS B";
            // The type filter and the date clause are concatenated, giving for example "atype=1
            // and (adate<cdate(...))"; both BuySell and Supply are filtered on adate.
            sql = sql + " WHERE " + w_type1 + w_date;
            sql = sql + " GROUP BY B.o_num";
            sql = sql + " )  AS B ON(O.num = B.o_num))";
            sql = sql + " LEFT OUTER JOIN (";
            sql = sql + " SELECT S.o_num,";
            sql = sql + " sum(total_price) AS s_total,";
            sql = sql + " SUM(S.sale_price) AS s_sale";
            sql = sql + " FROM    Supply AS S";
            sql = sql + " WHERE " + w_type2 + w_date;
            sql = sql + " GROUP BY S.o_num";
            sql = sql + " )  AS S ON(O.num = S.o_num) ";
            // w_num is either empty or a complete where clause on ocode and onames.
            sql = sql + w_num + " ORDER BY O.num";
            return sql;
        }
    }
}
