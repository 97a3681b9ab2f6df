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
    /// 자사은행계좌등록: enters or fixes one company bank account (table Bank) through
    /// DBCONN.Db_bank_load and Db_bank_input. Opened from INPUTBASIC and MULTISEARCH.
    /// </summary>
    public class INPUTBANK : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private int num = -1;
        private bool saved;

        public INPUTBANK(DBCONN Dbconn)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            chk_act.Checked = true;
            DialogResult = DialogResult.Cancel;
        }

        public void update_fill(int num)
        {
            try
            {
                // Slots: bacode, baname, banumber, baurl, baact, person.
                string[] r = Dbconn.Db_bank_load(num);
                this.num = num;
                txt_code.Text = r[0];
                txt_name.Text = r[1];
                txt_number.Text = r[2];
                txt_url.Text = r[3];
                // baact is stored as 1 or 0; older rows may hold True/False.
                chk_act.Checked = r[4] == "1" || r[4] == "-1" || r[4] == "True";
                txt_person.Text = r[5];
                Button_conadd.Visible = false;
                Text = "자사은행계좌 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private bool save_bank()
        {
            // A name of only spaces counts as empty.
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show("은행명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                txt_name.Focus();
                return false;
            }
            if (!Dbconn.Db_bank_input(txt_code.Text.Trim(), txt_name.Text.Trim(), txt_number.Text.Trim(), txt_url.Text.Trim(),
                chk_act.Checked, num, "", "", txt_person.Text.Trim()))
                return false;
            saved = true;
            return true;
        }

        private void control_clear()
        {
            txt_code.Text = txt_name.Text = txt_number.Text = txt_url.Text = txt_person.Text = "";
            chk_act.Checked = true;
            txt_code.Focus();
        }

        private void Button_conadd_Click(object sender, EventArgs e)
        {
            if (save_bank())
                control_clear();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_bank())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTBANK_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUTBANK_KeyDown(object sender, KeyEventArgs e)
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
        private DevExpress.XtraEditors.LabelControl lbl_number;
        private DevExpress.XtraEditors.TextEdit txt_number;
        private DevExpress.XtraEditors.LabelControl lbl_person;
        private DevExpress.XtraEditors.TextEdit txt_person;
        private DevExpress.XtraEditors.LabelControl lbl_url;
        private DevExpress.XtraEditors.TextEdit txt_url;
        private DevExpress.XtraEditors.CheckEdit chk_act;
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
            this.lbl_number = new DevExpress.XtraEditors.LabelControl();
            this.txt_number = new DevExpress.XtraEditors.TextEdit();
            this.lbl_person = new DevExpress.XtraEditors.LabelControl();
            this.txt_person = new DevExpress.XtraEditors.TextEdit();
            this.lbl_url = new DevExpress.XtraEditors.LabelControl();
            this.txt_url = new DevExpress.XtraEditors.TextEdit();
            this.chk_act = new DevExpress.XtraEditors.CheckEdit();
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
            this.lbl_code.Text = "계좌코드:";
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
            this.lbl_name.Text = "은행명:";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(328, 6);
            this.txt_name.Name = "txt_name";
            this.txt_name.Properties.MaxLength = 50;
            this.txt_name.Size = new System.Drawing.Size(172, 20);
            this.txt_name.TabIndex = 1;
            // 
            // lbl_number
            // 
            this.lbl_number.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_number.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_number.Location = new System.Drawing.Point(6, 33);
            this.lbl_number.Name = "lbl_number";
            this.lbl_number.Size = new System.Drawing.Size(68, 12);
            this.lbl_number.TabIndex = 105;
            this.lbl_number.Text = "계좌번호:";
            // 
            // txt_number
            // 
            this.txt_number.Location = new System.Drawing.Point(78, 30);
            this.txt_number.Name = "txt_number";
            this.txt_number.Properties.MaxLength = 50;
            this.txt_number.Size = new System.Drawing.Size(172, 20);
            this.txt_number.TabIndex = 2;
            // 
            // lbl_person
            // 
            this.lbl_person.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_person.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_person.Location = new System.Drawing.Point(256, 33);
            this.lbl_person.Name = "lbl_person";
            this.lbl_person.Size = new System.Drawing.Size(68, 12);
            this.lbl_person.TabIndex = 107;
            this.lbl_person.Text = "예금주:";
            // 
            // txt_person
            // 
            this.txt_person.Location = new System.Drawing.Point(328, 30);
            this.txt_person.Name = "txt_person";
            this.txt_person.Properties.MaxLength = 50;
            this.txt_person.Size = new System.Drawing.Size(172, 20);
            this.txt_person.TabIndex = 3;
            // 
            // lbl_url
            // 
            this.lbl_url.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_url.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_url.Location = new System.Drawing.Point(6, 57);
            this.lbl_url.Name = "lbl_url";
            this.lbl_url.Size = new System.Drawing.Size(68, 12);
            this.lbl_url.TabIndex = 109;
            this.lbl_url.Text = "인터넷뱅킹:";
            // 
            // txt_url
            // 
            this.txt_url.Location = new System.Drawing.Point(78, 54);
            this.txt_url.Name = "txt_url";
            this.txt_url.Properties.MaxLength = 255;
            this.txt_url.Size = new System.Drawing.Size(422, 20);
            this.txt_url.TabIndex = 4;
            // 
            // chk_act
            // 
            this.chk_act.Location = new System.Drawing.Point(6, 78);
            this.chk_act.Name = "chk_act";
            this.chk_act.Properties.Caption = "사용";
            this.chk_act.Size = new System.Drawing.Size(244, 20);
            this.chk_act.TabIndex = 5;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "은행계좌정보";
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
            this.groupControl1.Controls.Add(this.lbl_number);
            this.groupControl1.Controls.Add(this.txt_number);
            this.groupControl1.Controls.Add(this.lbl_person);
            this.groupControl1.Controls.Add(this.txt_person);
            this.groupControl1.Controls.Add(this.lbl_url);
            this.groupControl1.Controls.Add(this.txt_url);
            this.groupControl1.Controls.Add(this.chk_act);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(506, 106);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_conadd
            // 
            this.Button_conadd.Location = new System.Drawing.Point(277, 138);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new System.Drawing.Size(75, 25);
            this.Button_conadd.TabIndex = 50;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new System.EventHandler(this.Button_conadd_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(358, 138);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(439, 138);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTBANK
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(522, 171);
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
            this.Name = "INPUTBANK";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "자사은행계좌 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTBANK_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTBANK_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
