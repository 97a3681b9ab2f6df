#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace selvalin
{
    /// <summary>
    /// 어음 만기 알림: bills falling due, shown once after start when the settings ask for it.
    /// </summary>
    public class BillAlert : XtraForm
    {
        private IContainer components = null;

        private LabelControl Label_title;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private SimpleButton Button_search;
        private SimpleButton Button_close;

        private MAIN Main;
        private DBCONN Dbconn;
        private string id;

        /// <summary>
        /// The number of bills listed; MAIN shows the window only when it is not 0.
        /// </summary>
        public int count = 0;

        public BillAlert(MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            fill_list();
        }

        /// <summary>
        /// How many days ahead a bill counts as falling due.
        /// </summary>
        private const int alert_days = 7;

        /// <summary>
        /// Bills still open (Db_search_bill: not endorsed or settled) that fall due within
        /// alert_days from today, overdue ones included, earliest first.
        /// </summary>
        private void fill_list()
        {
            DataTable list = new DataTable("bill");
            list.Columns.Add("구분");
            list.Columns.Add("어음번호");
            list.Columns.Add("금액");
            list.Columns.Add("만기일");
            try
            {
                foreach (string[] kind in new string[][] { new string[] { "수취", "받을어음" }, new string[] { "발행", "지급어음" } })
                {
                    foreach (DataRow dr in Dbconn.Db_search_bill("", kind[0], "").Rows)
                    {
                        DateTime due;
                        if (!read_date(dr["bedate"].ToString(), out due) || due.Date > DateTime.Today.AddDays(alert_days)) continue;
                        list.Rows.Add(kind[1], dr["bnumber"].ToString(), Dbconn.com_clong(dr["bprice"].ToString(), true), due.ToString("yyyy-MM-dd"));
                    }
                }
                list.DefaultView.Sort = "만기일";
                list = list.DefaultView.ToTable();
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
            gridMain.DataSource = list;
            count = list.Rows.Count;
            Label_title.Text = "만기가 다가온 어음입니다. (" + count + "건)";
        }

        /// <summary>
        /// The due date is kept as text: yyyy-MM-dd, or yyyyMMdd as a number.
        /// </summary>
        private static bool read_date(string text, out DateTime date)
        {
            text = text.Trim();
            if (text.Length == 8 && DateTime.TryParseExact(text, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date)) return true;
            return DateTime.TryParse(text, out date);
        }

        /// <summary>
        /// A bill opens the 어음만기현황 report from its due date, for its kind.
        /// </summary>
        private void gviewMain_DoubleClick(object sender, EventArgs e)
        {
            if (gviewMain.FocusedRowHandle < 0 || Main == null) return;
            Main.diagram_show_link("어음만기현황", gviewMain.GetFocusedRowCellValue("만기일") + "," + gviewMain.GetFocusedRowCellValue("구분"), "", "");
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            fill_list();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BillAlert_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Label_title = new DevExpress.XtraEditors.LabelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_title
            // 
            this.Label_title.Appearance.Font = new Font("굴림", 9F);
            this.Label_title.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_title.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_title.Location = new Point(8, 10);
            this.Label_title.Name = "Label_title";
            this.Label_title.Size = new Size(300, 14);
            this.Label_title.TabIndex = 0;
            this.Label_title.Text = "만기가 다가온 어음입니다.";
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 30);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(504, 230);
            this.gridMain.TabIndex = 1;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.DoubleClick += new EventHandler(this.gviewMain_DoubleClick);
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_search.Location = new Point(356, 268);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 2;
            this.Button_search.Text = "새로고침";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(437, 268);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 3;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // BillAlert
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(520, 300);
            this.Controls.Add(this.Label_title);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Button_search);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "BillAlert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "어음 만기 알림";
            this.KeyDown += new KeyEventHandler(this.BillAlert_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
