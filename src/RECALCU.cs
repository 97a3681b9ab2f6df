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
    /// 상품원가재계산: recalculates the cost of sold products by the cost method of the settings.
    /// </summary>
    public class RECALCU : XtraForm
    {
        private IContainer components = null;

        private Label Label_message;
        private LabelControl Label_method;
        private SimpleButton Button_run;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "관리";

        public RECALCU(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            // DBCONN.stock is the cost method set in the settings.
            Label_method.Text = "매출원가 계산방법 : " + Dbconn.stock_name();
        }

        /// <summary>
        /// Dbconn.can_open returns true when this user's level blocks the window, so true there
        /// means the window must not open.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, group, type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// After asking, costs every product's lines again by the method of the settings
        /// (Dbconn.Move_recalcu) and tells how many products were done.
        /// </summary>
        private void recalculate()
        {
            try
            {
                if (MessageBox.Show("모든 상품의 원가를 " + Dbconn.stock_name() + "으로 다시 계산하시겠습니까?", "상품원가재계산", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                Cursor = Cursors.WaitCursor;
                Button_run.Enabled = false;
                int count = Dbconn.Move_recalcu();
                Cursor = Cursors.Default;
                Button_run.Enabled = true;
                MessageBox.Show(count + "개 상품의 원가를 다시 계산하였습니다.", "상품원가재계산");
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Button_run.Enabled = true;
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_run_Click(object sender, EventArgs e)
        {
            recalculate();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RECALCU_KeyDown(object sender, KeyEventArgs e)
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
            this.Label_message = new System.Windows.Forms.Label();
            this.Label_method = new DevExpress.XtraEditors.LabelControl();
            this.Button_run = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(12, 12);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(356, 32);
            this.Label_message.TabIndex = 0;
            this.Label_message.Text = "모든 매출전표의 상품원가를 환경설정의 매출원가 계산방법으로 다시 계산합니다.\n자료가 많으면 시간이 걸릴 수 있습니다.";
            // 
            // Label_method
            // 
            this.Label_method.Appearance.Font = new Font("굴림", 9F);
            this.Label_method.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_method.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_method.Location = new Point(12, 52);
            this.Label_method.Name = "Label_method";
            this.Label_method.Size = new Size(356, 14);
            this.Label_method.TabIndex = 1;
            // 
            // Button_run
            // 
            this.Button_run.Appearance.Font = new Font("굴림", 9F);
            this.Button_run.Appearance.Options.UseFont = true;
            this.Button_run.Location = new Point(212, 78);
            this.Button_run.Name = "Button_run";
            this.Button_run.Size = new Size(75, 25);
            this.Button_run.TabIndex = 2;
            this.Button_run.Text = "재계산";
            this.Button_run.Click += new EventHandler(this.Button_run_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(293, 78);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 3;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // RECALCU
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(380, 114);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.Label_method);
            this.Controls.Add(this.Button_run);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RECALCU";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "상품원가재계산";
            this.KeyDown += new KeyEventHandler(this.RECALCU_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
