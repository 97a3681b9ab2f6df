using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace selvalin
{
    /// <summary>
    /// The closing jobs of the 이월/마감 menu: 상품원가재계산 (RECALCU), the balances of a day and their
    /// carry-over (MOVEOFFICE, ENDING), the basic data of a new site (MOVEOFFICE), the closing of the
    /// slips up to a day (ENDING), and the sites listed in probe.xml (MOVEOFFICE, ENDING, OFFICE).
    /// </summary>
    public partial class DBCONN
    {
        #region 상품원가재계산

        /// <summary>
        /// Name of the cost method of the settings, as the settings window offers it: stock 1
        /// 선입선출법, 2 총평균법; any other value costs by the running average Products.last_price, as
        /// stack_price does outside 1.
        /// </summary>
        public string stock_name()
        {
            return stock == 1 ? "선입선출법" : stock == 2 ? "총평균법" : "이동평균법";
        }

        /// <summary>
        /// Costs every product's stock movements again in date order by the method of the settings:
        /// each outgoing line (sales, purchase returns, parts used) gets stock_price, each incoming
        /// line its FIFO remain_unit, and the product its last_price. Returns the number of products.
        /// </summary>
        public int Move_recalcu()
        {
            DataTable products = fill_table("products", "select num from Products order by num");
            foreach (DataRow p in products.Rows)
            {
                Application.DoEvents();
                cost_replay(ConvertInt64(p["num"]), DateTime.MaxValue, true);
            }
            return products.Rows.Count;
        }

        /// <summary>
        /// Replays one product's lines up to the end of until and returns {units on hand, unit cost of
        /// that stock}. Incoming lines are the ones Db_product_now_unit adds (atype 1, 7, 93, 99 and
        /// returned sales), at their own stock_price; outgoing ones are costed by stock: 1 first in
        /// first out, 2 the average of everything taken in, else the running average. With write the
        /// costs are stored.
        /// </summary>
        private double[] cost_replay(long p_num, DateTime until, bool write)
        {
            DataTable lines = fill_table("lines", "select num,atype,sub_type,unit,stock_price,bsdate,keyindex,list_num from BuySell_products where p_num=?", p_num);
            object o = run_scalar("select pstock_price from Products where num=?", p_num);
            double first_price = o == null ? 0 : Convert.ToDouble(o);
            // Carried stock comes first, then the lines by day and by slip.
            var rows = lines.Rows.Cast<DataRow>()
                .Where(r => r["bsdate"] == DBNull.Value || Convert.ToDateTime(r["bsdate"]) <= until)
                .OrderBy(r => to_int(r["atype"]) == 99 ? 0 : 1)
                .ThenBy(r => r["bsdate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["bsdate"]))
                .ThenBy(r => to_double(r["keyindex"])).ThenBy(r => to_double(r["list_num"])).ThenBy(r => to_double(r["num"])).ToList();

            double in_units = 0, in_value = 0, units = 0, average = 0, deficit = 0;
            foreach (DataRow r in rows)
            {
                double q = signed_unit(r);
                if (q > 0) { in_units += q; in_value += q * to_double(r["stock_price"]); }
            }
            double total = in_units > 0 ? in_value / in_units : first_price;
            double last = first_price;

            List<object[]> lots = new List<object[]>();     // {num, remain, price}
            Dictionary<long, double> costs = new Dictionary<long, double>();
            foreach (DataRow r in rows)
            {
                double q = signed_unit(r);
                long num = ConvertInt64(r["num"]);
                if (q > 0)
                {
                    double price = to_double(r["stock_price"]);
                    average = units <= 0 ? price : (units * average + q * price) / (units + q);
                    units += q;
                    last = price;
                    double take = Math.Min(deficit, q);
                    deficit -= take;
                    lots.Add(new object[] { num, q - take, price });
                }
                else if (q < 0)
                {
                    double need = -q, value = 0;
                    foreach (object[] lot in lots)
                    {
                        double take = Math.Min(need, (double)lot[1]);
                        if (take <= 0) continue;
                        lot[1] = (double)lot[1] - take;
                        value += take * (double)lot[2];
                        need -= take;
                        if (need == 0) break;
                    }
                    // Units sold beyond the stock are costed at the last price taken in.
                    value += need * last;
                    deficit += need;
                    double fifo = value / -q;
                    double cost = stock == 1 ? fifo : stock == 2 ? total : (units > 0 ? average : last);
                    units += q;
                    // An adjustment keeps the price it was entered with.
                    if (to_int(r["atype"]) != 93) costs[num] = cost;
                }
            }

            if (write)
            {
                foreach (KeyValuePair<long, double> c in costs)
                    run_query("update BuySell_products set stock_price=? where num=?", c.Value, c.Key);
                foreach (object[] lot in lots)
                    run_query("update BuySell_products set remain_unit=? where num=?", (double)lot[1], lot[0]);
                run_query("update Products set last_price=? where num=?", stock == 2 ? total : average, p_num);
            }

            double on_hand = lots.Sum(l => (double)l[1]);
            double unit_cost = stock == 1 ? (on_hand > 0 ? lots.Sum(l => (double)l[1] * (double)l[2]) / on_hand : last)
                : stock == 2 ? total : average;
            return new double[] { units, unit_cost };
        }

        /// <summary>
        /// Quantity of a line as stock: positive when it comes in, negative when it goes out, by the
        /// rule of Db_product_now_unit (sub_type 2 turns a purchase around, 8 a sale).
        /// </summary>
        private double signed_unit(DataRow r)
        {
            int atype = to_int(r["atype"]), sub = to_int(r["sub_type"]);
            double unit = to_double(r["unit"]);
            if (atype == 1 || atype == 7 || atype == 93 || atype == 99) return sub == 2 ? -unit : unit;
            if (atype == 2 || atype == 6) return sub == 8 ? unit : -unit;
            return 0;
        }

        private static double to_double(object o)
        {
            double d;
            return o == null || o == DBNull.Value || !double.TryParse(o.ToString(), out d) ? 0 : d;
        }

        private static int to_int(object o)
        {
            return (int)to_double(o);
        }

        #endregion

        #region 마감 잔액과 이월

        /// <summary>
        /// The balances at the end of date, in the carry-over forms: "product" (p_num, unit, price by
        /// the cost method), "office" (o_num, onames, nright as tran_office_nright counts it, ngive
        /// the same on the purchase side), "bank" (num, baname, banumber, remain as bank_now counts
        /// it), "cash" (price as cash_now counts it), "bill" (the notes of call_type 21 and 22 not
        /// settled by then: call_type, number, price, end_date, o_num) and "inout" (the receivables and
        /// payables left: kind, igname, ref_num, i_num, relative, price).
        /// </summary>
        public DataSet Move_balance(DateTime date)
        {
            DataSet ds = new DataSet("balance");
            string end = make_end(date, "day").ToString("yyyy-MM-dd HH:mm:ss");

            DataTable product = ds.Tables.Add("product");
            product.Columns.Add("p_num"); product.Columns.Add("unit"); product.Columns.Add("price");
            foreach (DataRow p in fill_table("p", "select num from Products order by num").Rows)
            {
                double[] c = cost_replay(ConvertInt64(p["num"]), make_end(date, "day"), false);
                product.Rows.Add(p["num"].ToString(), c[0].ToString(), Math.Round(c[1], 4).ToString());
            }

            DataTable office = ds.Tables.Add("office");
            office.Columns.Add("o_num"); office.Columns.Add("onames"); office.Columns.Add("nright"); office.Columns.Add("ngive");
            foreach (DataRow o in fill_table("o", "select num,onames from Office order by num").Rows)
            {
                string num = o["num"].ToString();
                double nright = tran_office_nright(num, date.ToString("yyyy-MM-dd"), 0, "True");
                double ngive = to_double(run_scalar("select sum(nright_price) from BuySell where atype in (1,91) and o_num=? and adate<=cdate(?)", Convert.ToInt64(num), end))
                    - to_double(run_scalar("select sum(total_price+sale_price) from Supply where atype=4 and o_num=? and adate<=cdate(?)", Convert.ToInt64(num), end));
                office.Rows.Add(num, o["onames"].ToString(), ConvertInt64(nright).ToString(), ConvertInt64(ngive).ToString());
            }

            DataTable bank = ds.Tables.Add("bank");
            bank.Columns.Add("num"); bank.Columns.Add("baname"); bank.Columns.Add("banumber"); bank.Columns.Add("remain");
            foreach (DataRow b in fill_table("b", "select num,baname,banumber from Bank order by num").Rows)
            {
                string num = b["num"].ToString();
                double remain = to_double(run_scalar("select SUM(IIF((in_num=?),call_price,0))-SUM(IIF((out_num=?),call_price,0)) from Call where (in_num=? or out_num=?) AND call_type in (11,12,13,14,15) and cdate<=cdate(?)", num, num, num, num, end));
                bank.Rows.Add(num, b["baname"].ToString(), b["banumber"].ToString(), ConvertInt64(remain).ToString());
            }

            DataTable cash = ds.Tables.Add("cash");
            cash.Columns.Add("price");
            cash.Rows.Add(ConvertInt64(to_double(run_scalar("select SUM(IIF((call_type in (1,12)),call_price,IIF((call_type in (2,11)),call_price*-1,0))) FROM Call where cdate<=cdate(?)", end))).ToString());

            DataTable bill = fill_table("bill", "select call_type,out_num AS [number],call_price AS price,call_option AS end_date,o_num from Call C where call_type in (21,22) and cdate<=cdate(?)"
                + " and not exists (select num from Inout I where I.ref_num=C.num and I.iuact in (3,5) and I.adate<=cdate(?))"
                + " and not exists (select num from Call D where D.call_type=23 and D.in_num=C.num and D.cdate<=cdate(?)) order by cdate,num", end, end, end);
            ds.Tables.Add(bill);

            // What is left of each receivable (iuact 2 up, 3 down) and payable (4 up, 5 down) by then, per item and
            // reference, as 채권채무이월 enters it; the notes (relation 5) go with "bill".
            ds.Tables.Add(fill_table("inout", "select IIF(iuact in (2,3),'채권이월','채무이월') AS kind,igname,ref_num,i_num,"
                + "IIF(relation=2,'거래처',IIF(relation=3,'사원',IIF(relation=4,'신용카드','없음'))) AS relative,sum(IIF(iuact in (2,4),total_price,-total_price)) AS price"
                + " from Inout where iuact in (2,3,4,5) and relation<>5 and adate<=cdate(?)"
                + " group by IIF(iuact in (2,3),'채권이월','채무이월'),igname,ref_num,i_num,relation", end));
            return ds;
        }

        /// <summary>
        /// Writes balances (as Move_balance gives them; a table left out is not touched) as this
        /// site's carry-overs of date, through the carry-over methods of the 이월 windows. Every
        /// product gets its carried stock row first, as Db_product_input makes it.
        /// </summary>
        public void Move_balance_input(DataSet balance, string date)
        {
            if (balance.Tables.Contains("product"))
            {
                foreach (DataRow p in balance.Tables["product"].Rows)
                {
                    long p_num = ConvertInt64(p["p_num"]);
                    if (to_double(run_scalar("select count(*) from BuySell_products where atype=99 and p_num=?", p_num)) == 0)
                        run_query("insert into BuySell_products(p_num,atype,bsdate,stock_price,remain_unit,unit,unit_price) values(?,99,cdate(?),0,0,0,0)", p_num, date);
                    Db_move_product_update(p_num.ToString(), p["unit"].ToString(), p["price"].ToString(), date, "", p_num.ToString());
                }
            }
            if (balance.Tables.Contains("office"))
            {
                foreach (DataRow o in balance.Tables["office"].Rows)
                {
                    Db_move_nright_update(o["o_num"].ToString(), o["onames"].ToString(), o["nright"].ToString(), date, 92);
                    Db_move_nright_update(o["o_num"].ToString(), o["onames"].ToString(), o["ngive"].ToString(), date, 91);
                }
            }
            if (balance.Tables.Contains("bank"))
            {
                foreach (DataRow b in balance.Tables["bank"].Rows)
                {
                    object old = run_scalar("select baremain from Bank where num=?", ConvertInt64(b["num"]));
                    Db_move_bank_update(b["num"].ToString(), b["baname"].ToString(), b["banumber"].ToString(), b["remain"].ToString(), date, old == null ? "" : ConvertInt64(old).ToString());
                }
            }
            if (balance.Tables.Contains("cash"))
            {
                Db_move_cash_update(balance.Tables["cash"].Rows[0]["price"].ToString(), date, Db_move_cash()[0]);
            }
            if (balance.Tables.Contains("bill"))
            {
                foreach (DataRow old in Db_move_bill("").Rows) Db_move_bill_delete(ConvertInt64(old["num"]));
                foreach (DataRow b in balance.Tables["bill"].Rows)
                    Db_move_bill_update(b["call_type"].ToString(), b["number"].ToString(), ConvertInt64(b["price"]).ToString(), "", b["end_date"].ToString(), date, b["o_num"].ToString(), -1);
            }
            if (balance.Tables.Contains("inout"))
            {
                foreach (DataRow old in Db_move_inout("").Rows) Db_move_inout_delete(ConvertInt64(old["num"]));
                foreach (DataRow i in balance.Tables["inout"].Rows)
                    if (to_double(i["price"]) != 0)
                        Db_move_inout_update(new string[] { i["kind"].ToString(), i["igname"].ToString(), i["ref_num"].ToString(), "", ConvertInt64(i["price"]).ToString(), date, "-1", i["i_num"].ToString(), i["relative"].ToString() });
            }
        }

        /// <summary>
        /// 사업장마감: removes the slips of date and before (their Appear keys and every line, payment,
        /// ledger and last-price row of those keys) and the stock adjustments of that time. The
        /// balances of that day are to be carried first (Move_balance, Move_balance_input).
        /// </summary>
        public void Move_close(DateTime date)
        {
            string end = make_end(date, "day").ToString("yyyy-MM-dd HH:mm:ss");
            foreach (string table in new string[] { "BuySell_products", "BuySell", "Supply", "Inout", "Call", "Last_price", "BuySell_tran" })
                run_query("delete from " + table + " where keyindex in (select keyindex from Appear where adate<=cdate(?))", end);
            run_query("delete from Appear where adate<=cdate(?)", end);
            run_query("delete from BuySell_products where atype=93 and bsdate<=cdate(?)", end);
            run_query("delete from Products_change where pc_date<=cdate(?)", end);
        }

        #endregion

        #region 새 사업장

        /// <summary>The basic data a new site takes over (기초자료), in an order that keeps references.</summary>
        public static readonly string[] basic_tables = { "Admin", "Part", "Users", "Category", "Tcategory", "Margin_group", "Margin_cate", "Margin_tcate",
            "Office", "Products", "Products_punit", "Bom", "Bank", "Card", "Item", "com_code", "EmpAttr" };

        /// <summary>Every row of a basic table, for a new site.</summary>
        public DataTable Move_table(string table)
        {
            return fill_table(table, "select * from " + table);
        }

        /// <summary>
        /// Replaces the rows of the table named by rows.TableName with rows (the basic data of another
        /// site), keeping their numbers; the columns this table has too are written, as parameters.
        /// </summary>
        public void Move_table_input(DataTable rows)
        {
            DataTable target = fill_table(rows.TableName, "select * from " + rows.TableName + " where 1=0");
            List<string> cols = rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => target.Columns.Contains(c)).ToList();
            if (cols.Count == 0) return;
            run_query("delete from " + rows.TableName);
            string sql = "insert into " + rows.TableName + "(" + string.Join(",", cols.Select(c => "[" + c + "]")) + ") values("
                + string.Join(",", cols.Select(c => "?")) + ")";
            foreach (DataRow r in rows.Rows)
                run_query(sql, cols.Select(c => r[c]).ToArray());
        }

        #endregion

        #region 사업장 목록 (probe.xml)

        /// <summary>probe.xml beside the program, as MAIN reads and writes it.</summary>
        public static string probe_file()
        {
            return Application.StartupPath + "\\probe.xml";
        }

        /// <summary>The settings of probe.xml: "basic" holds select, "office" the sites (num, name, office_Text).</summary>
        public static DataSet probe_load()
        {
            DataSet ds = new DataSet("probe");
            ds.ReadXml(probe_file());
            return ds;
        }

        /// <summary>
        /// Adds a site to probe.xml under the next number and returns that number; with select it
        /// becomes the chosen site, which the next DBCONN opens.
        /// </summary>
        public static string Office_add(string name, string file, bool select)
        {
            DataSet ds = probe_load();
            DataTable office = ds.Tables["office"];
            int next = office.Rows.Cast<DataRow>().Select(r => { int n; return int.TryParse(r["num"].ToString(), out n) ? n : 0; }).DefaultIfEmpty(0).Max() + 1;
            DataRow row = office.NewRow();
            // A site listed inside "basic" keeps its place there.
            if (office.Rows.Count > 0) row.ItemArray = office.Rows[office.Rows.Count - 1].ItemArray;
            row["num"] = next.ToString();
            row["name"] = name;
            row["office_Text"] = file;
            office.Rows.Add(row);
            if (select) ds.Tables["basic"].Rows[0]["select"] = next.ToString();
            ds.WriteXml(probe_file());
            return next.ToString();
        }

        /// <summary>Makes num the chosen site of probe.xml, as change_db_Click does.</summary>
        public static void Office_select(string num)
        {
            DataSet ds = probe_load();
            ds.Tables["basic"].Rows[0]["select"] = num;
            ds.WriteXml(probe_file());
        }

        #endregion
    }
}
