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
    /// 신용카드등록: enters or fixes one credit card (table Card) through DBCONN.Db_card_load and
    /// Db_card_input. Opened from INPUTBASIC and MULTISEARCH.
    /// </summary>
    public class INPUTCARD : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private int num = -1;
        private bool saved;

        public INPUTCARD(DBCONN Dbconn)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            DialogResult = DialogResult.Cancel;
        }

        public void update_fill(int num)
        {
            try
            {
                // Slots: bacode, baname, baamount.
                string[] r = Dbconn.Db_card_load(num);
                this.num = num;
                txt_code.Text = r[0];
                txt_name.Text = r[1];
                decimal amount;
                sp_amount.Value = decimal.TryParse(r[2], out amount) ? amount : 0;
                Button_conadd.Visible = false;
                Text = "신용카드 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private bool save_card()
        {
            // A name of only spaces counts as empty.
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show("카드명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                txt_name.Focus();
                return false;
            }
            if (!Dbconn.Db_card_input(txt_code.Text.Trim(), txt_name.Text.Trim(), Convert.ToDouble(sp_amount.Value), num, ""))
                return false;
            saved = true;
            return true;
        }

        private void control_clear()
        {
            txt_code.Text = txt_name.Text = "";
            sp_amount.Value = 0;
            txt_code.Focus();
        }

        private void Button_conadd_Click(object sender, EventArgs e)
        {
            if (save_card())
                control_clear();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_card())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTCARD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUTCARD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt) return;
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter && !(ActiveControl is MemoEdit) && !(ActiveControl is SimpleButton))
            {
                // Enter moves to the next field, as in the other entry windows.
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        #endregion

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_code;
        private DevExpress.XtraEditors.TextEdit txt_code;
        private DevExpress.XtraEditors.LabelControl lbl_name;
        private DevExpress.XtraEditors.TextEdit txt_name;
        private DevExpress.XtraEditors.LabelControl lbl_amount;
        private DevExpress.XtraEditors.SpinEdit sp_amount;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_conadd;
        private DevExpress.XtraEditors.SimpleButton Button_add;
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
            this.lbl_code = new DevExpress.XtraEditors.LabelControl();
            this.txt_code = new DevExpress.XtraEditors.TextEdit();
            this.lbl_name = new DevExpress.XtraEditors.LabelControl();
            this.txt_name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_amount = new DevExpress.XtraEditors.LabelControl();
            this.sp_amount = new DevExpress.XtraEditors.SpinEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_conadd = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_code
            // 
            this.lbl_code.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_code.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_code.Location = new System.Drawing.Point(6, 9);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.Size = new System.Drawing.Size(68, 12);
            this.lbl_code.TabIndex = 101;
            this.lbl_code.Text = "카드코드:";
            // 
            // txt_code
            // 
            this.txt_code.Location = new System.Drawing.Point(78, 6);
            this.txt_code.Name = "txt_code";
            this.txt_code.Properties.MaxLength = 20;
            this.txt_code.Size = new System.Drawing.Size(172, 20);
            this.txt_code.TabIndex = 0;
            // 
            // lbl_name
            // 
            this.lbl_name.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lbl_name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_name.Location = new System.Drawing.Point(256, 9);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(68, 12);
            this.lbl_name.TabIndex = 103;
            this.lbl_name.Text = "카드명:";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(328, 6);
            this.txt_name.Name = "txt_name";
            this.txt_name.Properties.MaxLength = 50;
            this.txt_name.Size = new System.Drawing.Size(172, 20);
            this.txt_name.TabIndex = 1;
            // 
            // lbl_amount
            // 
            this.lbl_amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_amount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_amount.Location = new System.Drawing.Point(6, 33);
            this.lbl_amount.Name = "lbl_amount";
            this.lbl_amount.Size = new System.Drawing.Size(68, 12);
            this.lbl_amount.TabIndex = 105;
            this.lbl_amount.Text = "수수료율(%):";
            // 
            // sp_amount
            // 
            this.sp_amount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_amount.Location = new System.Drawing.Point(78, 30);
            this.sp_amount.Name = "sp_amount";
            this.sp_amount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_amount.Properties.DisplayFormat.FormatString = "n2";
            this.sp_amount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_amount.Properties.EditFormat.FormatString = "n2";
            this.sp_amount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_amount.Properties.Mask.EditMask = "n2";
            this.sp_amount.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sp_amount.Size = new System.Drawing.Size(172, 20);
            this.sp_amount.TabIndex = 2;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "신용카드정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_code);
            this.groupControl1.Controls.Add(this.txt_code);
            this.groupControl1.Controls.Add(this.lbl_name);
            this.groupControl1.Controls.Add(this.txt_name);
            this.groupControl1.Controls.Add(this.lbl_amount);
            this.groupControl1.Controls.Add(this.sp_amount);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(506, 58);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_conadd
            // 
            this.Button_conadd.Location = new System.Drawing.Point(277, 90);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new System.Drawing.Size(75, 25);
            this.Button_conadd.TabIndex = 50;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new System.EventHandler(this.Button_conadd_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(358, 90);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(439, 90);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTCARD
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(522, 123);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_conadd);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTCARD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "신용카드 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTCARD_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTCARD_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
