/*
 * Builds period-by-period summary tables for sales, purchases, and expense and income from a
 * database queried through OLE DB with Access SQL functions such as cdate, IIf and IsNull. Each
 * method takes a start date string, an end date string and a choice of "0", "1" or "2", which step
 * 1, 3 or 6 months. It swaps reversed dates, then walks forward one period at a time, running
 * aggregate queries through the shared Oledbcomm command and Oledbreader reader and closing each
 * reader before the next query. Every period becomes one row of the class-level dt table while
 * running totals accumulate, and after the loop a total row is inserted at index 0. Period bounds
 * come from make_start and make_end, numbers pass through ConvertInt64, errors go to exception(),
 * and each call replaces dt with a new table.
 */
using System;
using System.Linq; 
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DevExpress.XtraEditors;


namespace selvalin
{
    //매출,매입관련 함수
    public partial class DBCONN5
    {
        //통합매출
        private System.Data.DataTable db_total_sale(String date_start, String date_end, String choice)
        {
            // Reused for each period row, then once more for the total row that is inserted at
            // index 0 after the loop.
            System.Data.DataRow datarow;

            // Per-period figures. Each is filled by one aggregate query inside the loop and reset
            // to 0 at the end of every pass, so a period whose query returns no value shows 0
            // rather than the previous period's figure.
            long sale = 0;//매출가격
            long supply = 0;//공급가
            long tax = 0;//세금
            long discount = 0;//상품할인
            long etc = 0;//부가비용
            double stock = 0;//매출원가

            // Running totals across all periods; after the loop they become the total row placed
            // first in dt.
            long sale_sum = 0;
            long supply_sum = 0;
            long tax_sum = 0;
            long discount_sum = 0;
            long etc_sum = 0;
            double stock_sum = 0;


            // Assigns the class-level dt rather than a local table, so whatever dt held before
            // this call is replaced. Columns added by name only are string-typed, so the long and
            // double values below are stored as text.
            dt = new DataTable("sale");
            dt.Columns.Add("sale");
            dt.Columns.Add("supply");
            dt.Columns.Add("tax");
            dt.Columns.Add("discount");
            dt.Columns.Add("etc");
            dt.Columns.Add("stock");

            DateTime start_d, end_d;

            // Parsing happens before the try block, so an unparseable date string throws straight
            // to the caller instead of going to exception().
            start_d = Convert.ToDateTime(date_start);
            end_d = Convert.ToDateTime(date_end);

            // Reversed input is tolerated: when the start is later than the end the two are
            // swapped, so the loop below always walks forward in time.
            if(Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end)) {
                start_d= Convert.ToDateTime(date_end);
                end_d= Convert.ToDateTime(date_start);
            }

            // Any failure from here on, such as a query error from ExecuteReader, is handed to
            // exception() and the partly filled dt is still returned. In that case the total row
            // is never inserted, so row 0 is then an ordinary period row.
            try
            {
                // choice selects the period length, matching the 1, 3 and 6 month steps at the
                // bottom of the loop. Both bounds go through make_start with the same period
                // keyword before the loop begins.
                if (choice == "0")//각 달에 맞게 시작과 끝으로 초기화
                {
                    start_d = make_start(start_d, "month");
                    end_d = make_start(end_d, "month");
                }
                else if (choice == "1")
                {
                    start_d = make_start(start_d, "quater");
                    end_d = make_start(end_d, "quater");
                }
                else if (choice == "2")
                {
                    start_d = make_start(start_d, "half");
                    end_d = make_start(end_d, "half");
                }


                // Both dates are compared at month level, and start_d is moved forward by the
                // period length at the end of each pass. With choice "2", for example, each pass
                // covers the half-year that make_start and make_end give for start_d, and the next
                // pass starts six months later.
                while (make_start(start_d, "month") <= make_start(end_d, "month")) //각각 날짜에 대해 값을가져옴
                {
                    if (choice == "0")//월간보기일경우
                    {
                        // Sales total for the period. atype=2 selects the sales side of BuySell,
                        // while db_total_buy uses atype=1. The bounds from make_start and make_end
                        // are concatenated into the SQL text, where cdate parses them back and
                        // BETWEEN includes both ends.
                        Oledbcomm.CommandText = "select sum(total_price) as total from BuySell where atype=2 and adate between cdate('" + make_start(start_d, "month") +
                                "') and cdate('" + make_end(start_d, "month") + "')";

                    }
                    else if (choice == "1")//분기별
                    {
                        Oledbcomm.CommandText = "select sum(total_price) as total from BuySell where atype=2 and adate between cdate('" + make_start(start_d, "quater") +
                                      "') and cdate('" + make_end(start_d, "quater") + "')";

                    }
                    else if (choice == "2")//반기별
                    {
                        Oledbcomm.CommandText = "select sum(total_price) as total from BuySell where atype=2 and adate between cdate('" + make_start(start_d, "half") +
                                      "') and cdate('" + make_end(start_d, "half") + "')";
                    }
                    // Each query is an aggregate without GROUP BY, so the reader returns exactly
                    // one row and this while loop body runs once.
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //매출액 구하기
                    {
                        try
                        {
                            // SUM over no matching rows yields NULL, which arrives as DBNull whose
                            // ToString is empty. The check skips it, so sale keeps the 0 set at
                            // the end of the previous pass. A conversion failure goes to
                            // exception() and also leaves the value unchanged.
                            if (Oledbreader["total"].ToString() != "")
                                sale = ConvertInt64(Convert.ToDouble(Oledbreader["total"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    // The reader must be closed before the same Oledbcomm runs its next query.
                    // Every block below repeats this build, execute, read once, close pattern.
                    Oledbreader.Close();

                    //매출별 공급가 구하기(에누리 포함)
                    if (choice == "0")//월간보기일경우
                    {
                        // Supply price for sales in the period. IIf(IsNull(...)) counts null
                        // supply_price values as 0 inside the sum, but the whole sum is still NULL
                        // when no rows match, which the empty-string check below handles.
                        Oledbcomm.CommandText = "select sum(IIf(IsNull(supply_price),0,supply_price)) as supply from BuySell where atype=2 and adate between cdate('" + make_start(start_d, "month") +
                                "') and cdate('" + make_end(start_d, "month") + "')";

                    }
                    else if (choice == "1")//분기별
                    {
                        Oledbcomm.CommandText = "select sum(IIf(IsNull(supply_price),0,supply_price)) as supply from BuySell where atype=2 and adate between cdate('" + make_start(start_d, "quater") +
                                      "') and cdate('" + make_end(start_d, "quater") + "')";

                    }
                    else if (choice == "2")//반기별
                    {
                        Oledbcomm.CommandText = "select sum(IIf(IsNull(supply_price),0,supply_price)) as supply from BuySell where atype=2 and adate between cdate('" + make_start(start_d, "half") +
                                      "') and cdate('" + make_end(start_d, "half") + "') ";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //공급가 구하기
                    {
                        try
                        {
                            // Like sale, the text is parsed as a double first and then passed to
                            // ConvertInt64, whereas discount and etc below hand the text straight
                            // to ConvertInt64.
                            if (Oledbreader["supply"].ToString() != "")
                                supply = ConvertInt64(Convert.ToDouble(Oledbreader["supply"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();


                    //세금(과세,면세,에누리에 붙는 세금)
                    //과세
                    Oledbcomm.CommandText = "select sum((unit*unit_price)*(amount/100)) as amount from BuySell_products where atype=2 and ";
                    // Tax part one filters BuySell_products on bsdate, unlike the header queries
                    // that use adate. It takes sub_type 1 or 4 with amount_option=1, where amount
                    // is a percentage added on top of unit*unit_price. Access's / is
                    // floating-point division, so amount/100 keeps fractions: unit=2,
                    // unit_price=5500, amount=10 gives 11000*0.1 = 1100.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    // The WHERE clause is built in pieces. The base text ends with "and ", each
                    // period branch appends a bsdate range ending in "and ", and these two lines
                    // close it with the sub_type and amount_option filters.
                    Oledbcomm.CommandText += "(sub_type=1 or sub_type=4) and ";
                    Oledbcomm.CommandText += "(amount_option=1)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            // Assigned rather than added, so this query sets the starting tax
                            // figure for the period and the next three adjust it.
                            if (Oledbreader["amount"].ToString() != "")
                                tax = ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();

                    //이비례과세
                    Oledbcomm.CommandText = "select sum((unit*unit_price)-((unit*unit_price)/((amount/100)+1))) as amount from BuySell_products where atype=2 and ";
                    // Tax part two covers amount_option=2, where the price already includes tax,
                    // so the tax is the gross minus gross/(1+rate). For the same row, 11000 -
                    // 11000/1.1 = 1000.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    Oledbcomm.CommandText += "(sub_type=1 or sub_type=4) and ";
                    Oledbcomm.CommandText += "(amount_option=2)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            // Added, not assigned, so the amount_option=1 figure from the previous
                            // query is kept.
                            if (Oledbreader["amount"].ToString() != "")
                                tax = tax + ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();


                    //에누리에 붙는 세금 setoff과세
                    Oledbcomm.CommandText = "select sum((unit*unit_price)*(amount/100)) as amount from BuySell_products where atype=2 and ";
                    // Part three applies the add-on formula of part one to sub_type=8 rows and
                    // subtracts the result, offsetting the tax counted for sub_types 1 and 4.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    Oledbcomm.CommandText += "(sub_type=8) and ";
                    Oledbcomm.CommandText += "(amount_option=1)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            // Subtracted. If the sub_type 8 parts exceed the additive parts, the
                            // period's tax is negative and is stored that way.
                            if (Oledbreader["amount"].ToString() != "")
                                tax = tax - ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();


                    //에누리에 붙는 세금 setoff이비례
                    Oledbcomm.CommandText = "select sum((unit*unit_price)-((unit*unit_price)/((amount/100)+1))) as amount from BuySell_products where atype=2 and ";
                    // Part four applies the tax-included formula to sub_type=8 rows and subtracts
                    // it as well. Tax ends up as (1,4 add-on) + (1,4 included) - (8 add-on) - (8
                    // included).
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    Oledbcomm.CommandText += "(sub_type=8) and ";
                    Oledbcomm.CommandText += "(amount_option=2)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            if (Oledbreader["amount"].ToString() != "")
                                tax = tax - ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();



                    //매출별 에누리 구하기
                    Oledbcomm.CommandText = "select sum(sale_price) as discount from BuySell where atype=2 and ";
                    // Discount is the sum of sale_price on BuySell sales headers filtered by
                    // adate, not on product rows.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //에누리 구하기
                    {
                        try
                        {
                            if (Oledbreader["discount"].ToString() != "")
                                discount = ConvertInt64(Oledbreader["discount"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();


                    

                    //매출별 부가비용 구하기
                    Oledbcomm.CommandText = "select sum(etc_price) as etc from BuySell where atype=2 and ";
                    // Extra costs are the sum of etc_price on the same period's BuySell sales
                    // headers.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //부가비용 구하기
                    {
                        try
                        {
                            // Same empty-check rule: a NULL sum leaves etc at its reset value of
                            // 0.
                            if (Oledbreader["etc"].ToString() != "")
                                etc = ConvertInt64(Oledbreader["etc"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();


                    //매출원가 구하기(반품 차감)
                    Oledbcomm.CommandText = "select (sum(IIF(sub_type in(1,3,4,5,6),unit*stock_price,0))-sum(IIF(sub_type in(8),unit*stock_price,0))) as stock from BuySell_products where atype=2 and ";
                    // Cost of sales from product rows comes from one query with two conditional
                    // sums. It totals unit*stock_price for sub_types 1, 3, 4, 5 and 6 and
                    // subtracts the same product for sub_type 8. Example: a sub_type 1 row with
                    // unit=3, stock_price=400 and a sub_type 8 row with unit=1, stock_price=400
                    // give 1200 - 400 = 800. IIF yields 0 for rows that do not match, so one side
                    // with no rows still sums to 0.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //매출원가 구하기
                    {
                        try
                        {
                            // Kept as a double without ConvertInt64, so fractional stock prices
                            // keep their fractions in the row and in stock_sum.
                            if (Oledbreader["stock"].ToString() != "")
                                stock = Convert.ToDouble(Oledbreader["stock"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();

                    //각 달의 sale,supply,tax,discount,etc,stock 그리고 다음달의 sale,supply...
                    datarow = dt.NewRow();
                    // One row per period, appended in loop order, so period rows run from the
                    // earliest to the latest.
                    datarow["sale"] = sale;
                    datarow["supply"] = supply;
                    datarow["tax"] = tax;
                    datarow["discount"] = discount;
                    datarow["etc"] = etc;
                    datarow["stock"] = stock;
                    dt.Rows.Add(datarow);

                    //전체 합계
                    sale_sum = sale_sum + sale;
                    // Totals are accumulated before the per-period variables are reset below.
                    // Moving the reset above this would add 0 for every period.
                    supply_sum = supply_sum + supply;
                    tax_sum = tax_sum + tax;
                    discount_sum = discount_sum + discount;
                    etc_sum = etc_sum + etc;
                    stock_sum = stock_sum + stock;

                    //월별/분기별/반기별보기에 따라 
                    if (choice == "0")
                        start_d = start_d.AddMonths(1);
                    else if (choice == "1")
                        start_d = start_d.AddMonths(3);
                    else if (choice == "2")
                        start_d = start_d.AddMonths(6);


                    // Needed because each read only overwrites its variable when the query returns
                    // a value. Without it, an empty period would repeat the previous period's
                    // figures and count them in the totals again.
                    sale = 0;
                    supply = 0;
                    tax = 0;
                    discount = 0;
                    etc = 0;
                    stock = 0;

                }
                //토탈 값을 넣어줌
                datarow = dt.NewRow();
                // The total row is built from the running sums, in the same column order as the
                // period rows.
                datarow["sale"] = sale_sum;
                datarow["supply"] = supply_sum;
                datarow["tax"] = tax_sum;
                datarow["discount"] = discount_sum;
                datarow["etc"] = etc_sum;
                datarow["stock"] = stock_sum;
                // InsertAt with index 0 puts the total first, so code reading period rows must
                // start at index 1. With three periods, dt ends with four rows: the total, then
                // the three periods in order.
                dt.Rows.InsertAt(datarow, 0);

            }
            catch (Exception ex)
            {
                // The exception text goes to exception() instead of being rethrown. Callers
                // receive dt either way and cannot assume the total row exists.
                exception(ex.ToString());
            }
            return dt;
        }

        //통합매입
        private System.Data.DataTable db_total_buy(String date_start, String date_end, String choice)
        {
            // Per-period purchase figures for the atype=1 side. These follow the same date
            // handling, loop, reset and total-row rules as db_total_sale, but with no
            // cost-of-sales figure.
            System.Data.DataRow datarow;
            long buy = 0;//매입가격
            long supply = 0;//공급가
            long tax = 0;//세금
            long discount = 0;//할인
            long etc = 0;//부가비용

            // Running totals that become the row inserted at index 0.
            long buy_sum = 0;
            long supply_sum = 0;
            long tax_sum = 0;
            long discount_sum = 0;
            long etc_sum = 0;


            // Again replaces the class-level dt with string-typed columns. The table and its first
            // column are named "buy" instead of "sale", so code reading results by column name
            // must use these names.
            dt = new DataTable("buy");
            dt.Columns.Add("buy");
            dt.Columns.Add("supply");
            dt.Columns.Add("tax");
            dt.Columns.Add("discount");
            dt.Columns.Add("etc");

            DateTime start_d, end_d;

            start_d = Convert.ToDateTime(date_start);
            end_d = Convert.ToDateTime(date_end);

            // Dates are parsed outside the try block and swapped when reversed, exactly as in
            // db_total_sale.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start_d = Convert.ToDateTime(date_end);
                end_d = Convert.ToDateTime(date_start);
            }

            try
            {
                // Same period keywords as the sale method: "month" for "0", "quater" for "1" and
                // "half" for "2".
                if (choice == "0")//각 달에 맞게 시작과 끝으로 초기화
                {
                    start_d = make_start(start_d, "month");
                    end_d = make_start(end_d, "month");
                }
                else if (choice == "1")
                {
                    start_d = make_start(start_d, "quater");
                    end_d = make_start(end_d, "quater");
                }
                else if (choice == "2")
                {
                    start_d = make_start(start_d, "half");
                    end_d = make_start(end_d, "half");
                }


                // Same month-level loop condition as db_total_sale; each pass produces one period
                // row and advances start_d by 1, 3 or 6 months.
                while (make_start(start_d, "month") <= make_start(end_d, "month")) //각각 날짜에 대해 값을가져옴
                {
                    //매입액구하기
                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(total_price) as buy from BuySell where atype=1 and adate between cdate('" + make_start(start_d, "month")
                            + "') and cdate('" + make_end(start_d, "month") + "')";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(total_price) as buy from BuySell where atype=1 and adate between cdate('" + make_start(start_d, "quater")
                            + "') and cdate('" + make_end(start_d, "quater") + "')";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(total_price) as buy from BuySell where atype=1 and adate between cdate('" + make_start(start_d, "half")
                            + "') and cdate('" + make_end(start_d, "half") + "')";
                    // Purchase total for the period from BuySell headers with atype=1. It is read
                    // through the same single-row, empty-check, close pattern.
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) 
                    {
                        try
                        {
                            // Parsed as a double, then passed to ConvertInt64; a NULL sum leaves
                            // buy at 0.
                            if (Oledbreader["buy"].ToString() != "")
                                buy = ConvertInt64(Convert.ToDouble(Oledbreader["buy"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();



                    //매입별 공급가 구하기(에누리 포함)
                    if (choice == "0")//월간보기일경우
                    {
                        // Supply price for purchases, with null supply_price counted as 0 inside
                        // the sum.
                        Oledbcomm.CommandText = "select sum(IIf(IsNull(supply_price),0,supply_price)) as supply from BuySell where atype=1 and adate between cdate('" + make_start(start_d, "month") +
                                "') and cdate('" + make_end(start_d, "month") + "')";

                    }
                    else if (choice == "1")//분기별
                    {
                        Oledbcomm.CommandText = "select sum(IIf(IsNull(supply_price),0,supply_price)) as supply from BuySell where atype=1 and adate between cdate('" + make_start(start_d, "quater") +
                                      "') and cdate('" + make_end(start_d, "quater") + "')";

                    }
                    else if (choice == "2")//반기별
                    {
                        Oledbcomm.CommandText = "select sum(IIf(IsNull(supply_price),0,supply_price)) as supply from BuySell where atype=1 and adate between cdate('" + make_start(start_d, "half") +
                                      "') and cdate('" + make_end(start_d, "half") + "')";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())  //공급가 구하기
                    {
                        try
                        {
                            if (Oledbreader["supply"].ToString() != "")
                                supply = ConvertInt64(Convert.ToDouble(Oledbreader["supply"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();


                    //세금(과세,면세,에누리에 붙는 세금)
                    //과세
                    Oledbcomm.CommandText = "select sum((unit*unit_price)*(amount/100)) as amount from BuySell_products where atype=1 and ";
                    // Purchase tax part one uses sub_type 7 or 10 with the add-on formula, amount
                    // being a percentage of unit*unit_price. The result is assigned to tax, which
                    // starts the period's figure.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    // These sub_type values differ from the sales side's 1 or 4, so the two
                    // methods' tax filters are not interchangeable.
                    Oledbcomm.CommandText += "(sub_type=7 or sub_type=10) and ";
                    Oledbcomm.CommandText += "(amount_option=1)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            if (Oledbreader["amount"].ToString() != "")
                                tax = ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();


                    //이비례과세
                    Oledbcomm.CommandText = "select sum((unit*unit_price)-((unit*unit_price)/((amount/100)+1))) as amount from BuySell_products where atype=1 and ";
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    // Part two takes the same sub_types with amount_option=2, uses the
                    // tax-included formula gross - gross/(1+rate), and adds the result to tax.
                    Oledbcomm.CommandText += "(sub_type=7 or sub_type=10) and ";
                    Oledbcomm.CommandText += "(amount_option=2)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            if (Oledbreader["amount"].ToString() != "")
                                tax = tax + ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();


                    //에누리에 붙는 세금 setoff과세
                    Oledbcomm.CommandText = "select sum((unit*unit_price)*(amount/100)) as amount from BuySell_products where atype=1 and ";
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    // Part three subtracts sub_type=2 rows computed with the add-on formula,
                    // filling the role sub_type 8 has in db_total_sale.
                    Oledbcomm.CommandText += "(sub_type=2) and ";
                    Oledbcomm.CommandText += "(amount_option=1)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            if (Oledbreader["amount"].ToString() != "")
                                tax = tax - ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();


                    //에누리에 붙는 세금 setoff이비례
                    Oledbcomm.CommandText = "select sum((unit*unit_price)-((unit*unit_price)/((amount/100)+1))) as amount from BuySell_products where atype=1 and ";
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "')) and ";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "')) and ";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(bsdate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "')) and ";
                    }
                    // Part four subtracts sub_type=2 rows computed with the tax-included formula.
                    // Tax ends up as (7,10 add-on) + (7,10 included) - (2 add-on) - (2 included).
                    Oledbcomm.CommandText += "(sub_type=2) and ";
                    Oledbcomm.CommandText += "(amount_option=2)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())//세금 구하기
                    {
                        try
                        {
                            if (Oledbreader["amount"].ToString() != "")
                                tax = tax - ConvertInt64(Convert.ToDouble(Oledbreader["amount"].ToString()));
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }
                    }
                    Oledbreader.Close();



                    //매입별 에누리 구하기
                    Oledbcomm.CommandText = "select sum(sale_price) as discount from BuySell where atype=1 and ";
                    // Discount for purchases is the sum of sale_price on atype=1 BuySell headers
                    // in the adate range.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //에누리 구하기
                    {
                        try
                        {
                            if (Oledbreader["discount"].ToString() != "")
                                discount = ConvertInt64(Oledbreader["discount"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();




                    //매입별 부가비용 구하기
                    Oledbcomm.CommandText = "select sum(etc_price) as etc from BuySell where atype=1 and ";
                    // Extra costs for purchases are the sum of etc_price on atype=1 headers for
                    // the period.
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = Oledbcomm.CommandText + "(adate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //부가비용 구하기
                    {
                        try
                        {
                            // A NULL sum leaves etc at 0; a conversion failure goes to exception()
                            // and also leaves it unchanged.
                            if (Oledbreader["etc"].ToString() != "")
                                etc = ConvertInt64(Oledbreader["etc"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();



                    //각 달의 buy,supply,tax,discount,etc 그리고 다음달의 buy,supply...
                    datarow = dt.NewRow();
                    // One row per period with five columns; this table has no stock column.
                    datarow["buy"] = buy;
                    datarow["supply"] = supply;
                    datarow["tax"] = tax;
                    datarow["discount"] = discount;
                    datarow["etc"] = etc;
                    dt.Rows.Add(datarow);

                    //전체 합계
                    buy_sum = buy_sum + buy;
                    // Summed before the reset below, as in db_total_sale.
                    supply_sum = supply_sum + supply;
                    tax_sum = tax_sum + tax;
                    discount_sum = discount_sum + discount;
                    etc_sum = etc_sum + etc;

                    //월별/분기별/반기별보기에 따라 
                    if (choice == "0")
                        start_d = start_d.AddMonths(1);
                    else if (choice == "1")
                        start_d = start_d.AddMonths(3);
                    else if (choice == "2")
                        start_d = start_d.AddMonths(6);


                    // Reset so that a period whose queries return NULL shows 0 instead of the
                    // previous period's values.
                    buy = 0;
                    supply = 0;
                    tax = 0;
                    discount = 0;
                    etc = 0;

                }
                //토탈 값을 넣어줌
                datarow = dt.NewRow();
                // The total row is built from the running sums of the five purchase figures.
                datarow["buy"] = buy_sum;
                datarow["supply"] = supply_sum;
                datarow["tax"] = tax_sum;
                datarow["discount"] = discount_sum;
                datarow["etc"] = etc_sum;
                // The total row goes to index 0, and period rows follow from index 1 in
                // chronological order.
                dt.Rows.InsertAt(datarow, 0);

            }
            catch (Exception ex)
            {
                // Errors go to exception(), and the possibly partial table is returned without a
                // total row.
                exception(ex.ToString());
            }
            return dt;
        }

        //통합수지
        private System.Data.DataTable db_expense_earning(String date_start, String date_end, String choice)
        {

            // Per-period expense (ex, from iuact=1) and income (ea, from iuact=7) from the Inout
            // table. Since ex is taken as a variable name here, the outer catch names its
            // exception exc.
            long ex = 0;//지출
            long ea = 0;//수입

            // Running totals written to the "expanse" and "earning" columns of the total row.
            long expanse = 0;
            long earning = 0;


            // Replaces the class-level dt with a two-column, string-typed table named "ex_ea".
            dt = new DataTable("ex_ea");
            dt.Columns.Add("expanse");
            dt.Columns.Add("earning");
            DataRow datarow;

            DateTime start_d, end_d;

            start_d = Convert.ToDateTime(date_start);
            end_d = Convert.ToDateTime(date_end);

            // Same parsing and swapping as the other two methods; a parsing error escapes before
            // the try block.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start_d = Convert.ToDateTime(date_end);
                end_d = Convert.ToDateTime(date_start);
            }

            try
            {
                // Same period keywords and starting bounds as the other two methods.
                if (choice == "0")//각 달에 맞게 시작과 끝으로 초기화
                {
                    start_d = make_start(start_d, "month");
                    end_d = make_start(end_d, "month");
                }
                else if (choice == "1")
                {
                    start_d = make_start(start_d, "quater");
                    end_d = make_start(end_d, "quater");
                }
                else if (choice == "2")
                {
                    start_d = make_start(start_d, "half");
                    end_d = make_start(end_d, "half");
                }


                //지출, 수입 구하기
                while (make_start(start_d, "month") <= make_end(end_d, "month")) //각각 날짜에 대해 값을가져옴
                {
                    
                    //지출
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        // The loop condition above compares make_start(start_d, "month") with
                        // make_end(end_d, "month"), not with make_start of end_d as the other
                        // methods do. The query itself sums total_price over Inout rows with
                        // iuact=1 within the period's adate range.
                        Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=1 and (adate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=1 and (adate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=1 and (adate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //지출액 구하기
                    {
                        try
                        {
                            // Passed straight through ConvertInt64; an empty period leaves ex at
                            // 0.
                            if (Oledbreader["price"].ToString() != "")
                                ex = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();


                    //수입
                    if (choice == "0")//월별/분기별/반기별보기에 따라 
                    {
                        // Income sum over Inout rows with iuact=7, using the same period bounds as
                        // the expense query.
                        Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=7 and (adate between cdate('" + make_start(start_d, "month") + "') and cdate('" + make_end(start_d, "month") + "'))";
                    }
                    else if (choice == "1")
                    {
                        Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=7 and (adate between cdate('" + make_start(start_d, "quater") + "') and cdate('" + make_end(start_d, "quater") + "'))";
                    }
                    else if (choice == "2")
                    {
                        Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=7 and (adate between cdate('" + make_start(start_d, "half") + "') and cdate('" + make_end(start_d, "half") + "'))";
                    }
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read()) //수입액 구하기
                    {
                        try
                        {
                            // Same empty-check rule as for ex: a NULL sum leaves ea at 0.
                            if (Oledbreader["price"].ToString() != "")
                                ea = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ez)
                        {
                            exception(ez.ToString());
                        }

                    }
                    Oledbreader.Close();




                    //각 기간의 지출, 수입
                    datarow = dt.NewRow();
                    // One row per period, with expense and earning side by side.
                    datarow["expanse"] = ex;
                    datarow["earning"] = ea;
                    dt.Rows.Add(datarow);

                    //전체 합계
                    expanse = expanse + ex;
                    // Summed before the reset so each period counts once.
                    earning = earning + ea;

                    //월별/분기별/반기별보기에 따라 
                    if (choice == "0")
                        start_d = start_d.AddMonths(1);
                    else if (choice == "1")
                        start_d = start_d.AddMonths(3);
                    else if (choice == "2")
                        start_d = start_d.AddMonths(6);


                    // Reset so that an empty next period does not repeat these values.
                    ex = 0;
                    ea = 0;

                }
                //토탈 값을 넣어줌
                datarow = dt.NewRow();
                datarow["expanse"] = expanse;
                datarow["earning"] = earning;
                // Total row first, periods from index 1. It is skipped if an exception ends the
                // try block early.
                dt.Rows.InsertAt(datarow, 0);
            }
            catch (Exception exc)
            {
                // The exception text goes to exception(), and dt is returned in whatever state it
                // reached.
                exception(exc.ToString());
            }
            return dt;
        }
    }
}
