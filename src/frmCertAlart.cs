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
    /// Licence alert shown at start when the product key check fails. With isShowWebId the
    /// user can enter a web ID: the dialog then returns Abort and strWebId holds it, which MAIN
    /// saves. Any other close returns OK and nothing is saved.
    /// </summary>
    public class frmCertAlart : XtraForm
    {
        private IContainer components = null;

        /// <summary>
        /// The web ID entered, set only when the dialog returns Abort.
        /// </summary>
        public string strWebId = "";

        private Label Label_message;
        private Label Label_webid;
        private LabelControl labelControl1;
        private TextEdit Textbox_webid;
        private SimpleButton Button_regist;
        private SimpleButton Button_ok;
        private GroupControl groupControl1;

        public frmCertAlart(bool isShowWebId)
        {
            InitializeComponent();
            DialogResult = DialogResult.OK;
            groupControl1.Visible = isShowWebId;
            Label_webid.Visible = isShowWebId;
            Button_regist.Visible = isShowWebId;
            if (!isShowWebId)
            {
                // Without the web ID part the buttons move up and the window shrinks to the
                // message.
                Button_ok.Top = Label_webid.Top;
                ClientSize = new Size(ClientSize.Width, Button_ok.Bottom + 12);
            }
        }

        private void Button_regist_Click(object sender, EventArgs e)
        {
            if (Textbox_webid.Text.Trim() == "")
            {
                MessageBox.Show("웹아이디를 입력해 주십시요.", "웹아이디 등록");
                Textbox_webid.Focus();
                return;
            }
            strWebId = Textbox_webid.Text.Trim();
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Textbox_webid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                Button_regist.Focus();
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
            this.Label_message = new System.Windows.Forms.Label();
            this.Label_webid = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_webid = new DevExpress.XtraEditors.TextEdit();
            this.Button_regist = new DevExpress.XtraEditors.SimpleButton();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(16, 16);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(368, 56);
            this.Label_message.TabIndex = 4;
            this.Label_message.Text = "정품 인증 정보를 확인할 수 없습니다.\n같은 제품번호가 허용된 PC 수보다 많은 곳에서 사용되고 있거나\n사용 기간이 끝났습니다. 구입처에 문의해 주십시요.";
            // 
            // Label_webid
            // 
            this.Label_webid.Font = new Font("굴림", 9F);
            this.Label_webid.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_webid.Location = new Point(16, 80);
            this.Label_webid.Name = "Label_webid";
            this.Label_webid.Size = new Size(368, 30);
            this.Label_webid.TabIndex = 5;
            this.Label_webid.Text = "체험판을 계속 사용하시려면 가입하신 웹아이디를 입력한 후\n[등록] 버튼을 클릭하십시요.";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("굴림", 9F);
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.Location = new Point(6, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(60, 12);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "웹아이디:";
            // 
            // Textbox_webid
            // 
            this.Textbox_webid.Location = new Point(72, 10);
            this.Textbox_webid.Name = "Textbox_webid";
            this.Textbox_webid.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_webid.Properties.Appearance.Options.UseFont = true;
            this.Textbox_webid.Properties.MaxLength = 30;
            this.Textbox_webid.Size = new Size(200, 18);
            this.Textbox_webid.TabIndex = 0;
            this.Textbox_webid.KeyPress += new KeyPressEventHandler(this.Textbox_webid_KeyPress);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.Textbox_webid);
            this.groupControl1.Location = new Point(16, 114);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new Size(368, 38);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_regist
            // 
            this.Button_regist.Appearance.Font = new Font("굴림", 9F);
            this.Button_regist.Appearance.Options.UseFont = true;
            this.Button_regist.Location = new Point(228, 162);
            this.Button_regist.Name = "Button_regist";
            this.Button_regist.Size = new Size(75, 25);
            this.Button_regist.TabIndex = 1;
            this.Button_regist.Text = "등 록";
            this.Button_regist.Click += new EventHandler(this.Button_regist_Click);
            // 
            // Button_ok
            // 
            this.Button_ok.Appearance.Font = new Font("굴림", 9F);
            this.Button_ok.Appearance.Options.UseFont = true;
            this.Button_ok.Location = new Point(309, 162);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new Size(75, 25);
            this.Button_ok.TabIndex = 2;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new EventHandler(this.Button_ok_Click);
            // 
            // frmCertAlart
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(400, 198);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.Label_webid);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_regist);
            this.Controls.Add(this.Button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCertAlart";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "정품 인증 안내";
            this.TopMost = true;
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
