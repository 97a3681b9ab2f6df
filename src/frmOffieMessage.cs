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
    /// Shown by DBCONN when the business site's data file is missing or cannot be opened. After
    /// it closes DBCONN asks for the folder that holds office.mdb.
    /// </summary>
    public class frmOffieMessage : XtraForm
    {
        private IContainer components = null;

        private Label Label_message;
        private Label Label_path;
        private SimpleButton Button_ok;

        public frmOffieMessage(string mdbpoint)
        {
            InitializeComponent();
            Label_path.Text = "경로 : " + mdbpoint;
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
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
            this.Label_path = new System.Windows.Forms.Label();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(16, 16);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(388, 40);
            this.Label_message.TabIndex = 1;
            this.Label_message.Text = "사업장 데이터 파일(office.mdb)을 찾을 수 없거나 열 수 없습니다.\n확인을 누른 후 데이터 파일이 있는 폴더를 선택해 주십시요.";
            // 
            // Label_path
            // 
            this.Label_path.Font = new Font("굴림", 9F);
            this.Label_path.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_path.Location = new Point(16, 60);
            this.Label_path.Name = "Label_path";
            this.Label_path.Size = new Size(388, 32);
            this.Label_path.TabIndex = 2;
            // 
            // Button_ok
            // 
            this.Button_ok.Appearance.Font = new Font("굴림", 9F);
            this.Button_ok.Appearance.Options.UseFont = true;
            this.Button_ok.Location = new Point(172, 100);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new Size(75, 25);
            this.Button_ok.TabIndex = 0;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new EventHandler(this.Button_ok_Click);
            // 
            // frmOffieMessage
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(420, 136);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.Label_path);
            this.Controls.Add(this.Button_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOffieMessage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "사업장 데이터 확인";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
