#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// 사용자 로그인. MAIN shows it at start and after a site change while Admin.login is on; only
    /// OK lets the program go on, so OK is returned only for a name and password that
    /// DBCONN.Login finds in Users or as Admin's aid / apass (user 0). On OK the user's name and
    /// number are set on MAIN.
    /// </summary>
    public class LOGIN : XtraForm
    {
        private IContainer components = null;

        private MAIN Main;
        private DBCONN Dbconn;

        private LabelControl Label_office;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit Textbox_id;
        private TextEdit Textbox_pass;
        private SimpleButton Button_ok;
        private SimpleButton Button_cancel;
        private GroupControl groupControl1;

        public LOGIN(MAIN main, DBCONN Dbconn)
        {
            InitializeComponent();
            this.Main = main;
            this.Dbconn = Dbconn;
            // Closing with the title-bar button counts as a refused login.
            DialogResult = DialogResult.Cancel;
            Label_office.Text = "사업장 : " + Dbconn.office_title;
        }

        /// <summary>
        /// DBCONN.Login returns the user's num, 0 for the administrator, or -1 when neither a
        /// Users row nor Admin has this name and password.
        /// </summary>
        private void login_check()
        {
            try
            {
                if (Textbox_id.Text.Trim() == "")
                {
                    MessageBox.Show("사용자 ID를 입력해 주십시요.", "로그인");
                    Textbox_id.Focus();
                    return;
                }

                int num = Dbconn.Login(Textbox_id.Text.Trim(), Textbox_pass.Text);
                if (num < 0)
                {
                    MessageBox.Show("사용자 ID 또는 비밀번호가 올바르지 않습니다.", "로그인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Textbox_pass.Text = "";
                    Textbox_pass.Focus();
                    return;
                }

                Main.id = Textbox_id.Text.Trim();
                Main.user_num = num;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            login_check();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Textbox_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                Textbox_pass.Focus();
        }

        private void Textbox_pass_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                login_check();
        }

        private void LOGIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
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
            this.Label_office = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_id = new DevExpress.XtraEditors.TextEdit();
            this.Textbox_pass = new DevExpress.XtraEditors.TextEdit();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_office
            // 
            this.Label_office.Appearance.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.Label_office.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_office.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_office.Location = new Point(12, 12);
            this.Label_office.Name = "Label_office";
            this.Label_office.Size = new Size(266, 14);
            this.Label_office.TabIndex = 5;
            this.Label_office.Text = "사업장 :";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("굴림", 9F);
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.Location = new Point(8, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(72, 12);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "사용자 ID:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("굴림", 9F);
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.Location = new Point(8, 39);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(72, 12);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "비밀번호:";
            // 
            // Textbox_id
            // 
            this.Textbox_id.Location = new Point(86, 10);
            this.Textbox_id.Name = "Textbox_id";
            this.Textbox_id.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_id.Properties.Appearance.Options.UseFont = true;
            this.Textbox_id.Properties.MaxLength = 20;
            this.Textbox_id.Size = new Size(170, 18);
            this.Textbox_id.TabIndex = 0;
            this.Textbox_id.KeyPress += new KeyPressEventHandler(this.Textbox_id_KeyPress);
            // 
            // Textbox_pass
            // 
            this.Textbox_pass.Location = new Point(86, 36);
            this.Textbox_pass.Name = "Textbox_pass";
            this.Textbox_pass.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_pass.Properties.Appearance.Options.UseFont = true;
            this.Textbox_pass.Properties.MaxLength = 20;
            this.Textbox_pass.Properties.PasswordChar = '*';
            this.Textbox_pass.Size = new Size(170, 18);
            this.Textbox_pass.TabIndex = 1;
            this.Textbox_pass.KeyPress += new KeyPressEventHandler(this.Textbox_pass_KeyPress);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.Textbox_id);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.Textbox_pass);
            this.groupControl1.Location = new Point(12, 32);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new Size(266, 64);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_ok
            // 
            this.Button_ok.Appearance.Font = new Font("굴림", 9F);
            this.Button_ok.Appearance.Options.UseFont = true;
            this.Button_ok.Location = new Point(122, 104);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new Size(75, 25);
            this.Button_ok.TabIndex = 1;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new EventHandler(this.Button_ok_Click);
            // 
            // Button_cancel
            // 
            this.Button_cancel.Appearance.Font = new Font("굴림", 9F);
            this.Button_cancel.Appearance.Options.UseFont = true;
            this.Button_cancel.Location = new Point(203, 104);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Size = new Size(75, 25);
            this.Button_cancel.TabIndex = 2;
            this.Button_cancel.Text = "취 소";
            this.Button_cancel.Click += new EventHandler(this.Button_cancel_Click);
            // 
            // LOGIN
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(290, 140);
            this.Controls.Add(this.Label_office);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_ok);
            this.Controls.Add(this.Button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LOGIN";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "로그인";
            this.KeyDown += new KeyEventHandler(this.LOGIN_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
