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
    /// 정품등록. MAIN copies ins into SYSCHECK.ins when the dialog returns OK and then asks
    /// check_version again, which has the last word. No product number is accepted here, so ins
    /// always stays -2 (not registered) and the program goes on as the trial.
    /// </summary>
    public class INPUTSERIAL : XtraForm
    {
        private IContainer components = null;

        /// <summary>
        /// Registration state handed back to MAIN: -2 means not registered.
        /// </summary>
        public int ins = -2;

        private Label Label_message;
        private LabelControl labelControl1;
        private TextEdit Textbox_serial;
        private SimpleButton Button_regist;
        private SimpleButton Button_trial;
        private SimpleButton Button_cancel;
        private GroupControl groupControl1;

        public INPUTSERIAL()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A product number is never accepted: the dialog stays open and ins stays -2.
        /// </summary>
        private void Button_regist_Click(object sender, EventArgs e)
        {
            if (Textbox_serial.Text.Trim() == "")
            {
                MessageBox.Show("제품번호를 입력해 주십시요.", "정품등록");
                Textbox_serial.Focus();
                return;
            }
            ins = -2;
            MessageBox.Show("입력하신 제품번호로는 등록할 수 없습니다.\n제품번호를 확인해 주십시요.", "정품등록", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Textbox_serial.SelectAll();
            Textbox_serial.Focus();
        }

        /// <summary>
        /// Goes on unregistered: OK with ins -2.
        /// </summary>
        private void Button_trial_Click(object sender, EventArgs e)
        {
            ins = -2;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Textbox_serial_KeyPress(object sender, KeyPressEventArgs e)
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_serial = new DevExpress.XtraEditors.TextEdit();
            this.Button_regist = new DevExpress.XtraEditors.SimpleButton();
            this.Button_trial = new DevExpress.XtraEditors.SimpleButton();
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(12, 10);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(356, 44);
            this.Label_message.TabIndex = 5;
            this.Label_message.Text = "구입하신 제품번호를 입력한 후 [등록] 버튼을 클릭하십시요.\n제품번호가 없으시면 [체험판 사용]을 클릭하십시요.";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("굴림", 9F);
            this.labelControl1.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.Location = new Point(6, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(60, 12);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "제품번호:";
            // 
            // Textbox_serial
            // 
            this.Textbox_serial.Location = new Point(72, 10);
            this.Textbox_serial.Name = "Textbox_serial";
            this.Textbox_serial.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_serial.Properties.Appearance.Options.UseFont = true;
            this.Textbox_serial.Properties.MaxLength = 40;
            this.Textbox_serial.Size = new Size(274, 18);
            this.Textbox_serial.TabIndex = 0;
            this.Textbox_serial.KeyPress += new KeyPressEventHandler(this.Textbox_serial_KeyPress);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.Textbox_serial);
            this.groupControl1.Location = new Point(12, 58);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new Size(356, 38);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_regist
            // 
            this.Button_regist.Appearance.Font = new Font("굴림", 9F);
            this.Button_regist.Appearance.Options.UseFont = true;
            this.Button_regist.Location = new Point(131, 104);
            this.Button_regist.Name = "Button_regist";
            this.Button_regist.Size = new Size(75, 25);
            this.Button_regist.TabIndex = 1;
            this.Button_regist.Text = "등 록";
            this.Button_regist.Click += new EventHandler(this.Button_regist_Click);
            // 
            // Button_trial
            // 
            this.Button_trial.Appearance.Font = new Font("굴림", 9F);
            this.Button_trial.Appearance.Options.UseFont = true;
            this.Button_trial.Location = new Point(212, 104);
            this.Button_trial.Name = "Button_trial";
            this.Button_trial.Size = new Size(75, 25);
            this.Button_trial.TabIndex = 2;
            this.Button_trial.Text = "체험판 사용";
            this.Button_trial.Click += new EventHandler(this.Button_trial_Click);
            // 
            // Button_cancel
            // 
            this.Button_cancel.Appearance.Font = new Font("굴림", 9F);
            this.Button_cancel.Appearance.Options.UseFont = true;
            this.Button_cancel.Location = new Point(293, 104);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Size = new Size(75, 25);
            this.Button_cancel.TabIndex = 3;
            this.Button_cancel.Text = "취 소";
            this.Button_cancel.Click += new EventHandler(this.Button_cancel_Click);
            // 
            // INPUTSERIAL
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(380, 140);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_regist);
            this.Controls.Add(this.Button_trial);
            this.Controls.Add(this.Button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTSERIAL";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "정품등록";
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
