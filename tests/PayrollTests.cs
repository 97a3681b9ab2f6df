using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>
    /// Payroll: 급여관리 (INPUTEmpSALARY with INPUTEmpSalaryAdd and the 수당/공제 items), 급여지급현황,
    /// 급여항목별현황, and the ledger 급여대장 (frmSalary with frmSalary_Personal): its totals and insurance, paying
    /// and the cash book, the reports rptSalaryList and rptSalary_Personal, and mailing the pay slips.
    /// </summary>
    public class PayrollTests : IDisposable
    {
        readonly List<Form> opened = new List<Form>();
        static readonly string Probe = Path.Combine(TestSupport.Dir, "probe.xml");
        readonly byte[] probe = File.Exists(Probe) ? File.ReadAllBytes(Probe) : null;

        /// <summary>The windows the menu names opened are closed after each test, and probe.xml (whose site name
        /// the company settings' 확인 changes) is put back.</summary>
        public void Dispose()
        {
            foreach (Form f in opened) f.Close();
            if (probe == null) File.Delete(Probe); else File.WriteAllBytes(Probe, probe);
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }
        static void ItemClick(object form, string handler) { Call(form, handler, null, null); }

        /// <summary>Runs act on the first shown window of type T (a modal dialog about to open on this thread); the
        /// returned timer can be disposed when the window may not come.</summary>
        static Timer OnShown<T>(Action<T> act) where T : Form
        {
            var t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop(); t.Dispose();
                act(f);
            };
            t.Start();
            return t;
        }

        /// <summary>The window of type T that a menu name opened (modeless), once its Load and Shown have run.</summary>
        T Opened<T>() where T : Form
        {
            for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            T f = Application.OpenForms.OfType<T>().Last();
            opened.Add(f);
            return f;
        }

        static object Scalar(DBCONN db, string sql, params object[] values)
        {
            var c = db.Oledbconn.CreateCommand();
            c.CommandText = sql;
            foreach (var v in values) c.Parameters.AddWithValue("@p", v);
            return c.ExecuteScalar();
        }

        /// <summary>Every line of a printing system's document (page header and footer parts, first-page lines and body).</summary>
        static List<string> Lines(PrintingSystemBase ps)
        {
            object doc = typeof(PrintingSystemBase).GetProperty("Document", Any).GetValue(ps);
            var lines = new List<string>();
            foreach (string part in new[] { "HeaderParts", "PageTop", "First", "Body", "PageBottom", "FooterParts" })
                lines.AddRange((List<string>)doc.GetType().GetField(part).GetValue(doc));
            return lines;
        }

        /// <summary>The lines of the document a window previews through Print_diagram.</summary>
        static List<string> Previewed(Action open)
        {
            List<string> lines = null;
            OnShown<Print_diagram>(p =>
            {
                lines = Lines(Get<DevExpress.XtraPrinting.Control.PrintControl>(p, "printControlMain").PrintingSystem);
                p.Close();
            });
            open();
            Assert.NotNull(lines);
            return lines;
        }

        static MAIN NewMain(out DBCONN db)
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            var main = new MAIN(false, false, "0", "관리자");
            db = DBCONN_Helper.mdbconn;
            return main;
        }

        /// <summary>An employee since 2020 (stype m: monthly reference pay, a: yearly pay divided by amount).</summary>
        static long Employee(DBCONN db, string code, string name, string stype, long price, int amount)
        {
            Scalar(db, "insert into Users(ucode,uname,udate,odate,stype,price,amount) values(?,?,?,'9999-12-31',?,?,?)",
                code, name, new DateTime(2020, 1, 1), stype, price, amount);
            return Convert.ToInt64(Scalar(db, "select num from Users where ucode=?", code));
        }

        /// <summary>An allowance (rec, taxed or not) or deduction (ded, a rate in percent or a fixed price) item.</summary>
        static int Item(DBCONN db, string group, string name, char apply, decimal rate, long price)
        {
            db.Db_insertEmpAttr(name, group, rate, apply, price);
            return Convert.ToInt32(db.Db_EmpAttrList(group).Rows.Cast<DataRow>().Single(r => r["attr_name"].ToString() == name)["num"]);
        }

        /// <summary>Adds one 수당 (btn_benefitAdd) or 공제 (btn_deductAdd) item to the employee being entered.</summary>
        static void AddItem(INPUTEmpSalaryAdd entry, string button, int attr)
        {
            OnShown<INPUTEmpAttr>(d =>
            {
                Get<LookUpEdit>(d, "attr_name").EditValue = attr;
                Click(d, "btn_insert_Click");
            });
            Click(entry, button);
        }

        /// <summary>Chooses an employee in the list of the salary entry (the list is sorted by 부서).</summary>
        static void Pick(INPUTEmpSalaryAdd entry, string name)
        {
            var users = Get<DevExpress.XtraGrid.Views.Grid.GridView>(entry, "gridMainView");
            for (int h = 0; h < users.RowCount; h++)
                if (users.GetDataRow(h)["uname"].ToString() == name) users.FocusedRowHandle = h;
        }

        /// <summary>
        /// 급여관리 → 급여작성 for March 2026: 김철수 (monthly 3,000,000) with the allowances 식대 (100,000, not
        /// taxed) and 직책수당 (200,000, taxed) and the deductions 국민연금 (4.5%) and 가불금 (50,000); 이영희
        /// (24,000,000 a year over 12) with 국민연금. Returns the 급여관리 window, listing March.
        /// </summary>
        INPUTEmpSALARY EnterMarch(MAIN main, DBCONN db)
        {
            Employee(db, "E01", "김철수", "m", 3000000, 0);
            Employee(db, "E02", "이영희", "a", 24000000, 12);
            int meal = Item(db, "rec", "식대", '0', 0, 100000);
            int duty = Item(db, "rec", "직책수당", '1', 0, 200000);
            int pension = Item(db, "ded", "국민연금", '1', 4.5m, 0);
            int advance = Item(db, "ded", "가불금", '0', 0, 50000);

            main.Menu_click("급여관리");
            INPUTEmpSALARY list = Opened<INPUTEmpSALARY>();
            Get<DateEdit>(list, "Datetime_start").DateTime = new DateTime(2026, 3, 1);
            Get<DateEdit>(list, "Datetime_end").DateTime = new DateTime(2026, 3, 1);
            OnShown<INPUTEmpSalaryAdd>(entry =>
            {
                Pick(entry, "김철수");
                AddItem(entry, "btn_benefitAdd_Click", meal);
                AddItem(entry, "btn_benefitAdd_Click", duty);
                AddItem(entry, "btn_deductAdd_Click", pension);
                AddItem(entry, "btn_deductAdd_Click", advance);
                Click(entry, "btn_save_Click");
                Pick(entry, "이영희");
                AddItem(entry, "btn_deductAdd_Click", pension);
                Click(entry, "btn_save_Click");
                entry.Close();
            });
            Click(list, "Button_add_Click");
            return list;
        }

        static DataTable Rows(Form f) { return (DataTable)Get<DevExpress.XtraGrid.GridControl>(f, "gridMain").DataSource; }

        static void Focus(Form f, string view, string column, string value)
        {
            var v = Get<DevExpress.XtraGrid.Views.Grid.GridView>(f, view);
            for (int h = 0; h < v.RowCount; h++)
                if (v.GetDataRow(h)[column].ToString() == value) v.FocusedRowHandle = h;
        }

        [Fact]
        public void MonthsSalaryOfTwoEmployeesIsListedWithItsItems()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            INPUTEmpSALARY list = EnterMarch(main, db);

            DataTable rows = Rows(list);
            Assert.Equal(2, rows.Rows.Count);
            DataRow kim = rows.Rows.Cast<DataRow>().Single(r => r["uname"].ToString() == "김철수");
            DataRow lee = rows.Rows.Cast<DataRow>().Single(r => r["uname"].ToString() == "이영희");
            string[] columns = { "price_basic", "price_benefit", "price_total", "price_deduct", "price_recv" };
            // 김철수: 3,000,000 for the full month and 300,000 allowances; 국민연금 is 4.5% of the taxed
            // 3,200,000 (144,000), 가불금 50,000.
            Assert.Equal(new long[] { 3000000, 300000, 3300000, 194000, 3106000 }, columns.Select(c => Convert.ToInt64(kim[c])));
            // 이영희: 24,000,000 a year over 12; 국민연금 4.5% of 2,000,000.
            Assert.Equal(new long[] { 2000000, 0, 2000000, 90000, 1910000 }, columns.Select(c => Convert.ToInt64(lee[c])));
            Assert.Equal("2026-03", kim["yymm"]);
            DataRow plan = db.Db_salary(Convert.ToInt64(kim["list_num"])).Rows[0];
            Assert.Equal(5300000L, Convert.ToInt64(plan["price_total"]));
            Assert.Equal(2L, Convert.ToInt64(plan["user_count"]));
        }

        [Fact]
        public void FixOpensTheMonthAndDeleteRemovesTheSalaryWithItsItems()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            INPUTEmpSALARY list = EnterMarch(main, db);
            Focus(list, "gviewMain", "uname", "김철수");
            long kim = Convert.ToInt64(Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gviewMain").GetFocusedDataRow()["num"]);

            string title = null;
            OnShown<INPUTEmpSalaryAdd>(entry => { title = entry.Text; entry.Close(); });
            Click(list, "Button_fix_Click");
            Assert.Equal("2026년 3월 급여계획등록", title);

            Click(list, "Button_delete_Click");
            Assert.Equal("이영희", Rows(list).Rows.Cast<DataRow>().Single()["uname"]);
            Assert.Equal(0, db.EmpRecvList(kim).Rows.Count);
            Assert.Equal(0, db.EmpDeductList(kim).Rows.Count);
            Assert.Equal(2000000L, Convert.ToInt64(db.Db_salary(db.Db_EmpSalaryListNum(2026, 3)).Rows[0]["price_total"]));
        }

        [Fact]
        public void PaidSalaryIsInThePaymentReportsUntilCancelled()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            INPUTEmpSALARY list = EnterMarch(main, db);
            Focus(list, "gviewMain", "uname", "김철수");
            Click(list, "Button_pay_Click");
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"),
                Rows(list).Rows.Cast<DataRow>().Single(r => r["uname"].ToString() == "김철수")["complete_recv"]);

            main.Menu_click("급여지급현황");
            Print_salary paid = Opened<Print_salary>();
            Click(paid, "Button_search_Click");
            DataRow row = Rows(paid).Rows.Cast<DataRow>().Single();
            Assert.Equal("2026-03", row["yymm"]);
            Assert.Equal(3106000L, Convert.ToInt64(row["price_recv"]));
            List<string> lines = Previewed(() => Click(paid, "Button_print_Click"));
            Assert.Contains("급여지급현황", lines);
            // The columns carry the window's captions (the list's too), not the query's field names.
            Assert.Contains(lines, l => l.Contains("급여년월") && l.Contains("사원명") && l.Contains("차인지급액") && !l.Contains("price"));
            Assert.Equal("차인지급액", Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gviewMain").Columns["price_recv"].Caption);
            Assert.Contains(lines, l => l.Contains("2026-03") && l.Contains("김철수") && l.Contains("3106000"));
            // 연도별 sums the year per employee.
            Get<ComboBoxEdit>(paid, "Combobox_choice").SelectedIndex = 1;
            Click(paid, "Button_search_Click");
            row = Rows(paid).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "2026", "김철수", 3300000L }, new[] { row["yy"], row["uname"], Convert.ToInt64(row["price_total"]) });

            Focus(list, "gviewMain", "uname", "김철수");
            Click(list, "Button_paycancel_Click");
            Click(paid, "Button_search_Click");
            Assert.Equal(0, Rows(paid).Rows.Count);
            TestSupport.Messages.Clear();
            Click(paid, "Button_print_Click");
            Assert.Equal("인쇄할 항목을 조회 후 클릭하십시오.", TestSupport.Messages.Single());
        }

        [Fact]
        public void PaymentReportFindsTheEmployeeByName()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            INPUTEmpSALARY list = EnterMarch(main, db);
            foreach (string name in new[] { "김철수", "이영희" })
            {
                Focus(list, "gviewMain", "uname", name);
                Click(list, "Button_pay_Click");
            }
            main.Menu_click("급여지급현황");
            Print_salary paid = Opened<Print_salary>();
            Get<TextEdit>(paid, "Textbox_search").Text = "영희";
            Click(paid, "Button_search_Click");
            DataRow row = Rows(paid).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "이영희", 1910000L }, new[] { row["uname"], Convert.ToInt64(row["price_recv"]) });
        }

        [Fact]
        public void ItemTotalsReportListsTheMonthsItems()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            EnterMarch(main, db);

            main.Menu_click("급여항목별현황");
            Print_salaryAttr items = Opened<Print_salaryAttr>();
            Get<DateEdit>(items, "Datetime_start").DateTime = new DateTime(2026, 3, 1);
            Get<DateEdit>(items, "Datetime_end").DateTime = new DateTime(2026, 3, 31);
            Click(items, "Button_search_Click");
            Assert.Equal(100000L, Convert.ToInt64(Rows(items).Rows.Cast<DataRow>().Single(r => r["attr_name"].ToString() == "식대")["price_total"]));
            List<string> lines = Previewed(() => Click(items, "Button_print_Click"));
            Assert.Contains(lines, l => l.Contains("직책수당") && l.Contains("200000") && l.Contains("2026"));
            Assert.Contains(lines, l => l.Contains("항목명") && l.Contains("금액"));

            Get<ComboBoxEdit>(items, "Combobox_group").SelectedIndex = 1;
            Click(items, "Button_search_Click");
            Assert.Equal(234000L, Convert.ToInt64(Rows(items).Rows.Cast<DataRow>().Single(r => r["attr_name"].ToString() == "국민연금")["price_total"]));
        }

        [Fact]
        public void MonthTotalsCountAnEmployeeHiredThisYear()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            // 박민수 joined on 1 February 2026 and has no March salary yet.
            Employee(db, "E03", "박민수", "m", 2500000, 0);
            Scalar(db, "update Users set udate=? where ucode='E03'", new DateTime(2026, 2, 1));
            INPUTEmpSALARY list = EnterMarch(main, db);
            DataRow plan = db.Db_salary(Convert.ToInt64(Rows(list).Rows[0]["list_num"])).Rows[0];
            Assert.Equal(new long[] { 3, 1, 5300000 }, Values(plan, "user_count", "user_nplan", "price_total"));
        }

        [Fact]
        public void NextMonthCopiesLastMonthsSalary()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            // First in the list, so the window opens on an employee without a March salary.
            Employee(db, "E00", "박민수", "m", 2500000, 0);
            INPUTEmpSALARY list = EnterMarch(main, db);
            Get<DateEdit>(list, "Datetime_start").DateTime = new DateTime(2026, 4, 1);
            Get<DateEdit>(list, "Datetime_end").DateTime = new DateTime(2026, 4, 1);
            // A failed copy sends the user to the employee editor; back from it, the copy is declined.
            Timer editor = OnShown<INPUTUSER>(u => { TestSupport.Answer = DialogResult.No; u.Close(); });
            OnShown<INPUTEmpSalaryAdd>(entry =>
            {
                Pick(entry, "김철수");
                Click(entry, "btn_save_Click");
                entry.Close();
            });
            TestSupport.Messages.Clear();
            Click(list, "Button_add_Click");
            editor.Dispose();
            Assert.Contains("2026년 3달 급여가 입력되어 있습니다. 가져오시겠습니까?", TestSupport.Messages);
            Assert.DoesNotContain("이전 달 급여를 가져오질 못했습니다.", TestSupport.Messages);
            // April has March's allowances and deductions.
            DataRow kim = Rows(list).Rows.Cast<DataRow>().Single(r => r["uname"].ToString() == "김철수");
            Assert.Equal("2026-04", kim["yymm"]);
            long april = Convert.ToInt64(kim["num"]);
            Assert.Equal(new[] { "식대", "직책수당" }, db.EmpRecvList(april).Rows.Cast<DataRow>().Select(r => r["attr_name"].ToString()).OrderBy(n => n));
            Assert.Equal(new[] { "가불금", "국민연금" }, db.EmpDeductList(april).Rows.Cast<DataRow>().Select(r => r["attr_name"].ToString()).OrderBy(n => n));
            Assert.Equal(300000L, Convert.ToInt64(kim["price_benefit"]));
        }

        [Fact]
        public void ModifyingAnUntaxedAllowanceKeepsItUntaxed()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            INPUTEmpSALARY list = EnterMarch(main, db);
            Focus(list, "gviewMain", "uname", "김철수");
            long kim = Convert.ToInt64(Get<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gviewMain").GetFocusedDataRow()["num"]);
            bool? applied = null;
            OnShown<INPUTEmpSalaryAdd>(entry =>
            {
                Pick(entry, "김철수");
                Focus(entry, "gridBenefitList", "attr_name", "식대");
                OnShown<INPUTEmpAttr>(d =>
                {
                    applied = Get<CheckEdit>(d, "apply_recv").Checked;
                    Click(d, "btn_insert_Click");
                });
                Click(entry, "btn_benefitMod_Click");
                Click(entry, "btn_save_Click");
                entry.Close();
            });
            Click(list, "Button_fix_Click");
            Assert.False(applied);
            Assert.Equal("0", db.EmpRecvList(kim).Rows.Cast<DataRow>().Single(r => r["attr_name"].ToString() == "식대")["apply_values"].ToString());
            // 국민연금 stays 4.5% of the taxed 3,200,000.
            Assert.Equal(194000L, Convert.ToInt64(Rows(list).Rows.Cast<DataRow>().Single(r => r["uname"].ToString() == "김철수")["price_deduct"]));
        }

        [Fact]
        public void EmployeeEditorReloadsTheNewPayTerms()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            long kim = Employee(db, "E01", "김철수", "m", 3000000, 0);
            main.Menu_click("급여관리");
            INPUTEmpSALARY list = Opened<INPUTEmpSALARY>();
            Get<DateEdit>(list, "Datetime_start").DateTime = new DateTime(2026, 3, 1);
            Get<DateEdit>(list, "Datetime_end").DateTime = new DateTime(2026, 3, 1);
            object price = null;
            OnShown<INPUTEmpSalaryAdd>(entry =>
            {
                Pick(entry, "김철수");
                // The pay is raised while the employee editor is open.
                OnShown<INPUTUSER>(u =>
                {
                    Scalar(db, "update Users set price=3500000 where num=?", kim);
                    u.Close();
                });
                Click(entry, "btn_EditEmpInfo_Click");
                price = Get<SpinEdit>(entry, "f_price").EditValue;
                entry.Close();
            });
            Click(list, "Button_add_Click");
            Assert.Equal(3500000L, Convert.ToInt64(price));
        }

        // ---- 급여대장 ----

        /// <summary>
        /// 급여대장 of this month with two employees: 김철수 (base 2,500,000, position 300,000, income tax 50,000, every
        /// insurance, an e-mail address) and 이영희 (base 2,003,000, income tax 20,000, health and pension only); the
        /// pay account 급여통장 and the company's e-mail are set.
        /// </summary>
        frmSalary Ledger(MAIN main, DBCONN db)
        {
            Scalar(db, "insert into Bank(bacode,baname,banumber) values('B1','급여통장','100-200')");
            Scalar(db, "update Admin set salary_bank_num=?, email='boss@x.kr', company_name='한빛상사'", Convert.ToInt64(Scalar(db, "select num from Bank where bacode='B1'")));
            Scalar(db, "insert into Users(ucode,uname,udate,odate,base_pay,position_pay,tax_income,chk_tax_health,chk_tax_pension,chk_tax_employ,chk_tax_accident,email) values('E01','김철수',?,'9999-12-31',2500000,300000,50000,'1','1','1','1','kim@x.kr')", new DateTime(2020, 1, 1));
            Scalar(db, "insert into Users(ucode,uname,udate,odate,base_pay,position_pay,tax_income,chk_tax_health,chk_tax_pension,chk_tax_employ,chk_tax_accident,email) values('E02','이영희',?,'9999-12-31',2003000,0,20000,'1','1','0','0','')", new DateTime(2020, 1, 1));
            main.Menu_click("급여대장");
            return Opened<frmSalary>();
        }

        static DataRow Row(frmSalary ledger, string name)
        {
            return Rows(ledger).Rows.Cast<DataRow>().Single(r => r["UNAME"].ToString() == name);
        }

        static void Check(frmSalary ledger, params string[] names)
        {
            foreach (DataRow r in Rows(ledger).Rows) r["CHECK"] = names.Contains(r["UNAME"].ToString());
        }

        static long[] Values(DataRow r, params string[] columns) { return columns.Select(c => Convert.ToInt64(r[c])).ToArray(); }

        [Fact]
        public void LedgerListsTheMonthWithItsTotalsAndInsurance()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            frmSalary ledger = Ledger(main, db);
            OnShown<INPUTCONFIG>(c =>
            {
                Get<TextEdit>(c, "txt_health_A").EditValue = "3.545";
                Get<TextEdit>(c, "txt_long_A").EditValue = "12.81";
                Get<TextEdit>(c, "txt_pension_A").EditValue = "4.5";
                Get<TextEdit>(c, "txt_employ_A").EditValue = "0.9";
                Get<TextEdit>(c, "txt_accident_A").EditValue = "1.07";
                Click(c, "Button_ok_Click");
            });
            ItemClick(ledger, "BarButtonRateModi_ItemClick");
            Assert.Equal("3.545%", Get<Control>(ledger, "lbl_rate_health").Text);

            // 김철수's month through 개인별 급여: 연장수당 101,000, the first tax-free allowance 100,000, another
            // deduction 10,000.
            Focus(ledger, "gridMainView", "UNAME", "김철수");
            OnShown<frmSalary_Personal>(p =>
            {
                Get<SpinEdit>(p, "sp_extended_pay").Value = 101000;
                Get<SpinEdit>(p, "sp_cost1").Value = 100000;
                Get<SpinEdit>(p, "sp_tax_oth").Value = 10000;
                Click(p, "Button_add_Click");
            });
            Click(ledger, "Menuitem_fix_Click");

            string[] columns = { "TOTAL1", "TOTAL_PAY", "TAX_INCOME", "TAX_LOCAL", "TAX_HEALTH", "TAX_LONG_TERM", "TAX_PENSION", "TAX_EMPLOY", "TAX_ACCIDENT", "TOTAL2", "TOTAL3" };
            // Insurance is taken from the taxed pay (TOTAL1) cut to thousands and truncated to tens:
            // health 3.545% of 2,901,000, long-term care 12.81% of that, pension 4.5%, employment 0.9%.
            // Accident insurance (1.07%) is the company's and stays out of the deductions (TOTAL2).
            Assert.Equal(new long[] { 2901000, 3001000, 50000, 5000, 102840, 13170, 130540, 26100, 31040, 337650, 2663350 }, Values(Row(ledger, "김철수"), columns));
            Assert.Equal(new long[] { 2003000, 2003000, 20000, 2000, 71000, 9090, 90130, 0, 0, 192220, 1810780 }, Values(Row(ledger, "이영희"), columns));
            // Reopened, the month keeps what was entered.
            Click(ledger, "btn_search_Click");
            Assert.Equal(new long[] { 101000, 100000, 10000 }, Values(Row(ledger, "김철수"), "EXTENDED_PAY", "COST1", "TAX_OTH"));
        }

        [Fact]
        public void PaidSalariesArePostedToTheCashBook()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            frmSalary ledger = Ledger(main, db);
            Check(ledger, "김철수", "이영희");
            ItemClick(ledger, "BarButtonPayment_ItemClick");
            Assert.All(Rows(ledger).Rows.Cast<DataRow>(), r => Assert.Equal("지급", r["PAYMENT_YN"]));

            Check(ledger, "김철수", "이영희");
            Click(ledger, "btn_inouts_Click");
            Assert.Contains("입출금 전표를 저장하였습니다.", TestSupport.Messages.Last());
            long kim = Convert.ToInt64(Row(ledger, "김철수")["USERS_NUM"]), lee = Convert.ToInt64(Row(ledger, "이영희")["USERS_NUM"]);
            DataTable book = db.ExecuteQuery("select ref_num, total_price, igname from Inout where atype=5 order by ref_num");
            Assert.Equal(new[] { kim, lee }, book.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ref_num"])));
            Assert.Equal(Convert.ToInt64(Row(ledger, "김철수")["TOTAL3"]), Convert.ToInt64(book.Rows[0]["total_price"]));
            Assert.Equal("급(상)여지급", book.Rows[0]["igname"]);
            Assert.Equal("급여통장 100-200", db.ExecuteQuery("select out_number from Call where atype=5 and u_num=" + kim).Rows[0]["out_number"]);

            // Cancelled, 김철수 is unpaid again, and posting once more books only 이영희.
            Check(ledger, "김철수");
            ItemClick(ledger, "BarButtonPaymentCancel_ItemClick");
            Assert.Equal("미지급", Row(ledger, "김철수")["PAYMENT_YN"]);
            Check(ledger, "김철수", "이영희");
            Click(ledger, "btn_inouts_Click");
            Assert.Equal(new[] { kim, lee, lee }, db.ExecuteQuery("select ref_num from Inout where atype=5 order by ref_num").Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ref_num"])));
        }

        [Fact]
        public void LedgerAndPaySlipReportsShowTheMonth()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            frmSalary ledger = Ledger(main, db);
            string month = Get<DateEdit>(ledger, "date_search").DateTime.ToString("yyyy년 MM월");

            List<string> lines = Previewed(() => ItemClick(ledger, "PopBtnSalaryPrint_ItemClick"));
            Assert.Contains(lines, l => l.Contains(month + " 급여대장"));
            Assert.Contains(lines, l => l.Contains("한빛상사"));
            int kim = lines.IndexOf("E01 | 김철수 |  | "), lee = lines.IndexOf("E02 | 이영희 |  | ");
            Assert.StartsWith("2,500,000 | 300,000", lines[kim + 1]);
            Assert.StartsWith("2,003,000", lines[lee + 1]);

            Check(ledger, "이영희");
            lines = Previewed(() => ItemClick(ledger, "PopBtnSalaryPersonalPrint_ItemClick"));
            Assert.Contains(lines, l => l.Contains(month + " 급여명세서"));
            Assert.Contains("성명 | 이영희 | 부서 | ", lines);
            Assert.Contains("기본급 | 2,003,000 | 소득세 | 20,000", lines);
            Assert.Contains("실지급액 | " + Convert.ToInt64(Row(ledger, "이영희")["TOTAL3"]).ToString("#,###") + " | 비고 | ", lines);
            Assert.DoesNotContain(lines, l => l.Contains("김철수"));
        }

        [Fact]
        public void PaySlipsAreMailedOnlyWithPoints()
        {
            DBCONN db;
            MAIN main = NewMain(out db);
            string webid = "setpay_mail" + DateTime.Now.Ticks;
            db.Db_admin_input_web_id(webid);
            clsEasyFax.WebID = db.Db_load_admin_serial()[1];
            frmSalary ledger = Ledger(main, db);
            Check(ledger, "김철수");

            ItemClick(ledger, "BarButtonSendEmail_ItemClick");
            Assert.Contains("충전된 포인트를 모두 사용하셨습니다", TestSupport.Messages.Last());

            Rest("/__test/points", "{\"webid\":\"" + webid + "\",\"mb_point\":500}");
            Check(ledger, "김철수");
            ItemClick(ledger, "BarButtonSendEmail_ItemClick");
            Assert.Equal("이메일 전송을 완료하였습니다.", TestSupport.Messages.Last());

            var mail = Newtonsoft.Json.Linq.JObject.Parse(Rest("/__test/state", null))["mails"]
                .Single(m => (string)m["web_id"] == webid);
            Assert.Equal("kim@x.kr", (string)mail["res_mail"]);
            Assert.Equal("boss@x.kr", (string)mail["snd_mail"]);
            Assert.Equal("450", (string)Newtonsoft.Json.Linq.JObject.Parse(Rest("/service/point/?webid=" + webid, null))["data"]["mb_point"]);
            // The slip picture went to the salary folder of the FTP stand-in.
            var ftp = (FtpWebRequest)WebRequest.Create("ftp://127.0.0.1:2121/mail_send/file/salary/" + (string)mail["file_nm"]);
            ftp.Credentials = new NetworkCredential("mailftp", "standin-mailftp");
            ftp.UseBinary = true;
            var picture = new MemoryStream();
            using (var r = ftp.GetResponse()) r.GetResponseStream().CopyTo(picture);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, picture.ToArray().Take(2));
        }

        static string Rest(string path, string json)
        {
            using (var w = new WebClient())
            {
                w.Encoding = System.Text.Encoding.UTF8;
                w.Headers["Content-Type"] = "application/json";
                return json == null ? w.DownloadString("http://127.0.0.1:8089" + path) : w.UploadString("http://127.0.0.1:8089" + path, json);
            }
        }
    }
}
