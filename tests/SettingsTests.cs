using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>
    /// Settings: the pages of INPUTCONFIG (환경설정, 자사정보등록, 자동문자설정, the first-start
    /// company page and the salary page) and their buttons, frmBarcodeOption, INFORMATION and the menu
    /// names that start outside programs. probe.xml is put back as it was after each test.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly string Probe = Path.Combine(TestSupport.Dir, "probe.xml");
        readonly byte[] probe;

        public SettingsTests() { probe = File.Exists(Probe) ? File.ReadAllBytes(Probe) : null; }

        public void Dispose()
        {
            if (probe == null) File.Delete(Probe); else File.WriteAllBytes(Probe, probe);
        }

        static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        /// <summary>Runs act on the first shown window of type T (a modal dialog about to open on this thread).</summary>
        static void OnShown<T>(Action<T> act) where T : Form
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
        }

        static string Rest(string path, string json)
        {
            using (var w = new System.Net.WebClient())
            {
                w.Encoding = System.Text.Encoding.UTF8;
                w.Headers["Content-Type"] = "application/json";
                return w.UploadString("http://127.0.0.1:8089" + path, json);
            }
        }

        static MAIN NewMain()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            return new MAIN(false, false, "0", "관리자");
        }

        static INPUTCONFIG Config(int type)
        {
            return new INPUTCONFIG(DBCONN_Helper.mdbconn, type, 0, null);
        }

        [Fact]
        public void SettingsPagesAreReadBackAndUsedByTheProgram()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var f = Config(0);
            Get<ComboBoxEdit>(f, "Combobox_basic_num_price").SelectedIndex = 2;
            Get<ComboBoxEdit>(f, "Combobox_basic_stock").SelectedIndex = 1;
            Get<ComboBoxEdit>(f, "Combo_tax").SelectedIndex = 1;
            Get<ListView>(f, "Listview_tran").Items[0].Checked = false;
            Get<ComboBoxEdit>(f, "Combo_sunit1").SelectedIndex = 1;
            Get<Control>(f, "Textbox_print_1").Text = "감사합니다";
            // What the stamp button reads from the picture file it lets the user choose (80x40).
            var picture = new MemoryStream();
            new System.Drawing.Bitmap(80, 40).Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            f.GetType().GetField("byteImage", Any).SetValue(f, picture.ToArray());
            Click(f, "Button_ok_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);

            var g = Config(0);
            Assert.Equal(2, Get<ComboBoxEdit>(g, "Combobox_basic_num_price").SelectedIndex);
            Assert.Equal(1, Get<ComboBoxEdit>(g, "Combobox_basic_stock").SelectedIndex);
            Assert.Equal(1, Get<ComboBoxEdit>(g, "Combo_tax").SelectedIndex);
            Assert.False(Get<ListView>(g, "Listview_tran").Items[0].Checked);
            Assert.Equal(1, Get<ComboBoxEdit>(g, "Combo_sunit1").SelectedIndex);
            Assert.Equal("감사합니다", Get<Control>(g, "Textbox_print_1").Text);
            Assert.Equal(new System.Drawing.Size(50, 25), Get<PictureBox>(g, "Picture_stamp").Image.Size);
            // 인감 이미지 삭제 shows the picture of no stamp in its place.
            var stamp = Get<PictureBox>(g, "Picture_stamp").Image;
            Click(g, "simpleButton1_Click");
            Assert.NotSame(stamp, Get<PictureBox>(g, "Picture_stamp").Image);

            // MAIN reloads the settings after the window closes; the amounts then show 2 decimals.
            db.xml_setting();
            Assert.Equal("1,234.00", db.com("1234", true, "price"));
            Assert.Equal(2, db.stock);
        }

        [Fact]
        public void CompanyInformationNamesTheMainWindow()
        {
            MAIN main = NewMain();
            OnShown<INPUTCONFIG>(f =>
            {
                Get<Control>(f, "Textbox_office_names").Text = "한빛상사";
                Get<Control>(f, "Textbox_office_name").Text = "홍길동";
                Get<Control>(f, "Textbox_office_number").Text = "123-45-67890";
                Get<Control>(f, "Textbox_office_web_id").Text = "setpay_company";
                Click(f, "Button_ok_Click");
            });
            main.Menu_click("자사정보등록");

            Assert.EndsWith("-한빛상사", main.Text);
            DataRow admin = DBCONN_Helper.mdbconn.Db_load_admin().Rows[0];
            Assert.Equal("홍길동", admin["president"]);
            Assert.Equal("123-45-67890", admin["serial"]);
            Assert.Equal("setpay_company", clsEasyFax.WebID);
            var g = Config(1);
            Assert.Equal(1, Get<DevExpress.XtraTab.XtraTabControl>(g, "Tabcontrol").TabPages.Count);
            Assert.Equal("한빛상사", Get<Control>(g, "Textbox_office_names").Text);
            Assert.Equal("setpay_company", Get<Control>(g, "Textbox_office_web_id").Text);
        }

        [Fact]
        public void CompanyInformationKeepsThePayrollSettings()
        {
            MAIN main = NewMain();
            OnShown<INPUTCONFIG>(f =>
            {
                Get<TextEdit>(f, "txt_salary_date").EditValue = "25";
                Get<TextEdit>(f, "txt_pension_A").EditValue = "4.5";
                Click(f, "Button_ok_Click");
            });
            main.Menu_click("환경설정");
            Assert.Equal(25, DB_Admin.Select_Salary_Date());

            // 저 장 with nothing changed: the first asks for the web ID, the second saves.
            OnShown<INPUTCONFIG>(f => { Click(f, "Button_ok_Click"); Click(f, "Button_ok_Click"); });
            main.Menu_click("자사정보등록");
            Assert.Equal(25, DB_Admin.Select_Salary_Date());
            Assert.Equal(0.045, Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_pension_A"]), 6);
        }

        [Fact]
        public void FirstStartPageAsksOnceForTheWebId()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var f = Config(2);
            Get<Control>(f, "Textbox_office_names").Text = "첫상점";
            Click(f, "Button_ok_Click");
            Assert.Contains("웹아이디에 입력하세요", TestSupport.Messages.Single());
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Click(f, "Button_ok_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal("첫상점", DBCONN_Helper.mdbconn.Db_load_admin().Rows[0]["company_name"]);
        }

        [Fact]
        public void AutomaticTextsUseASenderNumberOfTheWebId()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            string webid = "setpay_sms" + DateTime.Now.Ticks;
            DBCONN_Helper.mdbconn.Db_admin_input_web_id(webid);

            // Without a registered number the texts are not turned on: the page asks for one.
            var f = Config(5);
            Assert.Same(Get<object>(f, "Page_sms"), Get<DevExpress.XtraTab.XtraTabControl>(f, "Tabcontrol").SelectedTabPage);
            Get<CheckBox>(f, "chk_SMS_TAX").Checked = true;
            Click(f, "Button_ok_Click");
            Assert.Contains("발신번호가 등록되어 있지 않습니다", TestSupport.Messages.Single());
            Assert.NotEqual(DialogResult.OK, f.DialogResult);

            Rest("/__test/senders", "{\"webid\":\"" + webid + "\",\"call_no\":\"02-555-1234\"}");
            var g = Config(5);
            Assert.Equal("02-555-1234", Get<ComboBox>(g, "tb_sms_sender").Text);
            Get<CheckBox>(g, "chk_SMS_TAX").Checked = true;
            Click(g, "Button_ok_Click");
            DataRow admin = DBCONN_Helper.mdbconn.Db_load_admin().Rows[0];
            Assert.Equal("1", admin["sms_check_tax"].ToString());
            Assert.Equal("02-555-1234", admin["sms_send_tax"]);
            Assert.True(Get<CheckBox>(Config(5), "chk_SMS_TAX").Checked);
        }

        [Fact]
        public void SalaryPageKeepsThePayDayAndRates()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var f = Config(10);
            Assert.Same(Get<object>(f, "Page_salary"), Get<DevExpress.XtraTab.XtraTabControl>(f, "Tabcontrol").TabPages.Cast<object>().Single());
            Get<TextEdit>(f, "txt_salary_date").EditValue = "25";
            Get<TextEdit>(f, "txt_health_A").EditValue = "3.545";
            Get<TextEdit>(f, "txt_pension_A").EditValue = "4.5";
            Click(f, "Button_ok_Click");

            var g = Config(10);
            Assert.Equal("25", Get<Control>(g, "txt_salary_date").Text);
            Assert.Equal(3.545m, Convert.ToDecimal(Get<Control>(g, "txt_health_A").Text));
            // The ledger reads the pay day and the rates as fractions.
            Assert.Equal(25, DB_Admin.Select_Salary_Date());
            Assert.Equal(0.045, Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_pension_A"]), 6);
        }

        [Fact]
        public void TaxFreeItemIsAddedAndListedUpToFive()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var f = Config(10);
            var grid = Get<DevExpress.XtraGrid.GridControl>(f, "gridSalary");
            int before = ((DataTable)grid.DataSource).Rows.Count;
            OnShown<ADDTAXFREE>(a => { Get<Control>(a, "txt_code_nm1").Text = "식대"; Click(a, "Button_add_Click"); });
            Click(f, "btn_taxfree_add_Click");

            DataTable listed = (DataTable)grid.DataSource;
            Assert.Equal(before + 1, listed.Rows.Count);
            DataRow added = listed.Rows.Cast<DataRow>().Single(r => r["code_nm1"].ToString() == "식대");
            Assert.Equal((before + 1).ToString("000"), added["code_id"]);
            Assert.Equal("Y", added["useyn"]);

            // Five items is the most; the sixth is refused before the dialog opens.
            while (((DataTable)grid.DataSource).Rows.Count < 5)
            {
                OnShown<ADDTAXFREE>(a => { Get<Control>(a, "txt_code_nm1").Text = "수당" + DateTime.Now.Ticks; Click(a, "Button_add_Click"); });
                Click(f, "btn_taxfree_add_Click");
            }
            TestSupport.Messages.Clear();
            Click(f, "btn_taxfree_add_Click");
            Assert.Contains("최대 5항목", TestSupport.Messages.Single());
            Assert.Equal(5, DB_Comcode.Select("where group_code_id = 'TaxFree'").Rows.Count);
        }

        /// <summary>Once a code that is not a number ("A1") is the highest, 저장후추가 and 추가 go on with the next code left empty.</summary>
        [Fact]
        public void TaxFreeItemsAreAddedAfterANonNumericCode()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var f = Config(10);
            Exception thrown = null;
            OnShown<ADDTAXFREE>(a =>
            {
                Get<Control>(a, "txt_code_id").Text = "A1";
                Get<Control>(a, "txt_code_nm1").Text = "식대";
                try { Click(a, "Button_conadd_Click"); } catch (Exception e) { thrown = e; }
                a.Close();
            });
            Click(f, "btn_taxfree_add_Click");
            Assert.Null(thrown);
            OnShown<ADDTAXFREE>(a => { Get<Control>(a, "txt_code_nm1").Text = "교통비"; Click(a, "Button_add_Click"); });
            Click(f, "btn_taxfree_add_Click");

            var listed = ((DataTable)Get<DevExpress.XtraGrid.GridControl>(f, "gridSalary").DataSource).Rows.Cast<DataRow>();
            Assert.Equal("A1", listed.Single(r => r["code_nm1"].ToString() == "식대")["code_id"]);
            Assert.Contains(listed, r => r["code_nm1"].ToString() == "교통비");
        }

        [Fact]
        public void BackupCopyAppearsInTheChosenFolder()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            string folder = Path.Combine(Path.GetTempPath(), "setpay_backup_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var f = Config(0);
                Get<Control>(f, "Textbox_basic_backup").Text = folder;
                Click(f, "Button_backup_Click");

                Assert.Equal("성공적으로 백업되었습니다.", TestSupport.Messages.Single());
                string copy = Directory.GetFiles(folder).Single();
                Assert.EndsWith(".bak", copy);
                Assert.Equal(new FileInfo(db.mdbpoint.Replace('\\', '/')).Length, new FileInfo(copy).Length);
            }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void ChangedDatabaseFolderIsOpenedByTheMainWindow()
        {
            MAIN main = NewMain();
            string folder = Path.Combine(Path.GetTempPath(), "setpay_db_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(DBCONN_Helper.mdbconn.mdbpoint.Replace('\\', '/'), Path.Combine(folder, "office.mdb"));
            try
            {
                // What Button_db_Click does once a folder is chosen in its folder dialog.
                OnShown<INPUTCONFIG>(f =>
                {
                    Get<Control>(f, "Textbox_basic_db").Text = folder;
                    f.change_db = true;
                    Click(f, "Button_ok_Click");
                });
                main.Menu_click("환경설정");

                Assert.Equal(folder + "\\office.mdb", DBCONN_Helper.mdbconn.mdbpoint);
                // The next start opens it too.
                var next = new DBCONN(false);
                Assert.Equal(folder + "\\office.mdb", next.mdbpoint);
                next.Disconnect();
            }
            finally
            {
                DBCONN_Helper.mdbconn.Disconnect();
                Mono.Data.Sqlite.SqliteConnection.ClearAllPools();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DataBackupCheckAsksForTheService()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.No);
            var f = Config(0);
            Get<CheckBox>(f, "ChkDataSaveInfo").Checked = true;
            Assert.Contains("웹아이디에 입력하세요", TestSupport.Messages.Single());

            Get<CheckBox>(f, "ChkDataSaveInfo").Checked = false;
            Get<Control>(f, "Textbox_office_web_id").Text = "setpay_backup";
            TestSupport.Messages.Clear();
            Get<CheckBox>(f, "ChkDataSaveInfo").Checked = true;
            Assert.Contains("데이터보관 서비스에 가입중인 아이디가 아닙니다", TestSupport.Messages.Single());
        }

        [Fact]
        public void BarcodeOptionIsStoredInProbeXml()
        {
            TestSupport.FreshDb();
            var f = new frmBarcodeOption();
            Get<CheckEdit>(f, "chk_won").Checked = true;
            Click(f, "btn_save_Click");

            var probe = new System.Xml.XmlDocument();
            probe.Load(Probe);
            Assert.Equal("1", probe.SelectSingleNode("/probe/barcode_option/barcode_won").InnerText);
            Assert.Equal("0", probe.SelectSingleNode("/probe/barcode_option/barcode_pstandard").InnerText);
            var g = new frmBarcodeOption();
            Assert.True(Get<CheckEdit>(g, "chk_won").Checked);
            Assert.False(Get<CheckEdit>(g, "chk_pstandard").Checked);
        }

        [Fact]
        public void InformationShowsTheTrialEdition()
        {
            MAIN main = NewMain();
            string shown = null;
            OnShown<INFORMATION>(f => { shown = Get<string>(f, "program"); f.Close(); });
            main.Menu_click("프로그램 정보");
            Assert.Equal("제품 버젼 : 프리미엄 체험판 V3.61 (DB Version 20056)", shown);
        }

        [Fact]
        public void OutsideProgramsGiveTheirFailureMessages()
        {
            MAIN main = NewMain();
            main.Menu_click("계산기");
            main.Menu_click("고객관리");
            main.Menu_click("바코드/DM 출력");
            Assert.Equal(new[] { "윈도우즈에서 계산기를 찾을수 없습니다.", "프로그램을 실행시킬 수 없습니다.", "프로그램을 실행시킬 수 없습니다." }, TestSupport.Messages);
        }

        [Fact]
        public void NumCheckIsTrueForEmptyOrNonDigitText()
        {
            TestSupport.FreshDb();
            var f = Config(1);
            Assert.False((bool)Call(f, "num_check", "0123"));
            Assert.True((bool)Call(f, "num_check", ""));
            Assert.True((bool)Call(f, "num_check", "1a"));
            Assert.True((bool)Call(f, "num_check", "-1"));
        }
    }
}
