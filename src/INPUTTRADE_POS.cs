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

        private DBCONN Dbconn;

        public INPUTTRADE_POS()
        {
            InitializeComponent();
            this.Dbconn = DBCONN_Helper.mdbconn;
            Label_total.Text = "합계 : 0";
        }

        /// <summary>
        /// Finds the product of a scanned or typed barcode and adds a sales line.
        /// </summary>
        private void add_product(string barcode)
        {
            throw new NotImplementedException("slips: POS 상품 입력");
        }

        private void save_input()
        {
            throw new NotImplementedException("slips: POS 판매 저장");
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
            this.label_barcode.Location = new Point(8, 13);
            this.label_barcode.Name = "label_barcode";
            this.label_barcode.Size = new Size(50, 12);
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
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = true;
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
            this.ResumeLayout(false);
        }
    }
}
