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
    /// 수금전표 / 지급전표 / 입출금전표: collections, payments and other income or expenses.
    /// MULTISEARCH finds this window by its Name "INPUTOTHER".
    /// </summary>
    public partial class INPUTOTHER : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private LabelControl label_date;
        private DateEdit Datetime_date;
        private LabelControl Label_office;
        private TextEdit Textbox_office;
        private SimpleButton Button_office;
        private LabelControl label_memo;
        private TextEdit Textbox_memo;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private LabelControl label_user;
        private TextEdit Textbox_user;
        private LabelControl label_item;
        private TextEdit Textbox_item;
        private SimpleButton Button_item;
        private LabelControl label_sale;
        private TextEdit Textbox_sale;
        private LabelControl Label_balance;
        private GroupControl groupControl2;
        private LabelControl label_kind;
        private ComboBoxEdit Combobox_kind;
        private LabelControl label_price;
        private TextEdit Textbox_price;
        private LabelControl label_account;
        private TextEdit Textbox_account;
        private SimpleButton Button_account;
        private LabelControl label_number;
        private TextEdit Textbox_number;
        private LabelControl label_due;
        private TextEdit Textbox_due;
        private SimpleButton Button_add;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnKind;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnNote;
        private LabelControl Label_total;
        private SimpleButton Button_new;
        private SimpleButton Button_save;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "전표";
        public string serial;

        /// <summary>
        /// type is "수금전표", "지급전표" or "입출금전표".
        /// </summary>
        public INPUTOTHER(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Label_office.Visible = type != "입출금전표";
            Textbox_office.Visible = type != "입출금전표";
            Button_office.Visible = type != "입출금전표";
            // 입출금 goes by an item (its relation replaces the partner), the others by a partner
            // with a discount; cash and bank pay every kind, notes and cards 수금 and 지급.
            label_item.Visible = Textbox_item.Visible = Button_item.Visible = type == "입출금전표";
            label_sale.Visible = Textbox_sale.Visible = label_user.Visible = Textbox_user.Visible = type != "입출금전표";
            Combobox_kind.Properties.Items.AddRange(type == "입출금전표" ? new object[] { "현금", "은행" } : new object[] { "현금", "은행", "어음", "카드" });
            Text = type;
            default_setting();
        }

        /// <summary>
        /// Dbconn.can_open returns true when this user's level blocks the window, so true there
        /// means the window must not open.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, group, type.Replace("전표", "")))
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
        /// Empties the slip for a new entry dated today.
        /// </summary>
        private void default_setting()
        {
            Datetime_date.DateTime = DateTime.Today;
            keyindex = -1;
            office_num = ref_num = user_num = "0";
            officename = item_num = "";
            item_type = item_relative = "1";
            Textbox_office.Text = Textbox_user.Text = Textbox_item.Text = "";
            Textbox_memo.Text = Label_balance.Text = "";
            Textbox_sale.Text = "0";
            if (type == "입출금전표") relation_setting();
            Combobox_kind.SelectedIndex = 0;
            Textbox_price.Text = Textbox_number.Text = Textbox_due.Text = "";
            set_account("", "");
            call_table();
            fill_money();
        }

        /// <summary>
        /// Opens a ledger report through MAIN; MULTISEARCH calls it when this window owns it.
        /// </summary>
        public void diagram_show(string names, string date, string text, string data1)
        {
            Main.diagram_show_link(names, date, text, data1);
        }

        private void Button_office_Click(object sender, EventArgs e)
        {
            search_office();
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            save_go();
        }

        private void Button_item_Click(object sender, EventArgs e)
        {
            search_item();
        }

        private void Button_account_Click(object sender, EventArgs e)
        {
            search_account();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            add_call();
        }

        private void Combobox_kind_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_account("", "");
            Button_account.Enabled = Combobox_kind.Text == "은행" || Combobox_kind.Text == "카드";
            Textbox_number.Enabled = Textbox_due.Enabled = Combobox_kind.Text == "어음";
        }

        private void Button_new_Click(object sender, EventArgs e)
        {
            default_setting();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTOTHER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void INPUTOTHER_FormClosing(object sender, FormClosingEventArgs e)
        {
            Main.form_close(this.Handle);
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
            this.Label_office = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_office = new DevExpress.XtraEditors.TextEdit();
            this.Button_office = new DevExpress.XtraEditors.SimpleButton();
            this.label_user = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_user = new DevExpress.XtraEditors.TextEdit();
            this.label_item = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_item = new DevExpress.XtraEditors.TextEdit();
            this.Button_item = new DevExpress.XtraEditors.SimpleButton();
            this.label_sale = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_sale = new DevExpress.XtraEditors.TextEdit();
            this.Label_balance = new DevExpress.XtraEditors.LabelControl();
            this.label_memo = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_memo = new DevExpress.XtraEditors.TextEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.label_kind = new DevExpress.XtraEditors.LabelControl();
            this.Combobox_kind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_price = new DevExpress.XtraEditors.TextEdit();
            this.label_account = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_account = new DevExpress.XtraEditors.TextEdit();
            this.Button_account = new DevExpress.XtraEditors.SimpleButton();
            this.label_number = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_number = new DevExpress.XtraEditors.TextEdit();
            this.label_due = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_due = new DevExpress.XtraEditors.TextEdit();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColumnKind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Label_total = new DevExpress.XtraEditors.LabelControl();
            this.Button_new = new DevExpress.XtraEditors.SimpleButton();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_date);
            this.groupControl1.Controls.Add(this.Datetime_date);
            this.groupControl1.Controls.Add(this.Label_office);
            this.groupControl1.Controls.Add(this.Textbox_office);
            this.groupControl1.Controls.Add(this.Button_office);
            this.groupControl1.Controls.Add(this.label_user);
            this.groupControl1.Controls.Add(this.Textbox_user);
            this.groupControl1.Controls.Add(this.label_item);
            this.groupControl1.Controls.Add(this.Textbox_item);
            this.groupControl1.Controls.Add(this.Button_item);
            this.groupControl1.Controls.Add(this.label_sale);
            this.groupControl1.Controls.Add(this.Textbox_sale);
            this.groupControl1.Controls.Add(this.Label_balance);
            this.groupControl1.Controls.Add(this.label_memo);
            this.groupControl1.Controls.Add(this.Textbox_memo);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(684, 88);
            this.groupControl1.TabIndex = 0;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(6, 9);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 16);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "일자:";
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
            this.Datetime_date.Size = new Size(110, 20);
            this.Datetime_date.TabIndex = 1;
            // 
            // Label_office
            // 
            this.Label_office.Appearance.Font = new Font("굴림", 9F);
            this.Label_office.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_office.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.Label_office.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_office.Location = new Point(188, 9);
            this.Label_office.Name = "Label_office";
            this.Label_office.Size = new Size(60, 16);
            this.Label_office.TabIndex = 2;
            this.Label_office.Text = "거래처:";
            // 
            // Textbox_office
            // 
            this.Textbox_office.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_office.Properties.Appearance.Options.UseFont = true;
            this.Textbox_office.Properties.ReadOnly = true;
            this.Textbox_office.Location = new Point(254, 9);
            this.Textbox_office.Name = "Textbox_office";
            this.Textbox_office.Size = new Size(200, 18);
            this.Textbox_office.TabIndex = 3;
            // 
            // Button_office
            // 
            this.Button_office.Appearance.Font = new Font("굴림", 9F);
            this.Button_office.Appearance.Options.UseFont = true;
            this.Button_office.Location = new Point(458, 6);
            this.Button_office.Name = "Button_office";
            this.Button_office.Size = new Size(60, 23);
            this.Button_office.TabIndex = 4;
            this.Button_office.Text = "찾 기";
            this.Button_office.Click += new EventHandler(this.Button_office_Click);
            // 
            // label_user
            // 
            this.label_user.Appearance.Font = new Font("굴림", 9F);
            this.label_user.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_user.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_user.Location = new Point(522, 9);
            this.label_user.Name = "label_user";
            this.label_user.Size = new Size(50, 16);
            this.label_user.TabIndex = 5;
            this.label_user.Text = "담당:";
            // 
            // Textbox_user
            // 
            this.Textbox_user.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_user.Properties.Appearance.Options.UseFont = true;
            this.Textbox_user.Properties.ReadOnly = true;
            this.Textbox_user.Location = new Point(576, 9);
            this.Textbox_user.Name = "Textbox_user";
            this.Textbox_user.Size = new Size(100, 18);
            this.Textbox_user.TabIndex = 6;
            // 
            // label_item
            // 
            this.label_item.Appearance.Font = new Font("굴림", 9F);
            this.label_item.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_item.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_item.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_item.Location = new Point(6, 35);
            this.label_item.Name = "label_item";
            this.label_item.Size = new Size(60, 16);
            this.label_item.TabIndex = 7;
            this.label_item.Text = "항목:";
            // 
            // Textbox_item
            // 
            this.Textbox_item.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_item.Properties.Appearance.Options.UseFont = true;
            this.Textbox_item.Properties.ReadOnly = true;
            this.Textbox_item.Location = new Point(72, 35);
            this.Textbox_item.Name = "Textbox_item";
            this.Textbox_item.Size = new Size(180, 18);
            this.Textbox_item.TabIndex = 8;
            // 
            // Button_item
            // 
            this.Button_item.Appearance.Font = new Font("굴림", 9F);
            this.Button_item.Appearance.Options.UseFont = true;
            this.Button_item.Location = new Point(256, 32);
            this.Button_item.Name = "Button_item";
            this.Button_item.Size = new Size(60, 23);
            this.Button_item.TabIndex = 9;
            this.Button_item.Text = "찾 기";
            this.Button_item.Click += new EventHandler(this.Button_item_Click);
            // 
            // label_sale
            // 
            this.label_sale.Appearance.Font = new Font("굴림", 9F);
            this.label_sale.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_sale.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_sale.Location = new Point(6, 35);
            this.label_sale.Name = "label_sale";
            this.label_sale.Size = new Size(60, 16);
            this.label_sale.TabIndex = 10;
            this.label_sale.Text = "할인액:";
            // 
            // Textbox_sale
            // 
            this.Textbox_sale.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_sale.Properties.Appearance.Options.UseFont = true;
            this.Textbox_sale.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.Textbox_sale.Properties.MaxLength = 15;
            this.Textbox_sale.Location = new Point(72, 35);
            this.Textbox_sale.Name = "Textbox_sale";
            this.Textbox_sale.Size = new Size(110, 18);
            this.Textbox_sale.TabIndex = 11;
            // 
            // Label_balance
            // 
            this.Label_balance.Appearance.Font = new Font("굴림", 9F);
            this.Label_balance.Location = new Point(330, 35);
            this.Label_balance.Name = "Label_balance";
            this.Label_balance.Size = new Size(300, 16);
            this.Label_balance.TabIndex = 12;
            this.Label_balance.Text = "";
            // 
            // label_memo
            // 
            this.label_memo.Appearance.Font = new Font("굴림", 9F);
            this.label_memo.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_memo.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_memo.Location = new Point(6, 61);
            this.label_memo.Name = "label_memo";
            this.label_memo.Size = new Size(60, 16);
            this.label_memo.TabIndex = 13;
            this.label_memo.Text = "적요:";
            // 
            // Textbox_memo
            // 
            this.Textbox_memo.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_memo.Properties.Appearance.Options.UseFont = true;
            this.Textbox_memo.Properties.MaxLength = 100;
            this.Textbox_memo.Location = new Point(72, 60);
            this.Textbox_memo.Name = "Textbox_memo";
            this.Textbox_memo.Size = new Size(604, 18);
            this.Textbox_memo.TabIndex = 14;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.label_kind);
            this.groupControl2.Controls.Add(this.Combobox_kind);
            this.groupControl2.Controls.Add(this.label_price);
            this.groupControl2.Controls.Add(this.Textbox_price);
            this.groupControl2.Controls.Add(this.label_account);
            this.groupControl2.Controls.Add(this.Textbox_account);
            this.groupControl2.Controls.Add(this.Button_account);
            this.groupControl2.Controls.Add(this.label_number);
            this.groupControl2.Controls.Add(this.Textbox_number);
            this.groupControl2.Controls.Add(this.label_due);
            this.groupControl2.Controls.Add(this.Textbox_due);
            this.groupControl2.Controls.Add(this.Button_add);
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl2.Location = new Point(8, 102);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(684, 50);
            this.groupControl2.TabIndex = 1;
            // 
            // label_kind
            // 
            this.label_kind.Appearance.Font = new Font("굴림", 9F);
            this.label_kind.Location = new Point(8, 4);
            this.label_kind.Name = "label_kind";
            this.label_kind.Size = new Size(70, 16);
            this.label_kind.TabIndex = 0;
            this.label_kind.Text = "결제구분";
            // 
            // Combobox_kind
            // 
            this.Combobox_kind.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Combobox_kind.Properties.Appearance.Options.UseFont = true;
            this.Combobox_kind.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combobox_kind.Location = new Point(8, 24);
            this.Combobox_kind.Name = "Combobox_kind";
            this.Combobox_kind.Size = new Size(70, 20);
            this.Combobox_kind.TabIndex = 1;
            this.Combobox_kind.SelectedIndexChanged += new EventHandler(this.Combobox_kind_SelectedIndexChanged);
            // 
            // label_price
            // 
            this.label_price.Appearance.Font = new Font("굴림", 9F);
            this.label_price.Location = new Point(84, 4);
            this.label_price.Name = "label_price";
            this.label_price.Size = new Size(100, 16);
            this.label_price.TabIndex = 2;
            this.label_price.Text = "금액";
            // 
            // Textbox_price
            // 
            this.Textbox_price.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_price.Properties.Appearance.Options.UseFont = true;
            this.Textbox_price.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.Textbox_price.Properties.MaxLength = 15;
            this.Textbox_price.Location = new Point(84, 25);
            this.Textbox_price.Name = "Textbox_price";
            this.Textbox_price.Size = new Size(100, 18);
            this.Textbox_price.TabIndex = 3;
            // 
            // label_account
            // 
            this.label_account.Appearance.Font = new Font("굴림", 9F);
            this.label_account.Location = new Point(190, 4);
            this.label_account.Name = "label_account";
            this.label_account.Size = new Size(150, 16);
            this.label_account.TabIndex = 4;
            this.label_account.Text = "계좌/카드";
            // 
            // Textbox_account
            // 
            this.Textbox_account.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_account.Properties.Appearance.Options.UseFont = true;
            this.Textbox_account.Properties.ReadOnly = true;
            this.Textbox_account.Location = new Point(190, 25);
            this.Textbox_account.Name = "Textbox_account";
            this.Textbox_account.Size = new Size(150, 18);
            this.Textbox_account.TabIndex = 5;
            // 
            // Button_account
            // 
            this.Button_account.Appearance.Font = new Font("굴림", 9F);
            this.Button_account.Appearance.Options.UseFont = true;
            this.Button_account.Location = new Point(344, 22);
            this.Button_account.Name = "Button_account";
            this.Button_account.Size = new Size(60, 23);
            this.Button_account.TabIndex = 6;
            this.Button_account.Text = "찾 기";
            this.Button_account.Click += new EventHandler(this.Button_account_Click);
            // 
            // label_number
            // 
            this.label_number.Appearance.Font = new Font("굴림", 9F);
            this.label_number.Location = new Point(410, 4);
            this.label_number.Name = "label_number";
            this.label_number.Size = new Size(100, 16);
            this.label_number.TabIndex = 7;
            this.label_number.Text = "어음번호";
            // 
            // Textbox_number
            // 
            this.Textbox_number.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_number.Properties.Appearance.Options.UseFont = true;
            this.Textbox_number.Properties.MaxLength = 30;
            this.Textbox_number.Location = new Point(410, 25);
            this.Textbox_number.Name = "Textbox_number";
            this.Textbox_number.Size = new Size(100, 18);
            this.Textbox_number.TabIndex = 8;
            // 
            // label_due
            // 
            this.label_due.Appearance.Font = new Font("굴림", 9F);
            this.label_due.Location = new Point(514, 4);
            this.label_due.Name = "label_due";
            this.label_due.Size = new Size(80, 16);
            this.label_due.TabIndex = 9;
            this.label_due.Text = "만기일(yyyyMMdd)";
            // 
            // Textbox_due
            // 
            this.Textbox_due.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_due.Properties.Appearance.Options.UseFont = true;
            this.Textbox_due.Properties.MaxLength = 8;
            this.Textbox_due.Location = new Point(514, 25);
            this.Textbox_due.Name = "Textbox_due";
            this.Textbox_due.Size = new Size(80, 18);
            this.Textbox_due.TabIndex = 10;
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Location = new Point(600, 22);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(76, 23);
            this.Button_add.TabIndex = 11;
            this.Button_add.Text = "추 가";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 158);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(684, 244);
            this.gridMain.TabIndex = 2;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gColumnKind,
                this.gColumnPrice,
                this.gColumnName,
                this.gColumnNote});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.KeyDown += new KeyEventHandler(this.gviewMain_KeyDown);
            // 
            // gColumnKind
            // 
            this.gColumnKind.Caption = "구분";
            this.gColumnKind.FieldName = "c0";
            this.gColumnKind.Name = "gColumnKind";
            this.gColumnKind.Visible = true;
            this.gColumnKind.VisibleIndex = 0;
            this.gColumnKind.Width = 80;
            // 
            // gColumnPrice
            // 
            this.gColumnPrice.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.gColumnPrice.Caption = "금액";
            this.gColumnPrice.FieldName = "c7";
            this.gColumnPrice.Name = "gColumnPrice";
            this.gColumnPrice.Visible = true;
            this.gColumnPrice.VisibleIndex = 1;
            this.gColumnPrice.Width = 120;
            // 
            // gColumnName
            // 
            this.gColumnName.Caption = "계좌/카드/어음";
            this.gColumnName.FieldName = "name";
            this.gColumnName.Name = "gColumnName";
            this.gColumnName.Visible = true;
            this.gColumnName.VisibleIndex = 2;
            this.gColumnName.Width = 250;
            // 
            // gColumnNote
            // 
            this.gColumnNote.Caption = "계좌번호/만기일";
            this.gColumnNote.FieldName = "note";
            this.gColumnNote.Name = "gColumnNote";
            this.gColumnNote.Visible = true;
            this.gColumnNote.VisibleIndex = 3;
            this.gColumnNote.Width = 200;
            // 
            // Label_total
            // 
            this.Label_total.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Label_total.Appearance.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.Label_total.Location = new Point(12, 414);
            this.Label_total.Name = "Label_total";
            this.Label_total.TabIndex = 3;
            this.Label_total.Text = "합계 : 0";
            // 
            // Button_new
            // 
            this.Button_new.Appearance.Font = new Font("굴림", 9F);
            this.Button_new.Appearance.Options.UseFont = true;
            this.Button_new.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_new.Location = new Point(455, 408);
            this.Button_new.Name = "Button_new";
            this.Button_new.Size = new Size(75, 25);
            this.Button_new.TabIndex = 4;
            this.Button_new.Text = "신 규";
            this.Button_new.Click += new EventHandler(this.Button_new_Click);
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.Location = new Point(536, 408);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 5;
            this.Button_save.Text = "저 장";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(617, 408);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 6;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTOTHER
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(700, 440);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Label_total);
            this.Controls.Add(this.Button_new);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "INPUTOTHER";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "입출금전표";
            this.KeyDown += new KeyEventHandler(this.INPUTOTHER_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.INPUTOTHER_FormClosing);
            this.groupControl1.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
