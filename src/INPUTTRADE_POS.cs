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
    /// POS 판매: a sales slip entered by barcode, opened from the POS button of the main window.
    /// </summary>
    public class INPUTTRADE_POS : XtraForm
    {
        private IContainer components = null;

        private LabelControl label_barcode;
        private TextEdit Textbox_barcode;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private LabelControl Label_total;
        private SimpleButton Button_save;
        private SimpleButton Button_close;

        private LabelControl label_office;
        private TextEdit Textbox_office;
        private SimpleButton Button_office;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnStandard;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnSupply;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnTax;

        private DBCONN Dbconn;
        private MAIN Main;
        /// <summary>
        /// The sales slip behind the window (INPUTTRADE.Pos.cs): its partner, lines, cash and save.
        /// </summary>
        private INPUTTRADE trade;

        public INPUTTRADE_POS()
        {
            InitializeComponent();
            this.Dbconn = DBCONN_Helper.mdbconn;
            this.Main = SelvaLin_Common.main;
            trade = new INPUTTRADE("매출전표", Main, Main.id, Dbconn);
            gridMain.DataSource = trade.pos_lines;
            Textbox_office.Text = trade.pos_office_name;
            fill_total();
        }

        private void fill_total()
        {
            Label_total.Text = "합계 : " + trade.pos_total;
        }

        /// <summary>
        /// Finds the product of a scanned or typed barcode and adds a sales line.
        /// </summary>
        private void add_product(string barcode)
        {
            trade.pos_scan(barcode);
            Textbox_barcode.Text = "";
            fill_total();
        }

        private void search_office()
        {
            using (MULTISEARCH search = new MULTISEARCH("거래처매출", "", Dbconn))
            {
                search.ShowDialog(this);
                if (search.DialogResult == DialogResult.OK && search.select_num != "")
                    set_office(search.select_num, search.selectname);
            }
        }

        private void set_office(string num, string name)
        {
            trade.pos_office(num, name);
            Textbox_office.Text = name;
            fill_total();
        }

        /// <summary>
        /// Stores the sale as a sales slip paid in cash. Every sale is a new slip, so the trial
        /// check of the slips applies to each one.
        /// </summary>
        private void save_input()
        {
            try
            {
                if (!Main.asign_check())
                {
                    Close();
                    return;
                }
                if (trade.pos_save())
                {
                    Main.update_list(-1);
                    Textbox_office.Text = trade.pos_office_name;
                    fill_total();
                    Textbox_barcode.Focus();
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_office_Click(object sender, EventArgs e)
        {
            search_office();
        }

        private void Textbox_barcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && Textbox_barcode.Text.Trim() != "")
                add_product(Textbox_barcode.Text.Trim());
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            save_input();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTTRADE_POS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void INPUTTRADE_POS_FormClosed(object sender, FormClosedEventArgs e)
        {
            trade.Dispose();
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
            this.label_barcode = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_barcode = new DevExpress.XtraEditors.TextEdit();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label_office = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_office = new DevExpress.XtraEditors.TextEdit();
            this.Button_office = new DevExpress.XtraEditors.SimpleButton();
            this.gColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnSupply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Label_total = new DevExpress.XtraEditors.LabelControl();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_barcode
            // 
            this.label_barcode.Appearance.Font = new Font("굴림", 9F);
            this.label_barcode.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_barcode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_barcode.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_barcode.Location = new Point(8, 11);
            this.label_barcode.Name = "label_barcode";
            this.label_barcode.Size = new Size(50, 16);
            this.label_barcode.TabIndex = 0;
            this.label_barcode.Text = "바코드:";
            // 
            // Textbox_barcode
            // 
            this.Textbox_barcode.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_barcode.Properties.Appearance.Options.UseFont = true;
            this.Textbox_barcode.Properties.MaxLength = 50;
            this.Textbox_barcode.Location = new Point(62, 10);
            this.Textbox_barcode.Name = "Textbox_barcode";
            this.Textbox_barcode.Size = new Size(220, 18);
            this.Textbox_barcode.TabIndex = 1;
            this.Textbox_barcode.KeyPress += new KeyPressEventHandler(this.Textbox_barcode_KeyPress);
            // 
            // label_office
            // 
            this.label_office.Appearance.Font = new Font("굴림", 9F);
            this.label_office.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_office.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_office.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_office.Location = new Point(290, 11);
            this.label_office.Name = "label_office";
            this.label_office.Size = new Size(50, 16);
            this.label_office.TabIndex = 6;
            this.label_office.Text = "거래처:";
            // 
            // Textbox_office
            // 
            this.Textbox_office.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_office.Properties.Appearance.Options.UseFont = true;
            this.Textbox_office.Properties.ReadOnly = true;
            this.Textbox_office.Location = new Point(344, 10);
            this.Textbox_office.Name = "Textbox_office";
            this.Textbox_office.Size = new Size(200, 18);
            this.Textbox_office.TabIndex = 7;
            // 
            // Button_office
            // 
            this.Button_office.Appearance.Font = new Font("굴림", 9F);
            this.Button_office.Appearance.Options.UseFont = true;
            this.Button_office.Location = new Point(548, 7);
            this.Button_office.Name = "Button_office";
            this.Button_office.Size = new Size(64, 23);
            this.Button_office.TabIndex = 8;
            this.Button_office.Text = "찾 기";
            this.Button_office.Click += new EventHandler(this.Button_office_Click);
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 36);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(604, 324);
            this.gridMain.TabIndex = 2;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gColumnName,
                this.gColumnStandard,
                this.gColumnUnit,
                this.gColumnPrice,
                this.gColumnSupply,
                this.gColumnTax});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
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
            this.gColumnStandard.Width = 90;
            // 
            // gColumnUnit
            // 
            this.gColumnUnit.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnUnit.Caption = "수량";
            this.gColumnUnit.FieldName = "unit";
            this.gColumnUnit.Name = "gColumnUnit";
            this.gColumnUnit.Visible = true;
            this.gColumnUnit.VisibleIndex = 2;
            this.gColumnUnit.Width = 60;
            // 
            // gColumnPrice
            // 
            this.gColumnPrice.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnPrice.Caption = "단가";
            this.gColumnPrice.FieldName = "stock_price";
            this.gColumnPrice.Name = "gColumnPrice";
            this.gColumnPrice.Visible = true;
            this.gColumnPrice.VisibleIndex = 3;
            this.gColumnPrice.Width = 80;
            // 
            // gColumnSupply
            // 
            this.gColumnSupply.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnSupply.Caption = "공급가액";
            this.gColumnSupply.FieldName = "supply_price";
            this.gColumnSupply.Name = "gColumnSupply";
            this.gColumnSupply.Visible = true;
            this.gColumnSupply.VisibleIndex = 4;
            this.gColumnSupply.Width = 80;
            // 
            // gColumnTax
            // 
            this.gColumnTax.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnTax.Caption = "세액";
            this.gColumnTax.FieldName = "tax_price";
            this.gColumnTax.Name = "gColumnTax";
            this.gColumnTax.Visible = true;
            this.gColumnTax.VisibleIndex = 5;
            this.gColumnTax.Width = 70;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // Label_total
            // 
            this.Label_total.Appearance.Font = new Font("굴림", 9F);
            this.Label_total.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_total.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Label_total.Location = new Point(8, 374);
            this.Label_total.Name = "Label_total";
            this.Label_total.Size = new Size(300, 14);
            this.Label_total.TabIndex = 3;
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.Location = new Point(456, 368);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 4;
            this.Button_save.Text = "결 제";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(537, 368);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 5;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTTRADE_POS
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(620, 400);
            this.Controls.Add(this.label_barcode);
            this.Controls.Add(this.Textbox_barcode);
            this.Controls.Add(this.label_office);
            this.Controls.Add(this.Textbox_office);
            this.Controls.Add(this.Button_office);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Label_total);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTTRADE_POS";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "POS 판매";
            this.KeyDown += new KeyEventHandler(this.INPUTTRADE_POS_KeyDown);
            this.FormClosed += new FormClosedEventHandler(this.INPUTTRADE_POS_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
