#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// The discount dialog of INPUTTRADE: a percentage taken off the unit price of the focused line
    /// or of every line.
    /// </summary>
    public class INPUTTRADE_SALE : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The discount in percent; 0 leaves the slip unchanged.
        /// </summary>
        public double sales = 0;
        /// <summary>
        /// True to discount every line, false for the focused line only.
        /// </summary>
        public bool all = false;

        public INPUTTRADE_SALE()
        {
            InitializeComponent();
            cmb_all.SelectedIndex = 0;
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            sales = Convert.ToDouble(sp_sales.Value);
            all = cmb_all.SelectedIndex == 1;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void INPUTTRADE_SALE_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Button_exit_Click(sender, e);
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_sales;
        private DevExpress.XtraEditors.SpinEdit sp_sales;
        private DevExpress.XtraEditors.LabelControl lbl_all;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_all;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_ok;
        private DevExpress.XtraEditors.SimpleButton Button_exit;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_sales = new DevExpress.XtraEditors.LabelControl();
            this.sp_sales = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_all = new DevExpress.XtraEditors.LabelControl();
            this.cmb_all = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_sales
            // 
            this.lbl_sales.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_sales.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_sales.Location = new System.Drawing.Point(6, 9);
            this.lbl_sales.Name = "lbl_sales";
            this.lbl_sales.Size = new System.Drawing.Size(68, 12);
            this.lbl_sales.TabIndex = 101;
            this.lbl_sales.Text = "할인율(%):";
            // 
            // sp_sales
            // 
            this.sp_sales.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_sales.Location = new System.Drawing.Point(78, 6);
            this.sp_sales.Name = "sp_sales";
            this.sp_sales.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_sales.Properties.DisplayFormat.FormatString = "n2";
            this.sp_sales.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_sales.Properties.EditFormat.FormatString = "n2";
            this.sp_sales.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_sales.Properties.Mask.EditMask = "n2";
            this.sp_sales.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sp_sales.Size = new System.Drawing.Size(182, 20);
            this.sp_sales.TabIndex = 0;
            // 
            // lbl_all
            // 
            this.lbl_all.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_all.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_all.Location = new System.Drawing.Point(6, 33);
            this.lbl_all.Name = "lbl_all";
            this.lbl_all.Size = new System.Drawing.Size(68, 12);
            this.lbl_all.TabIndex = 103;
            this.lbl_all.Text = "적용대상:";
            // 
            // cmb_all
            // 
            this.cmb_all.Location = new System.Drawing.Point(78, 30);
            this.cmb_all.Name = "cmb_all";
            this.cmb_all.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_all.Properties.Items.AddRange(new object[] {
            "선택한 품목",
            "전체 품목"});
            this.cmb_all.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_all.Size = new System.Drawing.Size(182, 20);
            this.cmb_all.TabIndex = 1;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "할인율";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_sales);
            this.groupControl1.Controls.Add(this.sp_sales);
            this.groupControl1.Controls.Add(this.lbl_all);
            this.groupControl1.Controls.Add(this.cmb_all);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(266, 58);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_ok
            // 
            this.Button_ok.Location = new System.Drawing.Point(118, 90);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new System.Drawing.Size(75, 25);
            this.Button_ok.TabIndex = 50;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(199, 90);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTTRADE_SALE
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(282, 123);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_ok);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTTRADE_SALE";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "할인 입력";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTTRADE_SALE_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
