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
    /// Exit confirmation shown by MAIN_Closing when exit_check is set: OK closes the program,
    /// anything else cancels the close.
    /// </summary>
    public class frmEND : XtraForm
    {
        private IContainer components = null;

        private Label Label_message;
        private SimpleButton Button_ok;
        private SimpleButton Button_cancel;

        public frmEND()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmEND_KeyDown(object sender, KeyEventArgs e)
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
            this.Label_message = new System.Windows.Forms.Label();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(16, 16);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(248, 40);
            this.Label_message.TabIndex = 2;
            this.Label_message.Text = "프로그램을 종료하시겠습니까?";
            this.Label_message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Button_ok
            // 
            this.Button_ok.Appearance.Font = new Font("굴림", 9F);
            this.Button_ok.Appearance.Options.UseFont = true;
            this.Button_ok.Location = new Point(64, 68);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new Size(75, 25);
            this.Button_ok.TabIndex = 0;
            this.Button_ok.Text = "종 료";
            this.Button_ok.Click += new EventHandler(this.Button_ok_Click);
            // 
            // Button_cancel
            // 
            this.Button_cancel.Appearance.Font = new Font("굴림", 9F);
            this.Button_cancel.Appearance.Options.UseFont = true;
            this.Button_cancel.Location = new Point(145, 68);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Size = new Size(75, 25);
            this.Button_cancel.TabIndex = 1;
            this.Button_cancel.Text = "취 소";
            this.Button_cancel.Click += new EventHandler(this.Button_cancel_Click);
            // 
            // frmEND
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(280, 104);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.Button_ok);
            this.Controls.Add(this.Button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEND";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "프로그램 종료";
            this.KeyDown += new KeyEventHandler(this.frmEND_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
