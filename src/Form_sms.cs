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
    /// 문자발송: a text message sent to one or more phone numbers, paid with points.
    /// </summary>
    public class Form_sms : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private MemoEdit Memo_message;
        private LabelControl label_callback;
        private TextEdit Textbox_callback;
        private GroupControl groupControl2;
        private TextEdit Textbox_phone;
        private SimpleButton Button_add;
        private ListBoxControl Listbox_phone;
        private SimpleButton Button_clear;
        private SimpleButton Button_send;
        private SimpleButton Button_close;

        private MAIN Main;
        private DBCONN Dbconn;

        public Form_sms(MAIN main, DBCONN Dbconn)
        {
            InitializeComponent();
            this.Main = main;
            this.Dbconn = Dbconn;
        }

        /// <summary>
        /// Adds the typed number to the recipients, once.
        /// </summary>
        private void add_phone()
        {
            string phone = Textbox_phone.Text.Trim();
            if (phone == "") return;
            for (int i = 0; i < Listbox_phone.Items.Count; i++)
            {
                if (Listbox_phone.Items[i].ToString() == phone)
                {
                    Textbox_phone.Text = "";
                    return;
                }
            }
            Listbox_phone.Items.Add(phone);
            Textbox_phone.Text = "";
            Textbox_phone.Focus();
        }

        /// <summary>
        /// Sends the text to every listed number through the SMS service: up to 80 bytes (a Korean letter
        /// counts two) as SMS, longer as LMS. The points are checked first and deducted for what was sent.
        /// </summary>
        private void send_sms()
        {
            string message = Memo_message.Text;
            string callback = Textbox_callback.Text.Trim().Replace("-", "");
            if (string.IsNullOrEmpty(clsEasyFax.WebID))
            {
                MessageBox.Show("사업장 설정에서 웹아이디가 입력되어 있지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
                return;
            }
            if (message.Trim() == "")
            {
                MessageBox.Show("보낼 내용을 입력해주세요.", "확인");
                Memo_message.Focus();
                return;
            }
            if (callback == "")
            {
                MessageBox.Show("회신번호를 입력해주세요.", "확인");
                Textbox_callback.Focus();
                return;
            }
            if (Listbox_phone.Items.Count == 0)
            {
                MessageBox.Show("받는 사람을 추가해주세요.", "확인");
                Textbox_phone.Focus();
                return;
            }

            int bytes = 0;
            foreach (char c in message) bytes += c > 127 ? 2 : 1;
            CallApiService.SmsType type = bytes > 80 ? CallApiService.SmsType.LMS : CallApiService.SmsType.SMS;

            string[] numbers = new string[Listbox_phone.Items.Count];
            string[] names = new string[numbers.Length];
            for (int i = 0; i < numbers.Length; i++)
            {
                numbers[i] = Listbox_phone.Items[i].ToString().Replace("-", "");
                names[i] = "";
            }

            if (!CallApiService.CheckUserPoint(CallApiService.SmsPoint[type.ToString()], numbers.Length)) return;

            try
            {
                int sent = CallApiService.SendSms(type, clsEasyFax.WebID, callback, "", message, numbers, names, null);
                if (sent == -1)
                {
                    MessageBox.Show("문자 전송에 실패 하였습니다. 네트워크를 확인 해주세요.", "확인");
                    return;
                }
                CallApiService.DeductUserPoint(clsEasyFax.WebID, sent, type);
                Listbox_phone.Items.Clear();
                MessageBox.Show("총 " + sent + "건이 전송이 되었습니다.", "확인");
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
                MessageBox.Show("문자 전송에 실패 하였습니다. 네트워크를 확인 해주세요.", "확인");
            }
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            add_phone();
        }

        private void Button_clear_Click(object sender, EventArgs e)
        {
            Listbox_phone.Items.Clear();
        }

        private void Textbox_phone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                add_phone();
        }

        private void Button_send_Click(object sender, EventArgs e)
        {
            send_sms();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form_sms_KeyDown(object sender, KeyEventArgs e)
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Memo_message = new DevExpress.XtraEditors.MemoEdit();
            this.label_callback = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_callback = new DevExpress.XtraEditors.TextEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.Textbox_phone = new DevExpress.XtraEditors.TextEdit();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Listbox_phone = new DevExpress.XtraEditors.ListBoxControl();
            this.Button_clear = new DevExpress.XtraEditors.SimpleButton();
            this.Button_send = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.Memo_message);
            this.groupControl1.Controls.Add(this.label_callback);
            this.groupControl1.Controls.Add(this.Textbox_callback);
            this.groupControl1.AppearanceCaption.Font = new Font("굴림", 9F);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(244, 250);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "보낼 내용";
            // 
            // Memo_message
            // 
            this.Memo_message.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Memo_message.Properties.Appearance.Options.UseFont = true;
            this.Memo_message.Properties.MaxLength = 2000;
            this.Memo_message.Location = new Point(8, 28);
            this.Memo_message.Name = "Memo_message";
            this.Memo_message.Size = new Size(228, 180);
            this.Memo_message.TabIndex = 0;
            // 
            // label_callback
            // 
            this.label_callback.Appearance.Font = new Font("굴림", 9F);
            this.label_callback.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_callback.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_callback.Location = new Point(8, 219);
            this.label_callback.Name = "label_callback";
            this.label_callback.Size = new Size(60, 12);
            this.label_callback.TabIndex = 1;
            this.label_callback.Text = "회신번호:";
            // 
            // Textbox_callback
            // 
            this.Textbox_callback.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_callback.Properties.Appearance.Options.UseFont = true;
            this.Textbox_callback.Properties.MaxLength = 20;
            this.Textbox_callback.Location = new Point(72, 216);
            this.Textbox_callback.Name = "Textbox_callback";
            this.Textbox_callback.Size = new Size(164, 18);
            this.Textbox_callback.TabIndex = 2;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.Textbox_phone);
            this.groupControl2.Controls.Add(this.Button_add);
            this.groupControl2.Controls.Add(this.Listbox_phone);
            this.groupControl2.Controls.Add(this.Button_clear);
            this.groupControl2.AppearanceCaption.Font = new Font("굴림", 9F);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Location = new Point(260, 8);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(224, 250);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "받는 사람";
            // 
            // Textbox_phone
            // 
            this.Textbox_phone.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_phone.Properties.Appearance.Options.UseFont = true;
            this.Textbox_phone.Properties.MaxLength = 20;
            this.Textbox_phone.Location = new Point(8, 30);
            this.Textbox_phone.Name = "Textbox_phone";
            this.Textbox_phone.Size = new Size(140, 18);
            this.Textbox_phone.TabIndex = 0;
            this.Textbox_phone.KeyPress += new KeyPressEventHandler(this.Textbox_phone_KeyPress);
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Location = new Point(152, 27);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(64, 23);
            this.Button_add.TabIndex = 1;
            this.Button_add.Text = "추 가";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // Listbox_phone
            // 
            this.Listbox_phone.Appearance.Font = new Font("굴림", 9F);
            this.Listbox_phone.Appearance.Options.UseFont = true;
            this.Listbox_phone.Location = new Point(8, 56);
            this.Listbox_phone.Name = "Listbox_phone";
            this.Listbox_phone.Size = new Size(208, 156);
            this.Listbox_phone.TabIndex = 2;
            // 
            // Button_clear
            // 
            this.Button_clear.Appearance.Font = new Font("굴림", 9F);
            this.Button_clear.Appearance.Options.UseFont = true;
            this.Button_clear.Location = new Point(136, 216);
            this.Button_clear.Name = "Button_clear";
            this.Button_clear.Size = new Size(80, 23);
            this.Button_clear.TabIndex = 3;
            this.Button_clear.Text = "모두 지우기";
            this.Button_clear.Click += new EventHandler(this.Button_clear_Click);
            // 
            // Button_send
            // 
            this.Button_send.Appearance.Font = new Font("굴림", 9F);
            this.Button_send.Appearance.Options.UseFont = true;
            this.Button_send.Location = new Point(328, 266);
            this.Button_send.Name = "Button_send";
            this.Button_send.Size = new Size(75, 25);
            this.Button_send.TabIndex = 2;
            this.Button_send.Text = "전 송";
            this.Button_send.Click += new EventHandler(this.Button_send_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(409, 266);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 3;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // Form_sms
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(492, 300);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.Button_send);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_sms";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "문자발송";
            this.KeyDown += new KeyEventHandler(this.Form_sms_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
