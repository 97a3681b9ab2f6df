using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>
    /// The reports: DIAGRAM as the main window opens it for each report kind, on slips
    /// entered through DBCONN; the daily, profit and statistics windows; the trace from a report
    /// row; Print_diagram's Excel export.
    /// </summary>
    public class ReportTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        static object Scalar(DBCONN db, string sql, params object[] values)
        {
            var c = db.Oledbconn.CreateCommand();
            c.CommandText = sql;
            foreach (var v in values) c.Parameters.AddWithValue("@p", v);
            return c.ExecuteScalar();
        }
        static long Insert(DBCONN db, string sql, params object[] values)
        {
            Scalar(db, sql, values);
            return Convert.ToInt64(Scalar(db, "select @@IDENTITY"));
        }

        static readonly string Today = DateTime.Today.ToString("u").Substring(0, 10);

        /// <summary>The shop's books: partners, products, a card, an account, an item and one slip of each kind, all today.</summary>
        class Books
        {
            public MAIN Main;
            public DBCONN Db;
            public long User, Shop, Wholesaler, Apple, Pear, Card, Bank, Supplies;
            public long Purchase, Sale, Receipt, Payment, Expense;
        }

        static string[] Blank(int n) { var a = new string[n]; for (int i = 0; i < n; i++) a[i] = ""; return a; }

        /// <summary>A sales (atype 2) or purchase (1) slip with lines {pnum, quantity, price}, 10% tax on top, and its payments.</summary>
        static long Trade(DBCONN db, int atype, long office, long user, object[][] lines, params string[][] calls)
        {
            double supply = lines.Sum(l => Convert.ToDouble(l[1]) * Convert.ToDouble(l[2])), tax = Math.Round(supply / 10), paid = calls.Sum(c => Convert.ToDouble(c[7]));
            long key = db.Db_appear_input(Today, atype);
            string[] head = Blank(19);
            head[0] = Today; head[1] = office.ToString(); head[2] = user.ToString(); head[3] = "1";
            head[4] = supply.ToString(); head[5] = tax.ToString(); head[6] = "0"; head[7] = (supply + tax).ToString(); head[8] = "0"; head[9] = "0";
            head[10] = (supply + tax).ToString(); head[11] = atype.ToString(); head[14] = "10"; head[15] = "메모" + atype;
            head[16] = paid.ToString(); head[17] = (supply + tax - paid).ToString();
            Assert.True(db.Db_buysell_input(head, key));
            for (int i = 0; i < lines.Length; i++)
            {
                double s = Convert.ToDouble(lines[i][1]) * Convert.ToDouble(lines[i][2]);
                string[] line = { lines[i][0].ToString(), office.ToString(), user.ToString(), lines[i][1].ToString(), lines[i][2].ToString(), "1",
                    atype == 2 ? "1" : "7", "", Today, atype.ToString(), "10", s.ToString(), Math.Round(s / 10).ToString(), "", "" };
                Assert.True(db.Db_buysell_product_input(line, i, key));
            }
            Pay(db, key, atype, office, user, calls);
            return key;
        }

        /// <summary>A receipt (atype 3) or payment (4) of a partner, with its payments.</summary>
        static long Settle(DBCONN db, int atype, long office, long user, params string[][] calls)
        {
            long key = db.Db_appear_input(Today, atype);
            string sum = calls.Sum(c => Convert.ToDouble(c[7])).ToString();
            Assert.True(db.Db_supply_collect_input(new[] { atype.ToString(), "", Today, office.ToString(), user.ToString(), sum, "0", "결제" + atype }, key));
            Pay(db, key, atype, office, user, calls);
            return key;
        }

        static void Pay(DBCONN db, long key, int atype, long office, long user, string[][] calls)
        {
            foreach (var c in calls)
            {
                c[1] = atype.ToString(); c[2] = Today; c[3] = office.ToString(); c[4] = user.ToString();
                Assert.True(db.Db_inout_call_input(c, key) || c[0] == "카드");
            }
        }

        static string[] Cash(long price, bool income) { var c = Blank(18); c[0] = "현금"; c[6] = income ? "1" : "2"; c[7] = price.ToString(); c[17] = "0"; return c; }
        static string[] BankCall(long bank, long price, bool income)
        {
            var c = Blank(18); c[0] = "은행"; c[6] = income ? "13" : "14"; c[7] = price.ToString(); c[12] = "0"; c[17] = "0";
            c[income ? 10 : 8] = bank.ToString(); c[income ? 11 : 9] = "123-45";
            return c;
        }
        static string[] CardCall(long card, long price) { var c = Blank(18); c[0] = "카드"; c[5] = card.ToString(); c[6] = "31"; c[7] = price.ToString(); c[8] = "0"; c[9] = "3"; c[17] = "0"; return c; }
        static string[] Bill(string number, long price) { var c = Blank(18); c[0] = "어음"; c[5] = number; c[6] = "21"; c[7] = price.ToString(); c[8] = DateTime.Today.AddMonths(2).ToString("yyyyMMdd"); c[17] = "0"; return c; }

        /// <summary>A fresh database and the main window on it, with the books every report test reads.</summary>
        static Books Open()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            var b = new Books();
            b.Main = new MAIN(false, false, "0", "관리자");
            var db = b.Db = DBCONN_Helper.mdbconn;
            db.ins = -1;
            b.User = Insert(db, "insert into Users(ucode,uname,upass) values('U1','김사원','')");
            b.Shop = Insert(db, "insert into Office(ocode,otype,onames,oname,ophone,obacode,u_num,use_type,commision) values('O1',2,'가게','홍길동','02-111','O1',?,'0',0)", b.User);
            b.Wholesaler = Insert(db, "insert into Office(ocode,otype,onames,oname,ophone,obacode,u_num,use_type,commision) values('O2',1,'도매상','임꺽정','02-222','O2',0,'0',0)");
            b.Apple = Insert(db, "insert into Products(pcode,pname,pstandard,pdstandard,punit,pstock_price,psale_price,pretail_price,pright_unit,pbacode) values('P1','사과','대','',  'EA',700,1000,1200,20,'P1')");
            b.Pear = Insert(db, "insert into Products(pcode,pname,pstandard,pdstandard,punit,pstock_price,psale_price,pretail_price,pright_unit,pbacode) values('P2','배','','','EA',300,500,600,0,'P2')");
            b.Card = Insert(db, "insert into Card(bacode,baname,baamount) values('C1','국민카드',3)");
            b.Bank = Insert(db, "insert into Bank(bacode,baname,banumber,baact,baremain) values('B1','국민은행','123-45',1,0)");
            b.Supplies = Insert(db, "insert into Item(icode,igname,iuname,itype,iuact,irelative) values('I1','관리비','소모품비',1,1,1)");

            b.Purchase = Trade(db, 1, b.Wholesaler, 0, new[] { new object[] { b.Apple, 10, 700 }, new object[] { b.Pear, 5, 300 } }, Cash(2000, false));
            b.Sale = Trade(db, 2, b.Shop, b.User, new[] { new object[] { b.Apple, 2, 1000 } }, CardCall(b.Card, 1000), Bill("가123", 500));
            b.Receipt = Settle(db, 3, b.Shop, b.User, Cash(300, true));
            b.Payment = Settle(db, 4, b.Wholesaler, 0, BankCall(b.Bank, 1000, false));
            b.Expense = db.Db_appear_input(Today, 5);
            Assert.True(db.Db_stand_call_input(new[] { b.Supplies.ToString(), Today, "1", "", "3000", "", "복사용지", "1" }, b.Expense));
            Assert.True(db.Db_inout_supply_input(new[] { "없음", "", "3000", Today }, b.Expense));
            Pay(db, b.Expense, 5, 0, 0, new[] { Cash(3000, false) });
            return b;
        }

        /// <summary>Opens a report from the main window's menu, as a click on its name does, and returns the window.</summary>
        static DIAGRAM Report(Books b, string name)
        {
            b.Main.Menu_click(name);
            return Shown(name);
        }
        static DIAGRAM Link(Books b, string name, string text, string data)
        {
            b.Main.diagram_show_link(name, "", text, data);
            return Shown(name);
        }
        static DIAGRAM Shown(string name)
        {
            var f = Application.OpenForms.OfType<DIAGRAM>().LastOrDefault(x => Get<string>(x, "type_sub") == name);
            Assert.True(f != null, name + " did not open: " + string.Join(" | ", TestSupport.Messages));
            Assert.Empty(TestSupport.Messages);   // no failure box on opening (the report's icon is in the program)
            return f;
        }

        /// <summary>The rows the report window shows, keyed by the captions of its visible columns.</summary>
        static List<Dictionary<string, string>> Rows(DIAGRAM f)
        {
            var view = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gviewMain");
            var table = (DataTable)Get<DevExpress.XtraGrid.GridControl>(f, "gridMain").DataSource;
            var rows = new List<Dictionary<string, string>>();
            if (table == null) return rows;
            foreach (DataRow r in table.Rows)
            {
                var d = new Dictionary<string, string>();
                foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns)
                    if (c.Visible && c.FieldName != "" && table.Columns.Contains(c.FieldName)) d[c.Caption] = r[c.FieldName].ToString();
                d["#"] = r.RowError;
                rows.Add(d);
            }
            return rows;
        }
        static Dictionary<string, string> Row(DIAGRAM f, string caption, string value)
        {
            var rows = Rows(f);
            var row = rows.FirstOrDefault(r => r.ContainsKey(caption) && r[caption] == value);
            Assert.True(row != null, "no row with " + caption + "=" + value + " in " + string.Join(" / ", rows.Select(r => string.Join(",", r.Values))));
            return row;
        }

        static void Search(DIAGRAM f) { Call(f, "Button_1_search_Click", null, EventArgs.Empty); }
        static void Combo(DIAGRAM f, string box, int index) { Get<DevExpress.XtraEditors.ComboBoxEdit>(f, box).SelectedIndex = index; }
        /// <summary>Double-clicks row `row` of the report, as a click on the trace button does.</summary>
        static void Trace(DIAGRAM f, int row)
        {
            Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gviewMain").FocusedRowHandle = row;
            Call(f, "BarButtonTrace_ItemClick", null, null);
        }
        static int Index(DIAGRAM f, string caption, string value) { return Rows(f).FindIndex(r => r.ContainsKey(caption) && r[caption] == value); }
        static string Value(DIAGRAM f, string caption, string value, string column) { return Row(f, caption, value)[column]; }
        static Dictionary<string, string> Sum(DIAGRAM f, string kind) { return Rows(f).Single(r => r["#"] == kind); }

        [Fact]
        public void SalesAndPurchaseStatementsAndLedgersShowTheSlipLines()
        {
            var b = Open();
            var sales = Report(b, "매출명세서");
            var apple = Row(sales, "상품명", "사과");
            Assert.Equal(new[] { "가게", "김사원", "2", "1,000", "2,000", "200", "2,200", "1,540" }, new[] { apple["거래처명"], apple["담당사원"], apple["수량"], apple["단가"], apple["공급가액"], apple["세액"], apple["합계"], apple["매출원가"] });
            Assert.Equal(Today, apple["일자"]);
            Assert.Equal("1,650", Value(Report(b, "매입명세서"), "상품명", "배", "합계"));

            // A ledger opened from the menu waits for its partner; the main window's partner link gives it one.
            var waiting = Report(b, "매출처원장_A");
            Assert.False(Get<DevExpress.XtraEditors.SimpleButton>(waiting, "Button_1_search").Enabled);
            Assert.Empty(Rows(waiting));
            var ledger = Link(b, "매출처원장_A", "가게", "O1,가게");
            Assert.Equal(new[] { "2,200", "1,500", "700" }, new[] { Value(ledger, "내용", "상품판매", "거래금액"), Value(ledger, "내용", "상품판매", "결제금액"), Value(ledger, "내용", "상품판매", "잔액") });
            Assert.Equal("400", Value(ledger, "내용", "외상대금 수금액", "잔액"));
            Assert.Equal("2,000", Value(Link(b, "매출처원장_B", "가게", "O1,가게"), "상품명", "사과", "공급가액"));
            Assert.Equal("6,350", Value(Link(b, "매입처원장", "도매상", "O2,도매상"), "내용", "외상대금 지급액", "잔액"));

            // The sum menu drops the daily rows it switches off, and the search runs again.
            var day = Get<DataSet>(sales, "dsss").Tables["매출명세서"].Rows.Cast<DataRow>().Single(r => (string)r["item"] == "일계표시");
            day["visible"] = "0";
            Search(sales);
            Assert.DoesNotContain(Rows(sales), r => r["#"] == "일계");
            Assert.Single(Rows(sales), r => r["#"] == "누계");
        }

        [Fact]
        public void ReceiptAndPaymentReportsShowEachWayOfPaying()
        {
            var b = Open();
            var collect = Report(b, "수금명세서");
            Assert.Equal(new[] { "1,000", "500", "300" }, new[] { "카드", "어음", "현금" }.Select(k => Value(collect, "결제방법", k, "금액")));
            Assert.Equal("1,800", Sum(collect, "누계")["금액"]);
            var collector = Row(Report(b, "수금현황"), "거래처명", "가게");
            Assert.Equal(new[] { "2,200", "1,800", "300", "500", "1,000", "400" }, new[] { collector["매출합계"], collector["수금합계"], collector["현금"], collector["어음"], collector["카드"], collector["미수잔액"] });
            Assert.Equal("1,000", Value(Report(b, "지급명세서"), "결재방법", "계좌", "금액"));
            var payer = Row(Report(b, "지급현황"), "거래처명", "도매상");
            Assert.Equal(new[] { "9,350", "2,000", "1,000", "6,350" }, new[] { payer["매입합계"], payer["현금"], payer["계좌"], payer["미지급잔액"] });
        }

        [Fact]
        public void CashBookRunsTheBalance()
        {
            var b = Open();
            var cash = Report(b, "현금출납장");
            Assert.Equal(new[] { "-2,000", "-1,700", "-4,700" }, Rows(cash).Where(r => r["#"] == "" && r["일자"] == Today).Select(r => r["잔액"]));
            Assert.Equal("복사용지", Value(cash, "출금액", "3,000", "메모"));
            Assert.Equal(new[] { "300", "5,000" }, new[] { Sum(cash, "누계")["입금액"], Sum(cash, "누계")["출금액"] });
        }

        [Fact]
        public void BankBalanceOpensTheAccountStatement()
        {
            var b = Open();
            var remain = Report(b, "은행계좌잔고현황");
            Assert.Equal(new[] { "1,000", "-1,000" }, new[] { Value(remain, "은행명", "국민은행", "출금액"), Value(remain, "은행명", "국민은행", "잔액") });
            Trace(remain, Index(remain, "은행명", "국민은행"));
            var statement = Shown("은행계좌명세서");
            Assert.Equal("-1,000", Value(statement, "출금액", "1,000", "잔액"));
            // The quick list of accounts stores "code,name"; the statement finds the account's number itself.
            Assert.Equal("1,000", Sum(Link(b, "은행계좌명세서", "국민은행", "B1,국민은행"), "누계")["출금액"]);
        }

        [Fact]
        public void BillsDueListsTheReceivedNote()
        {
            var b = Open();
            var bill = Row(Report(b, "어음만기현황"), "어음번호", "가123");
            Assert.Equal(new[] { "500", DateTime.Today.AddMonths(2).ToString("yyyyMMdd"), "가게" }, new[] { bill["금액"], bill["만기일"], bill["받은거래처"] });
        }

        [Fact]
        public void StockReportsFollowTheKindsOfLine()
        {
            var b = Open();
            var stock = Report(b, "재고현황");
            var apple = Row(stock, "상품명", "사과");
            Assert.Equal(new[] { "10", "2", "8" }, new[] { apple["입고수량"], apple["출고수량"], apple["재고수량"] });
            Trace(stock, Index(stock, "상품명", "사과"));
            var inout = Shown("입출고명세서");
            Assert.Equal(new[] { "10", "2" }, new[] { Value(inout, "거래처명", "도매상", "입고수량"), Value(inout, "거래처명", "가게", "출고수량") });
            Assert.DoesNotContain(Rows(inout), r => r["상품명"] == "배");

            var input = Report(b, "입고명세서");
            Assert.Equal("1,650", Value(input, "상품명", "배", "금액"));
            Get<CheckBox>(input, "checkBox3").Checked = true;   // 반품출 only
            Search(input);
            Assert.DoesNotContain(Rows(input), r => r["#"] == "");
            Assert.Equal(new[] { "2", "2,200", "660" }, new[] { "수량", "판매금액", "이익" }.Select(c => Value(Report(b, "출고명세서"), "상품명", "사과", c)));
            Assert.Equal("7,700", Value(Report(b, "입고현황"), "상품명", "사과", "입고금액"));
            Assert.Equal("1,540", Value(Report(b, "출고현황"), "상품명", "사과", "출고원가"));
        }

        [Fact]
        public void UnitPriceTablesShowListAndLastPrices()
        {
            var b = Open();
            Assert.Equal("1,000", Value(Report(b, "상품단가표"), "상품명", "사과", "출고단가"));
            Assert.Equal("1,000", Value(Link(b, "업체별상품단가표", "가게", "O1,가게"), "상품명", "사과", "단가"));
            var partners = Link(b, "상품별업체단가표", "사과", "P1,사과,대,");
            Assert.Equal(new[] { "1,000", "700" }, new[] { Value(partners, "거래처명", "가게", "단가"), Value(partners, "거래처명", "도매상", "단가") });
        }

        [Fact]
        public void ReceivablesAndPayablesSummariesOpenTheLedger()
        {
            var b = Open();
            var summary = Report(b, "미수미지급집계표");
            Assert.Equal(new[] { "400", "(미수)" }, new[] { Value(summary, "거래처명", "가게", "미수액"), Value(summary, "거래처명", "가게", "구분") });
            Assert.Equal("6,350", Value(summary, "거래처명", "도매상", "미지급액"));
            Trace(summary, Index(summary, "거래처명", "가게"));
            var ledger = Shown("거래처원장");
            Assert.Equal("400", Value(ledger, "구분", "외상대수금", "잔액"));

            var present = Report(b, "거래처별미수미지급현황");
            Assert.Equal("-6,350", Value(present, "거래처명", "도매상", "잔액"));
            Combo(present, "Combobox_2", 4);   // 매입미지급 거래처
            Search(present);
            Assert.DoesNotContain(Rows(present), r => r["거래처명"] == "가게");
            Assert.Equal(new[] { "2,200", "1,800" }, new[] { "매출액", "수금액" }.Select(c => Value(Link(b, "거래처원장_상세", "가게", "O1,가게"), "거래처명", "가게", c)));
            Assert.Equal("6,350", Value(Report(b, "매입매출원장"), "거래처명", "도매상", "미지급잔액"));
        }

        [Fact]
        public void IncomeAndExpenseReportsListTheItems()
        {
            var b = Open();
            var detail = Report(b, "비용수익명세서");
            Assert.Equal(new[] { "관리비", "3,000", "복사용지" }, new[] { "항목그룹", "금액", "적요" }.Select(c => Value(detail, "항목명", "소모품비", c)));
            Combo(detail, "Combobox_1", 1);   // 수익
            Search(detail);
            Assert.DoesNotContain(Rows(detail), r => r["항목명"] == "소모품비");
            Assert.Equal("1", Value(Report(b, "비용수익현황"), "항목명", "소모품비", "건수"));
        }

        [Fact]
        public void SlipListsShowEverySlipOfThePeriod()
        {
            var b = Open();
            var all = Report(b, "종합전표현황");
            Assert.Equal(new[] { "매입", "매출", "수금", "지급", "입출금" }, Rows(all).Select(r => r["거래구분"]));
            Assert.Equal(new[] { "9,350", "2,200", "300", "1,000", "3,000" }, Rows(all).Select(r => r["금액"]));
            Combo(all, "Combobox_1", 3);   // 수금
            Search(all);
            Assert.Equal("결제3", Rows(all).Single()["메모사항"]);
            Combo(all, "Combobox_1", 0);
            var range = Get<string[]>(all, "data1");
            range[4] = range[5] = "O1,가게";   // the partner row, as a pick stores it
            Search(all);
            Assert.Equal(new[] { "매출", "수금" }, Rows(all).Select(r => r["거래구분"]));

            Assert.Equal("1,500", Value(Report(b, "매입매출명세서"), "상품명", "배", "공급가액"));
            var daily = Report(b, "매입매출장_일별");
            Assert.Equal(new[] { "2,200", "1,800", "9,350", "3,000" }, new[] { "매출", "수금", "매입", "지급" }.Select(c => Sum(daily, "누계")[c]));
            Assert.Equal("1,800", Value(Report(b, "매입매출장_거래처별"), "거래처명", "(집계:가게)", "수금"));
        }

        [Fact]
        public void SalesAndPurchaseSummariesAddUpThePartnersAndProducts()
        {
            var b = Open();
            Assert.Equal("660", Value(Report(b, "업체별매출집계표"), "거래처명", "가게", "매출이익"));
            Assert.Equal("660", Value(Report(b, "상품별매출집계표"), "상품명", "사과", "매출이익"));
            var office = Report(b, "업체별매출집계표_상세");
            Assert.Equal(new[] { "2", "2,000", "200", "2,200", "1,540", "660" }, new[] { "수량", "공급가액", "세액", "매출합계", "매출원가", "매출이익" }.Select(c => Value(office, "상품명", "사과", c)));
            Assert.Equal("2,200", Sum(office, "업체별합계")["매출합계"]);
            Assert.Equal("가게", Value(Report(b, "상품별매출집계표_상세"), "상품명", "사과", "거래처명"));
            Assert.Equal("9,350", Value(Report(b, "업체별매입집계표"), "거래처명", "도매상", "매입합계"));
            Assert.Equal("9,350", Sum(Report(b, "업체별매입집계표_상세"), "업체별합계")["매입합계"]);
            Assert.Equal("5", Value(Report(b, "상품별매입집계표"), "상품명", "배", "수량"));
            Assert.Equal("도매상", Value(Report(b, "상품별매입집계표_상세"), "상품명", "배", "거래처명"));
        }

        [Fact]
        public void ProductSalesSummaryWithoutTaxCountsTheProfitWithoutTax()
        {
            var b = Open();
            // The setting that leaves the tax out of the profit, as probe.xml holds it.
            string path = System.IO.Path.Combine(TestSupport.Dir, "probe.xml");
            var probe = new System.Xml.XmlDocument();
            probe.Load(path);
            probe.SelectSingleNode("//tax_add").InnerText = "False";
            probe.Save(path);
            var sum = Report(b, "상품별매출집계표");
            var apple = Row(sum, "상품명", "사과");
            // 2,000 supply less 1,540 cost, on the row, its running profit and the totals alike.
            Assert.Equal(new[] { "460", "460", "460", "460" }, new[] { apple["매출이익"], apple["누계이익"], Sum(sum, "누계")["매출이익"], Sum(sum, "누계")["누계이익"] });
        }

        [Fact]
        public void DailyBuySellStatementTakesAPartnerRange()
        {
            var b = Open();
            var daily = Report(b, "매입매출장_일별");
            var range = Get<string[]>(daily, "data1");
            range[2] = range[3] = "O1,가게";   // the partner row, as a pick stores it
            Search(daily);
            Assert.Equal(new[] { "가게", "가게" }, Rows(daily).Where(r => r["#"] == "").Select(r => r["거래처명"]));
            Assert.Equal(new[] { "2,200", "1,800" }, new[] { "매출", "수금" }.Select(c => Sum(daily, "누계")[c]));
        }

        [Fact]
        public void StockInOutStatementKeepsTheUpperPartnerWhenTheLowerIsCleared()
        {
            var b = Open();
            var inout = Report(b, "입출고명세서");
            var range = Get<string[]>(inout, "data1");
            var lower = Get<DevExpress.XtraEditors.TextEdit>(inout, "Textbox_21");
            range[4] = range[5] = "O1,가게";   // 가게 picked in both partner boxes
            lower.Text = "가게";
            lower.Text = "";                  // then the lower box cleared: every partner up to 가게
            Search(inout);
            Assert.Equal("2", Value(inout, "거래처명", "가게", "출고수량"));
            Assert.DoesNotContain(Rows(inout), r => r["거래처명"] == "도매상");
        }

        [Fact]
        public void CardSalesBondsAndEmployeeReportsFollowThePayments()
        {
            var b = Open();
            var card = Row(Report(b, "매출카드명세서"), "카드명", "국민카드");
            Assert.Equal(new[] { "1,000", "30", "970", "가게" }, new[] { card["결제금액"], card["수수료"], card["입금액"], card["거래처명"] });
            var bonds = Report(b, "채권채무명세서");
            Assert.Equal(new[] { "1,000", "500" }, new[] { Value(bonds, "채권채무그룹", "카드채권", "채권증가"), Value(bonds, "채권채무그룹", "받을어음", "채권증가") });
            var status = Report(b, "채권채무현황");
            Assert.Equal("1,000", Value(status, "채권채무그룹", "카드채권", "잔액"));
            Assert.Equal("김사원", Value(Report(b, "담당별업체매출수금현황"), "거래처명", "가게", "담당사원"));
            Assert.Equal("400", Value(Report(b, "담당별업체매출수금현황"), "거래처명", "가게", "미수액"));
        }

        [Fact]
        public void TaxTotalSumsTheInvoicesOfEachPartner()
        {
            var b = Open();
            foreach (var code in new[] { "01", "01", "04" })
                Insert(b.Db, "insert into New_tax(atype,pdate,onames,oserial,supply_price,tax_price,total_price,stat_code,sbill_seq,company_state) values(2,?,'가게','111-11-11111',1000,100,1100,?,0,0)", DateTime.Today, code);
            var total = Row(Report(b, "세금계산서합계표"), "상호", "가게");
            Assert.Equal(new[] { "2", "2,000", "200", "2,200" }, new[] { total["매수"], total["공급가액"], total["세액"], total["합계"] });
        }

        [Fact]
        public void TraceFromAReportRowOpensTheSlip()
        {
            var b = Open();
            var sales = Report(b, "매출명세서");
            Trace(sales, Index(sales, "상품명", "사과"));
            var slip = Application.OpenForms.OfType<INPUTTRADE>().Last();
            Assert.Equal(b.Sale, Get<long>(slip, "keyindex"));
        }

        [Fact]
        public void DoubleClickOnASlipListRowOpensTheSlip()
        {
            var b = Open();
            var all = Report(b, "종합전표현황");
            Get<DevExpress.XtraGrid.Views.Grid.GridView>(all, "gviewMain").FocusedRowHandle = Index(all, "거래구분", "매출");
            // A double-click on the grid's rows, as the mouse gives it.
            Call(Get<DataGridView>(Get<DevExpress.XtraGrid.GridControl>(all, "gridMain"), "Grid"), "OnDoubleClick", EventArgs.Empty);
            var slip = Application.OpenForms.OfType<INPUTTRADE>().LastOrDefault();
            Assert.True(slip != null, "no slip opened");
            Assert.Equal(b.Sale, Get<long>(slip, "keyindex"));
        }

        static T Window<T>(Books b, string menu) where T : Form
        {
            b.Main.Menu_click(menu);
            var f = Application.OpenForms.OfType<T>().LastOrDefault();
            Assert.True(f != null, menu + " did not open: " + string.Join(" | ", TestSupport.Messages));
            return f;
        }
        static DataTable Grid(Form f) { return (DataTable)Get<DevExpress.XtraGrid.GridControl>(f, "gridMain").DataSource; }
        static DataRow Line(DataTable t, string column, string value) { return t.Rows.Cast<DataRow>().First(r => r[column].ToString() == value); }

        [Fact]
        public void DailyReportAndItsDetailListTheDay()
        {
            var b = Open();
            var daily = Window<DAILY_NEW>(b, "일계표");
            Call(daily, "Button_search_Click", null, EventArgs.Empty);
            DataRow sum = Grid(daily).Rows.Cast<DataRow>().Single(r => r.RowError == "누계");
            Assert.Equal(new[] { "2,200", "1,800", "9,350", "3,000" }, new[] { "sale", "right", "buy", "give" }.Select(c => sum[c].ToString()));
            Assert.Equal("매출", Get<DevExpress.XtraGrid.Views.Grid.GridView>(daily, "gviewMain").Columns["sale"].Caption);
            Call(daily, "Button_print_Click", null, EventArgs.Empty);
            Assert.Contains(Application.OpenForms.OfType<Print_diagram>(), p => p.Text == "일계표");

            var detail = Window<DAILYDETAIL_NEW>(b, "일계표_상세");
            Call(detail, "Button_search_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "매입", "매출", "수금", "지급" }, Grid(detail).Rows.Cast<DataRow>().Where(r => r.RowError == "").Select(r => r["atype"].ToString()).OrderBy(x => x));
            Assert.Equal("300", Line(Grid(detail), "atype", "수금")["p2"]);
        }

        [Fact]
        public void DailyDetailCountsWhatTheSlipsPaidAsTheDailyReportDoes()
        {
            var b = Open();
            Trade(b.Db, 2, b.Shop, b.User, new[] { new object[] { b.Pear, 2, 500 } }, Cash(1100, true));   // a cash sale
            var daily = Window<DAILY_NEW>(b, "일계표");
            Call(daily, "Button_search_Click", null, EventArgs.Empty);
            DataRow day = Grid(daily).Rows.Cast<DataRow>().Single(r => r.RowError == "누계");
            var detail = Window<DAILYDETAIL_NEW>(b, "일계표_상세");
            Call(detail, "Button_search_Click", null, EventArgs.Empty);
            DataRow sum = Grid(detail).Rows.Cast<DataRow>().Single(r => r.RowError == "누계");
            // 수금: 1,500 paid in the card and bill sale, 1,100 in the cash sale, 300 collected; 지급: 2,000 in the purchase, 1,000 paid.
            Assert.Equal(new[] { "2,900", "3,000" }, new[] { sum["p2"].ToString(), sum["p4"].ToString() });
            Assert.Equal(new[] { day["right"], day["give"] }, new[] { sum["p2"], sum["p4"] });
        }

        [Fact]
        public void ProfitReportShowsTheTotalsOfThePeriod()
        {
            var b = Open();
            var profit = Window<TOTALACOUNT>(b, "종합손익현황");
            Call(profit, "Button_search_Click", null, EventArgs.Empty);
            DataTable t = Grid(profit);
            Assert.Equal(new[] { "구분", "합계" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "2,200", "1,540", "9,350", "3,000" }, new[] { "I.매출액", "II.매출원가", "III.매입액", "VI.비용" }.Select(k => Line(t, "구분", k)["합계"].ToString()));
        }

        [Fact]
        public void StatisticsAndChartShowTheMonth()
        {
            // The period columns are named from the month's date text, as on the Korean systems the program is written for.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ko-KR");
            try
            {
                var b = Open();
                var stats = Window<ALLSTATUS>(b, "기간별통계분석");
                Call(stats, "Button_search_Click", null, EventArgs.Empty);
                string month = DateTime.Today.ToString("yyyy-MM");
                Assert.Equal("2,200", Line(Grid(stats), "구분", "I.매출액")[month]);
                Call(stats, "Button_print_Click", null, EventArgs.Empty);
                Assert.Contains(Application.OpenForms.OfType<Print_diagram>(), p => p.Text == "기간별통계분석");

                var chart = Window<ChartTotal>(b, "월별현황차트");
                DataRow row = Get<DataTable>(chart, "chart").Rows.Cast<DataRow>().Single(r => (string)r["month"] == month);
                Assert.Equal(new[] { 2200.0, 9350.0, 1800.0, 3000.0 }, new[] { "매출", "매입", "수금", "지급" }.Select(c => (double)row[c]));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>Answers the next file dialog on this thread with `path`, as typing the name and pressing the save button does.</summary>
        static void AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    var owner = f.GetType().GetField("owner", Any)?.GetValue(f) as FileDialog;
                    if (owner == null) continue;
                    timer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = path;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(owner, new object[] { null, EventArgs.Empty });
                }
            };
            timer.Start();
        }

        [Fact]
        public void PrintPreviewExportsTheRowsToExcel()
        {
            var b = Open();
            var sales = Report(b, "매출명세서");
            Call(sales, "BarButtonPreview_ItemClick", null, null);
            var preview = Application.OpenForms.OfType<Print_diagram>().Last();
            // The print's header (RTF written by a RichTextBox) carries the same period line above the rows.
            var ps = Get<DevExpress.XtraPrinting.Control.PrintControl>(preview, "printControlMain").PrintingSystem;
            object doc = typeof(DevExpress.XtraPrinting.PrintingSystemBase).GetProperty("Document", Any).GetValue(ps);
            Assert.Contains((List<string>)doc.GetType().GetField("First").GetValue(doc), l => l.StartsWith("검색기간: " + Today));
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "report_" + Guid.NewGuid().ToString("N") + ".xlsx");
            AnswerFileDialog(file);
            Call(preview, "Button_excel_Click", null, EventArgs.Empty);
            Assert.Contains("엑셀 파일로 저장되었습니다.", TestSupport.Messages);
            string[] lines = System.IO.File.ReadAllLines(file);
            System.IO.File.Delete(file);
            Assert.Contains(lines, l => l.StartsWith("검색기간: " + Today));
            Assert.Contains(lines, l => l.Split('\t').Take(5).SequenceEqual(new[] { Today, "가게", "김사원", "P1", "사과" }) && l.Contains("\t2000\t"));
        }

        [Fact]
        public void StatisticsOfMoreThan26MonthsExportToExcel()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ko-KR");
            try
            {
                var b = Open();
                var stats = Window<ALLSTATUS>(b, "기간별통계분석");
                Get<DevExpress.XtraEditors.DateEdit>(stats, "Datetime_start").DateTime = DateTime.Today.AddMonths(-29);   // 30 months
                Call(stats, "Button_search_Click", null, EventArgs.Empty);
                Call(stats, "Button_print_Click", null, EventArgs.Empty);
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "stats_" + Guid.NewGuid().ToString("N") + ".xlsx");
                AnswerFileDialog(file);
                Call(Application.OpenForms.OfType<Print_diagram>().Last(), "Button_excel_Click", null, EventArgs.Empty);
                Assert.Contains("엑셀 파일로 저장되었습니다.", TestSupport.Messages);
                string[] lines = System.IO.File.ReadAllLines(file);
                System.IO.File.Delete(file);
                // 구분, 합계 and a column for each month, the last after column Z.
                string[] names = lines.Single(l => l.StartsWith("구분\t")).Split('\t');
                Assert.Equal(32, names.Length);
                Assert.Equal(DateTime.Today.ToString("yyyy-MM"), names.Last());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
