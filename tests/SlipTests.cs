using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>
    /// The slips: sales and purchase (INPUTTRADE), receipt, payment and expense (INPUTOTHER),
    /// assembly (INPUTBOM), the daily list's fix, copy and delete, and the statement print data.
    /// </summary>
    public class SlipTests : IDisposable
    {
        /// <summary>The first-run setup answer ends with the test (other classes fill INPUTCONFIG in).</summary>
        public void Dispose()
        {
            if (setup != null) setup.Dispose();
            setup = null;
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static void Set(object o, string name, object value) { o.GetType().GetField(name, Any).SetValue(o, value); }
        static void Text(object form, string box, string text) { Get<Control>(form, box).Text = text; }

        static object Scalar(DBCONN db, string sql, params object[] values)
        {
            var c = db.Oledbconn.CreateCommand();
            c.CommandText = sql;
            foreach (var v in values) c.Parameters.AddWithValue("@p", v);
            return c.ExecuteScalar();
        }
        static long Num(DBCONN db, string sql, params object[] values)
        {
            object o = Scalar(db, sql, values);
            return o == null || o is DBNull ? 0 : Convert.ToInt64(o);
        }
        static long Insert(DBCONN db, string sql, params object[] values)
        {
            Scalar(db, sql, values);
            return Num(db, "select @@IDENTITY");
        }

        [ThreadStatic] static Timer setup;

        /// <summary>A fresh database and the main window on it, run as the first-run session (not limited).</summary>
        static MAIN NewMain(out DBCONN db)
        {
            foreach (Form old in Application.OpenForms.Cast<Form>().ToList()) old.Dispose();
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            // On the first run of the program the main window asks for the company (INPUTCONFIG).
            if (setup == null)
            {
                setup = new Timer { Interval = 100 };
                setup.Tick += delegate { foreach (var c in Application.OpenForms.OfType<INPUTCONFIG>().ToList()) c.DialogResult = DialogResult.Cancel; };
                setup.Start();
            }
            var main = new MAIN(false, false, "0", "관리자");
            db = DBCONN_Helper.mdbconn;
            db.ins = -1;
            return main;
        }
        static long Office(DBCONN db, string name, int otype, string bacode)
        {
            return Insert(db, "insert into Office(ocode,otype,onames,obacode,u_num,use_type,commision) values(?,?,?,?,0,'0',0)", name, otype, name, bacode);
        }
        static long Product(DBCONN db, string name, double stock_price, double sale_price, string bacode)
        {
            return Insert(db, "insert into Products(pcode,pname,pstandard,punit,pstock_price,psale_price,pretail_price,pbacode) values(?,?,'','EA',?,?,?,?)", name, name, stock_price, sale_price, sale_price, bacode);
        }
        static double Stock(DBCONN db, long pnum) { return Convert.ToDouble(db.Db_product_now_unit(pnum.ToString())); }
        /// <summary>{payable, receivable} of a partner.</summary>
        static long[] Balance(DBCONN db, long onum) { return db.nright_ngive(onum.ToString(), "").Select(long.Parse).ToArray(); }
        static DataTable List(DBCONN db) { return db.Db_list_main(DateTime.Today.ToString("u").Substring(0, 10), 0); }

        static long Bank(DBCONN db, string name, string number)
        {
            return Insert(db, "insert into Bank(bacode,baname,banumber,baact,baremain) values(?,?,?,1,0)", name, name, number);
        }
        /// <summary>An 입출금 item: itype 1 출금 / 2 입금, irelative 1 없음 / 2 거래처 / 3 사원.</summary>
        static long Item(DBCONN db, string name, int itype, int irelative)
        {
            return Insert(db, "insert into Item(icode,igname,iuname,itype,iuact,irelative) values(?,?,?,?,1,?)", name, name, name, itype, irelative);
        }
        static void Save(object slip) { Assert.True((bool)Call(slip, "save_input")); }
        /// <summary>A payment typed in INPUTOTHER's entry row: kind (현금, 은행, 어음, 카드), amount, account.</summary>
        static void Pay(INPUTOTHER f, string kind, long price, long account = 0, string name = "")
        {
            Get<DevExpress.XtraEditors.ComboBoxEdit>(f, "Combobox_kind").Text = kind;
            if (account != 0) Call(f, "set_account", account.ToString(), name);
            Text(f, "Textbox_price", price.ToString());
            Call(f, "Button_add_Click", null, EventArgs.Empty);
        }

        /// <summary>Focuses the slip keyindex in the main window's daily list.</summary>
        static void Focus(MAIN main, long keyindex)
        {
            main.update_list(-1);
            var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(main, "gviewMain");
            view.FocusedRowHandle = Get<DataTable>(main, "dt").Rows.IndexOf(Get<DataTable>(main, "dt").Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["keyindex"]) == keyindex));
        }
        /// <summary>The window the main window opened last of a kind.</summary>
        static T Opened<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }
        /// <summary>From now on each window of type T that shows is handed to seen and closed, until the timer is disposed.</summary>
        static Timer CloseEach<T>(Action<T> seen) where T : Form
        {
            var closer = new Timer { Interval = 100 };
            closer.Tick += delegate { foreach (var f in Application.OpenForms.OfType<T>().Where(x => x.Visible).ToList()) { seen(f); f.Close(); } };
            closer.Start();
            return closer;
        }
        static long Key(object slip) { return Get<long>(slip, "keyindex"); }
        static long SalesSlip(MAIN main, DBCONN db)
        {
            Office(db, "가게", 2, "O1");
            Product(db, "사과", 700, 1000, "P1");
            Product(db, "배", 300, 500, "P2");
            var f = Trade(main, db, "매출전표", "O1", new object[] { "P1", 2, 1000 }, new object[] { "P2", 3, 500 });
            Save(f);
            return Key(f);
        }

        /// <summary>A trade slip with a partner (by its barcode, as the window takes it) and lines of {pnum, quantity, price}.</summary>
        static INPUTTRADE Trade(MAIN main, DBCONN db, string type, string obacode, params object[][] lines)
        {
            return Fill(new INPUTTRADE(type, main, "관리자", db), db, obacode, lines);
        }
        static INPUTTRADE Fill(INPUTTRADE f, DBCONN db, string obacode, params object[][] lines)
        {
            Text(f, "Textbox_obacode", obacode);
            Call(f, "Textbox_obacode_KeyUp", null, new KeyEventArgs(Keys.Return));
            foreach (var l in lines)
            {
                string[] p = db.Db_search_pbacode(l[0].ToString(), "", "0");
                Call(f, "put_product", new[] { p[0], p[1], p[2], p[3], p[4], p[5], l[1].ToString(), l[2].ToString(), "", "", "" }, -1);
            }
            return f;
        }

        [Fact]
        public void SalesSlipWithTwoProductsUpdatesStockBalanceAndDailyList()
        {
            DBCONN db;
            var main = NewMain(out db);
            long o = Office(db, "가게", 2, "O1");
            long a = Product(db, "사과", 700, 1000, "P1"), b = Product(db, "배", 300, 500, "P2");
            var f = Trade(main, db, "매출전표", "O1", new object[] { "P1", 2, 1000 }, new object[] { "P2", 3, 500 });
            Call(f, "Button_savego_Click", null, EventArgs.Empty);

            Assert.Equal(-2, Stock(db, a));
            Assert.Equal(-3, Stock(db, b));
            Assert.Equal(3850, Balance(db, o)[1]);
            DataRow row = Get<DataTable>(main, "dt").Rows.Cast<DataRow>().Single();
            Assert.Equal("매출", row["type"]);
            Assert.Equal("가게", row["oname"]);
            Assert.Equal(3850m, row["price"]);
        }

        [Fact]
        public void ReceiptSlipPostsToTheCustomerCashAndBank()
        {
            DBCONN db;
            var main = NewMain(out db);
            long o = Office(db, "가게", 2, "O1"), bank = Bank(db, "국민", "123-45");
            Product(db, "사과", 700, 1000, "P1");
            Save(Trade(main, db, "매출전표", "O1", new object[] { "P1", 10, 1000 }));

            var f = new INPUTOTHER("수금전표", main, "관리자", db);
            Call(f, "set_office", o.ToString(), "가게");
            Pay(f, "현금", 1000);
            Pay(f, "은행", 2000, bank, "국민");
            Text(f, "Textbox_sale", "50");
            Call(f, "Button_save_Click", null, EventArgs.Empty);

            Assert.Equal(11000 - 3050, Balance(db, o)[1]);
            Assert.Equal(1000, db.cash_now());
            Assert.Equal(2000, db.bank_now(bank.ToString()));
            DataRow row = List(db).Rows.Cast<DataRow>().Single(r => (string)r["type"] == "수금");
            Assert.Equal("가게", row["oname"]);
            Assert.Equal(3000m, row["price"]);
        }

        [Fact]
        public void PaymentSlipPostsToTheSupplierAndBank()
        {
            DBCONN db;
            var main = NewMain(out db);
            long o = Office(db, "도매상", 1, "O2"), bank = Bank(db, "국민", "123-45");
            Product(db, "사과", 700, 1000, "P1");
            Save(Trade(main, db, "매입전표", "O2", new object[] { "P1", 10, 700 }));

            var f = new INPUTOTHER("지급전표", main, "관리자", db);
            Call(f, "set_office", o.ToString(), "도매상");
            Pay(f, "은행", 5000, bank, "국민");
            Call(f, "Button_save_Click", null, EventArgs.Empty);

            Assert.Equal(7700 - 5000, Balance(db, o)[0]);
            Assert.Equal(-5000, db.bank_now(bank.ToString()));
            Assert.Equal(0, db.cash_now());
            Assert.Equal(5000m, List(db).Rows.Cast<DataRow>().Single(r => (string)r["type"] == "지급")["price"]);
        }

        [Fact]
        public void ExpenseSlipTakesCashAndIsListedUnderItsItem()
        {
            DBCONN db;
            var main = NewMain(out db);
            long item = Item(db, "소모품비", 1, 1);

            var f = new INPUTOTHER("입출금전표", main, "관리자", db);
            Call(f, "set_item", item.ToString());
            Pay(f, "현금", 3000);
            Text(f, "Textbox_memo", "복사용지");
            Call(f, "Button_save_Click", null, EventArgs.Empty);

            Assert.Equal(-3000, db.cash_now());
            DataRow row = List(db).Rows.Cast<DataRow>().Single();
            Assert.Equal("소모품비", row["type"]);
            Assert.Equal(3000m, row["price"]);
            Assert.Equal("복사용지", row["memo"]);
        }

        [Fact]
        public void PurchaseSlipPaidInCashUpdatesStockPayableCashAndDailyList()
        {
            DBCONN db;
            var main = NewMain(out db);
            long o = Office(db, "도매상", 1, "O2");
            long a = Product(db, "사과", 700, 1000, "P1"), b = Product(db, "배", 300, 500, "P2");
            var f = Trade(main, db, "매입전표", "O2", new object[] { "P1", 10, 700 }, new object[] { "P2", 5, 300 });
            Call(f, "Button_cash_Click", Get<object>(f, "Button_cash"), EventArgs.Empty);
            Call(f, "Button_savego_Click", null, EventArgs.Empty);

            Assert.Equal(10, Stock(db, a));
            Assert.Equal(5, Stock(db, b));
            Assert.Equal(0, Balance(db, o)[0]);
            Assert.Equal(-9350, db.cash_now());
            DataRow row = Get<DataTable>(main, "dt").Rows.Cast<DataRow>().Single();
            Assert.Equal("매입", row["type"]);
            Assert.Equal(9350m, row["price"]);
        }

        [Fact]
        public void AssemblySlipMovesStockFromThePartsToTheProduct()
        {
            DBCONN db;
            var main = NewMain(out db);
            Office(db, "도매상", 1, "O2");
            long a = Product(db, "나사", 100, 150, "P1"), b = Product(db, "판", 1000, 1500, "P2"), x = Product(db, "선반", 0, 5000, "P3");
            Save(Trade(main, db, "매입전표", "O2", new object[] { "P1", 20, 100 }, new object[] { "P2", 5, 1000 }));
            db.Db_bom_input((int)x, a.ToString(), "4");
            db.Db_bom_input((int)x, b.ToString(), "1");
            db.Db_bom_products((int)x, 1);

            var f = new INPUTBOM(db, main, "관리자");
            Call(f, "set_product", x.ToString());
            Text(f, "Textbox_amount", "3");
            Call(f, "Button_save_Click", null, EventArgs.Empty);

            Assert.Equal(3, Stock(db, x));
            Assert.Equal(20 - 12, Stock(db, a));
            Assert.Equal(5 - 3, Stock(db, b));
            DataRow row = List(db).Rows.Cast<DataRow>().Single(r => (string)r["type"] == "조립(생산)");
            Assert.Equal(12 * 110 + 3 * 1100m, row["price"]);
        }

        [Fact]
        public void SalesSlipFixedFromTheDailyListKeepsItsNumberAndChangesItsTotal()
        {
            DBCONN db;
            var main = NewMain(out db);
            long k = SalesSlip(main, db);
            Focus(main, k);
            Call(main, "Listview_main_DoubleClick", null, EventArgs.Empty);
            var f = Opened<INPUTTRADE>();
            string[] p = db.Db_search_pbacode("P1", "", "0");
            Call(f, "put_product", new[] { p[0], p[1], p[2], p[3], p[4], p[5], "5", "1000", "", "", "" }, 0);
            Save(f);

            Assert.Equal(k, Key(f));
            Assert.Equal(1, Num(db, "select count(*) from Appear"));
            Assert.Equal(7150, Num(db, "select total_price from BuySell where keyindex=?", k));
            Assert.Equal(-5, Stock(db, Convert.ToInt64(p[0])));
            Assert.Equal(2, Num(db, "select count(*) from BuySell_products where keyindex=?", k));
        }

        [Fact]
        public void ReceiptSlipFixedFromTheDailyListKeepsItsNumberAndChangesItsTotal()
        {
            DBCONN db;
            var main = NewMain(out db);
            long o = Office(db, "가게", 2, "O1");
            var f = new INPUTOTHER("수금전표", main, "관리자", db);
            Call(f, "set_office", o.ToString(), "가게");
            Pay(f, "현금", 1000);
            Save(f);
            long k = Key(f);
            Focus(main, k);
            Call(main, "Listview_main_DoubleClick", null, EventArgs.Empty);
            var g = Opened<INPUTOTHER>();
            Assert.NotSame(f, g);
            Pay(g, "현금", 500);
            Save(g);

            Assert.Equal(k, Key(g));
            Assert.Equal(1, Num(db, "select count(*) from Appear"));
            Assert.Equal(1500, Num(db, "select total_price from Supply where keyindex=?", k));
            Assert.Equal(1500, db.cash_now());
            Assert.Equal(-1500, Balance(db, o)[1]);
        }

        [Fact]
        public void AssemblySlipFixedFromTheDailyListKeepsItsNumberAndChangesItsAmount()
        {
            DBCONN db;
            var main = NewMain(out db);
            long a = Product(db, "나사", 100, 150, "P1"), x = Product(db, "선반", 0, 5000, "P3");
            db.Db_bom_input((int)x, a.ToString(), "4");
            var f = new INPUTBOM(db, main, "관리자");
            Call(f, "set_product", x.ToString());
            Text(f, "Textbox_amount", "3");
            Save(f);
            long k = Key(f);
            Focus(main, k);
            Call(main, "Listview_main_DoubleClick", null, EventArgs.Empty);
            var g = Opened<INPUTBOM>();
            Assert.Equal("3", Get<Control>(g, "Textbox_amount").Text);
            Text(g, "Textbox_amount", "5");
            Save(g);

            Assert.Equal(k, Key(g));
            Assert.Equal(1, Num(db, "select count(*) from Appear"));
            Assert.Equal(5, Stock(db, x));
            Assert.Equal(-20, Stock(db, a));
        }

        [Fact]
        public void SlipCopiedFromTheDailyListIsANewSlipWithTheSameLines()
        {
            DBCONN db;
            var main = NewMain(out db);
            long k = SalesSlip(main, db);
            Focus(main, k);
            Call(main, "btnSlipCopy_Click", null, EventArgs.Empty);
            var f = Opened<INPUTTRADE>();
            Save(f);

            Assert.NotEqual(k, Key(f));
            Assert.Equal(2, Num(db, "select count(*) from Appear"));
            Assert.Equal(3850, Num(db, "select total_price from BuySell where keyindex=?", Key(f)));
            Assert.Equal(2, Num(db, "select count(*) from BuySell_products where keyindex=?", Key(f)));
        }

        [Fact]
        public void DeleteFromTheDailyListRemovesEachKindWithItsRows()
        {
            DBCONN db;
            var main = NewMain(out db);
            var keys = new System.Collections.Generic.List<long> { SalesSlip(main, db) };
            long o = Num(db, "select num from Office"), item = Item(db, "소모품비", 1, 1);
            var r = new INPUTOTHER("수금전표", main, "관리자", db);
            Call(r, "set_office", o.ToString(), "가게");
            Pay(r, "현금", 1000);
            Text(r, "Textbox_number", "가12345");
            Text(r, "Textbox_due", "20301231");
            Pay(r, "어음", 2000);
            Save(r);
            keys.Add(Key(r));
            var x = new INPUTOTHER("입출금전표", main, "관리자", db);
            Call(x, "set_item", item.ToString());
            Pay(x, "현금", 300);
            Save(x);
            keys.Add(Key(x));
            long part = Num(db, "select num from Products"), made = Product(db, "선반", 0, 5000, "P3");
            db.Db_bom_input((int)made, part.ToString(), "2");
            var b = new INPUTBOM(db, main, "관리자");
            Call(b, "set_product", made.ToString());
            Save(b);
            keys.Add(Key(b));

            foreach (long k in keys)
            {
                Focus(main, k);
                Call(main, "menuDelete_Click", null, EventArgs.Empty);
            }

            foreach (string table in new[] { "Appear", "BuySell", "BuySell_products", "Last_price", "Supply", "Inout", "Call" })
                Assert.Equal(0, Num(db, "select count(*) from " + table));
            Assert.Empty(Get<DataTable>(main, "dt").Rows);
            Assert.Equal(0, Stock(db, part));
        }

        [Fact]
        public void FixingOrDeletingASaleGivesItsUnitsBackToThePurchaseFirstInFirstOut()
        {
            DBCONN db;
            var main = NewMain(out db);
            Office(db, "도매상", 1, "O2");
            Office(db, "가게", 2, "O1");
            long a = Product(db, "사과", 700, 1000, "P1");
            Save(Trade(main, db, "매입전표", "O2", new object[] { "P1", 10, 700 }));
            var f = Trade(main, db, "매출전표", "O1", new object[] { "P1", 4, 1000 });
            Save(f);
            Func<long> remain = () => Num(db, "select remain_unit from BuySell_products where atype=1");
            Assert.Equal(6, remain());

            string[] p = db.Db_search_pbacode("P1", "", "0");
            Call(f, "put_product", new[] { p[0], p[1], p[2], p[3], p[4], p[5], "3", "1000", "", "", "" }, 0);
            Save(f);
            Assert.Equal(7, remain());

            Focus(main, Key(f));
            Call(main, "menuDelete_Click", null, EventArgs.Empty);
            Assert.Equal(10, remain());
            Assert.Equal(10, Stock(db, a));
        }

        [Fact]
        public void PosSaleIsASalesSlipPaidInCash()
        {
            DBCONN db;
            var main = NewMain(out db);
            long o = Office(db, "가게", 2, "O1");
            long a = Product(db, "사과", 700, 1000, "P1"), b = Product(db, "배", 300, 500, "P2");
            var pos = new INPUTTRADE_POS();
            Call(pos, "set_office", o.ToString(), "가게");
            foreach (string code in new[] { "P1", "P2", "P1" })
            {
                Text(pos, "Textbox_barcode", code);
                Call(pos, "Textbox_barcode_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            Assert.Equal("합계 : 2,750", Get<Control>(pos, "Label_total").Text);
            Call(pos, "Button_save_Click", null, EventArgs.Empty);

            Assert.Equal(-2, Stock(db, a));
            Assert.Equal(-1, Stock(db, b));
            Assert.Equal(0, Balance(db, o)[1]);
            Assert.Equal(2750, db.cash_now());
            Assert.Equal("매출", Get<DataTable>(main, "dt").Rows.Cast<DataRow>().Single()["type"]);
            Assert.Empty(Get<DataTable>(Get<INPUTTRADE>(pos, "trade"), "Dt_product").Rows);
        }

        [Fact]
        public void StatementPrintDataOfASalesSlipHoldsItsLines()
        {
            DBCONN db;
            var main = NewMain(out db);
            Office(db, "가게", 2, "O1");
            Product(db, "사과", 700, 1000, "P1");
            Product(db, "배", 300, 500, "P2");
            var f = Trade(main, db, "매출전표", "O1", new object[] { "P1", 2, 1000 }, new object[] { "P2", 3, 500 });
            Save(f);
            Call(f, "DataSet_input", "거래");
            Call(f, "tran_list_add");
            DataSet data = Get<DataSet>(f, "Ds_data");

            DataRow[] lines = data.Tables["datas"].Rows.Cast<DataRow>().Where(r => (string)r["상품명"] != "").ToArray();
            Assert.Equal(new[] { "사과", "배" }, lines.Select(r => (string)r["상품명"]));
            Assert.Equal(new[] { "2", "3" }, lines.Select(r => (string)r["수량"]));
            Assert.Equal(new[] { "2,000", "1,500" }, lines.Select(r => (string)r["공급가액"]));
            Assert.Equal("가게", data.Tables["users"].Rows[0]["cnames"]);
            Assert.Equal("3,850", data.Tables["other"].Rows[0]["tran_remain"]);

            using (var print = new Print_tran(main))
            {
                print.setting_basic("거래명세서", data, db.tran_check(Key(f).ToString()));
                var pages = Get<System.Collections.Generic.List<System.Drawing.Image>>(print, "pages");
                Assert.Single(pages);
                if (Environment.GetEnvironmentVariable("SLIP_PNG") != null) pages[0].Save(Environment.GetEnvironmentVariable("SLIP_PNG"));
            }
        }

        [Fact]
        public void StatementPrintedFromASlipIsItsTranRowAndLeavesItsInvoiceLinkAlone()
        {
            DBCONN db;
            var main = NewMain(out db);
            Office(db, "가게", 2, "O1");
            Product(db, "사과", 700, 1000, "P1");
            Product(db, "배", 300, 500, "P2");
            var other = Trade(main, db, "매출전표", "O1", new object[] { "P1", 1, 1000 });
            Save(other);
            db.Db_tax_buysell(Key(other).ToString(), 77);
            var f = Trade(main, db, "매출전표", "O1", new object[] { "P1", 1, 1000 }, new object[] { "P2", 2, 500 });
            // Each link saves the slip (answered Yes) and shows the statement; the preview is closed with its number kept.
            // Between the two the first line's quantity becomes 2.
            var printed = new System.Collections.Generic.List<string>();
            var closer = CloseEach<Print_tran>(p => printed.Add(Get<string>(p, "user_info")));
            Call(f, "Link_tran1_Click", null, EventArgs.Empty);
            string[] p1 = db.Db_search_pbacode("P1", "", "0");
            Call(f, "put_product", new[] { p1[0], p1[1], p1[2], p1[3], p1[4], p1[5], "2", "1000", "", "", "" }, 0);
            Call(f, "Link_tran2_Click", null, EventArgs.Empty);
            closer.Dispose();

            Assert.Equal(2, printed.Count);
            Assert.Matches(@"^\d{6}-\d{5}$", printed[0]);
            Assert.Equal(printed[0], printed[1]);
            Assert.Equal(0, Num(db, "select tax_out from BuySell where keyindex=?", Key(f)));
            Assert.Equal(77, Num(db, "select tax_out from BuySell where keyindex=?", Key(other)));
            Assert.Equal(3300, Num(db, "select total_price from Tran where b_num=?", Key(f)));
            // 거래명세서관리 shows, prints and sends the slip's lines.
            var statement = new INPUTTAX(db, 4, main);
            statement.update_product_setting(Num(db, "select num from Tran where b_num=?", Key(f)));
            var lines = (DataTable)Get<DevExpress.XtraGrid.GridControl>(statement, "gridProduct").DataSource;
            Assert.Equal(new[] { "사과 2 1,000 2,000 200", "배 2 500 1,000 100" },
                lines.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["p_name"], r["p_unit"], r["p_stock"], r["p_price"], r["p_tax"])));
            Assert.Equal(1, Convert.ToInt32(db.new_tax_notpublish_list("2000-01-01", "2100-12-31", "").Rows[0]["sum1"]));
            main.update_list(-1);
            DataRow daily = Get<DataTable>(main, "dt").Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["keyindex"]) == Key(f));
            Assert.Equal("0", daily["tax_create_yn"].ToString());
            Assert.Equal("1", daily["tran_create_yn"].ToString());
        }

        [Fact]
        public void AfterASaveTheFirstCustomerSearchClickOpensThePickerAndAReleasedKeyDoesNot()
        {
            DBCONN db;
            var main = NewMain(out db);
            Office(db, "가게", 2, "O1");
            Product(db, "사과", 700, 1000, "P1");
            var f = Trade(main, db, "매출전표", "O1", new object[] { "P1", 1, 1000 });
            int pickers = 0;
            var closer = CloseEach<MULTISEARCH>(m => pickers++);
            Call(f, "Button_savego_Click", null, EventArgs.Empty);
            Call(f, "Button_search_office_Click", Get<Control>(f, "Button_search_office"), EventArgs.Empty);
            Assert.Equal(1, pickers);

            // Saved by F5: the key's release in the cleared customer box starts nothing.
            Fill(f, db, "O1", new object[] { "P1", 1, 1000 });
            Call(f, "Button_savego_Click", null, EventArgs.Empty);
            Call(f, "Textbox_office_KeyUp", Get<Control>(f, "Textbox_office"), new KeyEventArgs(Keys.F12));
            closer.Dispose();
            Assert.Equal(1, pickers);
        }

        [Fact]
        public void SlipWindowKeepsItsSizeAndColumnWidthsForTheNextOne()
        {
            DBCONN db;
            var main = NewMain(out db);
            var f = new INPUTTRADE("매입전표", main, "관리자", db);
            f.Show();
            f.Size = new System.Drawing.Size(820, 560);
            Get<DevExpress.XtraGrid.Columns.GridColumn>(f, "gColumnName").Width = 240;
            f.Close();

            var g = new INPUTTRADE("매입전표", main, "관리자", db);
            g.Show();
            Assert.Equal(new System.Drawing.Size(820, 560), g.Size);
            Assert.Equal(240, Get<DevExpress.XtraGrid.Columns.GridColumn>(g, "gColumnName").Width);
            g.Close();
        }

        /// <summary>Splits an amount as the slip's tax kind (0 부가세별도, 1 부가세포함, 2 면세) does, at dot decimals.</summary>
        static string[] Tax(INPUTTRADE f, DBCONN db, int kind, int dot, string amount)
        {
            db.dot = dot;
            Get<DevExpress.XtraEditors.ComboBoxEdit>(f, "Combobox_bamount").SelectedIndex = kind;
            Text(f, "Textbox_baamount", "10");
            return (string[])Call(f, "tax_calculate", amount);
        }

        [Fact]
        public void TaxIsAddedTakenOutOrLeftOutByTheTaxKind()
        {
            DBCONN db;
            var main = NewMain(out db);
            var f = new INPUTTRADE("매출전표", main, "관리자", db);
            Assert.Equal(new[] { "10000", "1000" }, Tax(f, db, 0, 0, "10000"));
            Assert.Equal(new[] { "10000", "1000" }, Tax(f, db, 1, 0, "11000"));
            Assert.Equal(new[] { "9092", "909" }, Tax(f, db, 1, 0, "10001"));
            Assert.Equal(new[] { "10000", "0" }, Tax(f, db, 2, 0, "10000"));
        }

        [Fact]
        public void AmountsAreRoundedHalfAwayFromZeroToTheDotSetting()
        {
            DBCONN db;
            var main = NewMain(out db);
            var f = new INPUTTRADE("매출전표", main, "관리자", db);
            Assert.Equal(new[] { "1235", "124" }, Tax(f, db, 0, 0, "1234.56"));
            Assert.Equal(new[] { "1234.6", "123.5" }, Tax(f, db, 0, 1, "1234.56"));
            Assert.Equal(new[] { "-1235", "-124" }, Tax(f, db, 0, 0, "-1234.5"));
        }

        [Fact]
        public void TrialPastItsLimitOpensNoNewSlipAndSavesNoPosSale()
        {
            DBCONN db;
            var main = NewMain(out db);
            int notices = 0;
            var closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (var saim in Application.OpenForms.OfType<SAIMESSAGE>().ToList()) { notices++; saim.DialogResult = DialogResult.Cancel; }
            };
            closer.Start();
            try
            {
                db.ins = -2;
                main.Menu_click("수금전표");
                Assert.Single(Application.OpenForms.OfType<INPUTOTHER>());
                Assert.Equal(0, notices);

                long k = SalesSlip(main, db);
                foreach (string slip in new[] { "매출전표", "수금전표", "조립전표" }) main.Menu_click(slip);
                Assert.Equal(3, notices);
                Assert.Single(Application.OpenForms.OfType<INPUTOTHER>());
                Assert.Empty(Application.OpenForms.OfType<INPUTBOM>());
                Assert.Empty(Application.OpenForms.OfType<INPUTTRADE>().Where(t => t.Visible));

                var pos = new INPUTTRADE_POS();
                Text(pos, "Textbox_barcode", "P1");
                Call(pos, "Textbox_barcode_KeyPress", null, new KeyPressEventArgs('\r'));
                Call(pos, "Button_save_Click", null, EventArgs.Empty);
                Assert.Equal(1, Num(db, "select count(*) from Appear"));

                db.ins = -1;
                main.Menu_click("조립전표");
                Assert.Single(Application.OpenForms.OfType<INPUTBOM>());
            }
            finally { closer.Dispose(); }
        }
    }
}
