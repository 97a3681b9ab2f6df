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
    /// 사업장마감: closes the business site's books up to a date.
    /// </summary>
    public class ENDING : XtraForm
    {
        private IContainer components = null;

        private Label Label_message;
        private GroupControl groupControl1;
        private LabelControl label_date;
        private DateEdit Datetime_date;
        private SimpleButton Button_run;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "관리";

        public ENDING(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_date.DateTime = new DateTime(DateTime.Today.Year - 1, 12, 31);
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
        /// Closes the books up to the chosen day: a copy of the data file as it stands is kept and
        /// listed in probe.xml as a site of its own, the slips of that day and before are taken out
        /// (Dbconn.Move_close), and the balances of that day stay as this site's carry-overs of
        /// that date, so every balance after it is what it was.
        /// </summary>
        private void close_office()
        {
            DateTime date = Datetime_date.DateTime.Date;
            if (MessageBox.Show(date.ToString("yyyy-MM-dd") + "까지의 전표를 마감하시겠습니까?\n마감 전의 자료는 따로 보관되어 사업장 목록에 추가되고,\n마감일의 잔액이 이월자료로 남습니다.",
                "사업장마감", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                string mdb = Dbconn.mdbpoint;
                string copy = mdb.Substring(0, mdb.LastIndexOfAny(new char[] { '\\', '/' }) + 1) + "office_" + date.ToString("yyyyMMdd") + ".mdb";
                if (System.IO.File.Exists(copy))
                {
                    MessageBox.Show("이미 마감된 자료가 있습니다.\n" + copy, "사업장마감");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                DataSet balance = Dbconn.Move_balance(date);
                System.IO.File.Copy(mdb, copy);
                DBCONN.Office_add(Dbconn.office_title + "(" + date.ToString("yyyy-MM-dd") + " 마감)", copy, false);
                Dbconn.Move_close(date);
                Dbconn.Move_balance_input(balance, date.ToString("yyyy-MM-dd"));
                Cursor = Cursors.Default;
                MessageBox.Show("마감되었습니다.", "사업장마감");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_run_Click(object sender, EventArgs e)
        {
            close_office();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ENDING_KeyDown(object sender, KeyEventArgs e)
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_date = new DevExpress.XtraEditors.DateEdit();
            this.Button_run = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_message
            // 
            this.Label_message.Font = new Font("굴림", 9F);
            this.Label_message.Location = new Point(12, 12);
            this.Label_message.Name = "Label_message";
            this.Label_message.Size = new Size(316, 36);
            this.Label_message.TabIndex = 0;
            this.Label_message.Text = "마감일자까지의 전표를 정리하고 마감일의 잔액을 이월자료로 남깁니다.\n마감 전의 자료는 따로 보관되어 사업장 목록에 추가됩니다.";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_date);
            this.groupControl1.Controls.Add(this.Datetime_date);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Location = new Point(12, 50);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(316, 36);
            this.groupControl1.TabIndex = 1;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(6, 11);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 14);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "마감일자:";
            // 
            // Datetime_date
            // 
            this.Datetime_date.EditValue = null;
            this.Datetime_date.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_date.Properties.Appearance.Options.UseFont = true;
            this.Datetime_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_date.Location = new Point(72, 8);
            this.Datetime_date.Name = "Datetime_date";
            this.Datetime_date.Size = new Size(120, 20);
            this.Datetime_date.TabIndex = 1;
            // 
            // Button_run
            // 
            this.Button_run.Appearance.Font = new Font("굴림", 9F);
            this.Button_run.Appearance.Options.UseFont = true;
            this.Button_run.Location = new Point(172, 94);
            this.Button_run.Name = "Button_run";
            this.Button_run.Size = new Size(75, 25);
            this.Button_run.TabIndex = 2;
            this.Button_run.Text = "마 감";
            this.Button_run.Click += new EventHandler(this.Button_run_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(253, 94);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 3;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // ENDING
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(340, 130);
            this.Controls.Add(this.Label_message);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_run);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ENDING";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "사업장마감";
            this.KeyDown += new KeyEventHandler(this.ENDING_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
