#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace selvalin
{
    /// <summary>
    /// 팩스전송: sends a document file to a fax number, paid with points.
    /// </summary>
    public class frmSendFaxMenu : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private LabelControl label_file;
        private TextEdit Textbox_file;
        private SimpleButton Button_file;
        private LabelControl label_fax;
        private TextEdit Textbox_fax;
        private SimpleButton Button_send;
        private SimpleButton Button_close;


        public frmSendFaxMenu()
        {
            InitializeComponent();
        }

        private void Button_file_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = "PDF 파일 (*.pdf)|*.pdf|모든 파일 (*.*)|*.*";
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    Textbox_file.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// As frmSendFaxXtra does for a preview: the file is copied under a fax file name into the working
        /// folder, uploaded to the fax server, handed to the SMS service as a fax (from the company's fax number, or the
        /// service's own when none is set) and the points are deducted for what was sent. The copy is removed afterwards.
        /// </summary>
        private void send_fax()
        {
            string file = Textbox_file.Text.Trim();
            string faxNo = Textbox_fax.Text.Trim().Replace("-", "");
            if (string.IsNullOrEmpty(clsEasyFax.WebID))
            {
                MessageBox.Show("사업장 설정에서 웹아이디가 입력되어 있지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
                return;
            }
            if (file == "" || !File.Exists(file) || Path.GetExtension(file) == "")
            {
                MessageBox.Show("보낼 파일을 선택해주세요.", "확인");
                return;
            }
            if (faxNo.Length < 9)
            {
                MessageBox.Show("수신 팩스번호를 입력해주세요.", "확인");
                Textbox_fax.Focus();
                return;
            }
            if (!CallApiService.CheckUserPoint(CallApiService.SmsPoint["FAX"], 1)) return;

            string faxFileName = clsEasyFax.Ret_Fax_FileName(clsEasyFax.WebID, Path.GetExtension(file));
            try
            {
                File.Copy(file, faxFileName, true);
                if (clsEasyFax.FtpUpload(faxFileName, FtpType.Fax) == "") return;

                string sendFaxNo = clsEasyFax.Get_Admin_Fax();
                int sent = CallApiService.SendSms(CallApiService.SmsType.FAX, clsEasyFax.WebID, sendFaxNo.Length < 9 ? "1600-0000" : sendFaxNo, "", "frmSendFaxMenu",
                    new string[] { faxNo }, new string[] { clsEasyFax.WebID }, null, faxFileName);
                if (sent == -1)
                {
                    MessageBox.Show("팩스 전송에 실패 하였습니다. 네트워크를 확인 해주세요.", "확인");
                    return;
                }
                CallApiService.DeductUserPoint(clsEasyFax.WebID, sent, CallApiService.SmsType.FAX, faxNo);
                Textbox_fax.Text = "";
                MessageBox.Show("전송 완료되었습니다.\r\n\r\n팩스전송까지 최대 10분정도 시간이 소요될 수 있습니다.", "확인");
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
                MessageBox.Show("팩스 전송에 실패 하였습니다. 네트워크를 확인 해주세요.", "확인");
            }
            finally
            {
                clsEasyFax.File_Del(faxFileName);
            }
        }

        private void Button_send_Click(object sender, EventArgs e)
        {
            send_fax();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSendFaxMenu_KeyDown(object sender, KeyEventArgs e)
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
            this.label_file = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_file = new DevExpress.XtraEditors.TextEdit();
            this.Button_file = new DevExpress.XtraEditors.SimpleButton();
            this.label_fax = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_fax = new DevExpress.XtraEditors.TextEdit();
            this.Button_send = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_file);
            this.groupControl1.Controls.Add(this.Textbox_file);
            this.groupControl1.Controls.Add(this.Button_file);
            this.groupControl1.Controls.Add(this.label_fax);
            this.groupControl1.Controls.Add(this.Textbox_fax);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(404, 62);
            this.groupControl1.TabIndex = 0;
            // 
            // label_file
            // 
            this.label_file.Appearance.Font = new Font("굴림", 9F);
            this.label_file.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_file.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_file.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_file.Location = new Point(6, 11);
            this.label_file.Name = "label_file";
            this.label_file.Size = new Size(66, 12);
            this.label_file.TabIndex = 0;
            this.label_file.Text = "보낼 파일:";
            // 
            // Textbox_file
            // 
            this.Textbox_file.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_file.Properties.Appearance.Options.UseFont = true;
            this.Textbox_file.Properties.ReadOnly = true;
            this.Textbox_file.Location = new Point(76, 8);
            this.Textbox_file.Name = "Textbox_file";
            this.Textbox_file.Size = new Size(246, 18);
            this.Textbox_file.TabIndex = 1;
            // 
            // Button_file
            // 
            this.Button_file.Appearance.Font = new Font("굴림", 9F);
            this.Button_file.Appearance.Options.UseFont = true;
            this.Button_file.Location = new Point(326, 5);
            this.Button_file.Name = "Button_file";
            this.Button_file.Size = new Size(70, 23);
            this.Button_file.TabIndex = 2;
            this.Button_file.Text = "찾아보기";
            this.Button_file.Click += new EventHandler(this.Button_file_Click);
            // 
            // label_fax
            // 
            this.label_fax.Appearance.Font = new Font("굴림", 9F);
            this.label_fax.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_fax.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_fax.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_fax.Location = new Point(6, 37);
            this.label_fax.Name = "label_fax";
            this.label_fax.Size = new Size(66, 12);
            this.label_fax.TabIndex = 3;
            this.label_fax.Text = "받는 팩스:";
            // 
            // Textbox_fax
            // 
            this.Textbox_fax.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_fax.Properties.Appearance.Options.UseFont = true;
            this.Textbox_fax.Properties.MaxLength = 20;
            this.Textbox_fax.Location = new Point(76, 34);
            this.Textbox_fax.Name = "Textbox_fax";
            this.Textbox_fax.Size = new Size(160, 18);
            this.Textbox_fax.TabIndex = 4;
            // 
            // Button_send
            // 
            this.Button_send.Appearance.Font = new Font("굴림", 9F);
            this.Button_send.Appearance.Options.UseFont = true;
            this.Button_send.Location = new Point(256, 78);
            this.Button_send.Name = "Button_send";
            this.Button_send.Size = new Size(75, 25);
            this.Button_send.TabIndex = 1;
            this.Button_send.Text = "전 송";
            this.Button_send.Click += new EventHandler(this.Button_send_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(337, 78);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 2;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // frmSendFaxMenu
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(420, 112);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_send);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSendFaxMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "팩스전송";
            this.KeyDown += new KeyEventHandler(this.frmSendFaxMenu_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
