/*
 * Builds two product ledger tables for display, read from the Products and BuySell_Products tables
 * through the shared OleDb command, adapter and reader. Db_sum_outproduct gives one summary row
 * per product: the opening quantity, the in-period quantity, amount and stock value, and the
 * closing quantity, followed by a grand-total row. Db_product_inout_price_dt lists every
 * transaction, with a running balance per product. It inserts daily, monthly and cumulative
 * subtotal rows through diagram_inout_products_statement2. Both methods build their result in the
 * shared dt field, and the helper appends rows to that same field. So dt must already be the table
 * under construction when the helper is called.
 */
using System;
using System.Windows.Forms;

namespace selvalin
{
public partial class DBCONN5
{
/// <summary>
/// choice is pasted verbatim after "WHERE", so it must be a complete SQL condition on
/// BuySell_Products. product1 and product2 bound a range of product keys, and an empty product1
/// means every product. Returns dt, which holds the summary rows plus one total row.
/// </summary>
public System.Data.DataTable Db_sum_outproduct(string date_start, string date_end, string product1, string product2, string choice)
{
try
{
xml_load();

// DoEvents lets the WinForms message loop run, so the window keeps redrawing during the queries.
Application.DoEvents();
string Sql = "";
string[] pra = { "", "" };

// Both dates must parse with Convert.ToDateTime; a bad string throws, and the outer catch handles
// it.
DateTime ddate_start = Convert.ToDateTime(date_start);
DateTime ddate_end = Convert.ToDateTime(date_end);

//날짜를 비교하여 앞뒤 소팅
if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
{
// If the range is given backwards, the dates are swapped, so the later date never ends up as the
// start.
ddate_start = Convert.ToDateTime(date_end);
ddate_end = Convert.ToDateTime(date_start);
}

// Opening-balance filter: "u" format starts with yyyy-MM-dd, so Substring(0, 10) keeps only the
// date part, and rows dated strictly before the start day are counted.
pra[0] = " and (bsdate<cdate('" + make_start(ddate_start, "day").ToString("u").Substring(0, 10) + "'))";//계와 이월
// Period filter used by the second query; the first query uses the pre-start filter instead, and
// together the two give opening plus movement.
pra[1] = " and (bsdate between cdate('" + make_start(ddate_start, "day") + "') and cdate('" + make_end(ddate_end, "day") + "'))";//계와 이월

System.Data.DataRow DR;

string product_where = "", product_where2 = "";
product_where = "WHERE " + choice;//구분-출납 구분 선님
			
// The key is the concatenation pcode,pname,pstandard,pdstandard. "between" compares these as
// strings, so the range is alphabetical on that combined text and not numeric.
if (product1 != "")//메모품명 결정됨
{
// OleDb binds parameters by position, and @pro1/@pro2 each occur once in each query, so the same
// two values serve both queries.
Oledbcomm.Parameters.Clear();
Oledbcomm.Parameters.AddWithValue("@pro1", product1);
Oledbcomm.Parameters.AddWithValue("@pro2", product2);

product_where2 += " where pcode+','+pname+','+pstandard+','+pdstandard between @pro1 AND @pro2";
}

System.Data.DataTable Table;
Table = new System.Data.DataTable("before");

// Quantity per product before the start date. LEFT OUTER JOIN keeps products with no movement, and
// IIf/IsNull turns their missing sum into 0. Rows with sub_type 8 count negatively: e.g. 5 in and
// then 2 of sub_type 8 gives 3.
Sql = "SELECT IIf(IsNull(S.uni),0,S.uni) AS units ";
Sql += "FROM    Products AS P LEFT OUTER JOIN ";
Sql += "  (SELECT p_num, SUM(IIf((sub_type=8),(unit*-1),unit)) AS uni ";
Sql += " FROM    BuySell_Products AS S ";
Sql += product_where + pra[0];
// This ORDER BY must match the second query's, because the loop below pairs the rows of the two
// results by index.
Sql += " GROUP BY p_num) AS S ON(P.num = S.p_num) " + product_where2 + "  ORDER BY pcode,pname,pstandard,pdstandard,P.num";

Oledbcomm.CommandText = Sql;
Oledbadapter.SelectCommand = Oledbcomm;
// Opening quantities land in the local Table named "before", which is read by row index i inside
// the loop.
Oledbadapter.Fill(Table);

Sql = "SELECT P.num,pcode,pname,pstandard,pdstandard,";
Sql += "IIf(IsNull(S.uni),0,S.uni) AS units, ";
Sql += "IIf(IsNull(S.price),0,S.price) AS prices, ";
Sql += "IIf(IsNull(S.stock),0,S.stock) AS stocks ";
Sql += "FROM    Products AS P LEFT OUTER JOIN ";

// Same join with the period filter. price sums supply_price+tax_price, stock sums stock_price
// times unit, and both are negated for sub_type 8 rows.
Sql += "  (SELECT p_num, SUM(IIf((sub_type=8),(unit*-1),unit)) AS uni, sum((supply_price+tax_price)*IIf((sub_type=8),(-1),1)) AS price, ";
Sql += " SUM(stock_price*IIf((sub_type=8),(unit*-1),unit)) AS stock";
Sql += " FROM    BuySell_Products AS S ";
Sql += product_where + pra[1];
Sql += " GROUP BY p_num) AS S ON(P.num = S.p_num) " + product_where2 + " ORDER BY pcode,pname,pstandard,pdstandard,P.num";
Oledbcomm.CommandText = Sql;
Oledbreader = Oledbcomm.ExecuteReader();

Application.DoEvents();

dt = new System.Data.DataTable("out_product");

dt.Columns.Add("pnum");
dt.Columns.Add("pname");
dt.Columns.Add("pstandard");
dt.Columns.Add("pdstandard");
dt.Columns.Add("p_unit");
dt.Columns.Add("unit");

dt.Columns.Add("sale");
dt.Columns.Add("stock");
dt.Columns.Add("all_unit");

// b, d and f total the period units, amounts and stock values, u4 totals the closing quantities,
// and i indexes the opening-balance table.
int i = 0;
double b = 0, d = 0, f = 0;//계산

double u1 = 0;
double u2 = 0;
double u3 = 0;

double u4 = 0;
double u6 = 0;

//DBの値を抜く
while (Oledbreader.Read())
{
try
{
DR = dt.NewRow();
DR["pnum"] = Oledbreader["pcode"];
DR["pname"] = Oledbreader["pname"];
DR["pstandard"] = Oledbreader["pstandard"];
DR["pdstandard"] = Oledbreader["pdstandard"];
// i is advanced here, before any later step can throw, so one failing row does not shift the
// pairing for the rows after it.
DR["p_unit"] = Table.Rows[i++]["units"];//期首残相当

u3 = Convert.ToDouble(Oledbreader["units"].ToString());
u2 = Convert.ToDouble(Oledbreader["prices"].ToString());
u1 = Convert.ToDouble(Oledbreader["stocks"].ToString());
// Closing quantity = opening + period: e.g. an opening of 10 with period units of -3 gives 7. This
// reads the raw p_unit before com reformats it below.
u6 = Convert.ToDouble(DR["p_unit"].ToString()) + u3;//期末残相当


// Formatting comes last, because the sums above need the unformatted numbers.
DR["p_unit"] = com(DR["p_unit"].ToString(), true, "unit");
DR["unit"] = com(u3.ToString(), true, "unit");
DR["sale"] = com(u2.ToString(), true, "price");
DR["stock"] = com(u1.ToString(), true, "price");
DR["all_unit"] = com(u6.ToString(), true, "unit");


dt.Rows.Add(DR);

// Totals are only updated for rows that reached dt.Rows.Add, because a throw earlier in the row
// skips these lines.
b += u3;
d += u2;
f += u1;

u4 += u6;
}
catch (Exception ex)
{
exception(ex.ToString());
}
}
Oledbreader.Close();



// The total row is added only when at least one product row exists. Its opening-quantity column
// stays empty.
if (dt.Rows.Count != 0)
{
DR = dt.NewRow();
// RowError carries a marker that tags this as a total row rather than a product row.
DR.RowError = "누계";
DR["pstandard"] = "(누계)";
DR["unit"] = com(b.ToString(), true, "unit");
DR["sale"] = com(d.ToString(), true, "price");
DR["stock"] = com(f.ToString(), true, "price");


DR["all_unit"] = com(u4.ToString(), true, "unit");


dt.Rows.Add(DR);
}


}
catch (Exception ex) { exception(ex.ToString()); }
return dt;
}


//제품별 출납부
public System.Data.DataTable Db_product_inout_price_dt(string date_start, string date_end, string product1, string product2, string choice)
{
// Transaction ledger for the selected range and products. One row is added per movement, with the
// running quantity and value per product, and subtotal rows for day, month and product. The row
// order from the query drives all of the break logic below.
xml_load();

// old_time holds the current day key and old_time2 the current year-month key; "0" means no group
// is open yet.
string old_time = "0", old_time2 = "0";

// unit1/price1/stock1 hold the day totals, the *t variables the month totals, and the *all
// variables the product totals. unit1 holds incoming quantity and price1 holds outgoing quantity,
// which the helper writes to in_unit and out_unit.
double unit1 = 0, price1 = 0, stock1 = 0, unit1t = 0, price1t = 0, stock1t = 0, unit1all = 0, price1all = 0, stock1all = 0;
string product = "", Sql = "";
string[] data = { "bsdate", "pcode+','+pname+','+pstandard+','+pdstandard" };
// Paired with data: the dates bound bsdate, and product1/product2 bound the concatenated product
// key.
string[] data2 = { date_start, date_end, product1, product2 };

System.Data.DataRow DR;

//데이터보기
double row_unit = 0, row_unit_price = 0, row_stock_price = 0, sum3 = 0, remain_unit1 = 0;

try
{
dt = new System.Data.DataTable("inout");

dt.Columns.Add("date");
dt.Columns.Add("product_num");
dt.Columns.Add("product_name");
dt.Columns.Add("product_standard");
dt.Columns.Add("product_dstandard");
dt.Columns.Add("product_unit");
dt.Columns.Add("in_unit");
dt.Columns.Add("out_unit");
dt.Columns.Add("remain_unit");
dt.Columns.Add("unit_price");
dt.Columns.Add("remain_price");

dt.Columns.Add("price1");

dt.Columns.Add("office");

dt.Columns.Add("keyindex");


Application.DoEvents();

// Each movement is joined to its product and office. LEFT JOINs keep movements whose product or
// office row is missing.
Sql = "select bsdate,pcode,pname,pstandard,pdstandard,punit,atype,unit,unit_price,stock_price,onames,keyindex,sub_type,PT.num ";
Sql += "from ((BuySell_products AS BS LEFT JOIN (select PT.num,pcode,pname,pstandard,pdstandard,punit from Products AS PT) AS PT ON PT.num=BS.p_num)  LEFT JOIN (select UE.num,ucode,uname from Users AS UE) AS UE ON UE.num=BS.u_num) ";
Sql += "LEFT JOIN (select OT.num,ocode,onames from Office AS OT) AS OT ON OT.num=BS.o_num ";
Sql += "where ";
// Zero-quantity rows with atype 99 are dropped. Every fragment ends in "and", so Diagram_where_pra
// must supply the condition that closes the WHERE clause.
Sql += " not (atype=99 AND unit=0) and ";
			
// choice "0", or any value not listed, adds no sub_type filter; every other listed value selects
// exactly one sub_type.
if (choice == "0")
Sql += " ";
else if (choice == "1")//入庫
Sql += "(sub_type=1) and ";
else if (choice == "2")//返品
Sql += "(sub_type=8) and ";
else if (choice == "3")//売上
Sql += "(sub_type=3) and ";
			
else if (choice == "4")//出庫
Sql += "(sub_type=4) and ";
else if (choice == "5")//返品
Sql += "(sub_type=5) and ";
else if (choice == "6")//売上
Sql += "(sub_type=6) and ";

				
else if (choice == "7")//検査
Sql += "(sub_type=20) and ";
else if (choice == "8")//調整
Sql += "(sub_type=7) and ";
else if (choice == "9")//原価
Sql += "(sub_type=2) and ";
			
else if (choice == "10")//返品
Sql += "(sub_type=9) and ";
else if (choice == "11")//返品
Sql += "(sub_type=10) and ";
else if (choice == "12")//返品
Sql += "(sub_type=11) and ";
else if (choice == "13")//返品
Sql += "(sub_type=12) and ";
else if (choice == "14")//返品
Sql += "(sub_type=21) and ";
			

Sql += Diagram_where_pra(data, data2, true);
// Sorting by product and then by date is what makes the break checks below work: each product's
// rows are contiguous and in date order.
Sql += " order by pcode,pname,pstandard,bsdate,keyindex";
Oledbcomm.CommandText = Sql;
Oledbreader = Oledbcomm.ExecuteReader();


while (Oledbreader.Read())
{
try
{
// These three values feed every branch below; a non-numeric value throws, and the row is skipped
// by the catch at the end of the loop.
row_unit = Convert.ToDouble(Oledbreader["unit"].ToString());//unit→数量
row_unit_price = Convert.ToDouble(Oledbreader["unit_price"].ToString());//unit_price→仕入原価合計
row_stock_price = Convert.ToDouble(Oledbreader["stock_price"].ToString());//stock_price→仕入原単価

#region 제품합계
// Same product as the previous row: check for day and month breaks. Otherwise this row starts a
// new product, and the previous product's totals are flushed.
if (product != "" && Oledbreader["num"].ToString() == product)
{
// The day key is the first 10 characters of bsdate's string form, so this break depends on that
// form beginning with the full date. On a new day, the closed day's subtotal is emitted, the
// counters reset, and then this row is counted.
if (old_time != "0" && old_time != Oledbreader["bsdate"].ToString().Substring(0, 10))//일계
{
diagram_inout_products_statement2(old_time, unit1, price1, stock1, "일계");
old_time = Oledbreader["bsdate"].ToString().Substring(0, 10);//일자를 포함시킴
unit1 = 0;
price1 = 0;
stock1 = 0;

#region 2
// Sign rules. For atype 1, sub_type 7 or 10 adds quantity and value, sub_type 2 removes both, and
// any other sub_type adds quantity only. For atype 2, sub_type 1 or 4 counts as outgoing and
// removes value, 8 reverses that, and any other sub_type is outgoing quantity only. atype 6 is
// outgoing with value, and 7, 93 and 99 are incoming with value. Any other atype is ignored.
if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
unit1 -= row_unit;
price1 -= 0;
stock1 -= (row_unit * row_stock_price);
}
else//入庫
{
unit1 += row_unit;
price1 += 0;
stock1 -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
unit1 += 0;
price1 += row_unit;
stock1 -= (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
unit1 -= 0;
price1 -= row_unit;
stock1 += (row_unit * row_stock_price);
}
else//출고
{
unit1 += 0;
price1 += row_unit;
stock1 -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
unit1 += 0;
price1 += row_unit;
stock1 -= (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")//繰り越し
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
#endregion

}
else { 

#region 1
// Same day: only accumulate. Setting old_time here also opens the first day of a product that has
// not had a break yet.
if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
unit1 -= row_unit;
price1 -= 0;
stock1 -= (row_unit * row_stock_price);
}
else//入庫
{
unit1 += row_unit;
price1 += 0;
stock1 -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
unit1 += 0;
price1 += row_unit;
stock1 -= (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
unit1 -= 0;
price1 -= row_unit;
stock1 += (row_unit * row_stock_price);
}
else//출고
{
unit1 += 0;
price1 += row_unit;
stock1 -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
unit1 += 0;
price1 += row_unit;
stock1 -= (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")//繰り越し
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
#endregion

old_time = Oledbreader["bsdate"].ToString().Substring(0, 10);
}
#endregion
// The month break uses the first 7 characters (year-month). The closed month is added to the
// product total before the monthly counters reset.
if (old_time2 != "0" && old_time2 != Oledbreader["bsdate"].ToString().Substring(0, 7))//月計
{
//月計の合計
diagram_inout_products_statement2(old_time2, unit1t, price1t, stock1t, "월계");
old_time2 = Oledbreader["bsdate"].ToString().Substring(0, 7);//月計表示
unit1all += unit1t;
price1all += price1t;
stock1all += stock1t;
unit1t = 0;
price1t = 0;
stock1t = 0;

#region 2
if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
unit1t -= row_unit;
price1t -= 0;
stock1t -= (row_unit * row_stock_price);
}
else//入庫
{
unit1t += row_unit;
price1t += 0;
stock1t -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
unit1t += 0;
price1t += row_unit;
stock1t -= (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
unit1t -= 0;
price1t -= row_unit;
stock1t += (row_unit * row_stock_price);
}
else//출고
{
unit1t += 0;
price1t += row_unit;
stock1t -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
unit1t += 0;
price1t += row_unit;
stock1t -= (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")//繰り越し
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
#endregion

}
else { 
#region 1
// Same month: accumulate with the same sign rules as the daily block.
if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
unit1t -= row_unit;
price1t -= 0;
stock1t -= (row_unit * row_stock_price);
}
else//入庫
{
unit1t += row_unit;
price1t += 0;
stock1t -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
unit1t += 0;
price1t += row_unit;
stock1t -= (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
unit1t -= 0;
price1t -= row_unit;
stock1t += (row_unit * row_stock_price);
}
else//出庫
{
unit1t += 0;
price1t += row_unit;
stock1t -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
unit1t += 0;
price1t += row_unit;
stock1t -= (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")//繰り越し
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
#endregion

old_time2 = Oledbreader["bsdate"].ToString().Substring(0, 7);//일자를 포함시킴
}
}

else //改行
{

// Product change: flush the previous product's day, month and cumulative subtotals. The check
// skips this on the very first row, when nothing has been accumulated yet.
if (dt.Rows.Count != 0)
{
//日付範囲
diagram_inout_products_statement2(old_time, unit1, price1, stock1, "일계");
diagram_inout_products_statement2(old_time2, unit1t, price1t, stock1t, "월계");
unit1all += unit1t;
price1all += price1t;
stock1all += stock1t;
diagram_inout_products_statement2("", unit1all, price1all, stock1all, "누계");
unit1all = 0;
price1all = 0;
stock1all = 0;
//続きなし
}

// All per-product state resets, including the running quantity and value, so balances never carry
// across products.
remain_unit1 = 0;
sum3 = 0;
unit1 = 0;
price1 = 0;
stock1 = 0;

unit1t = 0;
price1t = 0;
stock1t = 0;


old_time = "0";
old_time2 = "0";

#region 1
// The first row of the new product opens both a day group and a month group, so it is counted into
// both sets of counters.
if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
unit1 -= row_unit;
price1 -= 0;
stock1 -= (row_unit * row_stock_price);
}
else//入庫
{
unit1 += row_unit;
price1 += 0;
stock1 -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
unit1 += 0;
price1 += row_unit;
stock1 -= (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
unit1 -= 0;
price1 -= row_unit;
stock1 += (row_unit * row_stock_price);
}
else//出庫
{
unit1 += 0;
price1 += row_unit;
stock1 -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
unit1 += 0;
price1 += row_unit;
stock1 -= (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")//繰り越し
{
unit1 += row_unit;
price1 += 0;
stock1 += (row_unit * row_stock_price);
}


old_time = Oledbreader["bsdate"].ToString().Substring(0, 10);//일계

#endregion

#region 2

if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
unit1t -= row_unit;
price1t -= 0;
stock1t -= (row_unit * row_stock_price);
}
else//入庫
{
unit1t += row_unit;
price1t += 0;
stock1t -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
unit1t += 0;
price1t += row_unit;
stock1t -= (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
unit1t -= 0;
price1t -= row_unit;
stock1t += (row_unit * row_stock_price);
}
else//출고
{
unit1t += 0;
price1t += row_unit;
stock1t -= 0;
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
unit1t += 0;
price1t += row_unit;
stock1t -= (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}
else if (Oledbreader["atype"].ToString() == "99" || Oledbreader["atype"].ToString() == "93")//繰り越し
{
unit1t += row_unit;
price1t += 0;
stock1t += (row_unit * row_stock_price);
}


old_time2 = Oledbreader["bsdate"].ToString().Substring(0, 7);//월계

#endregion
}

//DRに代入する
DR = dt.NewRow();
// The date column uses the "u" format of the typed date, so it is always yyyy-MM-dd whatever the
// culture.
DR["date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);//日付

// Product details are filled only on the first row of each product, so the following rows of that
// product leave them blank.
if (product == "" || Oledbreader["num"].ToString() != product)
{
product = Oledbreader["num"].ToString();
DR["product_num"] = Oledbreader["pcode"];
DR["product_name"] = Oledbreader["pname"];
DR["product_standard"] = Oledbreader["pstandard"];
DR["product_dstandard"] = Oledbreader["pdstandard"];
DR["product_unit"] = Oledbreader["punit"];
}

//区分表示に関する処理。
//出庫表示に関して
if (Oledbreader["atype"].ToString() == "1")//入庫
{
if (Oledbreader["sub_type"].ToString() == "7" || Oledbreader["sub_type"].ToString() == "10")//移動
{
DR["in_unit"] = row_unit;
DR["out_unit"] = "0";
DR["unit_price"] = row_stock_price;
// The running balance is in minus out of this row: e.g. a balance of 7 followed by out_unit 3
// leaves 4.
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["remain_price"] = (row_unit * row_stock_price);
}
else if (Oledbreader["sub_type"].ToString() == "2")//返品
{
// A return on the incoming side is shown as a negative incoming quantity, with negative value.
DR["in_unit"] = (row_unit * -1);
DR["out_unit"] = "0";
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = row_stock_price;
DR["remain_price"] = (row_unit * row_stock_price) * (-1);
}
else//入庫
{
DR["in_unit"] = row_unit;
DR["out_unit"] = "0";
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = "0";
DR["remain_price"] = "0";
}
}
else if (Oledbreader["atype"].ToString() == "2")//出庫
{
if (Oledbreader["sub_type"].ToString() == "1" || Oledbreader["sub_type"].ToString() == "4")//出庫
{
DR["in_unit"] = "0";
DR["out_unit"] = row_unit;
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = row_stock_price;
DR["remain_price"] = (row_unit * row_stock_price) * (-1);
}
else if (Oledbreader["sub_type"].ToString() == "8")//返品
{
DR["in_unit"] = "0";
// A return on the outgoing side is shown as a negative outgoing quantity, which raises the balance
// and adds value.
DR["out_unit"] = (row_unit * -1);
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = row_stock_price;
DR["remain_price"] = (row_unit * row_stock_price);
}
else//出庫
{
DR["in_unit"] = "0";
DR["out_unit"] = row_unit;
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = "0";
DR["remain_price"] = "0";
}
}
else if (Oledbreader["atype"].ToString() == "6")//棚卸
{
DR["in_unit"] = "0";
DR["out_unit"] = row_unit;
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = row_stock_price;
DR["remain_price"] = (row_unit * row_stock_price) * (-1);
}
else if (Oledbreader["atype"].ToString() == "7")//棚卸
{
DR["in_unit"] = row_unit;
DR["out_unit"] = "0";
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = row_stock_price;
DR["remain_price"] = (row_unit * row_stock_price);
}
else//繰り越し
{
// Any atype not matched above lands here, while the subtotal blocks above ignore such atypes.
DR["in_unit"] = row_unit;
DR["out_unit"] = "0";
remain_unit1 += Convert.ToDouble(DR["in_unit"].ToString()) - Convert.ToDouble(DR["out_unit"].ToString());
DR["remain_unit"] = remain_unit1;
DR["unit_price"] = row_stock_price;
DR["remain_price"] = (row_unit * row_stock_price);
}



//繰り越しの場合
if (Oledbreader["atype"].ToString() == "99")
{
// Carry-forward (99) and adjustment (93) rows get a fixed label in place of the office name, and
// no keyindex.
DR["office"] = "(이월처리)";
DR["keyindex"] = "";
}
else if (Oledbreader["atype"].ToString() == "93")
{//棚卸
DR["office"] = "(재고조정)";
DR["keyindex"] = "";
}
else
{
DR["office"] = Oledbreader["onames"];
DR["keyindex"] = Oledbreader["keyindex"];
}



// price1 is the running sum of remain_price within the product: e.g. values 100 then -30 give 100,
// then 70.
sum3 += Convert.ToDouble(DR["remain_price"].ToString());
DR["price1"] = (object)sum3;

dt.Rows.Add(DR);
Application.DoEvents();
}
catch (Exception ex) { exception(ex.ToString()); }

}
Oledbreader.Close();

// After the last row, the final product's subtotals are written here, because no product change
// follows to trigger the flush.
if (dt.Rows.Count != 0)
{
//date
diagram_inout_products_statement2(dt.Rows[dt.Rows.Count - 1]["date"].ToString(), unit1, price1, stock1, "일계");
// Substring(0, 7) trims the date label down to its year-month part.
diagram_inout_products_statement2(dt.Rows[dt.Rows.Count - 2]["date"].ToString().Substring(0, 7), unit1t, price1t, stock1t, "월계");
unit1all += unit1t;
price1all += price1t;
stock1all += stock1t;
diagram_inout_products_statement2("", unit1all, price1all, stock1all, "누계");


//数量と価格の変換
for (int i = 0; i < dt.Rows.Count; i++)
{
// Every row, subtotal rows included, is reformatted, and only after all the arithmetic, since
// com's output is not read back as a number.
dt.Rows[i]["in_unit"] = com(dt.Rows[i]["in_unit"].ToString(), true, "unit");
dt.Rows[i]["out_unit"] = com(dt.Rows[i]["out_unit"].ToString(), true, "unit");

//null対応
if (dt.Rows[i]["remain_unit"].ToString() != "")
dt.Rows[i]["remain_unit"] = com(dt.Rows[i]["remain_unit"].ToString(), true, "unit");

// remain_unit and unit_price are empty on subtotal rows, because the helper fills only in_unit,
// out_unit and remain_price. The checks skip those empty values.
if (dt.Rows[i]["unit_price"].ToString() != "")
dt.Rows[i]["unit_price"] = com(dt.Rows[i]["unit_price"].ToString(), true, "price");

dt.Rows[i]["remain_price"] = com(dt.Rows[i]["remain_price"].ToString(), true, "price");

dt.Rows[i]["price1"] = com(dt.Rows[i]["price1"].ToString(), true, "price");

}
}

}
catch (Exception ex) { exception(ex.ToString()); }



return dt;
}



/// <summary>
/// Appends one subtotal row to the shared dt. inunit, outunit and remain go to in_unit, out_unit
/// and remain_price. The type label is "일계", "월계" or "누계", and da is the day or month key, or ""
/// for the product total.
/// </summary>
private void diagram_inout_products_statement2(string da, double inunit, double outunit, double remain,string type)
{
try
{
System.Data.DataRow DR = dt.NewRow();

#region
// For the three known labels, RowError records the subtotal kind, so those rows can be told apart
// from transaction rows by their RowError.
if (type == "일계") DR.RowError = "일계";
else if (type == "월계") DR.RowError = "월계";
else if (type == "누계") DR.RowError = "누계";
#endregion



// The label goes into product_standard: with da "X" and type "월계" it reads "(월계:X)", and with an
// empty da it reads just "(월계)".
if (da == "") DR["product_standard"] = "(" + type + ")";
else DR["product_standard"] = "(" + type + ":" + da + ")";


DR["in_unit"] = inunit;
DR["out_unit"] = outunit;
DR["remain_price"] = remain;

dt.Rows.Add(DR);
}
catch (Exception ex) { exception(ex.ToString()); }
}
}


}
