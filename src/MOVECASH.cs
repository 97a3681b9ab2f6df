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
    /// 현금잔고이월: the opening cash balance of the business site.
    /// </summary>
    public class MOVECASH : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private LabelControl label_date;
        private DateEdit Datetime_date;
        private LabelControl label_price;
        private TextEdit Textbox_price;
        private SimpleButton Button_save;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "이월";
        private string old_price = "";

        /// <summary>
        /// type is the menu name followed by "-" and the office title; the part before the first
        /// "-" names the permission.
        /// </summary>
        public MOVECASH(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            load_cash();
        }

        /// <summary>
        /// Dbconn.can_open returns true when this user's level blocks the window, so true there
        /// means the window must not open.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, group, type.Split('-')[0]))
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
        /// Shows the single opening-cash row (Call, atype 99, call_type 1); with none yet the
        /// amount is 0 and the date today.
        /// </summary>
        private void load_cash()
        {
            try
            {
                string[] cash = Dbconn.Db_move_cash();
                old_price = cash[0];
                Textbox_price.Text = cash[0] == "" ? "0" : cash[0];
                Datetime_date.DateTime = cash[1] == "" ? DateTime.Today : Convert.ToDateTime(cash[1]);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Rewrites the opening-cash row; DBCONN shifts the cash balance by the difference from
        /// the amount read at load.
        /// </summary>
        private bool save_cash()
        {
            try
            {
                long price;
                if (!long.TryParse(Textbox_price.Text.Replace(",", "").Trim(), out price))
                {
                    MessageBox.Show("이월금액은 숫자로 입력해 주십시요.", "경고");
                    Textbox_price.Focus();
                    return false;
                }
                Dbconn.Db_move_cash_update(price.ToString(), Datetime_date.DateTime.ToString("yyyy-MM-dd"), old_price);
                old_price = price.ToString();
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            if (save_cash())
            {
                MessageBox.Show("저장되었습니다.", "현금잔고이월");
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Textbox_price_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                Button_save.Focus();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MOVECASH_KeyDown(object sender, KeyEventArgs e)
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
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_date = new DevExpress.XtraEditors.DateEdit();
            this.label_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_price = new DevExpress.XtraEditors.TextEdit();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_date);
            this.groupControl1.Controls.Add(this.Datetime_date);
            this.groupControl1.Controls.Add(this.label_price);
            this.groupControl1.Controls.Add(this.Textbox_price);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(264, 62);
            this.groupControl1.TabIndex = 0;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(6, 11);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 14);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "이월일자:";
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
            // label_price
            // 
            this.label_price.Appearance.Font = new Font("굴림", 9F);
            this.label_price.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_price.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_price.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_price.Location = new Point(6, 37);
            this.label_price.Name = "label_price";
            this.label_price.Size = new Size(60, 14);
            this.label_price.TabIndex = 2;
            this.label_price.Text = "이월금액:";
            // 
            // Textbox_price
            // 
            this.Textbox_price.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_price.Properties.Appearance.Options.UseFont = true;
            this.Textbox_price.Properties.MaxLength = 15;
            this.Textbox_price.Location = new Point(72, 34);
            this.Textbox_price.Name = "Textbox_price";
            this.Textbox_price.Size = new Size(180, 18);
            this.Textbox_price.TabIndex = 3;
            this.Textbox_price.KeyPress += new KeyPressEventHandler(this.Textbox_price_KeyPress);
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Location = new Point(116, 78);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 1;
            this.Button_save.Text = "저 장";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(197, 78);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 2;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // MOVECASH
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(280, 112);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MOVECASH";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "현금잔고이월";
            this.KeyDown += new KeyEventHandler(this.MOVECASH_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
