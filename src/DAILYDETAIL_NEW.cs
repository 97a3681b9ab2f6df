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
    /// 일계표_상세: the daily report with every slip of each day. MAIN calls its permission check
    /// can_open.
    /// </summary>
    public class DAILYDETAIL_NEW : XtraForm
    {
        private IContainer components = null;

        private PanelControl panel_top;
        private LabelControl label_date;
        private DateEdit Datetime_start;
        private LabelControl label_tilde;
        private DateEdit Datetime_end;
        private SimpleButton Button_search;
        private SimpleButton Button_print;
        private SimpleButton Button_close;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "현황";
        public string serial;

        public DAILYDETAIL_NEW(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_start.DateTime = DateTime.Today;
            Datetime_end.DateTime = DateTime.Today;
        }

        /// <summary>
        /// Dbconn.can_open returns true when this user's level blocks the window, so true there
        /// means the window must not open.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, group, type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Every sale, collection, purchase and payment of the period with its partner, and the
        /// daily (일계), monthly (월계) and running (누계) rows DBCONN2 adds.
        /// </summary>
        private void search()
        {
            try
            {
                DBCONN2 dbconn2 = new DBCONN2(Dbconn.Oledbconn);
                gridMain.DataSource = dbconn2.Db_buysale_statement(
                    Datetime_start.DateTime.ToString("yyyy-MM-dd"), Datetime_end.DateTime.ToString("yyyy-MM-dd"), "", "");
                string[] captions = { "날짜", "거래처코드", "거래처명", "매출", "수금", "매입", "지급", "구분" };
                for (int i = 0; i < captions.Length && i < gviewMain.Columns.Count; i++) gviewMain.Columns[i].Caption = captions[i];
                if (gviewMain.Columns.Count > captions.Length) gviewMain.Columns[captions.Length].Visible = false;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>The rows shown, in the print preview (nothing before a search).</summary>
        private void print()
        {
            try
            {
                if (gridMain.DataSource == null) return;
                Print_diagram.Grid(this, gridMain, type, "검색기간: " + Datetime_start.DateTime.ToString("yyyy-MM-dd") + " 부터 " + Datetime_end.DateTime.ToString("yyyy-MM-dd") + " 까지", Dbconn);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            search();
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            print();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DAILYDETAIL_NEW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void DAILYDETAIL_NEW_FormClosing(object sender, FormClosingEventArgs e)
        {
            Main.form_close(this.Handle);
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
            this.panel_top = new DevExpress.XtraEditors.PanelControl();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_start = new DevExpress.XtraEditors.DateEdit();
            this.label_tilde = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_end = new DevExpress.XtraEditors.DateEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_date);
            this.panel_top.Controls.Add(this.Datetime_start);
            this.panel_top.Controls.Add(this.label_tilde);
            this.panel_top.Controls.Add(this.Datetime_end);
            this.panel_top.Controls.Add(this.Button_search);
            this.panel_top.Controls.Add(this.Button_print);
            this.panel_top.Controls.Add(this.Button_close);
            this.panel_top.BorderStyle = BorderStyles.NoBorder;
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(760, 40);
            this.panel_top.TabIndex = 0;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(8, 13);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 12);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "조회기간:";
            // 
            // Datetime_start
            // 
            this.Datetime_start.EditValue = null;
            this.Datetime_start.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_start.Properties.Appearance.Options.UseFont = true;
            this.Datetime_start.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_start.Location = new Point(72, 10);
            this.Datetime_start.Name = "Datetime_start";
            this.Datetime_start.Size = new Size(100, 20);
            this.Datetime_start.TabIndex = 1;
            // 
            // label_tilde
            // 
            this.label_tilde.Appearance.Font = new Font("굴림", 9F);
            this.label_tilde.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.label_tilde.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_tilde.Location = new Point(174, 13);
            this.label_tilde.Name = "label_tilde";
            this.label_tilde.Size = new Size(14, 12);
            this.label_tilde.TabIndex = 2;
            this.label_tilde.Text = "~";
            // 
            // Datetime_end
            // 
            this.Datetime_end.EditValue = null;
            this.Datetime_end.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_end.Properties.Appearance.Options.UseFont = true;
            this.Datetime_end.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_end.Location = new Point(190, 10);
            this.Datetime_end.Name = "Datetime_end";
            this.Datetime_end.Size = new Size(100, 20);
            this.Datetime_end.TabIndex = 3;
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_search.Location = new Point(517, 8);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 4;
            this.Button_search.Text = "조 회";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // Button_print
            // 
            this.Button_print.Appearance.Font = new Font("굴림", 9F);
            this.Button_print.Appearance.Options.UseFont = true;
            this.Button_print.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_print.Location = new Point(597, 8);
            this.Button_print.Name = "Button_print";
            this.Button_print.Size = new Size(75, 25);
            this.Button_print.TabIndex = 5;
            this.Button_print.Text = "인 쇄";
            this.Button_print.Click += new EventHandler(this.Button_print_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_close.Location = new Point(677, 8);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 6;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // gridMain
            // 
            this.gridMain.Dock = DockStyle.Fill;
            this.gridMain.Location = new Point(0, 40);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(760, 440);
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
            // 
            // DAILYDETAIL_NEW
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DAILYDETAIL_NEW";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "일계표_상세";
            this.KeyDown += new KeyEventHandler(this.DAILYDETAIL_NEW_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.DAILYDETAIL_NEW_FormClosing);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
