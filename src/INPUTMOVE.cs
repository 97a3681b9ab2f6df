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
    /// 어음이월 / 채권채무이월: the bills and the receivables/payables carried into the business
    /// site.
    /// </summary>
    public class INPUTMOVE : XtraForm
    {
        private IContainer components = null;

        private LabelControl Label_title;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private GroupControl groupControl1;
        private LabelControl label_kind;
        private ComboBoxEdit Combo_kind;
        private LabelControl label_date;
        private DateEdit Datetime_date;
        private LabelControl label_number;
        private TextEdit Text_number;
        private ComboBoxEdit Combo_item;
        private LabelControl label_end;
        private DateEdit Datetime_end;
        private LabelControl label_ref;
        private ComboBoxEdit Combo_ref;
        private LabelControl label_price;
        private TextEdit Text_price;
        private SimpleButton Button_add;
        private SimpleButton Button_fix;
        private SimpleButton Button_save;
        private SimpleButton Button_delete;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "이월";
        // num of the entry in the fields below; -1 while a new one is typed.
        private long num = -1;
        // 채권채무이월: the items of the chosen kind (num, igname, iuname, relative, uact).
        private DataTable items = new DataTable();
        // Record numbers of the entries of Combo_ref, in their order.
        private System.Collections.Generic.List<string> ref_nums = new System.Collections.Generic.List<string>();

        /// <summary>
        /// type is "어음이월" (bills, table Call) or "채권채무이월" (receivables and payables,
        /// table Inout).
        /// </summary>
        public INPUTMOVE(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Label_title.Text = type == "어음이월" ? "이월된 어음 목록" : "이월된 채권채무 목록";
            bool bill = type == "어음이월";
            Combo_kind.Properties.Items.AddRange(bill ? new object[] { "받을어음", "지급어음" } : new object[] { "채권이월", "채무이월" });
            label_number.Text = bill ? "어음번호:" : "항    목:";
            label_ref.Text = bill ? "거 래 처:" : "관    련:";
            Text_number.Visible = label_end.Visible = Datetime_end.Visible = bill;
            Combo_item.Visible = !bill;
            if (bill) fill_ref("거래처");
            fill_list();
            new_move();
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
        /// The carried-over rows: bills for 어음이월, opening Inout rows for 채권채무이월.
        /// </summary>
        private void fill_list()
        {
            try
            {
                if (type == "어음이월")
                    gridMain.DataSource = Dbconn.Db_move_bill("");
                else
                    gridMain.DataSource = Dbconn.Db_move_inout("");
                set_columns();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the column titles of the list; the record numbers stay hidden.
        /// </summary>
        private void set_columns()
        {
            string[,] names = { { "number", "어음번호" }, { "type", type == "어음이월" ? "구분" : "관계" }, { "price", "금액" }, { "end_date", "만기일" }, { "oname", "거래처" },
                { "date", "이월일자" }, { "part", "구분" }, { "igname", "항목" }, { "ref_num", "코드" }, { "iname", "관련" } };
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gviewMain.Columns)
                col.Visible = col.FieldName != "num" && col.FieldName != "i_num";
            for (int i = 0; i < names.GetLength(0); i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = gviewMain.Columns.ColumnByFieldName(names[i, 0]);
                if (col != null) col.Caption = names[i, 1];
            }
        }

        /// <summary>
        /// Fills Combo_ref with the records an entry may point at: partners, employees or cards, as
        /// the relation of the item says; other relations take none.
        /// </summary>
        private void fill_ref(string relation)
        {
            Combo_ref.Properties.Items.Clear();
            ref_nums.Clear();
            DataTable list = null;
            if (relation == "거래처")
            {
                list = Dbconn.Db_basic_office("");
                foreach (DataRow r in list.Rows) { ref_nums.Add(r["num"].ToString()); Combo_ref.Properties.Items.Add(r["onames"].ToString() + " (" + r["ocode"].ToString() + ")"); }
            }
            else if (relation == "사원") list = Dbconn.quick_search_user("");
            else if (relation == "신용카드") list = Dbconn.quick_search_card("");
            if (list != null && relation != "거래처")
                foreach (DataRow r in list.Rows) { ref_nums.Add(r["num"].ToString()); Combo_ref.Properties.Items.Add(r["name"].ToString() + " (" + r["code"].ToString() + ")"); }
            Combo_ref.Enabled = ref_nums.Count > 0;
        }

        /// <summary>
        /// 채권채무이월: the items of the chosen kind, claims (iuact 2) or debts (iuact 4).
        /// </summary>
        private void fill_items()
        {
            items = Dbconn.Db_search_inout("", Combo_kind.Text == "채무이월" ? "채무" : "채권");
            Combo_item.Properties.Items.Clear();
            foreach (DataRow r in items.Rows) Combo_item.Properties.Items.Add(r["iuname"].ToString() + " [" + r["igname"].ToString() + "]");
            fill_ref("");
        }

        /// <summary>
        /// Clears the fields for a new entry.
        /// </summary>
        private void new_move()
        {
            num = -1;
            Combo_kind.SelectedIndex = 0;
            Datetime_date.DateTime = DateTime.Today;
            Datetime_end.DateTime = DateTime.Today;
            Text_number.Text = "";
            Text_price.Text = "";
            Combo_item.SelectedIndex = -1;
            Combo_ref.SelectedIndex = -1;
        }

        /// <summary>
        /// Puts the focused entry into the fields: a note as Db_move_bill lists it with its partner
        /// (Db_get_BILL_office), a claim or debt as Db_fix_inout reads it.
        /// </summary>
        private void input_move(DataRow dr)
        {
            try
            {
                if (dr == null) return;
                num = Convert.ToInt64(dr["num"]);
                if (type == "어음이월")
                {
                    Combo_kind.SelectedIndex = dr["type"].ToString() == "지급어음" ? 1 : 0;
                    Text_number.Text = dr["number"].ToString();
                    Text_price.Text = Dbconn.decom(dr["price"].ToString());
                    DateTime end;
                    if (DateTime.TryParse(dr["end_date"].ToString(), out end)) Datetime_end.DateTime = end;
                    if (dr["date"].ToString() != "") Datetime_date.DateTime = Convert.ToDateTime(dr["date"]);
                    Combo_ref.SelectedIndex = ref_nums.IndexOf(Dbconn.Db_get_BILL_office(num.ToString()));
                }
                else
                {
                    string[] data = Dbconn.Db_fix_inout(num.ToString());
                    Combo_kind.SelectedIndex = data[0] == "채무" ? 1 : 0;
                    for (int i = 0; i < items.Rows.Count; i++)
                        if (items.Rows[i]["num"].ToString() == data[7]) Combo_item.SelectedIndex = i;
                    Combo_ref.SelectedIndex = ref_nums.IndexOf(data[2]);
                    Text_price.Text = Dbconn.com_clong(data[4], false);
                    if (data[5] != null && data[5] != "") Datetime_date.DateTime = Convert.ToDateTime(data[5]);
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the fields: a new entry, or the one loaded, which the DBCONN methods write again
        /// under a new num. Notes go through Db_move_bill_update (with their ledger row), claims and
        /// debts through Db_move_inout_update.
        /// </summary>
        private bool save_move()
        {
            try
            {
                long price;
                if (!long.TryParse(Dbconn.decom(Text_price.Text.Trim()), out price) || price == 0)
                {
                    MessageBox.Show("이월금액을 숫자로 입력해 주십시요.", "경고");
                    Text_price.Focus();
                    return false;
                }
                string date = Datetime_date.DateTime.ToString("yyyy-MM-dd");
                string ref_num = Combo_ref.SelectedIndex < 0 ? "" : ref_nums[Combo_ref.SelectedIndex];
                if (type == "어음이월")
                {
                    if (Text_number.Text.Trim() == "")
                    {
                        MessageBox.Show("어음번호를 입력해 주십시요.", "경고");
                        Text_number.Focus();
                        return false;
                    }
                    if (ref_num == "")
                    {
                        MessageBox.Show("거래처를 선택해 주십시요.", "경고");
                        Combo_ref.Focus();
                        return false;
                    }
                    Dbconn.Db_move_bill_update(Combo_kind.SelectedIndex == 1 ? "22" : "21", Text_number.Text.Trim(), price.ToString(), Combo_ref.Text,
                        Datetime_end.DateTime.ToString("yyyy-MM-dd"), date, ref_num, num);
                }
                else
                {
                    if (Combo_item.SelectedIndex < 0)
                    {
                        MessageBox.Show("항목을 선택해 주십시요.", "경고");
                        Combo_item.Focus();
                        return false;
                    }
                    DataRow item = items.Rows[Combo_item.SelectedIndex];
                    Dbconn.Db_move_inout_update(new string[] { Combo_kind.Text, item["igname"].ToString(), ref_num, item["iuname"].ToString(), price.ToString(),
                        date, num.ToString(), item["num"].ToString(), item["relative"].ToString() });
                }
                fill_list();
                new_move();
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Deletes the focused carried-over row by its num, after asking.
        /// </summary>
        private void delete_move()
        {
            try
            {
                DataRow dr = gviewMain.GetFocusedDataRow();
                if (dr == null) return;
                if (MessageBox.Show("선택한 이월 자료를 삭제하시겠습니까?", "삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                if (type == "어음이월")
                    Dbconn.Db_move_bill_delete(Convert.ToInt64(dr["num"]));
                else
                    Dbconn.Db_move_inout_delete(Convert.ToInt64(dr["num"]));
                fill_list();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            new_move();
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            save_move();
        }

        private void Combo_kind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (type != "어음이월") fill_items();
        }

        private void Combo_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Combo_item.SelectedIndex >= 0) fill_ref(items.Rows[Combo_item.SelectedIndex]["relative"].ToString());
        }

        private void Button_fix_Click(object sender, EventArgs e)
        {
            input_move(gviewMain.GetFocusedDataRow());
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            delete_move();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTMOVE_KeyDown(object sender, KeyEventArgs e)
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
            this.Label_title = new DevExpress.XtraEditors.LabelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label_kind = new DevExpress.XtraEditors.LabelControl();
            this.Combo_kind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_date = new DevExpress.XtraEditors.DateEdit();
            this.label_number = new DevExpress.XtraEditors.LabelControl();
            this.Text_number = new DevExpress.XtraEditors.TextEdit();
            this.Combo_item = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_end = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_end = new DevExpress.XtraEditors.DateEdit();
            this.label_ref = new DevExpress.XtraEditors.LabelControl();
            this.Combo_ref = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_price = new DevExpress.XtraEditors.LabelControl();
            this.Text_price = new DevExpress.XtraEditors.TextEdit();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_fix = new DevExpress.XtraEditors.SimpleButton();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_title
            // 
            this.Label_title.Appearance.Font = new Font("굴림", 9F);
            this.Label_title.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_title.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_title.Location = new Point(8, 10);
            this.Label_title.Name = "Label_title";
            this.Label_title.Size = new Size(300, 14);
            this.Label_title.TabIndex = 0;
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 30);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(584, 250);
            this.gridMain.TabIndex = 1;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            this.gridMain.DoubleClick += new EventHandler(this.Button_fix_Click);
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl1.Controls.Add(this.label_kind);
            this.groupControl1.Controls.Add(this.Combo_kind);
            this.groupControl1.Controls.Add(this.label_date);
            this.groupControl1.Controls.Add(this.Datetime_date);
            this.groupControl1.Controls.Add(this.label_number);
            this.groupControl1.Controls.Add(this.Text_number);
            this.groupControl1.Controls.Add(this.Combo_item);
            this.groupControl1.Controls.Add(this.label_end);
            this.groupControl1.Controls.Add(this.Datetime_end);
            this.groupControl1.Controls.Add(this.label_ref);
            this.groupControl1.Controls.Add(this.Combo_ref);
            this.groupControl1.Controls.Add(this.label_price);
            this.groupControl1.Controls.Add(this.Text_price);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Location = new Point(8, 286);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(584, 88);
            this.groupControl1.TabIndex = 2;
            // 
            // label_kind
            // 
            this.label_kind.Appearance.Font = new Font("굴림", 9F);
            this.label_kind.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_kind.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_kind.Location = new Point(6, 11);
            this.label_kind.Name = "label_kind";
            this.label_kind.Size = new Size(60, 14);
            this.label_kind.TabIndex = 0;
            this.label_kind.Text = "구    분:";
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(300, 11);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 14);
            this.label_date.TabIndex = 1;
            this.label_date.Text = "이월일자:";
            // 
            // label_number
            // 
            this.label_number.Appearance.Font = new Font("굴림", 9F);
            this.label_number.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_number.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_number.Location = new Point(6, 37);
            this.label_number.Name = "label_number";
            this.label_number.Size = new Size(60, 14);
            this.label_number.TabIndex = 2;
            // 
            // label_end
            // 
            this.label_end.Appearance.Font = new Font("굴림", 9F);
            this.label_end.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_end.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_end.Location = new Point(300, 37);
            this.label_end.Name = "label_end";
            this.label_end.Size = new Size(60, 14);
            this.label_end.TabIndex = 3;
            this.label_end.Text = "만 기 일:";
            // 
            // label_ref
            // 
            this.label_ref.Appearance.Font = new Font("굴림", 9F);
            this.label_ref.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_ref.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_ref.Location = new Point(6, 63);
            this.label_ref.Name = "label_ref";
            this.label_ref.Size = new Size(60, 14);
            this.label_ref.TabIndex = 4;
            // 
            // label_price
            // 
            this.label_price.Appearance.Font = new Font("굴림", 9F);
            this.label_price.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_price.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_price.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_price.Location = new Point(300, 63);
            this.label_price.Name = "label_price";
            this.label_price.Size = new Size(60, 14);
            this.label_price.TabIndex = 5;
            this.label_price.Text = "이월금액:";
            // 
            // Combo_kind
            // 
            this.Combo_kind.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_kind.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Combo_kind.Properties.Appearance.Options.UseFont = true;
            this.Combo_kind.Location = new Point(72, 8);
            this.Combo_kind.Name = "Combo_kind";
            this.Combo_kind.Size = new Size(200, 20);
            this.Combo_kind.TabIndex = 6;
            // 
            // Datetime_date
            // 
            this.Datetime_date.EditValue = null;
            this.Datetime_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_date.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_date.Properties.Appearance.Options.UseFont = true;
            this.Datetime_date.Location = new Point(366, 8);
            this.Datetime_date.Name = "Datetime_date";
            this.Datetime_date.Size = new Size(120, 20);
            this.Datetime_date.TabIndex = 7;
            // 
            // Text_number
            // 
            this.Text_number.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Text_number.Properties.Appearance.Options.UseFont = true;
            this.Text_number.Location = new Point(72, 34);
            this.Text_number.Name = "Text_number";
            this.Text_number.Size = new Size(200, 20);
            this.Text_number.TabIndex = 8;
            // 
            // Combo_item
            // 
            this.Combo_item.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_item.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Combo_item.Properties.Appearance.Options.UseFont = true;
            this.Combo_item.Location = new Point(72, 34);
            this.Combo_item.Name = "Combo_item";
            this.Combo_item.Size = new Size(200, 20);
            this.Combo_item.TabIndex = 9;
            // 
            // Datetime_end
            // 
            this.Datetime_end.EditValue = null;
            this.Datetime_end.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_end.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_end.Properties.Appearance.Options.UseFont = true;
            this.Datetime_end.Location = new Point(366, 34);
            this.Datetime_end.Name = "Datetime_end";
            this.Datetime_end.Size = new Size(120, 20);
            this.Datetime_end.TabIndex = 10;
            // 
            // Combo_ref
            // 
            this.Combo_ref.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_ref.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Combo_ref.Properties.Appearance.Options.UseFont = true;
            this.Combo_ref.Location = new Point(72, 60);
            this.Combo_ref.Name = "Combo_ref";
            this.Combo_ref.Size = new Size(200, 20);
            this.Combo_ref.TabIndex = 11;
            // 
            // Text_price
            // 
            this.Text_price.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Text_price.Properties.Appearance.Options.UseFont = true;
            this.Text_price.Location = new Point(366, 60);
            this.Text_price.Name = "Text_price";
            this.Text_price.Size = new Size(120, 20);
            this.Text_price.TabIndex = 12;
            this.Combo_kind.SelectedIndexChanged += new EventHandler(this.Combo_kind_SelectedIndexChanged);
            this.Combo_item.SelectedIndexChanged += new EventHandler(this.Combo_item_SelectedIndexChanged);
            this.Text_price.Properties.MaxLength = 15;
            this.Text_number.Properties.MaxLength = 30;
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_add.Location = new Point(193, 382);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(75, 25);
            this.Button_add.TabIndex = 3;
            this.Button_add.Text = "새 입력";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // Button_fix
            // 
            this.Button_fix.Appearance.Font = new Font("굴림", 9F);
            this.Button_fix.Appearance.Options.UseFont = true;
            this.Button_fix.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_fix.Location = new Point(274, 382);
            this.Button_fix.Name = "Button_fix";
            this.Button_fix.Size = new Size(75, 25);
            this.Button_fix.TabIndex = 3;
            this.Button_fix.Text = "수 정";
            this.Button_fix.Click += new EventHandler(this.Button_fix_Click);
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.Location = new Point(355, 382);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 4;
            this.Button_save.Text = "저 장";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_delete.Location = new Point(436, 382);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 4;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(517, 382);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 5;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTMOVE
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(600, 414);
            this.Controls.Add(this.Label_title);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_fix);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_delete);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTMOVE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "이월";
            this.KeyDown += new KeyEventHandler(this.INPUTMOVE_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
