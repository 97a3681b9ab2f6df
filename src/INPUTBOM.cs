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
    /// 조립전표: an assembly slip, one finished product made from the products of its BOM.
    /// </summary>
    public partial class INPUTBOM : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private LabelControl label_date;
        private DateEdit Datetime_date;
        private LabelControl label_product;
        private TextEdit Textbox_product;
        private SimpleButton Button_product;
        private LabelControl label_amount;
        private TextEdit Textbox_amount;
        private LabelControl label_memo;
        private TextEdit Textbox_memo;
        private LabelControl label_list;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnStandard;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPunit;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnNeed;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnTotal;
        private SimpleButton Button_new;
        private SimpleButton Button_save;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type = "조립";
        private string group = "전표";
        public string serial;

        public INPUTBOM(DBCONN Dbconn, MAIN main, string id)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            this.Main = main;
            this.id = id;
            default_setting();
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
        /// Empties the slip for a new assembly dated today.
        /// </summary>
        private void default_setting()
        {
            Datetime_date.DateTime = DateTime.Today;
            keyindex = -1;
            product_num = "";
            Textbox_product.Text = "";
            Textbox_amount.Text = "1";
            Textbox_memo.Text = "";
            part_table();
        }

        private void Button_product_Click(object sender, EventArgs e)
        {
            search_product();
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            save_go();
        }

        private void Button_new_Click(object sender, EventArgs e)
        {
            default_setting();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTBOM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void INPUTBOM_FormClosing(object sender, FormClosingEventArgs e)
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_date = new DevExpress.XtraEditors.DateEdit();
            this.label_product = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_product = new DevExpress.XtraEditors.TextEdit();
            this.Button_product = new DevExpress.XtraEditors.SimpleButton();
            this.label_amount = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_amount = new DevExpress.XtraEditors.TextEdit();
            this.label_memo = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_memo = new DevExpress.XtraEditors.TextEdit();
            this.label_list = new DevExpress.XtraEditors.LabelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPunit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnNeed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Button_new = new DevExpress.XtraEditors.SimpleButton();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_date);
            this.groupControl1.Controls.Add(this.Datetime_date);
            this.groupControl1.Controls.Add(this.label_product);
            this.groupControl1.Controls.Add(this.Textbox_product);
            this.groupControl1.Controls.Add(this.Button_product);
            this.groupControl1.Controls.Add(this.label_amount);
            this.groupControl1.Controls.Add(this.Textbox_amount);
            this.groupControl1.Controls.Add(this.label_memo);
            this.groupControl1.Controls.Add(this.Textbox_memo);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(684, 62);
            this.groupControl1.TabIndex = 0;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(6, 9);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 16);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "조립일자:";
            // 
            // Datetime_date
            // 
            this.Datetime_date.EditValue = null;
            this.Datetime_date.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_date.Properties.Appearance.Options.UseFont = true;
            this.Datetime_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_date.Location = new Point(72, 8);
            this.Datetime_date.Name = "Datetime_date";
            this.Datetime_date.Size = new Size(110, 20);
            this.Datetime_date.TabIndex = 1;
            // 
            // label_product
            // 
            this.label_product.Appearance.Font = new Font("굴림", 9F);
            this.label_product.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_product.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_product.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_product.Location = new Point(188, 9);
            this.label_product.Name = "label_product";
            this.label_product.Size = new Size(60, 16);
            this.label_product.TabIndex = 2;
            this.label_product.Text = "조립상품:";
            // 
            // Textbox_product
            // 
            this.Textbox_product.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_product.Properties.Appearance.Options.UseFont = true;
            this.Textbox_product.Properties.ReadOnly = true;
            this.Textbox_product.Location = new Point(254, 9);
            this.Textbox_product.Name = "Textbox_product";
            this.Textbox_product.Size = new Size(200, 18);
            this.Textbox_product.TabIndex = 3;
            // 
            // Button_product
            // 
            this.Button_product.Appearance.Font = new Font("굴림", 9F);
            this.Button_product.Appearance.Options.UseFont = true;
            this.Button_product.Location = new Point(458, 6);
            this.Button_product.Name = "Button_product";
            this.Button_product.Size = new Size(60, 23);
            this.Button_product.TabIndex = 4;
            this.Button_product.Text = "찾 기";
            this.Button_product.Click += new EventHandler(this.Button_product_Click);
            // 
            // label_amount
            // 
            this.label_amount.Appearance.Font = new Font("굴림", 9F);
            this.label_amount.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_amount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_amount.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_amount.Location = new Point(522, 9);
            this.label_amount.Name = "label_amount";
            this.label_amount.Size = new Size(40, 16);
            this.label_amount.TabIndex = 5;
            this.label_amount.Text = "수량:";
            // 
            // Textbox_amount
            // 
            this.Textbox_amount.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_amount.Properties.Appearance.Options.UseFont = true;
            this.Textbox_amount.Properties.MaxLength = 10;
            this.Textbox_amount.Location = new Point(566, 9);
            this.Textbox_amount.Name = "Textbox_amount";
            this.Textbox_amount.Size = new Size(100, 18);
            this.Textbox_amount.Leave += new EventHandler(this.Textbox_amount_Leave);
            this.Textbox_amount.TabIndex = 6;
            // 
            // label_memo
            // 
            this.label_memo.Appearance.Font = new Font("굴림", 9F);
            this.label_memo.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_memo.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_memo.Location = new Point(6, 35);
            this.label_memo.Name = "label_memo";
            this.label_memo.Size = new Size(60, 16);
            this.label_memo.TabIndex = 7;
            this.label_memo.Text = "적요:";
            // 
            // Textbox_memo
            // 
            this.Textbox_memo.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_memo.Properties.Appearance.Options.UseFont = true;
            this.Textbox_memo.Properties.MaxLength = 100;
            this.Textbox_memo.Location = new Point(72, 34);
            this.Textbox_memo.Name = "Textbox_memo";
            this.Textbox_memo.Size = new Size(594, 18);
            this.Textbox_memo.TabIndex = 8;
            // 
            // label_list
            // 
            this.label_list.Appearance.Font = new Font("굴림", 9F);
            this.label_list.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_list.Location = new Point(8, 78);
            this.label_list.Name = "label_list";
            this.label_list.Size = new Size(200, 14);
            this.label_list.TabIndex = 1;
            this.label_list.Text = "소요 상품";
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 96);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(684, 304);
            this.gridMain.TabIndex = 2;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gColumnName,
                this.gColumnStandard,
                this.gColumnPunit,
                this.gColumnUnit,
                this.gColumnNeed,
                this.gColumnPrice,
                this.gColumnTotal});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = true;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // gColumnName
            // 
            this.gColumnName.Caption = "상품명";
            this.gColumnName.FieldName = "pname";
            this.gColumnName.Name = "gColumnName";
            this.gColumnName.Visible = true;
            this.gColumnName.VisibleIndex = 0;
            this.gColumnName.Width = 200;
            // 
            // gColumnStandard
            // 
            this.gColumnStandard.Caption = "규격";
            this.gColumnStandard.FieldName = "pstandard";
            this.gColumnStandard.Name = "gColumnStandard";
            this.gColumnStandard.Visible = true;
            this.gColumnStandard.VisibleIndex = 1;
            this.gColumnStandard.Width = 100;
            // 
            // gColumnPunit
            // 
            this.gColumnPunit.Caption = "단위";
            this.gColumnPunit.FieldName = "punit";
            this.gColumnPunit.Name = "gColumnPunit";
            this.gColumnPunit.Visible = true;
            this.gColumnPunit.VisibleIndex = 2;
            this.gColumnPunit.Width = 50;
            // 
            // gColumnUnit
            // 
            this.gColumnUnit.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnUnit.Caption = "개당수량";
            this.gColumnUnit.FieldName = "unit";
            this.gColumnUnit.Name = "gColumnUnit";
            this.gColumnUnit.Visible = true;
            this.gColumnUnit.VisibleIndex = 3;
            this.gColumnUnit.Width = 70;
            // 
            // gColumnNeed
            // 
            this.gColumnNeed.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnNeed.Caption = "소요수량";
            this.gColumnNeed.FieldName = "need";
            this.gColumnNeed.Name = "gColumnNeed";
            this.gColumnNeed.Visible = true;
            this.gColumnNeed.VisibleIndex = 4;
            this.gColumnNeed.Width = 70;
            // 
            // gColumnPrice
            // 
            this.gColumnPrice.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnPrice.Caption = "단가";
            this.gColumnPrice.FieldName = "price";
            this.gColumnPrice.Name = "gColumnPrice";
            this.gColumnPrice.Visible = true;
            this.gColumnPrice.VisibleIndex = 5;
            this.gColumnPrice.Width = 80;
            // 
            // gColumnTotal
            // 
            this.gColumnTotal.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnTotal.Caption = "금액";
            this.gColumnTotal.FieldName = "total";
            this.gColumnTotal.Name = "gColumnTotal";
            this.gColumnTotal.Visible = true;
            this.gColumnTotal.VisibleIndex = 6;
            this.gColumnTotal.Width = 90;
            // 
            // Button_new
            // 
            this.Button_new.Appearance.Font = new Font("굴림", 9F);
            this.Button_new.Appearance.Options.UseFont = true;
            this.Button_new.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_new.Location = new Point(455, 408);
            this.Button_new.Name = "Button_new";
            this.Button_new.Size = new Size(75, 25);
            this.Button_new.TabIndex = 3;
            this.Button_new.Text = "신 규";
            this.Button_new.Click += new EventHandler(this.Button_new_Click);
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.Location = new Point(536, 408);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 4;
            this.Button_save.Text = "저 장";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(617, 408);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 5;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTBOM
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(700, 440);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.label_list);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Button_new);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "INPUTBOM";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "조립전표";
            this.KeyDown += new KeyEventHandler(this.INPUTBOM_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.INPUTBOM_FormClosing);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
