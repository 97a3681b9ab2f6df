using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>Tax invoices, trade statements, quotes and purchase orders.</summary>
    public class TaxTests
    {
        // ---- helpers ------------------------------------------------------------------------------

        /// <summary>A fresh database with this company, one customer and one product, opened by the main
        /// window as the program starts (its own DBCONN, which the windows share).</summary>
        static MAIN Start(string webId = "")
        {
            var db = TestSupport.FreshDb();
            Sql(db, "update Admin set company_name='셀바상사', president='김대표', serial='123-45-67891', email='me@shop.kr', web_id=?", webId);
            Sql(db, "insert into Office(ocode,otype,onames,onamed,oname,oserial,oemail,oaddress1,ooption1,ooption2,use_type) values('C1',1,'가나상회','가나상회','이사장','220-81-62517','buyer@ga.kr','서울','도소매','잡화',0)");
            Sql(db, "insert into Products(pcode,pname,pstandard,pdstandard,punit) values('P1','볼펜','0.5mm','','개')");
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            failures.Clear();
            return new MAIN(false, false, "0", "관리자");
        }

        static DBCONN Db { get { return DBCONN_Helper.mdbconn; } }

        static int Sql(DBCONN db, string sql, params object[] values)
        {
            using (var c = db.Oledbconn.CreateCommand())
            {
                c.CommandText = sql;
                foreach (object v in values) c.Parameters.AddWithValue("@p", v);
                return c.ExecuteNonQuery();
            }
        }

        static object Scalar(string sql, params object[] values)
        {
            using (var c = Db.Oledbconn.CreateCommand())
            {
                c.CommandText = sql;
                foreach (object v in values) c.Parameters.AddWithValue("@p", v);
                return c.ExecuteScalar();
            }
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Clicks a button of a shown window, by its name.</summary>
        static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>What went wrong inside a window's handler; a test ends by checking it is empty.</summary>
        static readonly List<Exception> failures = new List<Exception>();

        static void NoFailures()
        {
            if (failures.Count > 0) throw new Exception("in a window's handler", failures[0]);
        }

        /// <summary>The next window of type T that opens on this thread is handed to act (which closes it).
        /// Each waits on its own timer, so a handler may open and answer further windows.</summary>
        static void OnDialog<T>(Action<T> act) where T : Form
        {
            // Windows of that type already open (some other test may have left one) are not it.
            var before = new HashSet<Form>(Application.OpenForms.OfType<T>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && !before.Contains(x));
                if (f == null) return;
                timer.Stop();
                timer.Dispose();
                try { act(f); }
                catch (Exception ex) { failures.Add(ex); f.Close(); }
            };
            timer.Start();
        }

        /// <summary>A sales slip of the customer: its header (BuySell) and first line, as the slip entry stores them.</summary>
        static long Slip(string office, DateTime date, decimal supply, decimal vat)
        {
            long key = Convert.ToInt64(Scalar("select iif(isnull(max(keyindex)),0,max(keyindex)) from BuySell")) + 1;
            Sql(Db, "insert into BuySell(keyindex,adate,o_num,u_num,atype,amount_option,amount,supply_price,amount_price,total_price,right_price,nright_price,tax_out) values(?,?,?,0,2,1,10,?,?,?,0,?,0)",
                key, date.Date, Convert.ToInt64(office), supply, vat, supply + vat, supply + vat);
            Sql(Db, "insert into BuySell_products(keyindex,list_num,p_num,o_num,atype,sub_type,bsdate,unit,unit_price,amount_option,amount,supply_price,tax_price) values(?,1,?,?,2,1,?,1,?,1,10,?,?)",
                key, Convert.ToInt64(Scalar("select max(num) from Products")), Convert.ToInt64(office), date.Date, supply, supply, vat);
            return key;
        }

        static string Office { get { return Scalar("select max(num) from Office").ToString(); } }

        /// <summary>A trade statement of the customer (Tran, Tran_office, Tran_products) for a slip.</summary>
        static long Statement(string office, long slip, decimal supply, decimal vat)
        {
            Sql(Db, "insert into Tran(t_date,o_num,b_num,total_price,supply_price,tax_price,nright_price,right_price,total_nright_price,memos,stat_code,company_state) values(?,?,?,?,?,?,0,0,?,'','',0)",
                DateTime.Today, Convert.ToInt64(office), slip, supply + vat, supply, vat, supply + vat);
            long num = Convert.ToInt64(Scalar("select max(num) from Tran"));
            Sql(Db, "update Tran set t_num=? where num=?", num, num);
            Sql(Db, "insert into Tran_office(t_num,c_name,p_name,serial,address1,address2,cate1,cate2,phone,email) values(?,'가나상회','이사장','220-81-62517','서울','','도소매','잡화','','buyer@ga.kr')", num);
            Sql(Db, "insert into Tran_products(t_num,p_name,p_standard,p_unit,p_stock,p_price,p_tax,memos) values(?,'볼펜','0.5mm','1',?,?,?,'')", num, supply.ToString(), supply.ToString(), vat.ToString());
            return num;
        }

        /// <summary>The register's list after a search; with every filter box ticked (as the window opens) it
        /// shows every row it loaded.</summary>
        const string Rest = "http://127.0.0.1:8089";

        /// <summary>A web ID no other test or run uses (the stand-ins are shared).</summary>
        static string NewWebId() { return "tx" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>Sets the balance of web through the REST stand-in's test endpoint (billing: only a test does this).</summary>
        static void Give(string web, int points)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                wc.UploadString(Rest + "/__test/points", "{\"webid\":\"" + web + "\",\"mb_point\":" + points + "}");
            }
        }

        /// <summary>What the REST stand-in kept of web in one of its queues (tax_invoices, trans, ...).</summary>
        static JObject[] Kept(string queue, string web)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                return JObject.Parse(wc.DownloadString(Rest + "/__test/state"))[queue]
                    .Cast<JObject>().Where(m => (string)m["webid"] == web).ToArray();
        }

        /// <summary>A toolbar command of the register, as its bar button runs it.</summary>
        static void Command(REGISTER_TAX reg, string handler)
        {
            try { Call(reg, handler, null, null); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>How many pixels of the rows from y0 to y1 of a page are of a colour (every second one counted).</summary>
        static int Inked(System.Drawing.Bitmap page, int y0, int y1, Func<System.Drawing.Color, bool> colour)
        {
            int n = 0;
            for (int y = y0; y < y1; y += 2)
                for (int x = 0; x < page.Width; x += 2)
                    if (colour(page.GetPixel(x, y))) n++;
            return n;
        }

        static DataTable Rows(REGISTER_TAX reg)
        {
            reg.fill_data();
            var table = (DataTable)Field<DevExpress.XtraGrid.GridControl>(reg, "gridMain").DataSource;
            Assert.Equal(table.Rows.Count, Field<MyGridView>(reg, "gviewMain").RowCount);
            return table;
        }

        [Fact]
        public void EachMenuOpensItsWindowFromTheMainWindow()
        {
            var main = Start("tester");
            foreach (string menu in new[] { "매출세금계산서", "매입세금계산서", "거래명세서관리", "미발행 매출리스트", "견적서관리", "발주서관리" })
            {
                var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                main.Menu_click(menu);
                Form shown = Application.OpenForms.Cast<Form>().Single(f => !before.Contains(f));
                Assert.IsType(menu.EndsWith("서관리") && menu != "거래명세서관리" ? typeof(frmOrder) : typeof(REGISTER_TAX), shown);
                Assert.True(shown.Visible, menu);
                Assert.StartsWith(menu == "매출세금계산서" ? "전자세금계산서" : menu, shown.Text);
                shown.Close();
            }
        }

        // ---- 견적서 / 발주서 ---------------------------------------------------------------------------

        [Theory]
        [InlineData("견적서관리", "견적서")]
        [InlineData("발주서관리", "발주서")]
        public void QuoteOrOrderIsEnteredListedPrintedAndDeleted(string menu, string title)
        {
            var main = Start();
            var list = new frmOrder(menu, "관리자");
            Assert.True(list.can_open());
            list.Show();

            // 신규: customer and product picked through their searches, quantity and price typed.
            string office = Scalar("select max(num) from Office").ToString();
            string product = Scalar("select max(num) from Products").ToString();
            OnDialog<INPUTORDER>(f =>
            {
                OnDialog<MULTISEARCH>(m => { m.select_num = office; m.selectname = "가나상회"; m.DialogResult = DialogResult.OK; });
                Click(f, "Button_office");
                OnDialog<MULTISEARCH>(m => { m.select_num = product; m.selectname = "볼펜"; m.DialogResult = DialogResult.OK; });
                Click(f, "Button_product");
                DataTable lines = Field<DataTable>(f, "dt_product");
                lines.Rows[0]["unit"] = "3";
                lines.Rows[0]["unit_price"] = "1000";
                Field<DevExpress.XtraEditors.TextEdit>(f, "txt_otitle").Text = "사무용품";
                // 인쇄: the preview holds the document with its header and lines.
                string printed = null;
                OnDialog<Print_diagram>(p =>
                {
                    var link = ((DevExpress.XtraPrinting.PrintingSystem)Field<DevExpress.XtraPrinting.Control.PrintControl>(p, "printControlMain").PrintingSystem).Links[0];
                    printed = p.Text + "|" + link.RtfReportHeader;
                    p.Close();
                });
                Click(f, "Button_print");
                Assert.Contains(title, printed);
                Assert.Contains("가나상회", printed);
                Assert.Contains("3,300", printed);
                Click(f, "Button_add");
            });
            Click(list, "Button_add");
            NoFailures();

            // 목록: the list shows it, and so does the register's list of the same name.
            var shown = (DataTable)Field<DevExpress.XtraGrid.GridControl>(list, "gridMain").DataSource;
            Assert.Equal(1, shown.Rows.Count);
            Assert.Equal("가나상회", shown.Rows[0]["onames"].ToString());
            Assert.Equal(3300m, Convert.ToDecimal(shown.Rows[0]["total_price"]));
            Assert.Equal(1, Rows(new REGISTER_TAX(menu, main, "관리자", Db)).Rows.Count);
            Assert.Equal(menu == "발주서관리" ? 2 : 1, Convert.ToInt32(Scalar("select atype from Orders")));
            Assert.Equal(3.0, Convert.ToDouble(Scalar("select unit from Orders_products")));

            // 삭제
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            Click(list, "Button_delete");
            Assert.Equal(0, ((DataTable)Field<DevExpress.XtraGrid.GridControl>(list, "gridMain").DataSource).Rows.Count);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from Orders_products")));
            list.Close();
        }

        // ---- 세금계산서 ---------------------------------------------------------------------------

        /// <summary>매출세금계산서 작성 (NewTax2) from the customer's slips picked in SelectSell.</summary>
        static long NewInvoiceFromSlips(REGISTER_TAX reg)
        {
            var tax = new NewTax2(Db, reg, "매출", "1", 0);
            tax.Show();
            Field<DevExpress.XtraEditors.RadioGroup>(tax, "radioWriteType").EditValue = 2;
            OnDialog<MULTISEARCH>(m => { m.select_num = Office; m.selectname = "가나상회"; m.DialogResult = DialogResult.OK; });
            Click(tax, "btnRxCustSearch");
            OnDialog<SelectSell>(s => { Click(s, "Button_all"); Click(s, "Button_ok"); });
            Click(tax, "btnSearchSell");
            Click(tax, "Button_save");
            NoFailures();
            Assert.True(tax.IsDisposed || !tax.Visible, string.Join(" / ", TestSupport.Messages));
            return Convert.ToInt64(Scalar("select max(num) from New_tax"));
        }

        [Fact]
        public void InvoiceMadeFromSlipsIsListedAndMarksTheSlips()
        {
            var main = Start("tester");
            long first = Slip(Office, DateTime.Today, 10000, 1000), second = Slip(Office, DateTime.Today, 5000, 500);
            var reg = new REGISTER_TAX("매출세금계산서", main, "관리자", Db);
            long num = NewInvoiceFromSlips(reg);

            DataTable list = Rows(reg);
            DataRow row = list.Rows.Cast<DataRow>().Single();
            Assert.Equal(num.ToString(), row["num"].ToString());
            Assert.Equal("가나상회", row["onames"].ToString());
            Assert.Equal(15000m, Convert.ToDecimal(row["supply_price"]));
            Assert.Equal(1500m, Convert.ToDecimal(row["tax_price"]));
            Assert.Equal(16500m, Convert.ToDecimal(row["total_price"]));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-") + "0001", row["tax_number"].ToString());
            Assert.Equal(num, Db.Db_get_tax_num(first));
            Assert.Equal(num, Db.Db_get_tax_num(second));

            // 인쇄: the invoice form is drawn for the preview, the supplier's copy in red above the buyer's in blue.
            // Its date is cut from the date's text as the Korean systems the program is written for write it.
            reg.Show();
            Field<MyGridView>(reg, "gviewMain").FocusedRowHandle = 0;
            System.Drawing.Bitmap page = null;
            DataRow date = null;
            OnDialog<Print_tax>(p =>
            {
                page = new System.Drawing.Bitmap(Field<PictureBox>(p, "previewTax").Image);
                date = Field<DataSet>(p, "ds_print").Tables["other"].Rows[0];
                p.Close();
            });
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ko-KR");
            try { Command(reg, "BarButtonEtaxPreview_ItemClick"); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            NoFailures();
            Assert.Equal(DateTime.Today.ToString("yyyy MM dd"), date["year"] + " " + date["month"] + " " + date["day"]);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-") + "0001", date["tran_number"].ToString());
            Assert.True(Inked(page, 0, 500, c => c.R > 200 && c.G < 100 && c.B < 100) > 500);
            Assert.True(Inked(page, 500, 1169, c => c.B > 200 && c.R < 100 && c.G < 100) > 500);
            reg.Close();
        }

        /// <summary>A customer entered through 거래처등록 (INPUTOFFICE) with its 상호 alone is the buyer's 상호 on a new invoice.</summary>
        [Fact]
        public void NewCustomerShowsItsNameOnANewInvoice()
        {
            var main = Start();
            var list = new INPUTBASIC("거래처등록", main, "관리자", Db);
            OnDialog<INPUTOFFICE>(f =>
            {
                Field<DevExpress.XtraEditors.TextEdit>(f, "txt_onames").Text = "다라상사";
                Call(f, "Button_add_Click", f, EventArgs.Empty);
            });
            Call(list, "Menuitem_insert_Click", null, EventArgs.Empty);
            NoFailures();

            var reg = new REGISTER_TAX("매출세금계산서", main, "관리자", Db);
            string shown = null;
            OnDialog<NewTax2>(t =>
            {
                OnDialog<MULTISEARCH>(m => { m.select_num = Office; m.selectname = "다라상사"; m.DialogResult = DialogResult.OK; });
                Click(t, "btnRxCustSearch");
                shown = Field<DevExpress.XtraEditors.TextEdit>(t, "txtRxCustName").Text;
                t.Close();
            });
            Call(reg, "item_insert_Click", null, null);
            NoFailures();
            Assert.Equal("다라상사", shown);
            list.Dispose();
            reg.Dispose();
        }

        /// <summary>초기화 on a new 매입 invoice puts this company back on the buyer's side and leaves the supplier's empty.</summary>
        [Fact]
        public void ClearingAPurchaseInvoiceKeepsThisCompanyAsTheBuyer()
        {
            var main = Start();
            var reg = new REGISTER_TAX("매입세금계산서", main, "관리자", Db);
            var tax = new NewTax2(Db, reg, "매입", "1", 0);
            tax.Show();
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            Click(tax, "btnClear");
            NoFailures();
            Assert.Equal("", Field<DevExpress.XtraEditors.TextEdit>(tax, "txtTxCustName").Text);
            Assert.Equal("셀바상사", Field<DevExpress.XtraEditors.TextEdit>(tax, "txtRxCustName").Text);
            tax.Close();
            reg.Dispose();
        }

        /// <summary>What the e-tax service records once it has issued the invoice num.</summary>
        static void Issued(long num)
        {
            Sql(Db, "update New_tax set issu_seqno=?, issu_id=?, stat_code='00', sbill_seq=1 where num=?", "20240101" + num.ToString("D8"), "T" + num.ToString("D8"), num);
        }

        [Fact]
        public void AmendedInvoiceChangesTheSupplyOfAnIssuedOne()
        {
            var main = Start("tester");
            Slip(Office, DateTime.Today, 10000, 1000);
            var reg = new REGISTER_TAX("매출세금계산서", main, "관리자", Db);
            long num = NewInvoiceFromSlips(reg);
            Issued(num);
            Rows(reg);
            reg.Show();
            Field<MyGridView>(reg, "gviewMain").FocusedRowHandle = 0;

            // 수정세금계산서 - 공급가액 변동: the new supply, and the register then opens the amendment in NewTax2.
            OnDialog<NewTaxModify2>(m =>
            {
                Field<DevExpress.XtraEditors.SpinEdit>(m, "txtModifySupply3").Value = 12000;
                OnDialog<NewTax2>(t => t.Close());
                Click(m, "Button_save");
            });
            Field<ToolStripMenuItem>(reg, "공급가액변동ToolStripMenuItem").PerformClick();
            NoFailures();

            DataRow amended = Rows(reg).Rows.Cast<DataRow>().Single(r => r["num"].ToString() != num.ToString());
            Assert.Equal("1", amended["tax_option_sub"].ToString());
            Assert.Equal(12000m, Convert.ToDecimal(amended["supply_price"]));
            Assert.Equal(1200m, Convert.ToDecimal(amended["tax_price"]));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-") + "0001-01", amended["tax_number"].ToString());
            Assert.Equal("02", Scalar("select MODY_CODE from New_tax where num=?", Convert.ToInt64(amended["num"])).ToString());
            reg.Close();
        }

        [Fact]
        public void InvoiceAndStatementAreDeleted()
        {
            var main = Start("tester");
            long slip = Slip(Office, DateTime.Today, 10000, 1000);
            var reg = new REGISTER_TAX("매출세금계산서", main, "관리자", Db);
            long num = NewInvoiceFromSlips(reg);
            Statement(Office, slip, 10000, 1000);
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);

            Assert.Equal(1, Rows(reg).Rows.Count);
            reg.Show();
            Field<MyGridView>(reg, "gviewMain").FocusedRowHandle = 0;
            Field<ToolStripMenuItem>(reg, "Menuitem_del").PerformClick();
            Assert.Equal(0, Rows(reg).Rows.Count);
            Assert.Equal(0L, Db.Db_get_tax_num(slip));
            reg.Close();

            var tran = new REGISTER_TAX("거래명세서관리", main, "관리자", Db);
            Assert.Equal(1, Rows(tran).Rows.Count);
            tran.Show();
            Field<MyGridView>(tran, "gviewMain").FocusedRowHandle = 0;
            Field<ToolStripMenuItem>(tran, "Menuitem_del").PerformClick();
            Assert.Equal(0, Rows(tran).Rows.Count);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from Tran_products")));
            Assert.Contains("삭제되었습니다.", TestSupport.Messages);
            tran.Close();
        }

        [Fact]
        public void UnissuedSalesListListsASlipWithoutAnInvoiceAndIssuesOne()
        {
            var main = Start("tester");
            long open = Slip(Office, DateTime.Today, 10000, 1000), invoiced = Slip(Office, DateTime.Today, 20000, 2000);
            Db.Db_tax_buysell(invoiced.ToString(), 99);
            var reg = new REGISTER_TAX("미발행 매출리스트", main, "관리자", Db);

            DataRow row = Rows(reg).Rows.Cast<DataRow>().Single();
            Assert.Equal(Office, row["num"].ToString());
            Assert.Equal(1, Convert.ToInt32(row["sum1"]));
            Assert.Equal(10000m, Convert.ToDecimal(row["s_price"]));
            Assert.Equal(11000m, Convert.ToDecimal(row["a_price"]));

            // 발행 (FORMTAX) from the list: an invoice of the open slip, which then leaves the list.
            reg.Show();
            Field<MyGridView>(reg, "gviewMain").FocusedRowHandle = 0;
            OnDialog<FORMTAX>(f => Click(f, "Button_publish"));
            Field<ToolStripMenuItem>(reg, "Menuitem_fix").PerformClick();
            NoFailures();
            long num = Db.Db_get_tax_num(open);
            Assert.NotEqual(0L, num);
            DataRow tax = Db.Db_tax_load((int)num).Rows[0];
            Assert.Equal("가나상회", tax["onames"].ToString());
            Assert.Equal("셀바상사", tax["monames"].ToString());
            Assert.Equal(11000m, Convert.ToDecimal(tax["total_price"]));
            Assert.Equal(0, Rows(reg).Rows.Count);
            reg.Close();
        }

        [Fact]
        public void StatementIsFixedAndPrinted()
        {
            var main = Start("tester");
            long slip = Slip(Office, DateTime.Today, 10000, 1000);
            Statement(Office, slip, 10000, 1000);
            var tran = new REGISTER_TAX("거래명세서관리", main, "관리자", Db);
            Rows(tran);
            tran.Show();
            Field<MyGridView>(tran, "gviewMain").FocusedRowHandle = 0;

            // 수정 (INPUTTAX): the statement's customer and lines are loaded, the name is changed and stored.
            OnDialog<INPUTTAX>(f =>
            {
                Assert.Equal("220-81-62517", Field<DevExpress.XtraEditors.TextEdit>(f, "txt_oserial").Text);
                Assert.Equal("볼펜", ((DataTable)Field<DevExpress.XtraGrid.GridControl>(f, "gridProduct").DataSource).Rows[0]["p_name"].ToString());
                Field<DevExpress.XtraEditors.TextEdit>(f, "txt_onames").Text = "가나상회 본점";
                Click(f, "Button_add");
            });
            Field<ToolStripMenuItem>(tran, "Menuitem_fix").PerformClick();
            NoFailures();
            Assert.Equal("가나상회 본점", Rows(tran).Rows[0]["onames"].ToString());
            Assert.Equal(slip, Convert.ToInt64(Scalar("select b_num from Tran")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from Tran_products")));

            // 인쇄: each ticked statement in the print preview.
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            Field<ToolStripMenuItem>(tran, "Menuitem_CheckAll").PerformClick();
            string printed = null;
            OnDialog<Print_diagram>(p =>
            {
                var link = ((DevExpress.XtraPrinting.PrintingSystem)Field<DevExpress.XtraPrinting.Control.PrintControl>(p, "printControlMain").PrintingSystem).Links[0];
                printed = p.Text + "|" + link.RtfReportHeader;
                p.Close();
            });
            Command(tran, "barButtonPreviewTran_ItemClick");
            NoFailures();
            Assert.StartsWith("거래명세서|", printed);
            Assert.Contains("가나상회 본점", printed);
            Assert.Contains("11,000", printed);
            tran.Close();
        }

        [Fact]
        public void StatementAddedWithProductsIsSavedWithItsLinesAndTotals()
        {
            var main = Start("tester");
            Sql(Db, "insert into Products(pcode,pname,pstandard,pdstandard,punit) values('P2','공책','A4','','권')");
            var tran = new REGISTER_TAX("거래명세서관리", main, "관리자", Db);
            tran.Show();

            // 추가: two products picked through the search, quantity and price typed in the grid; no name is refused.
            OnDialog<INPUTTAX>(f =>
            {
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gviewProduct");
                foreach (string product in new[] { "min", "max" })
                {
                    string pick = Scalar("select " + product + "(num) from Products").ToString();
                    OnDialog<MULTISEARCH>(m => { m.select_num = pick; m.DialogResult = DialogResult.OK; });
                    Click(f, "Button_product");
                }
                view.SetRowCellValue(0, "p_unit", "3");
                view.SetRowCellValue(0, "p_stock", "1000");
                view.SetRowCellValue(1, "p_stock", "500");
                Assert.Equal("3,850", Field<DevExpress.XtraEditors.TextEdit>(f, "txt_amount").Text);
                Click(f, "Button_add");
                Assert.Contains("상호를 입력해 주십시요.", TestSupport.Messages);
                Field<DevExpress.XtraEditors.TextEdit>(f, "txt_onames").Text = "새봄상회";
                Click(f, "Button_add");
            });
            Call(tran, "Menuitem_insert_Click", null, EventArgs.Empty);
            NoFailures();
            DataRow listed = Rows(tran).Rows.Cast<DataRow>().Single();
            Assert.Equal("새봄상회", listed["onames"].ToString());
            Assert.Equal(3500m, Convert.ToDecimal(listed["supply_price"]));
            Assert.Equal(350m, Convert.ToDecimal(listed["tax_price"]));
            Assert.Equal(3850m, Convert.ToDecimal(listed["total_price"]));

            // 수정: the lines are loaded, one quantity changed and saved again under the same number.
            Field<MyGridView>(tran, "gviewMain").FocusedRowHandle = 0;
            OnDialog<INPUTTAX>(f =>
            {
                var lines = (DataTable)Field<DevExpress.XtraGrid.GridControl>(f, "gridProduct").DataSource;
                Assert.Equal(new[] { "볼펜 3 3,000", "공책 1 500" }, lines.Rows.Cast<DataRow>().Select(r => r["p_name"] + " " + r["p_unit"] + " " + r["p_price"]));
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gviewProduct").SetRowCellValue(1, "p_unit", "4");
                Click(f, "Button_add");
            });
            Field<ToolStripMenuItem>(tran, "Menuitem_fix").PerformClick();
            NoFailures();
            Assert.Equal(listed["num"].ToString(), Scalar("select max(num) from Tran").ToString());
            Assert.Equal(5500m, Convert.ToDecimal(Scalar("select total_price from Tran")));
            Assert.Equal("300/200", string.Join("/", Db.tran_load_product(Convert.ToInt32(listed["num"])).Rows.Cast<DataRow>().Select(r => r["p_tax"].ToString())));
            tran.Close();
        }

        // ---- 전송 ---------------------------------------------------------------------------------

        /// <summary>A sales invoice and a statement of the same slip, listed in their registers with every row ticked.</summary>
        static void InvoiceAndStatement(MAIN main, out REGISTER_TAX taxes, out REGISTER_TAX trans)
        {
            long slip = Slip(Office, DateTime.Today, 10000, 1000);
            taxes = new REGISTER_TAX("매출세금계산서", main, "관리자", Db);
            NewInvoiceFromSlips(taxes);
            Statement(Office, slip, 10000, 1000);
            trans = new REGISTER_TAX("거래명세서관리", main, "관리자", Db);
            foreach (var reg in new[] { taxes, trans })
            {
                reg.Show();
                Click(reg, "Button_ok");
                Field<ToolStripMenuItem>(reg, "Menuitem_CheckAll").PerformClick();
            }
        }

        [Fact]
        public void SendingWithoutPointsIsRefused()
        {
            string web = NewWebId();
            var main = Start(web);
            REGISTER_TAX taxes, trans;
            InvoiceAndStatement(main, out taxes, out trans);

            // The refusal ends by opening the charge page in the Windows browser (explorer.exe), which is not here.
            Assert.IsType<System.ComponentModel.Win32Exception>(Record.Exception(() => Command(taxes, "BarButtonEtaxSubmit_ItemClick")));
            Assert.Contains(TestSupport.Messages, m => m.StartsWith("전자세금계산서 전송은 포인트 충전후 사용이 가능합니다."));
            Command(trans, "BarButtonTranSubmit_ItemClick");
            Assert.Contains(TestSupport.Messages, m => m.StartsWith("전송하고자 하는 수보다 남아있는 포인트가 작습니다."));

            Assert.Empty(Kept("tax_seqs", web));
            Assert.Empty(Kept("trans", web));
            Assert.Equal("", Scalar("select stat_code from Tran").ToString());
            taxes.Close();
            trans.Close();
        }

        [Fact]
        public void SendingWithPointsReachesTheServiceAndItsStatusIsReadBack()
        {
            string web = NewWebId();
            var main = Start(web);
            Give(web, 1000);
            REGISTER_TAX taxes, trans;
            InvoiceAndStatement(main, out taxes, out trans);

            // The invoice passes the checks and the points, and stops where it must be signed: there is no certificate.
            Command(taxes, "BarButtonEtaxSubmit_ItemClick");
            Assert.Contains(TestSupport.Messages, m => m.StartsWith("사용자 DN 선택이 취소 되었습니다."));
            Assert.Empty(Kept("tax_seqs", web));

            // The statement needs none: it reaches the service, which keeps it as 전송처리중 ("1").
            TestSupport.AnswerMessageBoxes(DialogResult.No);
            Command(trans, "BarButtonTranSubmit_ItemClick");
            Assert.Contains(TestSupport.Messages, m => m.StartsWith("총 1건이 전송이 되었습니다."));
            JObject sent = Kept("trans", web).Single();
            Assert.Equal("가나상회", (string)sent["buyr_corp_nm"]);
            Assert.Equal("11000", (string)sent["totl_amt"]);
            Assert.Equal((string)sent["erp_seq"], Scalar("select issu_seqno from Tran").ToString());

            // The next search reads the status back: the service's id of the statement and its state.
            Sql(Db, "update Tran set stat_code=''");
            Rows(trans);
            Assert.Equal((string)sent["trans_stat_seq"], Scalar("select issu_id from Tran").ToString());
            Rows(trans);
            Assert.Equal("1", Scalar("select stat_code from Tran").ToString());
            Assert.True(int.Parse(CallApiService.LoadUserPoint(web).MemberPoint) < 1000);
            taxes.Close();
            trans.Close();
        }
    }
}
