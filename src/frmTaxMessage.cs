#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// Shown by REGISTER_TAX after electronic tax invoices were sent. OK asks the caller to open
    /// the automatic text settings (자동문자설정); any other close just returns.
    /// </summary>
    public class frmTaxMessage : XtraForm
    {
        private IContainer components = null;

        private Label Label_message;
        private SimpleButton Button_setting;
        private SimpleButton Button_ok;

        public frmTaxMessage(string count)
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            Label_message.Text = "총 " + count + "건이 전송이 되었습니다.\n\n전송완료까지 최대 10분정도 시간이 소요될 수 있습니다.\n\n"
                + "발행 안내 문자를 거래처에 자동으로 보내려면\n[자동문자설정]에서 문자 내용을 설정해 주십시요.";
        }

        private void Button_setting_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            this.Label_message = new System.Windows.Forms.Label();
            this.Button_setting = new DevExpress.XtraEditors.SimpleButton();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(16, 16);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(348, 96);
            this.Label_message.TabIndex = 2;
            // 
            // Button_setting
            // 
            this.Button_setting.Appearance.Font = new Font("굴림", 9F);
            this.Button_setting.Appearance.Options.UseFont = true;
            this.Button_setting.Location = new Point(178, 122);
            this.Button_setting.Name = "Button_setting";
            this.Button_setting.Size = new Size(105, 25);
            this.Button_setting.TabIndex = 1;
            this.Button_setting.Text = "자동문자설정";
            this.Button_setting.Click += new EventHandler(this.Button_setting_Click);
            // 
            // Button_ok
            // 
            this.Button_ok.Appearance.Font = new Font("굴림", 9F);
            this.Button_ok.Appearance.Options.UseFont = true;
            this.Button_ok.Location = new Point(289, 122);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new Size(75, 25);
            this.Button_ok.TabIndex = 0;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new EventHandler(this.Button_ok_Click);
            // 
            // frmTaxMessage
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(380, 158);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.Button_setting);
            this.Controls.Add(this.Button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTaxMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "전자세금계산서 전송";
            this.ResumeLayout(false);
        }
    }
}
