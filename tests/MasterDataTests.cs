using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>Master data (issue 9): INPUTBASIC's lists and the entry windows it opens.</summary>
    public class MasterDataTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
        static void Click(Form f, string handler) { Call(f, handler, f, EventArgs.Empty); }
        static void Text(Form f, string field, string text) { ((Control)Get(f, field)).Text = text; }

        /// <summary>The next time a window of type T opens on this thread, act runs on it (it is then closed if act left it open).</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop(); t.Dispose();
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

        static void Focus(INPUTBASIC list, DataRow row)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Get(list, "gviewMain");
            view.FocusedRowHandle = Rows(list).Rows.IndexOf(row);
        }

        /// <summary>
        /// For each registration kind: 저장 with an empty name is refused and the window stays open; the record
        /// entered through its window is listed by INPUTBASIC's search, fixed through the same window and deleted.
        /// </summary>
        [Theory]
        [InlineData("부서등록", "INPUTUPART", "txt_code", "txt_name", "part_name")]
        [InlineData("부서별사원등록", "INPUTUSER", "txt_ucode", "txt_uname", "uname")]
        [InlineData("거래처등록", "INPUTOFFICE", "txt_ocode", "txt_onames", "onames")]
        [InlineData("상품등록", "INPUTPRODUCT", "txt_pcode", "txt_pname", "pname")]
        [InlineData("자사은행계좌등록", "INPUTBANK", "txt_code", "txt_name", "baname")]
        [InlineData("신용카드등록", "INPUTCARD", "txt_code", "txt_name", "baname")]
        [InlineData("입출금항목등록", "INPUTINOUT", "txt_code", "txt_iuname", "iuname")]
        [InlineData("분류등록", "INPUTPPART", "txt_code", "txt_name", "cname")]
        [InlineData("테마등록", "INPUTTEMA", "txt_code", "txt_name", "tname")]
        [InlineData("마진율그룹정보", "INPUT_M_GROUP", "txt_code", "txt_name", "mg_name")]
        public void RecordEnteredThroughItsWindowIsListedFixedAndDeleted(string kind, string window, string code, string name, string column)
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.Yes);
            var list = OpenList(db, kind);
            Type type = typeof(INPUTBASIC).Assembly.GetType("selvalin." + window);
            bool refused = false;

            Action<Form> enter = f =>
            {
                Text(f, code, "T01");
                Click(f, "Button_add_Click");
                refused = f.Visible && !f.IsDisposed;
                Text(f, name, "시험항목");
                Click(f, "Button_add_Click");
            };
            typeof(MasterDataTests).GetMethod("WhenShown", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(type).Invoke(null, new object[] { enter });
            Call(list, "Menuitem_insert_Click", null, EventArgs.Empty);
            Assert.True(refused, "an empty name was saved");
            Assert.Contains(TestSupport.Messages, m => m.Contains("필수"));
            DataRow row = Find(list, column, "시험항목");
            Assert.NotNull(row);

            Focus(list, row);
            Action<Form> fix = f =>
            {
                Assert.Equal("시험항목", ((Control)Get(f, name)).Text);
                Text(f, name, "고친항목");
                Click(f, "Button_add_Click");
            };
            typeof(MasterDataTests).GetMethod("WhenShown", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(type).Invoke(null, new object[] { fix });
            Call(list, "Menuitem_fix_Click", null, EventArgs.Empty);
            Assert.Null(Find(list, column, "시험항목"));
            row = Find(list, column, "고친항목");
            Assert.NotNull(row);

            Focus(list, row);
            Call(list, "Menuitem_del_Click", null, EventArgs.Empty);
            Assert.Null(Find(list, column, "고친항목"));
            list.Dispose();
        }
    }
}
