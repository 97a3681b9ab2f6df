using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>Master data: INPUTBASIC's lists and the entry windows it opens.</summary>
    public class MasterDataTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
        static void Click(Form f, string handler) { Call(f, handler, f, EventArgs.Empty); }
        static void Text(Form f, string field, string text) { ((Control)Get(f, field)).Text = text; }
        static string Text(Form f, string field) { return ((Control)Get(f, field)).Text; }

        /// <summary>Windows WhenShown answered. A window left undisposed is finalized by Mono after its owner is gone, which
        /// can fail and end the whole run; so each test disposes them (Shown).</summary>
        static readonly System.Collections.Generic.List<Form> shown = new System.Collections.Generic.List<Form>();

        static void Shown()
        {
            foreach (Form f in shown) f.Dispose();
            shown.Clear();
        }

        /// <summary>The next time a window named window opens on this thread, act runs on it (it is then closed if act left it open).</summary>
        static void WhenShown(string window, Action<Form> act)
        {
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == window && x.Visible);
                if (f == null) return;
                t.Stop(); t.Dispose();
                shown.Add(f);
                act(f);
                if (!f.IsDisposed && f.Visible) f.Close();
            };
            t.Start();
        }

        /// <summary>INPUTBASIC as MAIN.Menu_click opens it, searched once as its Load does.</summary>
        static INPUTBASIC OpenList(DBCONN db, string kind)
        {
            var list = new INPUTBASIC(kind, null, "관리자", db);
            list.Button_search_Click(null, EventArgs.Empty);
            return list;
        }

        static DataTable Rows(INPUTBASIC list) { return (DataTable)Get(list, "dt"); }

        static DataRow Find(INPUTBASIC list, string column, string value)
        {
            return Rows(list).Rows.Cast<DataRow>().FirstOrDefault(r => r[column].ToString() == value);
        }

        /// <summary>The list's 추가 (insert) with window answered by act.</summary>
        static void Insert(INPUTBASIC list, string window, Action<Form> act)
        {
            WhenShown(window, act);
            Call(list, "Menuitem_insert_Click", null, EventArgs.Empty);
            Shown();
        }

        /// <summary>The list's 수정 (fix) of row with window answered by act.</summary>
        static void Fix(INPUTBASIC list, DataRow row, string window, Action<Form> act)
        {
            Focus(list, row);
            WhenShown(window, act);
            Call(list, "Menuitem_fix_Click", null, EventArgs.Empty);
            Shown();
        }

        /// <summary>The list's 삭제 (delete) of row, its question answered 예.</summary>
        static void Delete(INPUTBASIC list, DataRow row)
        {
            Focus(list, row);
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            Call(list, "Menuitem_del_Click", null, EventArgs.Empty);
        }

        static void Focus(INPUTBASIC list, DataRow row)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Get(list, "gviewMain");
            view.FocusedRowHandle = Rows(list).Rows.IndexOf(row);
        }

        /// <summary>A code and name entered through window and saved with its 저장 (save) handler.</summary>
        static Action<Form> Entry(string code, string name, string save, string codeText, string nameText)
        {
            return f => { if (code != null) Text(f, code, codeText); Text(f, name, nameText); Click(f, save); };
        }

        /// <summary>
        /// For each registration kind: 저장 with an empty name is refused and the window stays open; the record
        /// entered through its window is listed by INPUTBASIC's search (whole and by name, with the quick-search
        /// suggestions where the kind has them), fixed through the same window and deleted.
        /// </summary>
        [Theory]
        [InlineData("부서등록", "INPUTUPART", "txt_code", "txt_name", "Button_add_Click", "part_name")]
        [InlineData("부서별사원등록", "INPUTUSER", "txt_ucode", "txt_uname", "Button_add_Click", "uname")]
        [InlineData("거래처등록", "INPUTOFFICE", "txt_ocode", "txt_onames", "Button_add_Click", "onames")]
        [InlineData("상품등록", "INPUTPRODUCT", "txt_pcode", "txt_pname", "Button_add_Click", "pname")]
        [InlineData("자사은행계좌등록", "INPUTBANK", "txt_code", "txt_name", "Button_add_Click", "baname")]
        [InlineData("신용카드등록", "INPUTCARD", "txt_code", "txt_name", "Button_add_Click", "baname")]
        [InlineData("입출금항목등록", "INPUTINOUT", "txt_code", "txt_iuname", "Button_add_Click", "iuname")]
        [InlineData("분류등록", "INPUTPPART", "txt_code", "txt_name", "Button_add_Click", "cname")]
        [InlineData("테마등록", "INPUTTEMA", "txt_code", "txt_name", "Button_add_Click", "tname")]
        [InlineData("마진율그룹정보", "INPUT_M_GROUP", "txt_code", "txt_name", "Button_add_Click", "mg_name")]
        [InlineData("수당항목등록", "INPUTEmpAttr", null, "insert_attr_name", "btn_insert_Click", "attr_name")]
        [InlineData("공제항목등록", "INPUTEmpAttr", null, "insert_attr_name", "btn_insert_Click", "attr_name")]
        public void RecordEnteredThroughItsWindowIsListedFixedAndDeleted(string kind, string window, string code, string name, string save, string column)
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var list = OpenList(db, kind);
            bool refused = false;
            Insert(list, window, f =>
            {
                Entry(code, name, save, "T01", "")(f);
                refused = f.Visible && !f.IsDisposed && TestSupport.Messages.Count == 1;
                Entry(code, name, save, "T01", "시험항목")(f);
            });
            Assert.True(refused, "an empty name was not refused");
            DataRow row = Find(list, column, "시험항목");
            Assert.NotNull(row);

            // Typing in the search box: the kinds with a quick search suggest the name, and Enter lists what matches.
            var box = (Control)Get(list, "Textbox_search");
            box.Text = "시험";
            Call(list, "Textbox_search_KeyUp", box, new KeyEventArgs(Keys.A));
            var suggested = ((ListBox)Get(list, "Listbox_office")).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            if (new[] { "상품등록", "부서별사원등록", "거래처등록", "자사은행계좌등록", "신용카드등록", "입출금항목등록" }.Contains(kind))
                Assert.Equal(new[] { "시험항목" }, suggested);
            Call(list, "Textbox_search_KeyUp", box, new KeyEventArgs(Keys.Return));
            Assert.Equal(1, Rows(list).Rows.Count);
            box.Text = "없는이름";
            Call(list, "Textbox_search_KeyUp", box, new KeyEventArgs(Keys.Return));
            Assert.Equal(0, Rows(list).Rows.Count);
            box.Text = "";
            list.Button_search_Click(null, EventArgs.Empty);
            row = Find(list, column, "시험항목");

            string loaded = null;
            Fix(list, row, window, f =>
            {
                loaded = Text(f, name);
                Entry(code, name, save, "T02", "고친항목")(f);
            });
            Assert.Equal("시험항목", loaded);
            Assert.Null(Find(list, column, "시험항목"));
            row = Find(list, column, "고친항목");
            Assert.NotNull(row);

            Delete(list, row);
            Assert.Null(Find(list, column, "고친항목"));
            Assert.Equal(0, Rows(list).Rows.Count);
            list.Dispose();
        }

        /// <summary>
        /// 상품분류별마진정보 / 테마분류별마진정보 have no rows of their own: each margin group gets one row per category
        /// (theme) when either is entered, the margin is fixed through INPUT_M_CATE, and the rows go with their category.
        /// </summary>
        [Theory]
        [InlineData("상품분류별마진정보", "분류등록", "INPUTPPART", "cname")]
        [InlineData("테마분류별마진정보", "테마등록", "INPUTTEMA", "tname")]
        public void MarginRowsFollowGroupsAndCategoriesAndAreFixed(string kind, string cateKind, string window, string column)
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var groups = OpenList(db, "마진율그룹정보");
            Insert(groups, "INPUT_M_GROUP", Entry("txt_code", "txt_name", "Button_add_Click", "G1", "그룹1"));
            var cates = OpenList(db, cateKind);
            Insert(cates, window, Entry("txt_code", "txt_name", "Button_add_Click", "C1", "분류1"));
            Insert(cates, window, Entry("txt_code", "txt_name", "Button_add_Click", "C2", "분류2"));
            Insert(groups, "INPUT_M_GROUP", Entry("txt_code", "txt_name", "Button_add_Click", "G2", "그룹2"));

            var margins = OpenList(db, kind);
            Assert.Equal(new[] { "그룹1/분류1", "그룹1/분류2", "그룹2/분류1", "그룹2/분류2" },
                Rows(margins).Rows.Cast<DataRow>().Select(r => r["mg"] + "/" + r["cate"]).OrderBy(s => s));

            DataRow row = Rows(margins).Rows.Cast<DataRow>().First(r => r["mg"].ToString() == "그룹2" && r["cate"].ToString() == "분류1");
            string loaded = null;
            Fix(margins, row, "INPUT_M_CATE", f =>
            {
                loaded = Text(f, "txt_cate");
                ((DevExpress.XtraEditors.SpinEdit)Get(f, "sp_margin")).Value = 12.5m;
                Click(f, "Button_add_Click");
            });
            Assert.Equal("분류1", loaded);
            row = Rows(margins).Rows.Cast<DataRow>().First(r => r["mg"].ToString() == "그룹2" && r["cate"].ToString() == "분류1");
            Assert.Equal(12.5, Convert.ToDouble(row["margin"]));

            Delete(cates, Find(cates, column, "분류1"));
            margins.Button_search_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "그룹1/분류2", "그룹2/분류2" },
                Rows(margins).Rows.Cast<DataRow>().Select(r => r["mg"] + "/" + r["cate"]).OrderBy(s => s));
            foreach (var l in new[] { groups, cates, margins }) l.Dispose();
        }

        /// <summary>
        /// 수정 through 상품등록 (first refused for an empty name), 상품분류별마진정보, 수당항목등록 and 공제항목등록, each list then
        /// closed: a collection after it finalizes no message box that lays out its dead edit window and ends the program.
        /// </summary>
        [Fact]
        public void ListsClosedAfterAnEditLeaveNothingThatEndsTheProgram()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            Insert(OpenList(db, "마진율그룹정보"), "INPUT_M_GROUP", Entry("txt_code", "txt_name", "Button_add_Click", "G1", "그룹1"));
            Insert(OpenList(db, "분류등록"), "INPUTPPART", Entry("txt_code", "txt_name", "Button_add_Click", "C1", "분류1"));
            EditAndClose(db, "상품등록", "INPUTPRODUCT", Entry("txt_pcode", "txt_pname", "Button_add_Click", "P1", "상품1"),
                f => { Entry("txt_pcode", "txt_pname", "Button_add_Click", "P1", "")(f); Entry("txt_pcode", "txt_pname", "Button_add_Click", "P1", "상품2")(f); });
            EditAndClose(db, "상품분류별마진정보", "INPUT_M_CATE", null, f => Click(f, "Button_add_Click"));
            EditAndClose(db, "수당항목등록", "INPUTEmpAttr", Entry(null, "insert_attr_name", "btn_insert_Click", "", "수당1"), f => Click(f, "btn_insert_Click"));
            EditAndClose(db, "공제항목등록", "INPUTEmpAttr", Entry(null, "insert_attr_name", "btn_insert_Click", "", "공제1"), f => Click(f, "btn_insert_Click"));
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        static void EditAndClose(DBCONN db, string kind, string window, Action<Form> add, Action<Form> edit)
        {
            var list = OpenList(db, kind);
            list.Show();
            if (add != null) Insert(list, window, add);
            Focus(list, Rows(list).Rows[0]);
            WhenShown(window, edit);
            Call(list, "Menuitem_fix_Click", null, EventArgs.Empty);
            shown.Clear();
            list.Dispose();
        }

        /// <summary>A number typed with one key over a number box's 0 (상품등록's 입고가 and 적정재고) is what is stored.</summary>
        [Fact]
        public void NumberTypedWithOneKeyIsStored()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var list = OpenList(db, "상품등록");
            Insert(list, "INPUTPRODUCT", f =>
            {
                Text(f, "txt_pcode", "P7");
                Text(f, "txt_pname", "일곱");
                foreach (var typed in new[] { Tuple.Create("sp_pstock_price", "7"), Tuple.Create("sp_pright_unit", "5") })
                {
                    var box = ((Control)Get(f, typed.Item1)).Controls.OfType<TextBox>().Single();
                    box.SelectAll();
                    box.SelectedText = typed.Item2;
                }
                Click(f, "Button_add_Click");
            });
            var command = db.Oledbconn.CreateCommand();
            command.CommandText = "select pstock_price & '/' & pright_unit from Products where pname='일곱'";
            var stored = command.ExecuteScalar();
            Assert.Equal("7/5", stored);
            list.Dispose();
        }

        /// <summary>
        /// 상품등록's BOM button: components found by name are added with their quantity (the product itself is
        /// refused), stored, read back when the window opens again, and the product becomes an assembled one.
        /// </summary>
        [Fact]
        public void ProductBomIsStoredAndReadBack()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var list = OpenList(db, "상품등록");
            foreach (var p in new[] { "완성품", "부품갑", "부품을" })
                Insert(list, "INPUTPRODUCT", Entry("txt_pcode", "txt_pname", "Button_add_Click", p, p));
            Focus(list, Find(list, "pname", "완성품"));

            Action<Form, string, decimal> add = (f, name, unit) =>
            {
                Text(f, "txt_search", name);
                Click(f, "Button_search_Click");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Get(f, "gview_search");
                view.FocusedRowHandle = 0;
                ((DevExpress.XtraEditors.SpinEdit)Get(f, "sp_unit")).Value = unit;
                Click(f, "Button_addbom_Click");
            };
            WhenShown("INPUTPRODUCT_BOM", f =>
            {
                add(f, "완성품", 1);
                add(f, "부품갑", 2);
                add(f, "부품을", 1);
                add(f, "부품을", 3);
                Click(f, "Button_add_Click");
            });
            Call(list, "BarButtonBox_ItemClick", null, null);
            Assert.Equal(new[] { "완성품 자신은 구성품으로 등록할 수 없습니다." }, TestSupport.Messages);

            string stored = null;
            WhenShown("INPUTPRODUCT_BOM", f => stored = string.Join(",",
                ((DataTable)Get(f, "dt_bom")).Rows.Cast<DataRow>().Select(r => r["pname"] + "x" + r["unit"])));
            Call(list, "BarButtonBox_ItemClick", null, null);
            Assert.Equal("부품갑x2,부품을x3", stored);
            Assert.Equal(new[] { "완성품" }, db.Db_search_bom("").Rows.Cast<DataRow>().Select(r => r["pname"].ToString()));
            list.Dispose();
        }

        /// <summary>부서별사원등록: staff entered one after the other (저장후추가), each with a department chosen in the 부서 combo.</summary>
        [Fact]
        public void StaffAreSavedWithTheDepartmentChosen()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var parts = OpenList(db, "부서등록");
            Insert(parts, "INPUTUPART", Entry("txt_code", "txt_name", "Button_add_Click", "D1", "영업부"));
            Insert(parts, "INPUTUPART", Entry("txt_code", "txt_name", "Button_add_Click", "D2", "관리부"));
            var staff = OpenList(db, "부서별사원등록");
            Insert(staff, "INPUTUSER", f =>
            {
                foreach (var s in new[] { "홍길동 영업부", "김철수 관리부" })
                {
                    Text(f, "txt_uname", s.Split(' ')[0]);
                    ((DevExpress.XtraEditors.ComboBoxEdit)Get(f, "cmb_part")).SelectedItem = s.Split(' ')[1];
                    Click(f, "Button_conadd_Click");
                }
            });
            Assert.Equal(new[] { "김철수 관리부", "홍길동 영업부" },
                Rows(staff).Rows.Cast<DataRow>().Select(r => r["uname"] + " " + r["part_name"]).OrderBy(s => s));
            parts.Dispose();
            staff.Dispose();
        }

        /// <summary>신용카드등록 lists each card's 수수료율 as entered, with its decimals.</summary>
        [Fact]
        public void CardListShowsTheFeeRateAsEntered()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var list = OpenList(db, "신용카드등록");
            foreach (var c in new[] { "K1 0.5", "K2 1.5" })
                Insert(list, "INPUTCARD", f =>
                {
                    ((DevExpress.XtraEditors.SpinEdit)Get(f, "sp_amount")).Value = decimal.Parse(c.Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
                    Entry("txt_code", "txt_name", "Button_add_Click", c.Split(' ')[0], "카드" + c.Split(' ')[0])(f);
                });
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Get(list, "gviewMain");
            var rate = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "수수료율");
            Assert.Equal(new[] { "0.5", "1.5" }, Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellDisplayText(i, rate)));
            list.Dispose();
        }

        /// <summary>
        /// The picker (MULTISEARCH "거래처매출"): customers entered through its 관련작업 menu (INPUTOFFICE) are found by
        /// the search, sorted by a header click (up, then down), and the double-clicked one is handed back.
        /// </summary>
        [Fact]
        public void MultiSearchFindsAndReturnsACustomer()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var ms = new MULTISEARCH("거래처매출", "", db);
            string[] found = null, up = null, down = null;
            WhenShown("MULTISEARCH", f =>
            {
                foreach (var c in new[] { "A1 가나상사", "A2 가나다마트", "A3 다라상회" })
                {
                    WhenShown("INPUTOFFICE", Entry("txt_ocode", "txt_onames", "Button_add_Click", c.Split(' ')[0], c.Split(' ')[1]));
                    Call(f, "menuItem1_Click", f, EventArgs.Empty);
                }
                var lv = (ListView)Get(f, "Listview_result");
                Func<string[]> names = () => lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Text(f, "Textbox_search", "가나");
                Click(f, "Button_submit_Click");
                found = names();
                Call(f, "Listview_result_ColumnClick", f, new ColumnClickEventArgs(1));
                up = names();
                Call(f, "Listview_result_ColumnClick", f, new ColumnClickEventArgs(1));
                down = names();
                lv.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "가나상사").Selected = true;
                Click(f, "Listview_result_DoubleClick");
            });
            DialogResult result = ms.ShowDialog();
            Shown();

            Assert.Equal(new[] { "가나상사", "가나다마트" }, found);
            Assert.Equal(new[] { "가나다마트", "가나상사" }, up);
            Assert.Equal(new[] { "가나상사", "가나다마트" }, down);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("가나상사", ms.selectname);
            Assert.Equal("A1", ms.selectcode);
            Assert.Equal(db.Db_search_office("가나상사", "매출", 0).Rows[0]["num"].ToString(), ms.select_num);
            ms.Dispose();
        }
        /// <summary>The 입출금항목 picker (MULTISEARCH "입출", as INPUTOTHER opens it) searches again by the name typed.</summary>
        [Fact]
        public void MultiSearchOfItemsSearchesAgainByName()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            Assert.True(db.Db_item_input("I1", "경비", "교통비", "1", "1", "1", -1, ""));
            Assert.True(db.Db_item_input("I2", "경비", "식대", "1", "1", "1", -1, ""));
            var ms = new MULTISEARCH("입출", "", db);
            Text(ms, "Textbox_search", "교통");
            Click(ms, "Button_submit_Click");
            var lv = (ListView)Get(ms, "Listview_result");
            Assert.Equal(new[] { "교통비" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            ms.Dispose();
        }

        /// <summary>상품등록's 엑셀입력 starts iexcel.exe, a program that is not shipped: the failure is told, not thrown.</summary>
        [Fact]
        public void ExcelInputWithoutIexcelIsReported()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var list = OpenList(db, "상품등록");
            Call(list, "BarButtonExcel_ItemClick", null, null);
            Assert.Equal(new[] { "엑셀입력 프로그램(iexcel.exe)을 실행할 수 없습니다." }, TestSupport.Messages);
            list.Dispose();
        }

        /// <summary>
        /// 바코드출력 (INPUTBASIC's barcode button, frmBarcode): products entered through the picker's own menu
        /// (frmSearchItem, INPUTPRODUCT) are checked and added, each gives as many labels as its 매수, 24 to a
        /// sheet, drawn on the pages of the print document (here without a printer, as the preview does).
        /// </summary>
        [Fact]
        public void BarcodeLabelsComeCountPerItemOnSheetsOf24()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            var form = new frmBarcode("바코드출력");
            WhenShown("frmSearchItem", s =>
            {
                foreach (var p in new[] { "8801234567890 새우깡", "12345678 라면" })
                {
                    WhenShown("INPUTPRODUCT", f =>
                    {
                        Text(f, "txt_pbacode", p.Split(' ')[0]);
                        Entry("txt_pcode", "txt_pname", "Button_add_Click", p.Split(' ')[0], p.Split(' ')[1])(f);
                    });
                    Call(s, "menuItem1_Click", s, EventArgs.Empty);
                }
                foreach (ListViewItem i in ((ListView)Get(s, "Listview_result")).Items) i.Checked = true;
                Click(s, "btn_ok_Click");
            });
            Click(form, "Button_addproduct_Click");
            Shown();
            var items = (DataTable)Get(form, "dt_items");
            Assert.Equal(new[] { "라면/12345678", "새우깡/8801234567890" }, items.Rows.Cast<DataRow>().Select(r => r["name"] + "/" + r["barcode"]));
            items.Rows[0]["count"] = 7;
            items.Rows[1]["count"] = 20;
            var doc = (System.Drawing.Printing.PrintDocument)Call(form, "label_document");
            typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnBeginPrint", Any).Invoke(doc, new object[] { new System.Drawing.Printing.PrintEventArgs() });
            int pages = 0;
            bool more = true;
            while (more && pages < 5)
            {
                using (var page = new System.Drawing.Bitmap(827, 1169))
                using (var g = System.Drawing.Graphics.FromImage(page))
                {
                    var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 827, 1169), new System.Drawing.Rectangle(0, 0, 827, 1169), null);
                    typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnPrintPage", Any).Invoke(doc, new object[] { e });
                    more = e.HasMorePages;
                    pages++;
                }
            }
            Assert.Equal(2, pages);
            Assert.Equal(27, ((System.Collections.IList)Get(form, "labels")).Count);
            Assert.Equal(27, (int)Get(form, "next_label"));
            form.Dispose();
        }
    }
}
