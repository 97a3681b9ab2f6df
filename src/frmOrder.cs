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
    /// 견적서관리 / 발주서관리: the list of quotations or purchase orders.
    /// </summary>
    public class frmOrder : XtraForm
    {
        private IContainer components = null;

        private PanelControl panel_top;
        private LabelControl label_date;
        private DateEdit Datetime_start;
        private LabelControl label_tilde;
        private DateEdit Datetime_end;
        private SimpleButton Button_search;
        private SimpleButton Button_add;
        private SimpleButton Button_fix;
        private SimpleButton Button_delete;
        private SimpleButton Button_close;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;

        private string id;
        private string type;
        private string group = "견적";
        public string serial;

        /// <summary>
        /// type is "견적서관리" or "발주서관리". The window has no connection of its own and uses the
        /// shared one.
        /// </summary>
        public frmOrder(string type, string id)
        {
            InitializeComponent();
            this.type = type;
            this.id = id;
            Datetime_start.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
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
                if (DBCONN_Helper.mdbconn.can_open(id, group, type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
            return true;
        }

        private DBCONN Dbconn { get { return DBCONN_Helper.mdbconn; } }

        private void frmOrder_Load(object sender, EventArgs e)
        {
            search();
        }

        /// <summary>
        /// The documents of the period (ord_load_list: quotations atype 1, orders atype 2), in the
        /// columns of the window's layout in config.xml; layout row i shows data column i.
        /// </summary>
        private void search()
        {
            try
            {
                DataTable dt = Dbconn.ord_load_list(Datetime_start.DateTime.ToString("yyyy-MM-dd"), Datetime_end.DateTime.ToString("yyyy-MM-dd"), type == "발주서관리" ? 2 : 1, "");
                if (gviewMain.Columns.Count == 0)
                {
                    DataSet config = new DataSet("config");
                    config.ReadXml(Application.StartupPath + "\\config.xml");
                    DataTable layout = config.Tables[type];
                    for (int i = 0; i < layout.Rows.Count && i < dt.Columns.Count; i++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
                        col.FieldName = dt.Columns[i].ColumnName;
                        col.Caption = layout.Rows[i]["item"].ToString().Replace("|", " ").Trim();
                        col.Width = Convert.ToInt32(layout.Rows[i]["width"].ToString());
                        if (layout.Rows[i]["align"].ToString() == "right")
                        {
                            col.DisplayFormat.FormatType = FormatType.Numeric;
                            col.DisplayFormat.FormatString = "{0:#,##0}";
                            col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        }
                        col.OptionsColumn.AllowEdit = false;
                        gviewMain.Columns.Add(col);
                        col.VisibleIndex = Convert.ToInt32(layout.Rows[i]["visible"].ToString());
                    }
                }
                gridMain.DataSource = dt;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void order_add()
        {
            try
            {
                using (INPUTORDER inst = new INPUTORDER(type, Dbconn, SelvaLin_Common.main))
                {
                    if (inst.ShowDialog(this) == DialogResult.OK) search();
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void order_fix()
        {
            DataRow row = gviewMain.GetFocusedDataRow();
            if (row == null) return;
            try
            {
                using (INPUTORDER inst = new INPUTORDER(type, Dbconn, SelvaLin_Common.main))
                {
                    inst.updating = true;
                    inst.update_setting(Convert.ToInt32(row["num"].ToString()));
                    inst.updating = false;
                    if (inst.ShowDialog(this) == DialogResult.OK) search();
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void order_delete()
        {
            DataRow row = gviewMain.GetFocusedDataRow();
            if (row == null) return;
            if (MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;
            Dbconn.ord_del(Dbconn.ConvertInt64(row["num"].ToString()));
            search();
            MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            search();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            order_add();
        }

        private void Button_fix_Click(object sender, EventArgs e)
        {
            order_fix();
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            order_delete();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void frmOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SelvaLin_Common.main != null)
                SelvaLin_Common.main.form_close(this.Handle);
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
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_fix = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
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
            this.panel_top.Controls.Add(this.Button_add);
            this.panel_top.Controls.Add(this.Button_fix);
            this.panel_top.Controls.Add(this.Button_delete);
            this.panel_top.Controls.Add(this.Button_close);
            this.panel_top.BorderStyle = BorderStyles.NoBorder;
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(860, 40);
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
            this.Button_search.Location = new Point(457, 8);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 4;
            this.Button_search.Text = "조 회";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_add.Location = new Point(537, 8);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(75, 25);
            this.Button_add.TabIndex = 5;
            this.Button_add.Text = "신 규";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // Button_fix
            // 
            this.Button_fix.Appearance.Font = new Font("굴림", 9F);
            this.Button_fix.Appearance.Options.UseFont = true;
            this.Button_fix.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_fix.Location = new Point(617, 8);
            this.Button_fix.Name = "Button_fix";
            this.Button_fix.Size = new Size(75, 25);
            this.Button_fix.TabIndex = 6;
            this.Button_fix.Text = "수 정";
            this.Button_fix.Click += new EventHandler(this.Button_fix_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_delete.Location = new Point(697, 8);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 7;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_close.Location = new Point(777, 8);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 8;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // gridMain
            // 
            this.gridMain.Dock = DockStyle.Fill;
            this.gridMain.Location = new Point(0, 40);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(860, 440);
            this.gridMain.TabIndex = 1;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            this.gridMain.DoubleClick += new EventHandler(this.Button_fix_Click);
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // frmOrder
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(860, 480);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "frmOrder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "견적서관리";
            this.KeyDown += new KeyEventHandler(this.frmOrder_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.frmOrder_FormClosing);
            this.Load += new EventHandler(this.frmOrder_Load);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
