using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>
    /// The 이월/마감 menu: the carry-over windows, stock adjustment, cost recalculation,
    /// closing, new sites and the site list. probe.xml beside the program is put back after each test.
    /// </summary>
    public class CarryOverTests : IDisposable
    {
        static string Probe { get { return Path.Combine(TestSupport.Dir, "probe.xml"); } }
        static string SiteDir { get { return Path.Combine(TestSupport.Dir, "carry_site"); } }
        static string Archive { get { return Path.Combine(TestSupport.Dir, "Data", "office_20250228.mdb"); } }
        readonly string probe;

        public CarryOverTests()
        {
            probe = File.Exists(Probe) ? File.ReadAllText(Probe) : null;
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
        }

        public void Dispose()
        {
            if (probe != null) File.WriteAllText(Probe, probe);
            if (Directory.Exists(SiteDir)) Directory.Delete(SiteDir, true);
            if (File.Exists(Archive)) File.Delete(Archive);
        }

        // ---- helpers: the program's own entry methods, and the windows' private members ----

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>새사업장구성 run as its window is filled: the site "2026년" in SiteDir from 2026-01-01.</summary>
        static DialogResult NewSite(DBCONN db)
        {
            using (var form = new MOVEOFFICE("새사업장구성", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_name").Text = "2026년";
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_folder").Text = SiteDir;
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2026, 1, 1);
                Click(form, "Button_run");
                return form.DialogResult;
            }
        }

        static void Click(object form, string button)
        {
            Call(form, button + "_Click", null, EventArgs.Empty);
        }

        static DataTable Grid(object form)
        {
            return (DataTable)Get<DevExpress.XtraGrid.GridControl>(form, "gridMain").DataSource;
        }

        static double Num(object o)
        {
            return Convert.ToDouble(o.ToString().Replace(",", ""));
        }

        static string Product(DBCONN db, string code, string pstock_price)
        {
            string[] p = Enumerable.Repeat("0", 21).ToArray();
            p[0] = code; p[1] = "상품" + code; p[3] = ""; p[4] = ""; p[5] = "개"; p[6] = pstock_price; p[10] = ""; p[12] = "2025-01-01"; p[20] = "";
            Assert.True(db.Db_product_input(p, -1));
            return db.ExecuteScalar("select max(num) from Products").ToString();
        }

        static string Office(DBCONN db, string code)
        {
            Assert.True(db.Db_office_input(code, "3", "", "", "", "", "", "", "", "", "거래처" + code, "", "0", "0", -1, "", "", "", "0", "", "0",
                "", "", "", "", "", "", "", "0", "0", "0", "0"));
            return db.ExecuteScalar("select max(num) from Office").ToString();
        }

        /// <summary>A slip of one line as INPUTTRADE.save_input stores it (tax free): atype 1 purchase
        /// (sub_type 7) or 2 sale (sub_type 1), with unpaid nright on the partner.</summary>
        static long Slip(DBCONN db, string date, string atype, string p_num, string o_num, double unit, double price, double nright)
        {
            long key = db.Db_appear_input(date, Convert.ToInt32(atype));
            string total = (unit * price).ToString();
            string[] h = Enumerable.Repeat("0", 19).ToArray();
            h[0] = date; h[1] = o_num; h[3] = "3"; h[4] = total; h[7] = total; h[10] = total; h[11] = atype;
            h[16] = (unit * price - nright).ToString(); h[17] = nright.ToString(); h[15] = ""; h[18] = "";
            Assert.True(db.Db_buysell_input(h, key));
            string[] line = { p_num, o_num, "0", unit.ToString(), price.ToString(), "3", atype == "1" ? "7" : "1", "", date, atype, "0", total, "0", "", "" };
            db.Db_buysell_product_input(line, 0, key);
            return key;
        }

        // ---- the carry-over windows ----

        [Fact]
        public void CashCarryOverIsShownAndMovesTheCashBalanceByTheDifference()
        {
            var db = TestSupport.FreshDb();
            using (var form = new MOVECASH("현금잔고이월-", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_price").Text = "50,000";
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 1, 1);
                Click(form, "Button_save");
            }
            Assert.Equal(new[] { "50000", "2025-01-01" }, db.Db_move_cash());
            Assert.Equal(50000, db.cash_now());
            using (var form = new MOVECASH("현금잔고이월-", null, "관리자", db))
            {
                Assert.Equal("50000", Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_price").Text);
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_price").Text = "30000";
                Click(form, "Button_save");
            }
            Assert.Equal(30000, db.cash_now());
            Assert.Equal(30000, Num(db.ExecuteScalar("select caremain from Cash")));
        }

        [Fact]
        public void BillCarryOverIsListedAsAnOpenNoteEditedAndDeleted()
        {
            var db = TestSupport.FreshDb();
            string office = Office(db, "B1");
            using (var form = new INPUTMOVE("어음이월", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.TextEdit>(form, "Text_number").Text = "가1234";
                Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_ref").SelectedIndex = 0;
                Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text = "300000";
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_end").DateTime = new DateTime(2025, 3, 31);
                Click(form, "Button_save");
                DataRow row = Grid(form).Rows.Cast<DataRow>().Single();
                Assert.Equal("받을어음", row["type"]);
                Assert.Equal("300,000", row["price"]);
                Assert.Equal(office, db.Db_get_BILL_office(row["num"].ToString()));

                // The open notes are the balance a received note carries.
                DataRow open = db.Db_search_bill("", "수취", "").Rows.Cast<DataRow>().Single();
                Assert.Equal("가1234", open["bnumber"]);
                Assert.Equal(300000, Num(open["bprice"]));

                Click(form, "Button_fix");
                Assert.Equal("300000", Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text);
                Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text = "200000";
                Click(form, "Button_save");
                row = Grid(form).Rows.Cast<DataRow>().Single();
                Assert.Equal("200,000", row["price"]);
                Assert.Equal(1, Num(db.ExecuteScalar("select count(*) from Inout")));

                Click(form, "Button_delete");
                Assert.Empty(Grid(form).Rows);
                Assert.Equal(0, Num(db.ExecuteScalar("select count(*) from Inout")));
            }
        }

        [Fact]
        public void ClaimCarryOverIsListedWithItsPartnerAndReloadedForEditing()
        {
            var db = TestSupport.FreshDb();
            Office(db, "C1");
            Assert.True(db.Db_item_input("", "대여금", "거래처대여금", "2", "2", "2", -1, ""));
            using (var form = new INPUTMOVE("채권채무이월", null, "관리자", db))
            {
                var item = Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_item");
                item.SelectedIndex = item.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("거래처대여금"));
                Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_ref").SelectedIndex = 0;
                Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text = "70000";
                Click(form, "Button_save");
                DataRow row = Grid(form).Rows.Cast<DataRow>().Single();
                Assert.Equal("채권", row["part"]);
                Assert.Equal("거래처C1", row["iname"]);
                Assert.Equal("C1", row["ref_num"]);
                Assert.Equal("70,000", row["price"]);

                Click(form, "Button_add");
                Click(form, "Button_fix");
                Assert.Equal("70000", Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text);
                Assert.Equal("거래처C1 (C1)", Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_ref").Text);
                Assert.StartsWith("거래처대여금", item.Text);
            }
        }

        [Fact]
        public void GridCarryOversChangeTheStockTheReceivableAndTheBankBalance()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "1000");
            string office = Office(db, "O1");
            Assert.True(db.Db_bank_input("B1", "국민", "123-45", "", true, -1, "", "", ""));
            string bank = db.ExecuteScalar("select max(num) from Bank").ToString();

            using (var form = new INPUTMOVEGRID("상품재고이월", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 1, 1);
                DataRow row = Grid(form).Rows[0];
                row["이월수량"] = "12";
                row["이월단가"] = "1,500";
                Click(form, "Button_save");
                row = Grid(form).Rows[0];
                Assert.Equal(new object[] { 12.0, 1500.0, "2025-01-01" }, new object[] { Num(row["이월수량"]), Num(row["이월단가"]), row["이월일자"] });
            }
            Assert.Equal("12", db.Db_product_now_unit(product).Split('.')[0]);

            using (var form = new INPUTMOVEGRID("미수미지급금이월", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 1, 1);
                DataRow row = Grid(form).Rows[0];
                row["미수금"] = "80,000";
                row["미지급금"] = "20000";
                Click(form, "Button_save");
                row = Grid(form).Rows[0];
                Assert.Equal(80000, Num(row["미수금"]));
                Assert.Equal(20000, Num(row["미지급금"]));
            }
            Assert.Equal(80000, db.tran_office_nright(office, "2025-01-31", 0, "True"));
            Assert.Equal(20000, Num(db.ExecuteScalar("select sum(total_price) from BuySell where atype=91")));

            using (var form = new INPUTMOVEGRID("은행잔고이월", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 1, 1);
                Grid(form).Rows[0]["이월계좌잔고"] = "1000000";
                Click(form, "Button_save");
                Assert.Equal(1000000, Num(Grid(form).Rows[0]["이월계좌잔고"]));
                Assert.Equal(1000000, db.bank_now(bank));
                // A second save moves the balance to the new amount, not on top of it.
                Grid(form).Rows[0]["이월계좌잔고"] = "400000";
                Click(form, "Button_save");
            }
            Assert.Equal(400000, db.bank_now(bank));
        }

        [Fact]
        public void CarryOverGridRefusesAnAmountThatIsNoNumber()
        {
            var db = TestSupport.FreshDb();
            string office = Office(db, "O1");
            using (var form = new INPUTMOVEGRID("미수미지급금이월", null, "관리자", db))
            {
                Grid(form).Rows[0]["미수금"] = "abc";
                Assert.False((bool)Call(form, "save_list"));
            }
            Assert.Equal(0, db.tran_office_nright(office, "2099-01-01", 0, "True"));
            Assert.Contains(TestSupport.Messages, m => m.Contains("숫자"));
        }

        // ---- partner ledger and statements with a carried-over receivable ----

        [Fact]
        public void LedgerKeepsACarryOverDatedOnTheFirstDayOfThePeriod()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "100");
            string office = Office(db, "O1");
            using (var form = new INPUTMOVEGRID("미수미지급금이월", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 1, 1);
                Grid(form).Rows[0]["미수금"] = "80,000";
                Click(form, "Button_save");
            }
            Slip(db, "2025-01-05", "2", product, office, 10, 1000, 10000);

            // Rows as date, kind, sale and receivable balance.
            string[] rows = new DBCONN5(db.Oledbconn).db_fil_office_ledger("2025-01-01", "2025-01-31", "O1,거래처O1").Rows.Cast<DataRow>()
                .Where(r => r["nright"].ToString() != "").Select(r => string.Join(" ", r["date"], r["types"], r["sale"], r["nright"])).ToArray();
            Assert.Equal(new[] { " (전일이월)  0", "2025-01-01 (이월처리) 80,000 80,000", "2025-01-05 상품판매 10,000 90,000" }, rows);
        }

        [Fact]
        public void StatementShowsACarryOverAfterTheLastSaleAndNothingForAnUnknownPartner()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "100");
            string office = Office(db, "O1");
            Slip(db, "2025-01-10", "2", product, office, 10, 1000, 10000);
            db.Db_move_nright_update(office, "거래처O1", "80000", "2025-01-20", 92);

            var statements = new DBCONN2(db.Oledbconn);
            // Rows as date, contents, amount and balance, the product line left out.
            string[] rows = statements.Db_buy_office_statement("2025-01-01", "2025-01-31", "O1,거래처O1", 2).Rows.Cast<DataRow>()
                .Where(r => !r["contents"].ToString().StartsWith(">>>")).Select(r => string.Join(" ", r["bsdate"], r["contents"], r["total_price"], r["nright_price"])).ToArray();
            Assert.Equal(new[] { " (전일미수금액)  0", "2025-01-10 상품판매 10,000 10,000", " (일계:2025-01-10) 10,000 ", "2025-01-20 (미수금액 이월) 80,000 90,000",
                " (일계:2025-01-20) 80,000 ", " (월계:2025-01) 90,000 ", " (누계) 90,000 " }, rows);

            // The next partner asked for matches no office: none of O1's rows are shown.
            Assert.Equal(0, statements.Db_buy_office_statement("2025-01-01", "2025-01-31", "X9,없는거래처", 2).Rows.Count);
        }

        [Fact]
        public void StatementOfAPartnerWithNothingInThePeriodIsItsOpeningBalanceOnly()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "100");
            string office = Office(db, "O1");
            Slip(db, "2025-01-10", "2", product, office, 10, 1000, 10000);

            DataTable dt = new DBCONN2(db.Oledbconn).Db_buy_office_statement_B("2025-02-01", "2025-02-28", "O1,거래처O1", 2);
            Assert.Equal(new[] { " (전일미수금액)  10,000" }, dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["bsdate"], r["contents"], r["total_price"], r["nright_price"])));
        }

        // ---- stock adjustment ----

        [Fact]
        public void StockAdjustmentChangesStockIsListedAndDeleted()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "1000");
            string office = Office(db, "O1");
            Slip(db, "2025-02-01", "1", product, office, 10, 100, 0);
            Slip(db, "2025-02-10", "2", product, office, 3, 150, 0);
            using (var form = new MOVECHANGELIST(null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 2, 10);
                DataRow row = Grid(form).Rows[0];
                Assert.Equal(7, Num(row["remain_unit"]));
                row["change_unit"] = "-2";
                row["unit_price"] = "100";
                Click(form, "Button_save");
                row = Grid(form).Rows[0];
                Assert.Equal(new double[] { 7, -2, 5 }, new[] { Num(row["remain_unit"]), Num(row["change_unit"]), Num(row["after_unit"]) });
                Assert.NotEqual("", row["keyindex"].ToString());
                Assert.Equal(5, Num(db.Db_product_now_unit(product)));
                // The sale of that day is left as it was.
                Assert.Equal(3, Num(db.ExecuteScalar("select unit from BuySell_products where atype=2")));

                Click(form, "Button_delete");
                row = Grid(form).Rows[0];
                Assert.Equal(0, Num(row["change_unit"]));
                Assert.Equal(7, Num(db.Db_product_now_unit(product)));
            }
        }

        // ---- cost recalculation ----

        [Fact]
        public void CostRecalculationGivesTheUnitCostOfEachStockMethod()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "0");
            string office = Office(db, "O1");
            // Entered out of date order: the sale of 2/10 is entered before the purchase of 2/05.
            Slip(db, "2025-02-01", "1", product, office, 10, 100, 0);
            Slip(db, "2025-02-10", "2", product, office, 15, 1000, 0);
            Slip(db, "2025-02-05", "1", product, office, 10, 400, 0);
            Slip(db, "2025-02-20", "1", product, office, 10, 700, 0);
            Slip(db, "2025-02-25", "2", product, office, 5, 1000, 0);

            foreach (var method in new[] { new { stock = 1, name = "선입선출법", costs = new double[] { 200, 400 }, last = 550.0 },
                                           new { stock = 2, name = "총평균법", costs = new double[] { 400, 400 }, last = 400.0 },
                                           new { stock = 0, name = "이동평균법", costs = new double[] { 250, 550 }, last = 550.0 } })
            {
                db.stock = method.stock;
                using (var form = new RECALCU("상품원가재계산", null, "관리자", db))
                {
                    Assert.EndsWith(method.name, Get<DevExpress.XtraEditors.LabelControl>(form, "Label_method").Text);
                    Click(form, "Button_run");
                }
                DataTable sales = db.ExecuteQuery("select stock_price from BuySell_products where atype=2 order by bsdate");
                Assert.Equal(method.costs, sales.Rows.Cast<DataRow>().Select(r => Math.Round(Num(r[0]), 2)).ToArray());
                Assert.Equal(method.last, Math.Round(Num(db.ExecuteScalar("select last_price from Products where num=" + product)), 2));
            }
            // What is left of each purchase, first in first out: the 2/05 one went with both sales.
            DataTable remain = db.ExecuteQuery("select remain_unit from BuySell_products where atype=1 order by bsdate");
            Assert.Equal(new double[] { 0, 0, 10 }, remain.Rows.Cast<DataRow>().Select(r => Num(r[0])).ToArray());
        }

        // ---- closing ----

        [Fact]
        public void ClosingKeepsEveryBalanceAndKeepsTheClosedSlipsInAListedCopy()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "100");
            string office = Office(db, "O1");
            Assert.True(db.Db_bank_input("B1", "국민", "123-45", "", true, -1, "", "", ""));
            string bank = db.ExecuteScalar("select max(num) from Bank").ToString();
            db.Db_move_product_update(product, "10", "100", "2025-01-01", "", product);
            db.Db_move_bank_update(bank, "국민", "123-45", "50000", "2025-01-01", "0");
            Slip(db, "2025-02-01", "1", product, office, 10, 200, 2000);
            long sale = Slip(db, "2025-02-10", "2", product, office, 5, 1000, 4000);
            Assert.True(db.Db_inout_call_input(new[] { "현금", "2", "2025-02-10", office, "0", "", "1", "1000", "", "", "", "", "", "", "", "", "", "" }, sale));
            Slip(db, "2025-03-05", "2", product, office, 2, 1000, 300);

            Func<double[]> balances = () => new double[] { Num(db.Db_product_now_unit(product)), db.tran_office_nright(office, "2099-01-01", 0, "True"),
                db.cash_now(), db.bank_now(bank), Num(db.ExecuteScalar("select sum(nright_price) from BuySell where atype in (1,91)")) };
            double[] before = balances();
            Assert.Equal(new double[] { 13, 4300, 1000, 50000, 2000 }, before);

            using (var form = new ENDING("사업장마감", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 2, 28);
                Click(form, "Button_run");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(before, balances());
            Assert.Equal(1, Num(db.ExecuteScalar("select count(*) from Appear")));
            DataRow carried = db.Db_move_product_new("").Rows[0];
            Assert.Equal(15, Num(carried["이월수량"]));
            // First in first out: 5 of the carried 100 and the 10 bought at 200.
            Assert.Equal(2500 / 15.0, Num(db.ExecuteScalar("select stock_price from BuySell_products where atype=99")), 2);

            Assert.True(File.Exists(Archive));
            DataRow site = DBCONN.probe_load().Tables["office"].Rows.Cast<DataRow>().Last();
            Assert.EndsWith("(2025-02-28 마감)", site["name"].ToString());
            Assert.EndsWith("office_20250228.mdb", site["office_Text"].ToString());
        }

        // ---- sites ----

        [Fact]
        public void NewSiteIsMadeWithTheBasicDataAndBalancesListedAndOpened()
        {
            var db = TestSupport.FreshDb();
            string product = Product(db, "P1", "100");
            string office = Office(db, "O1");
            Slip(db, "2025-02-01", "1", product, office, 10, 200, 0);
            Slip(db, "2025-02-10", "2", product, office, 4, 500, 1500);
            db.Db_move_cash_update("7000", "2025-01-01", "");
            string old = db.num;

            Assert.Equal(DialogResult.Yes, NewSite(db));

            DataSet probe = DBCONN.probe_load();
            DataRow site = probe.Tables["office"].Rows.Cast<DataRow>().Single(r => r["name"].ToString() == "2026년");
            Assert.Equal(site["num"].ToString(), probe.Tables["basic"].Rows[0]["select"].ToString());
            Assert.NotEqual(old, site["num"].ToString());

            // Yes makes MAIN reopen through probe.xml, as change_db does.
            var next = new DBCONN(false);
            try
            {
                Assert.True(next.ChecK_db_version());
                Assert.EndsWith("office.mdb", next.mdbpoint);
                Assert.Contains("carry_site", next.mdbpoint);
                Assert.Equal("상품P1", next.ExecuteScalar("select pname from Products where num=" + product).ToString());
                Assert.Equal(6, Num(next.Db_product_now_unit(product)));
                Assert.Equal(200, Num(next.Db_move_product_new("").Rows[0]["이월단가"]));
                Assert.Equal(1500, next.tran_office_nright(office, "2026-01-01", 0, "True"));
                Assert.Equal(7000, next.cash_now());
                Assert.Equal(0, Num(next.ExecuteScalar("select count(*) from Appear")));
            }
            finally { next.Disconnect(); }
        }

        [Fact]
        public void NewSiteCarriesTheReceivablesAndPayablesLeft()
        {
            var db = TestSupport.FreshDb();
            Assert.True(db.Db_card_input("K1", "국민카드", 3, -1, ""));
            using (var form = new INPUTMOVE("채권채무이월", null, "관리자", db))
            {
                foreach (string[] carry in new[] { new[] { "0", "카드 [카드채권]", "100000" }, new[] { "1", "카드 [카드채무]", "70000" } })
                {
                    Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_kind").SelectedIndex = int.Parse(carry[0]);
                    var item = Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_item");
                    item.SelectedIndex = item.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == carry[1]);
                    Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_ref").SelectedIndex = 0;
                    Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text = carry[2];
                    Get<DevExpress.XtraEditors.DateEdit>(form, "Datetime_date").DateTime = new DateTime(2025, 1, 1);
                    Click(form, "Button_save");
                }
                Assert.Equal(2, Grid(form).Rows.Count);
            }

            Assert.Equal(DialogResult.Yes, NewSite(db));

            var next = new DBCONN(false);
            try
            {
                Assert.True(next.ChecK_db_version());
                Assert.Contains("carry_site", next.mdbpoint);
                // The new site's 채권채무이월 list, as its window shows it.
                Assert.Equal(new[] { "채권 카드채권 국민카드 100,000 2026-01-01", "채무 카드채무 국민카드 70,000 2026-01-01" },
                    next.Db_move_inout("").Rows.Cast<DataRow>().Select(r => string.Join(" ", r["part"], r["igname"], r["iname"], r["price"], r["date"])).OrderBy(x => x));
            }
            finally { next.Disconnect(); }
        }

        [Fact]
        public void NewSiteIsNotMadeOverAnExistingDataFile()
        {
            var db = TestSupport.FreshDb();
            string before = File.ReadAllText(Probe);
            Directory.CreateDirectory(SiteDir);
            File.WriteAllText(Path.Combine(SiteDir, "office.mdb"), "");
            using (var form = new MOVEOFFICE("새사업장구성", null, "관리자", db))
            {
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_name").Text = "2026년";
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_folder").Text = SiteDir;
                Click(form, "Button_run");
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);
            }
            Assert.Equal(before, File.ReadAllText(Probe));
            Assert.Contains(TestSupport.Messages, m => m.Contains("이미 자료파일"));
        }

        [Fact]
        public void SiteIsRenamedRemovedAndChosenButTheSiteInUseStays()
        {
            var db = TestSupport.FreshDb();
            Directory.CreateDirectory(SiteDir);
            string file = Path.Combine(SiteDir, "office.mdb");
            File.WriteAllText(file, "");
            string second = DBCONN.Office_add("둘째", file, false);
            DBCONN.Office_add("셋째", file, false);

            using (var form = new OFFICE("사업장구성관리", null, "관리자", db))
            {
                var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gviewMain");
                Assert.Equal(3, Grid(form).Rows.Count);
                Assert.Equal("사용중", Grid(form).Rows[0]["사용"]);

                view.FocusedRowHandle = 1;
                Get<DevExpress.XtraEditors.TextEdit>(form, "Textbox_name").Text = "둘째사업장";
                Click(form, "Button_rename");
                Assert.Equal("둘째사업장", Grid(form).Rows[1]["사업장명"]);

                view.FocusedRowHandle = 2;
                Click(form, "Button_delete");
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.True(form.change_list);

                view.FocusedRowHandle = 0;
                Click(form, "Button_delete");
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.Contains(TestSupport.Messages, m => m.Contains("사용중인 사업장은 삭제할 수 없습니다"));
                Assert.False(form.change_db);

                view.FocusedRowHandle = 1;
                Click(form, "Button_select");
                Assert.True(form.change_db);
            }
            DataSet probe = DBCONN.probe_load();
            Assert.Equal(second, probe.Tables["basic"].Rows[0]["select"].ToString());
            Assert.Equal(new[] { "기본사업장", "둘째사업장" }, probe.Tables["office"].Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToArray());
            Assert.True(File.Exists(file));
        }
    }
}
