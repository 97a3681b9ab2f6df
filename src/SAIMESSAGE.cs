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
    /// Trial-limit notice shown by MAIN.asign_check. Its results are read there: No (계속 사용)
    /// lets the job go on, Ignore (정품 등록) opens product registration, and Yes (확인) or a
    /// plain close stops the job. Past the upper limit the caller disables the left button and
    /// sets Msg_text to "limit".
    /// </summary>
    public class SAIMESSAGE : XtraForm
    {
        private IContainer components = null;

        private Label Label_message;
        private SimpleButton Button_left;
        private SimpleButton Button_regist;
        private SimpleButton Button_ok;

        private string msg_text = "";

        public SAIMESSAGE()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            set_message();
        }

        /// <summary>
        /// Enables or disables the "계속 사용" button.
        /// </summary>
        public bool Btn_left_enabled
        {
            get { return Button_left.Enabled; }
            set { Button_left.Enabled = value; }
        }

        /// <summary>
        /// "limit" shows the over-the-limit text; any other value shows the near-the-limit
        /// warning.
        /// </summary>
        public string Msg_text
        {
            get { return msg_text; }
            set
            {
                msg_text = value ?? "";
                set_message();
            }
        }

        private void set_message()
        {
            if (msg_text == "limit")
                Label_message.Text = "체험판의 사용 한도를 초과하였습니다.\n\n더 이상 전표를 입력할 수 없습니다.\n계속 사용하시려면 정품 등록을 해 주십시요.";
            else
                Label_message.Text = "체험판의 사용 한도가 얼마 남지 않았습니다.\n\n한도를 초과하면 더 이상 전표를 입력할 수 없습니다.\n계속 사용하시려면 정품 등록을 해 주십시요.";
        }

        private void Button_left_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void Button_regist_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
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
            this.Button_left = new DevExpress.XtraEditors.SimpleButton();
            this.Button_regist = new DevExpress.XtraEditors.SimpleButton();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(16, 16);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(338, 76);
            this.Label_message.TabIndex = 3;
            // 
            // Button_left
            // 
            this.Button_left.Appearance.Font = new Font("굴림", 9F);
            this.Button_left.Appearance.Options.UseFont = true;
            this.Button_left.Location = new Point(16, 104);
            this.Button_left.Name = "Button_left";
            this.Button_left.Size = new Size(100, 25);
            this.Button_left.TabIndex = 0;
            this.Button_left.Text = "계속 사용";
            this.Button_left.Click += new EventHandler(this.Button_left_Click);
            // 
            // Button_regist
            // 
            this.Button_regist.Appearance.Font = new Font("굴림", 9F);
            this.Button_regist.Appearance.Options.UseFont = true;
            this.Button_regist.Location = new Point(135, 104);
            this.Button_regist.Name = "Button_regist";
            this.Button_regist.Size = new Size(100, 25);
            this.Button_regist.TabIndex = 1;
            this.Button_regist.Text = "정품 등록";
            this.Button_regist.Click += new EventHandler(this.Button_regist_Click);
            // 
            // Button_ok
            // 
            this.Button_ok.Appearance.Font = new Font("굴림", 9F);
            this.Button_ok.Appearance.Options.UseFont = true;
            this.Button_ok.Location = new Point(254, 104);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new Size(100, 25);
            this.Button_ok.TabIndex = 2;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new EventHandler(this.Button_ok_Click);
            // 
            // SAIMESSAGE
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(370, 140);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.Button_left);
            this.Controls.Add(this.Button_regist);
            this.Controls.Add(this.Button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SAIMESSAGE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "체험판 안내";
            this.ResumeLayout(false);
        }
    }
}
