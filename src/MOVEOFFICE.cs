#region

using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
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
    /// 새사업장구성: a new business site built from this one, with the balances carried into it.
    /// Yes tells MAIN to switch to the new site.
    /// </summary>
    public class MOVEOFFICE : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private LabelControl label_name;
        private TextEdit Textbox_name;
        private LabelControl label_folder;
        private TextEdit Textbox_folder;
        private SimpleButton Button_folder;
        private LabelControl label_date;
        private DateEdit Datetime_date;
        private GroupControl groupControl2;
        private CheckEdit Check_basic;
        private CheckEdit Check_product;
        private CheckEdit Check_nright;
        private CheckEdit Check_bank;
        private CheckEdit Check_cash;
        private CheckEdit Check_bill;
        private SimpleButton Button_run;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "관리";

        public MOVEOFFICE(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            DialogResult = DialogResult.Cancel;
            Datetime_date.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            // The basic data (partners, products, accounts...) always go with the new site.
            Check_basic.Checked = true;
            Check_basic.Enabled = false;
            Check_product.Checked = Check_nright.Checked = Check_bank.Checked = Check_cash.Checked = Check_bill.Checked = true;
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
        /// Builds the new site: an office.mdb in the chosen folder (made from the shipped schema on
        /// its first open and upgraded as at start), listed in probe.xml, holding this site's basic
        /// data and, as carry-overs of the chosen date, the checked balances of the day before. Yes
        /// (MAIN then switches to it) when the user wants to go on in the new site.
        /// </summary>
        private void make_office()
        {
            string name = Textbox_name.Text.Trim();
            string folder = Textbox_folder.Text.Trim().TrimEnd('\\', '/');
            if (name == "")
            {
                MessageBox.Show("새 사업장명을 입력해 주십시요.", "경고");
                Textbox_name.Focus();
                return;
            }
            if (folder == "")
            {
                MessageBox.Show("자료를 저장할 위치를 선택해 주십시요.", "경고");
                Button_folder.Focus();
                return;
            }
            string file = folder + "\\office.mdb";
            if (File.Exists(file))
            {
                MessageBox.Show("저장위치에 이미 자료파일(office.mdb)이 있습니다.\n다른 위치를 선택해 주십시요.", "경고");
                return;
            }
            DateTime date = Datetime_date.DateTime.Date;
            if (MessageBox.Show("[" + name + "] 사업장을 새로 구성하시겠습니까?\n" + date.AddDays(-1).ToString("yyyy-MM-dd") + "까지의 잔액이 "
                + date.ToString("yyyy-MM-dd") + "일자로 이월됩니다.", "새사업장구성", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string old = Dbconn.num;
            try
            {
                Cursor = Cursors.WaitCursor;
                DataSet balance = Dbconn.Move_balance(date.AddDays(-1));
                if (!Check_product.Checked) balance.Tables.Remove("product");
                if (!Check_nright.Checked) balance.Tables.Remove("office");
                if (!Check_bank.Checked) balance.Tables.Remove("bank");
                if (!Check_cash.Checked) balance.Tables.Remove("cash");
                if (!Check_bill.Checked) balance.Tables.Remove("bill");
                List<DataTable> basic = new List<DataTable>();
                foreach (string table in DBCONN.basic_tables) basic.Add(Dbconn.Move_table(table));

                Directory.CreateDirectory(folder);
                File.WriteAllBytes(file, new byte[0]);
                DBCONN.Office_add(name, file, true);
                // The new site opens as change_db opens a site: through probe.xml's choice.
                DBCONN site = new DBCONN(false);
                try
                {
                    site.ChecK_db_version();
                    foreach (DataTable table in basic) site.Move_table_input(table);
                    site.Move_balance_input(balance, date.ToString("yyyy-MM-dd"));
                }
                finally
                {
                    site.Oledb_Close();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Dbconn.exception(ex.ToString());
                DBCONN.Office_select(old);
                MessageBox.Show("새 사업장을 구성하지 못했습니다.", "새사업장구성");
                return;
            }

            // As change_db_Click, the site changes only with no other window open.
            if ((Main == null || Main.handl.Count == 0) && MessageBox.Show("새 사업장이 구성되었습니다.\n새 사업장으로 변경하시겠습니까?", "새사업장구성",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DBCONN.Office_select(old);
                MessageBox.Show("새 사업장은 사업장구성관리에서 선택할 수 있습니다.", "새사업장구성");
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void Button_folder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog browserDialog = new FolderBrowserDialog())
            {
                if (browserDialog.ShowDialog(this) == DialogResult.OK)
                    Textbox_folder.Text = browserDialog.SelectedPath;
            }
        }

        private void Button_run_Click(object sender, EventArgs e)
        {
            make_office();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MOVEOFFICE_KeyDown(object sender, KeyEventArgs e)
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
            this.label_name = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_name = new DevExpress.XtraEditors.TextEdit();
            this.label_folder = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_folder = new DevExpress.XtraEditors.TextEdit();
            this.Button_folder = new DevExpress.XtraEditors.SimpleButton();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_date = new DevExpress.XtraEditors.DateEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.Check_basic = new DevExpress.XtraEditors.CheckEdit();
            this.Check_product = new DevExpress.XtraEditors.CheckEdit();
            this.Check_nright = new DevExpress.XtraEditors.CheckEdit();
            this.Check_bank = new DevExpress.XtraEditors.CheckEdit();
            this.Check_cash = new DevExpress.XtraEditors.CheckEdit();
            this.Check_bill = new DevExpress.XtraEditors.CheckEdit();
            this.Button_run = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_name);
            this.groupControl1.Controls.Add(this.Textbox_name);
            this.groupControl1.Controls.Add(this.label_folder);
            this.groupControl1.Controls.Add(this.Textbox_folder);
            this.groupControl1.Controls.Add(this.Button_folder);
            this.groupControl1.Controls.Add(this.label_date);
            this.groupControl1.Controls.Add(this.Datetime_date);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(404, 88);
            this.groupControl1.TabIndex = 0;
            // 
            // label_name
            // 
            this.label_name.Appearance.Font = new Font("굴림", 9F);
            this.label_name.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_name.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_name.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_name.Location = new Point(6, 11);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(60, 14);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "사업장명:";
            // 
            // Textbox_name
            // 
            this.Textbox_name.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_name.Properties.Appearance.Options.UseFont = true;
            this.Textbox_name.Properties.MaxLength = 40;
            this.Textbox_name.Location = new Point(72, 8);
            this.Textbox_name.Name = "Textbox_name";
            this.Textbox_name.Size = new Size(200, 18);
            this.Textbox_name.TabIndex = 1;
            // 
            // label_folder
            // 
            this.label_folder.Appearance.Font = new Font("굴림", 9F);
            this.label_folder.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_folder.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_folder.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_folder.Location = new Point(6, 37);
            this.label_folder.Name = "label_folder";
            this.label_folder.Size = new Size(60, 14);
            this.label_folder.TabIndex = 2;
            this.label_folder.Text = "저장위치:";
            // 
            // Textbox_folder
            // 
            this.Textbox_folder.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_folder.Properties.Appearance.Options.UseFont = true;
            this.Textbox_folder.Location = new Point(72, 34);
            this.Textbox_folder.Name = "Textbox_folder";
            this.Textbox_folder.Size = new Size(250, 18);
            this.Textbox_folder.TabIndex = 3;
            // 
            // Button_folder
            // 
            this.Button_folder.Appearance.Font = new Font("굴림", 9F);
            this.Button_folder.Appearance.Options.UseFont = true;
            this.Button_folder.Location = new Point(326, 31);
            this.Button_folder.Name = "Button_folder";
            this.Button_folder.Size = new Size(70, 23);
            this.Button_folder.TabIndex = 4;
            this.Button_folder.Text = "찾아보기";
            this.Button_folder.Click += new EventHandler(this.Button_folder_Click);
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(6, 63);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 14);
            this.label_date.TabIndex = 5;
            this.label_date.Text = "이월일자:";
            // 
            // Datetime_date
            // 
            this.Datetime_date.EditValue = null;
            this.Datetime_date.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_date.Properties.Appearance.Options.UseFont = true;
            this.Datetime_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_date.Location = new Point(72, 60);
            this.Datetime_date.Name = "Datetime_date";
            this.Datetime_date.Size = new Size(120, 20);
            this.Datetime_date.TabIndex = 6;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.Check_basic);
            this.groupControl2.Controls.Add(this.Check_product);
            this.groupControl2.Controls.Add(this.Check_nright);
            this.groupControl2.Controls.Add(this.Check_bank);
            this.groupControl2.Controls.Add(this.Check_cash);
            this.groupControl2.Controls.Add(this.Check_bill);
            this.groupControl2.AppearanceCaption.Font = new Font("굴림", 9F);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Location = new Point(8, 102);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(404, 74);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "이월할 자료";
            // 
            // Check_basic
            // 
            this.Check_basic.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_basic.Properties.Appearance.Options.UseFont = true;
            this.Check_basic.Properties.Caption = "기초자료";
            this.Check_basic.Location = new Point(8, 26);
            this.Check_basic.Name = "Check_basic";
            this.Check_basic.Size = new Size(120, 19);
            this.Check_basic.TabIndex = 0;
            // 
            // Check_product
            // 
            this.Check_product.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_product.Properties.Appearance.Options.UseFont = true;
            this.Check_product.Properties.Caption = "상품재고";
            this.Check_product.Location = new Point(136, 26);
            this.Check_product.Name = "Check_product";
            this.Check_product.Size = new Size(120, 19);
            this.Check_product.TabIndex = 1;
            // 
            // Check_nright
            // 
            this.Check_nright.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_nright.Properties.Appearance.Options.UseFont = true;
            this.Check_nright.Properties.Caption = "미수미지급금";
            this.Check_nright.Location = new Point(264, 26);
            this.Check_nright.Name = "Check_nright";
            this.Check_nright.Size = new Size(120, 19);
            this.Check_nright.TabIndex = 2;
            // 
            // Check_bank
            // 
            this.Check_bank.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_bank.Properties.Appearance.Options.UseFont = true;
            this.Check_bank.Properties.Caption = "은행잔고";
            this.Check_bank.Location = new Point(8, 48);
            this.Check_bank.Name = "Check_bank";
            this.Check_bank.Size = new Size(120, 19);
            this.Check_bank.TabIndex = 3;
            // 
            // Check_cash
            // 
            this.Check_cash.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_cash.Properties.Appearance.Options.UseFont = true;
            this.Check_cash.Properties.Caption = "현금잔고";
            this.Check_cash.Location = new Point(136, 48);
            this.Check_cash.Name = "Check_cash";
            this.Check_cash.Size = new Size(120, 19);
            this.Check_cash.TabIndex = 4;
            // 
            // Check_bill
            // 
            this.Check_bill.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_bill.Properties.Appearance.Options.UseFont = true;
            this.Check_bill.Properties.Caption = "어음";
            this.Check_bill.Location = new Point(264, 48);
            this.Check_bill.Name = "Check_bill";
            this.Check_bill.Size = new Size(120, 19);
            this.Check_bill.TabIndex = 5;
            // 
            // Button_run
            // 
            this.Button_run.Appearance.Font = new Font("굴림", 9F);
            this.Button_run.Appearance.Options.UseFont = true;
            this.Button_run.Location = new Point(256, 184);
            this.Button_run.Name = "Button_run";
            this.Button_run.Size = new Size(75, 25);
            this.Button_run.TabIndex = 2;
            this.Button_run.Text = "구 성";
            this.Button_run.Click += new EventHandler(this.Button_run_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(337, 184);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 3;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // MOVEOFFICE
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(420, 218);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.Button_run);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MOVEOFFICE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "새사업장구성";
            this.KeyDown += new KeyEventHandler(this.MOVEOFFICE_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
