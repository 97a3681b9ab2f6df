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
    /// Splash shown while MAIN switches to another business site. The caller blocks the UI
    /// thread right after Show, so the window paints itself as soon as it becomes visible.
    /// </summary>
    public class LOADING : XtraForm
    {
        private IContainer components = null;

        private LabelControl Label_office;
        private LabelControl Label_message;
        private PanelControl panelControl1;

        public LOADING(string office_title)
        {
            InitializeComponent();
            Label_office.Text = office_title;
        }

        private void LOADING_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                Refresh();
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
            this.Label_message = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_office
            // 
            this.Label_office.Appearance.Font = new Font("굴림", 11F, FontStyle.Bold);
            this.Label_office.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_office.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.Label_office.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_office.Location = new Point(10, 24);
            this.Label_office.Name = "Label_office";
            this.Label_office.Size = new Size(300, 18);
            this.Label_office.TabIndex = 0;
            // 
            // Label_message
            // 
            this.Label_message.Appearance.Font = new Font("굴림", 9F);
            this.Label_message.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.Label_message.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_message.Location = new Point(10, 56);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(300, 14);
            this.Label_message.TabIndex = 1;
            this.Label_message.Text = "사업장 자료를 불러오는 중입니다. 잠시만 기다려 주십시요.";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.Label_office);
            this.panelControl1.Controls.Add(this.Label_message);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(320, 96);
            this.panelControl1.TabIndex = 0;
            // 
            // LOADING
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(320, 96);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "LOADING";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LOADING";
            this.TopMost = true;
            this.VisibleChanged += new EventHandler(this.LOADING_VisibleChanged);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
