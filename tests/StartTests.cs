using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using Microsoft.Win32;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>The start of the program (licence state, login) and the main window's own jobs.</summary>
    public class StartTests : IDisposable
    {
        /// <summary>The answers to modal windows end with the test, so they touch no window of another class.</summary>
        public void Dispose() { Window.StopAnswering(); }

        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");

        [Fact]
        public void FirstStartReachesTheMainWindowAsTrialWithAnEmptyDailyList()
        {
            TestSupport.FreshDb();
            Window.NeverRan();
            MAIN main = Window.Start(null, false);
            try
            {
                // The company page of a first start came up, then the window with the trial title.
                Assert.Contains("INPUTCONFIG", Window.Seen);
                Assert.StartsWith("이지판매재고관리 10 프리미엄 체험판-", main.Text);
                Assert.Equal(0, Window.Get<GridView>(main, "gviewMain").RowCount);
                Assert.True(Window.Get<Panel>(main, "lblStep1").Visible);
                // DBCONN read the first-run state too, so the trial limit waits for the next start.
                Assert.True(main.asign_check());
                Assert.DoesNotContain("SAIMESSAGE", Window.Seen);
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void AfterTheFirstRunCompanyPageADialogOpensFromTheMainWindowAndGivesItBack()
        {
            TestSupport.FreshDb();
            Window.NeverRan();
            // The company page is saved (its first 저 장 asks for the web ID, the second saves); the customer entry is cancelled.
            MAIN main = Window.Start(f =>
            {
                INPUTCONFIG config = f as INPUTCONFIG;
                if (config == null) return false;
                config.Textbox_office_names.Text = "테스트상사";
                Window.Call(config, "Button_ok_Click", config, EventArgs.Empty);
                return true;
            }, false);
            try
            {
                Assert.Equal("테스트상사", Window.Get<DBCONN>(main, "Dbconn").office_title);
                main.Menu_click("거래처등록");
                INPUTBASIC list = Application.OpenForms.OfType<INPUTBASIC>().Single();
                Window.Call(list, "Menuitem_insert_Click", null, EventArgs.Empty);
                Assert.Contains("INPUTOFFICE", Window.Seen);
                Assert.True(list.Enabled);
                Assert.True(main.Enabled);
                list.Close();
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void CheckVersionSaysFirstRunOnceAndTrialOnEveryLaterStart()
        {
            Window.NeverRan();
            Window.NewProcess();
            Assert.Equal(-1, new SYSCHECK().check_version());
            // MAIN and DBCONN both ask during the same start.
            Assert.Equal(-1, new SYSCHECK().check_version());
            Assert.Equal(new[] { "www.sollerex.co.kr", "www.sollerex.co.kr" }, new SYSCHECK().regi_value());
            Window.NewProcess();
            Assert.Equal(-2, new SYSCHECK().check_version());
        }

        [Fact]
        public void AsignCheckLetsTheTrialEnterNoSlipBeyondItsLimit()
        {
            DBCONN db = TestSupport.FreshDb();
            bool? left = null;
            string text = null;
            DialogResult answer = DialogResult.Yes;
            MAIN main = Window.Start(f =>
            {
                SAIMESSAGE s = f as SAIMESSAGE;
                if (s == null) return false;
                left = s.Btn_left_enabled;
                text = s.Msg_text;
                s.DialogResult = answer;
                return true;
            });
            try
            {
                // The bounds are not decoded, so they read as 0: the first slip may be entered, no more.
                Assert.True(main.asign_check());
                Assert.DoesNotContain("SAIMESSAGE", Window.Seen);
                Data.Slip(db, 2, Today, "0", 1000);
                Assert.False(main.asign_check());
                Assert.False(left);
                Assert.Equal("limit", text);
                // The menu asks the same before it opens a slip, and opens none.
                Window.Seen.Clear();
                main.Menu_click("상품판매(매출)");
                Assert.Contains("SAIMESSAGE", Window.Seen);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is INPUTTRADE);
                // 정품 등록 (Ignore) opens the registration, which takes no serial: still refused.
                answer = DialogResult.Ignore;
                Assert.False(main.asign_check());
                Assert.Contains("INPUTSERIAL", Window.Seen);
                Assert.StartsWith("이지판매재고관리 10 프리미엄 체험판-", main.Text);
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndAcceptsTheRightOne()
        {
            DBCONN db = TestSupport.FreshDb();
            db.Db_admin_input("", "", "", "", "", "", "", "", "", "", 1, "", "", "", "", "", null, "", "", "", "", "", "", "", "", "", "0");
            Assert.True(db.Db_user_input("U01", "1234", "0", "홍길동", "", "", "", "", "", Today, 0, "", -1, "", "", "", "",
                "a", 0, 0, 0, "", 1, 0, "", "", "", 0, 0, 0, "", "", "", ""));
            int[] tries = { 0 };
            MAIN main = LogIn("홍길동", "4321", "1234", tries);
            try
            {
                Assert.Equal(2, tries[0]);
                Assert.Contains("사용자 ID 또는 비밀번호가 올바르지 않습니다.", TestSupport.Messages);
                Assert.Equal("홍길동", main.id);
                Assert.Equal(db.Login("홍길동", "1234"), main.user_num);
                Assert.StartsWith("사용자 : 홍길동", Window.Get<StatusBarPanel>(main, "Bar_user").Text);
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void LoginTakesTheAdministratorsIdAndPasswordAsUserZero()
        {
            DBCONN db = TestSupport.FreshDb();
            // What the 기타 page stores with 사용자확인 on.
            db.Db_admin_input("", "", "", "", "", "", "", "", "", "", 1, "admin", "9999", "", "", "", null, "", "", "", "", "", "", "", "", "", "0");
            int[] tries = { 0 };
            MAIN main = LogIn("admin", "1111", "9999", tries);
            try
            {
                Assert.Equal(2, tries[0]);
                Assert.Contains("사용자 ID 또는 비밀번호가 올바르지 않습니다.", TestSupport.Messages);
                Assert.Equal("admin", main.id);
                Assert.Equal(0, main.user_num);
                Assert.False(Window.Get<DBCONN>(main, "Dbconn").login);
            }
            finally { Window.Close(main); }
        }

        /// <summary>
        /// A later start with login on: LOGIN is given id with the wrong password, then with the right one; tries counts
        /// them. A right password refused as well ends the dialog, so that the start goes on and the test fails.
        /// </summary>
        static MAIN LogIn(string id, string wrong, string right, int[] tries)
        {
            return Window.Start(f =>
            {
                LOGIN login = f as LOGIN;
                if (login == null) return false;
                if (tries[0] == 2) { tries[0]++; login.DialogResult = DialogResult.OK; return true; }
                Window.Get<Control>(login, "Textbox_id").Text = id;
                Window.Get<Control>(login, "Textbox_pass").Text = tries[0]++ == 0 ? wrong : right;
                Window.Call(login, "Button_ok_Click", login, EventArgs.Empty);
                return true;
            });
        }

        [Fact]
        public void DailyListFiltersByTypeAndDateAndKeepsColumnWidths()
        {
            DBCONN db = TestSupport.FreshDb();
            string office = Data.Office(db, "A001", "한빛상사");
            Data.Slip(db, 2, Today, office, 11000);
            Data.Slip(db, 1, Today, office, 5000);
            Data.Collection(db, 3, Yesterday, office, 3000);
            using (new Restore("config.xml"))
            {
                MAIN main = Window.Start(null);
                try
                {
                    GridView view = Window.Get<GridView>(main, "gviewMain");
                    DevExpress.XtraEditors.ComboBoxEdit type = Window.Get<DevExpress.XtraEditors.ComboBoxEdit>(main, "Combobox_type");
                    Assert.Equal(new[] { "매출", "매입" }, Window.Column(view, "type"));
                    type.SelectedIndex = 2;
                    Assert.Equal(new[] { "매출" }, Window.Column(view, "type"));
                    Assert.Equal("한빛상사", view.GetRowCellValue(0, "oname"));
                    Assert.Equal(11000m, view.GetRowCellValue(0, "price"));
                    main.Datetimepicker.DateTime = DateTime.Today.AddDays(-1);
                    Assert.Empty(Window.Column(view, "type"));
                    type.SelectedIndex = 3;
                    Assert.Equal(new[] { "수금" }, Window.Column(view, "type"));

                    // A column the user widens keeps its width at the next start.
                    DataGridView grid = Window.Get<Control>(main, "gridMain").Controls.OfType<DataGridView>().Single();
                    grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "거래처").Width = 222;
                }
                finally { Window.Close(main); }
                main = Window.Start(null);
                try
                {
                    Assert.Equal(222, Window.Get<GridView>(main, "gviewMain").Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "거래처").Width);
                }
                finally { Window.Close(main); }
            }
        }

        [Fact]
        public void QuickSearchFindsACustomerAndAProduct()
        {
            DBCONN db = TestSupport.FreshDb();
            Data.Office(db, "A001", "한빛상사");
            Data.Office(db, "A002", "다른상사");
            Data.Product(db, "P001", "한빛볼펜", "0.5mm", "1200");
            MAIN main = Window.Start(null);
            try
            {
                DevExpress.XtraTab.XtraTabControl tabs = Window.Get<DevExpress.XtraTab.XtraTabControl>(main, "tabMain");
                tabs.SelectedTabPage = Window.Get<DevExpress.XtraTab.XtraTabPage>(main, "pageSearch");
                Window.Get<Control>(main, "Textbox_quick").Text = "한빛";
                Window.Call(main, "Button_quick_Click", main, EventArgs.Empty);
                Control panel = Window.Get<Control>(main, "panel1");
                string[] texts = panel.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Assert.Contains("검색된 결과 (거래처:    1 개 / 상품:    1 개)", texts);
                Assert.Contains("한빛상사 [A001]", texts);
                Assert.Contains("한빛볼펜 [0.5mm]", texts);
                Assert.Contains("판매가: 1,200", texts);
                Assert.DoesNotContain(texts, t => t.StartsWith("다른상사"));
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void DiaryEntryIsStoredInDiaryViewAndReadBackAfterARestart()
        {
            DBCONN db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            DateTime at = DateTime.Today.AddHours(10);
            Func<INPUTDIARY, bool> edit = null;
            Func<Form, bool> editor = f => f is INPUTDIARY && edit((INPUTDIARY)f);
            MAIN main = Window.Start(editor);
            try
            {
                edit = d =>
                {
                    Window.Get<Control>(d, "Textbox_subject").Text = "거래처 방문";
                    Window.Get<DevExpress.XtraEditors.DateEdit>(d, "Datetime_start").DateTime = at;
                    Window.Get<DevExpress.XtraEditors.DateEdit>(d, "Datetime_end").DateTime = at.AddHours(1);
                    Window.Get<DevExpress.XtraEditors.CheckEdit>(d, "Check_alarm").Checked = true;
                    Window.Call(d, "Button_save_Click", d, EventArgs.Empty);
                    return true;
                };
                Window.Call(main, "button_Diary_Add_Click", main, EventArgs.Empty);
                DataTable stored = new DBCONN_SCHEDULER(db.Oledbconn).dt_data;
                Assert.Equal(1, stored.Rows.Count);
                Assert.Equal("거래처 방문", stored.Rows[0]["Subject"]);
                Assert.Equal(at, stored.Rows[0]["StartDate"]);
                Assert.Equal("True", stored.Rows[0]["Alarm"]);
            }
            finally { Window.Close(main); }

            main = Window.Start(editor);
            try
            {
                SchedulerStorage storage = Window.Get<SchedulerStorage>(main, "schedulerStorage1");
                Assert.Equal(1, storage.Appointments.Count);
                Assert.Equal("거래처 방문", storage.Appointments[0].Subject);
                Assert.Equal(at, storage.Appointments[0].Start);

                // Changed and deleted through the editor, from the selected entry.
                edit = d =>
                {
                    Window.Get<Control>(d, "Textbox_subject").Text = "거래처 방문(변경)";
                    Window.Call(d, "Button_save_Click", d, EventArgs.Empty);
                    return true;
                };
                Window.Select(main, 0);
                Window.Call(main, "button_Diary_Modify_Click", main, EventArgs.Empty);
                Assert.Equal("거래처 방문(변경)", new DBCONN_SCHEDULER(db.Oledbconn).dt_data.Rows[0]["Subject"]);
                edit = d => { Window.Call(d, "Button_delete_Click", d, EventArgs.Empty); return true; };
                Window.Select(main, 0);
                Window.Call(main, "button_Diary_Modify_Click", main, EventArgs.Empty);
                Assert.Equal(0, new DBCONN_SCHEDULER(db.Oledbconn).dt_data.Rows.Count);
                Assert.Equal(0, storage.Appointments.Count);
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void AllDayAlarmOfTodayShowsOnceAndNotAgainWhenTheWindowIsActivatedAgain()
        {
            DBCONN db = TestSupport.FreshDb();
            new DBCONN_SCHEDULER(db.Oledbconn).InsertAppointment(DateTime.Today, DateTime.Today.AddDays(1), 1, "월말 정산", "", 0, 0, "True");
            MAIN main = Window.Start(null);
            try
            {
                Func<int> alerts = () => Application.OpenForms.Cast<Form>().Count(f => f.Text == "월말 정산(종일)");
                Assert.Equal(1, alerts());
                // Back from a dialog, the window is activated again.
                Window.Call(main, "OnActivated", EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(1, alerts());
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void ChangingTheSiteReopensTheOtherOfficeMdb()
        {
            DBCONN db = TestSupport.FreshDb();
            Data.Slip(db, 2, Today, Data.Office(db, "A001", "한빛상사"), 11000);
            string other = Path.Combine(TestSupport.Dir, "Data2");
            Directory.CreateDirectory(other);
            File.WriteAllBytes(Path.Combine(other, "office.mdb"), new byte[0]);
            using (new Restore("probe.xml"))
            {
                Window.Probe(x =>
                {
                    XmlElement office = x.CreateElement("office");
                    office.SetAttribute("num", "2");
                    office.SetAttribute("name", "제2사업장");
                    office.InnerText = TestSupport.Dir + "\\Data2\\office.mdb";
                    x.DocumentElement.AppendChild(office);
                });
                MAIN main = Window.Start(null);
                try
                {
                    Assert.Equal(1, Window.Get<GridView>(main, "gviewMain").RowCount);
                    BarSubItem shop = Window.Get<BarSubItem>(main, "barItemShop");
                    Assert.Equal(new[] { "기본사업장", "제2사업장" }, shop.ItemLinks.Cast<BarItemLink>().Select(l => l.Item.Caption));
                    // Two windows are open; the question whether to close them is answered 예.
                    main.Menu_click("일계표");
                    main.Menu_click("거래처등록");
                    Assert.Equal(2, main.handl.Count);
                    TestSupport.AnswerMessageBoxes(DialogResult.Yes);
                    BarButtonItem second = (BarButtonItem)shop.ItemLinks[1].Item;
                    second.Down = true;
                    second.PerformClick();

                    Assert.Empty(main.handl);
                    Assert.DoesNotContain(TestSupport.Messages, m => m.StartsWith("열려진 창을 모두 닫아야"));

                    DBCONN now = Window.Get<DBCONN>(main, "Dbconn");
                    Assert.EndsWith("Data2\\office.mdb", now.mdbpoint);
                    Assert.Equal(20056, now.version);
                    Assert.EndsWith("-제2사업장", main.Text);
                    Assert.Equal(0, Window.Get<GridView>(main, "gviewMain").RowCount);
                    XmlDocument probe = new XmlDocument();
                    probe.Load(Path.Combine(TestSupport.Dir, "probe.xml"));
                    Assert.Equal("2", probe.SelectSingleNode("/probe/basic/select").InnerText);
                }
                finally { Window.Close(main); }
            }
            try { Directory.Delete(other, true); } catch { }
        }

        [Fact]
        public void BillsFallingDueAreListedAfterTheStart()
        {
            DBCONN db = TestSupport.FreshDb();
            string office = Data.Office(db, "A001", "한빛상사");
            db.Db_move_bill_update("21", "가1001", "50000", "", DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), Today, office, -1);
            db.Db_move_bill_update("22", "나2002", "70000", "", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), Today, office, -1);
            db.Db_move_bill_update("21", "다3003", "90000", "", DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), Today, office, -1);
            using (new Restore("probe.xml"))
            {
                Window.Probe(x => x.SelectSingleNode("/probe/print/billalert").InnerText = "True");
                MAIN main = Window.Start(null);
                try
                {
                    BillAlert alert = Application.OpenForms.OfType<BillAlert>().Single();
                    Assert.Equal(2, alert.count);
                    GridView view = Window.Get<GridView>(alert, "gviewMain");
                    Assert.Equal(new[] { "나2002", "가1001" }, Window.Column(view, "어음번호"));
                    Assert.Equal(new[] { "지급어음", "받을어음" }, Window.Column(view, "구분"));
                    Assert.Equal("70,000", view.GetRowCellValue(0, "금액"));
                    alert.Close();
                }
                finally { Window.Close(main); }
            }
        }

        [Fact]
        public void CarriedBillDueTodayIsShownAtAStartTheWindowSystemDoesNotActivate()
        {
            DBCONN db = TestSupport.FreshDb();
            Data.Office(db, "A001", "한빛상사");
            using (INPUTMOVE form = new INPUTMOVE("어음이월", null, "관리자", db))
            {
                Window.Get<DevExpress.XtraEditors.TextEdit>(form, "Text_number").Text = "가1001";
                Window.Get<DevExpress.XtraEditors.ComboBoxEdit>(form, "Combo_ref").SelectedIndex = 0;
                Window.Get<DevExpress.XtraEditors.TextEdit>(form, "Text_price").Text = "50000";
                Window.Call(form, "Button_save_Click", null, EventArgs.Empty);   // due today, as the window proposes
            }
            using (new Restore("probe.xml"))
            {
                Window.Probe(x => x.SelectSingleNode("/probe/print/billalert").InnerText = "True");
                MAIN main = Window.Start(null, true, false);
                try
                {
                    BillAlert alert = Application.OpenForms.OfType<BillAlert>().SingleOrDefault();
                    Assert.True(alert != null, "no BillAlert");
                    Assert.Equal(new[] { Today }, Window.Column(Window.Get<GridView>(alert, "gviewMain"), "만기일"));
                    alert.Close();
                }
                finally { Window.Close(main); }
            }
        }

        [Fact]
        public void EveryMenuItemReachesMenuClickAndEveryJobHasAnItem()
        {
            TestSupport.FreshDb();
            MAIN main = Window.Start(null);
            try
            {
                var ribbon = new List<string>();
                foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in Window.Get<DevExpress.XtraBars.Ribbon.RibbonControl>(main, "ribbonMain").Pages)
                    foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup group in page.Groups)
                        foreach (BarItemLink link in group.ItemLinks)
                            Menus.Walk(link.Item, ribbon, new HashSet<BarItem>());
                var nav = new List<string>();
                foreach (DevExpress.XtraNavBar.NavBarItem item in Window.Get<DevExpress.XtraNavBar.NavBarControl>(main, "navBarControl1").Items)
                    if (Menus.Handlers(item, "LinkClicked").Contains("navBarItem_LinkClicked"))
                        nav.Add(item.Tag != null ? item.Tag.ToString() : item.Caption);

                foreach (string name in ribbon.Concat(nav))
                    Assert.True(Menus.Branch(name) != null || Menus.Reports.Contains(name), "no Menu_click branch or report: " + name);
                foreach (string job in Menus.Branches.Concat(Menus.Reports))
                {
                    Assert.True(ribbon.Any(n => Menus.Branch(n) == job || n == job), "not on the ribbon: " + job);
                    if (!Menus.RibbonOnly.Contains(job))
                        Assert.True(nav.Any(n => Menus.Branch(n) == job || n == job), "not in the navigation bar: " + job);
                }

                // The menu search lists the navigation items whose caption holds the text.
                DevExpress.XtraEditors.ButtonEdit search = Window.Get<DevExpress.XtraEditors.ButtonEdit>(main, "searchControl1");
                search.EditValue = "원장";
                Window.Call(main, "searchControl1_KeyPress", search, new KeyPressEventArgs('\r'));
                string[] found = Window.Get<DevExpress.XtraNavBar.NavBarGroup>(main, "navbSearch").ItemLinks.Select(l => l.Item.Caption).ToArray();
                Assert.NotEmpty(found);
                Assert.All(found, c => Assert.Contains("원장", c));
                Assert.Contains("거래처원장", found);
            }
            finally { Window.Close(main); }
        }

        [Fact]
        public void ResettingStatementPositionsPutsEveryWindowBack()
        {
            TestSupport.FreshDb();
            string config = Path.Combine(TestSupport.Dir, "config.xml");
            using (new Restore("config.xml"))
            {
                MAIN main = Window.Start(null);
                try
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(config);
                    foreach (DataRow row in ds.Tables["form"].Rows) { row["x"] = 300; row["y"] = 200; row["width"] = "900"; row["state"] = "Normal"; }
                    ds.WriteXml(config, XmlWriteMode.WriteSchema);
                    TestSupport.AnswerMessageBoxes(DialogResult.Yes);
                    main.Menu_click("명세서위치초기화");
                    Assert.Contains("초기화되었습니다.", TestSupport.Messages);
                    ds = new DataSet();
                    ds.ReadXml(config);
                    Assert.All(ds.Tables["form"].Rows.Cast<DataRow>(), r =>
                        Assert.Equal("40,40,700,500,Max", r["x"] + "," + r["y"] + "," + r["width"] + "," + r["height"] + "," + r["state"]));
                }
                finally { Window.Close(main); }
            }
        }

        [Fact]
        public void ExitAsksWithFrmEndOnlyWhenExitCheckIsSet()
        {
            TestSupport.FreshDb();
            using (new Restore("probe.xml"))
            {
                Window.Probe(x => x.SelectSingleNode("/probe/print/exitcheck").InnerText = "True");
                var answers = new Queue<DialogResult>(new[] { DialogResult.Cancel, DialogResult.OK });
                MAIN main = Window.Start(f =>
                {
                    if (!(f is frmEND)) return false;
                    f.DialogResult = answers.Dequeue();
                    return true;
                });
                DBCONN db = Window.Get<DBCONN>(main, "Dbconn");
                main.Close();
                Assert.False(main.IsDisposed);
                Assert.Equal(ConnectionState.Open, db.Oledbconn.State);
                main.Close();
                Assert.True(main.IsDisposed);
                Assert.Equal(ConnectionState.Closed, db.Oledbconn.State);

                Window.Probe(x => x.SelectSingleNode("/probe/print/exitcheck").InnerText = "False");
                main = Window.Start(null);
                Window.Seen.Clear();
                main.Close();
                Assert.True(main.IsDisposed);
                Assert.DoesNotContain("frmEND", Window.Seen);
                Window.Get<DBCONN>(main, "Dbconn")?.Disconnect();
            }
        }
    }

    /// <summary>Starts and drives the main window as the program does.</summary>
    static class Window
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(Any).Single(x => x.Name == name && x.GetParameters().Length == args.Length
                && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static string[] Column(GridView view, string field)
        {
            return Enumerable.Range(0, view.RowCount).Select(i => Convert.ToString(view.GetRowCellValue(i, field))).ToArray();
        }

        /// <summary>check_version keeps its answer for the life of the process; a start of the program is a new process.</summary>
        public static void NewProcess()
        {
            typeof(SYSCHECK).GetField("run_state", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        }

        /// <summary>
        /// The user's registry as on a computer where the program never ran. The values go through the key itself:
        /// Mono writes a key's values to disk a few seconds after they change, so a deleted key could come back.
        /// </summary>
        public static void NeverRan()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\WellaZo"))
                foreach (string name in key.GetValueNames()) key.DeleteValue(name);
        }

        /// <summary>Modal windows seen since the last start, by type name.</summary>
        public static readonly List<string> Seen = new List<string>();
        static Func<Form, bool> handler;
        [ThreadStatic] static Timer timer;
        [ThreadStatic] static bool busy;

        /// <summary>
        /// Modal windows (other than message boxes) are handed to the handler, which returns true when it dealt
        /// with one; the others are closed with Cancel.
        /// </summary>
        static void AnswerModals(Func<Form, bool> answer)
        {
            handler = answer;
            Seen.Clear();
            if (timer != null) return;
            var shown = new HashSet<Form>();
            timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                if (busy || open.Any(f => f.GetType().Name == "MessageBoxForm")) return;
                busy = true;
                try
                {
                    foreach (Form f in open)
                    {
                        if (!f.Modal || !f.Visible || f.IsDisposed) continue;
                        if (shown.Add(f)) Seen.Add(f.GetType().Name);
                        if (handler == null || !handler(f)) f.DialogResult = DialogResult.Cancel;
                    }
                }
                catch (Exception e) { Seen.Add("error: " + e); }
                finally { busy = false; }
            };
            timer.Start();
        }

        public static void StopAnswering()
        {
            if (timer != null) timer.Dispose();
            timer = null;
            handler = null;
        }

        /// <summary>
        /// Starts as Main() does with no arguments, as a later start (trial) or as the first one, answering the
        /// modal windows with the handler; then shows the window and activates it, as the window system does when
        /// it gets the focus (unless activate is false: a window manager that does not announce the active window).
        /// </summary>
        public static MAIN Start(Func<Form, bool> answer, bool trial = true, bool activate = true)
        {
            if (trial)
            {
                NewProcess();
                new SYSCHECK().check_version();
            }
            NewProcess();
            TestSupport.AnswerMessageBoxes(TestSupport.Answer);
            AnswerModals(answer);
            MAIN main = new MAIN(true, false, "-1", "");
            main.Show();
            if (activate) typeof(Form).GetMethod("OnActivated", Any).Invoke(main, new object[] { EventArgs.Empty });
            Application.DoEvents();
            return main;
        }

        /// <summary>Closes the window without the end question and the backup, as the restore button does.</summary>
        public static void Close(MAIN main)
        {
            DBCONN db = Get<DBCONN>(main, "Dbconn");
            main.exit_now = true;
            main.Close();
            main.Dispose();
            if (db != null) db.Disconnect();
        }

        /// <summary>Selects the scheduler's entry at this row, as a click does.</summary>
        public static void Select(MAIN main, int row)
        {
            ListView list = Get<ListView>(Get<SchedulerControl>(main, "scheduler"), "list");
            list.SelectedItems.Clear();
            list.Items[row].Selected = true;
            // Mono raises SelectedIndexChanged for a click, not for a selection made in code.
            Call(list, "OnSelectedIndexChanged", EventArgs.Empty);
        }

        /// <summary>Changes probe.xml (which the DBCONN of a start reads).</summary>
        public static void Probe(Action<XmlDocument> change)
        {
            string path = Path.Combine(TestSupport.Dir, "probe.xml");
            XmlDocument x = new XmlDocument();
            x.Load(path);
            change(x);
            x.Save(path);
        }
    }

    /// <summary>Puts a file of the program's folder back as it was.</summary>
    sealed class Restore : IDisposable
    {
        readonly string path;
        readonly byte[] saved;
        public Restore(string name)
        {
            path = Path.Combine(TestSupport.Dir, name);
            saved = File.ReadAllBytes(path);
        }
        public void Dispose() { File.WriteAllBytes(path, saved); }
    }

    /// <summary>Rows entered through DBCONN's own insert methods.</summary>
    static class Data
    {
        /// <summary>A partner (otype 1 purchase, 2 sale, 3 both); returns its num.</summary>
        public static string Office(DBCONN db, string code, string name, string otype = "3", string phone = "02-123-4567")
        {
            Assert.True(db.Db_office_input(code, otype, phone, "", "", "", "", "서울", "", "대표", name, "", "0", "0", -1, "", "", "",
                "0", "", "0", "", "", "", "", "", "", "", "1", "0", "0", "0"));
            return db.quick_search_office(name, "", 2).Rows[0]["num"].ToString();
        }

        public static void Product(DBCONN db, string code, string name, string standard, string price)
        {
            string[] p = { code, name, "0", standard, "", "개", "0", price, "0", "0", "", "1", Today, "", "0", "0", "0", "0", "0", "0", "" };
            Assert.True(db.Db_product_input(p, -1));
        }

        /// <summary>A sale (2) or purchase (1) slip without lines.</summary>
        public static void Slip(DBCONN db, int atype, string date, string office, int total)
        {
            long key = db.Db_appear_input(date + " 10:00:00", atype);
            string[] s = { date + " 10:00:00", office, "0", "0", total.ToString(), "0", "0", total.ToString(), "0", "0", total.ToString(), atype.ToString(),
                "", "", "0", "", "0", total.ToString(), "" };
            Assert.True(db.Db_buysell_input(s, key));
        }

        /// <summary>A collection (3) or payment (4) slip.</summary>
        public static void Collection(DBCONN db, int atype, string date, string office, int total)
        {
            long key = db.Db_appear_input(date + " 10:00:00", atype);
            Assert.True(db.Db_supply_collect_input(new[] { atype.ToString(), "", date + " 10:00:00", office, "0", total.ToString(), "0", "" }, key));
        }

        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
    }

    /// <summary>What Menu_click (MAIN.Menus.cs) handles, and the reports that fall through to DIAGRAM.</summary>
    static class Menus
    {
        public static readonly string[] Branches =
        {
            "현금잔고이월", "홈페이지 연결", "프로그램 정보", "매출전표", "매입전표", "조립전표", "수금전표", "지급전표", "입출금전표",
            "어음이월", "채권채무이월", "재고조정", "상품재고이월", "미수미지급금이월", "은행잔고이월",
            "상품등록", "거래처등록", "자사은행계좌등록", "부서등록", "부서별사원등록", "신용카드등록", "입출금항목등록", "분류등록", "테마등록",
            "마진율그룹정보", "상품분류별마진정보", "테마분류별마진정보", "일계표", "일계표_상세", "종합손익현황", "기간별통계분석",
            "급여관리", "급여지급현황", "급여항목별현황", "수당항목등록", "공제항목등록", "환경설정", "자사정보등록", "자동문자설정", "인쇄설정",
            "상품원가재계산", "사업장마감", "새사업장구성", "사업장구성관리", "매입세금계산서", "매출세금계산서", "거래명세서관리", "미발행 매출리스트",
            "견적서관리", "발주서관리", "종료", "도움말", "계산기", "고객관리", "바코드/DM 출력", "문자발송", "명세서위치초기화", "bank_list",
            "월별현황차트", "정품등록", "팩스전송", "급여대장"
        };

        static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
        {
            { "외상대 수금", "수금전표" }, { "외상대 지급", "지급전표" }, { "기타 입출금", "입출금전표" }, { "입출금(경비)", "입출금전표" },
            { "상품판매(매출)", "매출전표" }, { "상품구매(매입)", "매입전표" }, { "상품조립(생산)", "조립전표" }
        };

        public static readonly string[] Reports =
        {
            "어음만기현황", "현금출납장", "비용수익명세서", "비용수익현황", "수금명세서", "수금현황", "매출명세서", "매출처원장_A", "매출처원장_B",
            "매입명세서", "매입처원장", "지급명세서", "지급현황", "상품단가표", "업체별상품단가표", "상품별업체단가표",
            "채권채무명세서", "채권채무현황", "미수미지급집계표", "은행계좌명세서", "은행계좌잔고현황", "재고현황", "종합전표현황", "세금계산서합계표",
            "입고현황", "출고현황", "거래처원장", "거래처원장_상세", "입출고명세서", "입고명세서", "출고명세서",
            "매입매출명세서", "매입매출원장", "매입매출장_일별", "매입매출장_거래처별",
            "업체별매출집계표", "업체별매출집계표_상세", "상품별매출집계표", "상품별매출집계표_상세",
            "업체별매입집계표", "업체별매입집계표_상세", "상품별매입집계표", "상품별매입집계표_상세",
            "거래처별미수미지급현황", "담당별업체매출수금현황", "매출카드명세서"
        };

        /// <summary>Commands of the ribbon's home page and program menu that the navigation bar leaves out.</summary>
        public static readonly string[] RibbonOnly = { "홈페이지 연결", "bank_list" };

        /// <summary>The Menu_click branch a name reaches, or null.</summary>
        public static string Branch(string name)
        {
            string canonical;
            if (aliases.TryGetValue(name, out canonical)) name = canonical;
            return Branches.Contains(name) ? name : null;
        }

        public static string[] Handlers(object item, string evt)
        {
            for (Type t = item.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(evt, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f == null) continue;
                Delegate d = f.GetValue(item) as Delegate;
                return d == null ? new string[0] : d.GetInvocationList().Select(x => x.Method.Name).ToArray();
            }
            return new string[0];
        }

        /// <summary>Names (Tag, else Caption) of the items under this one whose click goes to Menu_click.</summary>
        public static void Walk(BarItem item, List<string> names, HashSet<BarItem> seen)
        {
            if (item == null || !seen.Add(item)) return;
            if (Handlers(item, "ItemClick").Contains("menuItem_Click"))
                names.Add(item.Tag != null ? item.Tag.ToString() : item.Caption);
            BarLinkContainerItem container = item as BarLinkContainerItem;
            if (container != null)
                foreach (LinkPersistInfo info in container.LinksPersistInfo) Walk(info.Item, names, seen);
            BarButtonItem button = item as BarButtonItem;
            if (button != null && button.DropDownControl != null)
                foreach (LinkPersistInfo info in button.DropDownControl.LinksPersistInfo) Walk(info.Item, names, seen);
        }
    }
}
