using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace selvalin
{
    /// <summary>
    /// The sales/purchase slip (매출전표, 매입전표): its state, the constructor, loading a stored slip
    /// for a fix or a copy (update_setting), the totals (fill_money), the tax of a line
    /// (tax_calculate), the payments (Call rows) and the save (save_input) through the DBCONN slip
    /// methods: Appear and BuySell for the header, BuySell_products and Last_price for the lines
    /// (which move the stock), Call for the payments (which with BuySell.total_price make the
    /// partner's balance).
    /// </summary>
    public partial class INPUTTRADE : DevExpress.XtraEditors.XtraForm
    {
        #region 선언
        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        /// <summary>
        /// 매출전표 or 매입전표; the first two characters pick the kind everywhere.
        /// </summary>
        private string type;
        /// <summary>
        /// The serial MAIN gives every window it opens.
        /// </summary>
        public string serial = "";
        /// <summary>
        /// True while MAIN loads a stored slip (update_setting and Show); fill_money waits for it.
        /// </summary>
        public bool updating = false;

        /// <summary>
        /// Appear/BuySell keyindex of the slip shown, -1 for a new slip.
        /// </summary>
        private long keyindex = -1;
        private string office_num = "0", officename = "";
        private string user_num = "0", username = "";
        private string memo_text = "", one_memo = "";
        private string relation_name = "";
        private string tax_number = "";
        private long tax_out = 0;
        private int tran_out = 0;
        private bool load_office = true;
        private bool form_exit = false;
        private bool keyup_block = false;
        private bool tranpreview = true, taxpreview = true, tax_print = true, tran_check = false, auto_card_amount = true;
        private int tax_count = 13;
        private int lang = 0;
        private int show_stock = 0;
        /// <summary>
        /// The display decimals of probe.xml that xml_loading reads (DBCONN.com formats with its own).
        /// </summary>
        private int u_num = 0, p_num = 0, u_pro = 0, p_pro = 0;
        private string price = "price";
        /// <summary>
        /// Ids of the quick-search list last filled (Listbox_office or Listbox_user).
        /// </summary>
        private int[] quick_num = new int[0];
        private string[] check = new string[5] { "", "", "", "", "" };
        private System.Xml.XmlTextReader tr;
        private DataTable dt_config;
        /// <summary>
        /// config.xml: window places (form) and the column layout of each slip kind.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// The statement data DataSet_input builds for Print_tran.
        /// </summary>
        private DataSet Ds_data;
        /// <summary>
        /// The lines of the slip, the grid's rows.
        /// </summary>
        private DataTable Dt_product;
        private DataTable Dt_tax;
        private DataTable dt;
        /// <summary>
        /// The payments of the slip: one row per Call entry, columns c0..c17 in the slots of
        /// DBCONN.Db_inout_call_input (c16 the Call num of a stored entry, "" for a new one).
        /// </summary>
        private DataSet decide_dataset;
        private DataTable decide_datatable;
        /// <summary>
        /// Call nums of stored payments removed from the list, deleted on save.
        /// </summary>
        private ArrayList del_call = new ArrayList();
        private ADDPRODUCT Addproduct;
        private INPUTMEMO inputmemo;
        private Form Inputamount;
        #endregion

        public INPUTTRADE(string type, MAIN Main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = Main;
            this.id = id;
            this.Dbconn = Dbconn;

            ds = new DataSet();
            try
            {
                ds.ReadXml(Application.StartupPath + "\\config.xml");
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
            xml_loading();

            Dt_product = new DataTable("product");
            foreach (string column in new string[] { "num", "pnum", "pcode", "pname", "pstandard", "pdstandard", "punit", "sub_type", "unit", "stock_price", "supply_price", "tax_price", "memo", "price_type" })
                Dt_product.Columns.Add(column);
            gridMain.DataSource = Dt_product;
            decide_dataset_set();

            string kind = type.Substring(0, 2);
            string call = kind == "매출" ? "수금" : "지급";
            menuItem1.Text = kind + "명세서";
            menuItem2.Text = kind + "처원장";
            menuItem3.Text = call + "명세서";
            menuItem4.Text = call + "현황";
            clean_up();
        }

        /// <summary>
        /// DBCONN.can_open is true when the user's level blocks this kind of slip (매출 or 매입).
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, "전표", type.Substring(0, 2)))
                {
                    XtraMessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
            return true;
        }

        #region 전표 불러오기
        /// <summary>
        /// Loads the stored slip keyindex: header (Db_trade_first), lines (Db_trade_products) and,
        /// with jin, its payments (Db_trade_call). A copy keeps the partner and the lines but is a
        /// new slip of today without payments, saved under a new keyindex.
        /// </summary>
        public void update_setting(long keyindex, bool jin, bool copy)
        {
            try
            {
                string[] first = Dbconn.Db_trade_first(keyindex);
                DataTable products = Dbconn.Db_trade_products(keyindex);
                this.keyindex = copy ? -1 : keyindex;

                DateTime date;
                dateTimePicker1.DateTime = (!copy && DateTime.TryParse(first[0], out date)) ? date : DateTime.Today;
                office_num = first[1] == "" ? "0" : first[1];
                officename = Textbox_office.Text = first[3];
                user_num = first[2] == "" ? "0" : first[2];
                username = Textbox_user.Text = first[4];
                int option;
                if (int.TryParse(first[5], out option) && option >= 1 && option <= Combobox_bamount.Properties.Items.Count)
                    Combobox_bamount.SelectedIndex = option - 1;
                Textbox_baamount.Text = first[8];
                Textbox_sale_price.Text = com_clong(first[6] == "" ? "0" : first[6], true);
                Textbox_betc_price.Text = com_clong(first[7] == "" ? "0" : first[7], true);
                Textbox_card_price.Text = com_clong(first[15] == "" ? "0" : first[15], true);
                memo_text = first[13];
                one_memo = first[14];
                if (office_num != "0") Fill_office_data(office_num);

                Dt_product.Rows.Clear();
                foreach (DataRow p in products.Rows)
                {
                    put_product(new string[] { p["p_num"].ToString(), p["pcode"].ToString(), p["pname"].ToString(), p["pstandard"].ToString(), p["pdstandard"].ToString(), p["punit"].ToString(),
                        p["unit"].ToString(), p["unit_price"].ToString(), p["sub_type"].ToString(), p["memo"].ToString(), p["price_type"].ToString() }, -1);
                }

                Listview_acount.Items.Clear();
                decide_dataset_set();
                if (!copy && jin) update_setting_call();

                tax_out = copy ? 0 : Dbconn.Db_get_tax_num(keyindex);
                // A fix starts unchanged; a copy is not stored yet.
                form_exit = !copy;
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Lists the stored payments (Call rows) of the slip; 계좌 rows are 은행 entries for
        /// Db_inout_call_input.
        /// </summary>
        private void update_setting_call()
        {
            try
            {
                if (keyindex == -1) return;
                DataTable calls = Dbconn.Db_trade_call(keyindex);
                foreach (DataRow row in calls.Rows)
                {
                    string[] call = new string[18];
                    for (int i = 0; i < call.Length; i++) call[i] = "";
                    call[0] = row["type"].ToString() == "계좌" ? "은행" : row["type"].ToString();
                    call[6] = row["call_type"].ToString();
                    call[7] = row["call_price"].ToString();
                    call[16] = row["num"].ToString();
                    call[17] = row["charge"].ToString();
                    string note = row["out_name"].ToString() != "" ? row["out_name"].ToString() : row["in_name"].ToString();
                    if (call[0] == "은행")
                    {
                        call[8] = row["out_num"].ToString();
                        call[9] = row["out_number"].ToString();
                        call[10] = row["in_num"].ToString();
                        call[11] = row["in_number"].ToString();
                        call[12] = row["call_option"].ToString();
                    }
                    else if (call[0] == "어음")
                    {
                        // Db_trade_call moves a note's in_num into card_per.
                        call[5] = row["out_num"].ToString();
                        call[8] = row["call_option"].ToString();
                        call[10] = row["card_per"].ToString();
                        note = row["out_num"].ToString();
                    }
                    else if (call[0] == "카드")
                    {
                        call[5] = row["out_num"].ToString();
                        call[8] = row["call_option"].ToString();
                        call[9] = row["card_per"].ToString();
                    }
                    add_call_row(call, note);
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Starts an empty payment list.
        /// </summary>
        private void decide_dataset_set()
        {
            decide_dataset = new DataSet("decide");
            decide_datatable = decide_dataset.Tables.Add("decide");
            for (int i = 0; i < 18; i++) decide_datatable.Columns.Add("c" + i);
            del_call = new ArrayList();
        }

        /// <summary>
        /// Adds a payment typed on the slip: acount_temp[0] is the direction (1 입금, 2 출금, the
        /// cash call_type) and [1] the amount; kind is 현금.
        /// </summary>
        private void acount_add(string[] acount_temp, string kind)
        {
            string[] call = new string[18];
            for (int i = 0; i < call.Length; i++) call[i] = "";
            call[0] = kind;
            call[6] = acount_temp[0];
            call[7] = Dbconn.ConvertInt64(decom(acount_temp[1])).ToString();
            call[17] = "0";
            add_call_row(call, acount_temp[2]);
            form_exit = false;
        }

        private void add_call_row(string[] call, string note)
        {
            DataRow row = decide_datatable.Rows.Add(call);
            ListViewItem item = new ListViewItem(new string[] { call[0], com_clong(call[7], true), note });
            item.Tag = row;
            Listview_acount.Items.Add(item);
        }

        /// <summary>
        /// +1 for a payment toward the slip (money in on a sale, out on a purchase), -1 the other
        /// way, as nright_ngive counts the call types.
        /// </summary>
        private int call_sign(string call_type)
        {
            bool money_in = Array.IndexOf(new string[] { "1", "13", "21", "31" }, call_type) >= 0;
            bool money_out = Array.IndexOf(new string[] { "2", "14", "22", "23", "32" }, call_type) >= 0;
            if (!money_in && !money_out) return 0;
            return (money_in == (type.Substring(0, 2) == "매출")) ? 1 : -1;
        }

        private void Listview_acount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || Listview_acount.SelectedItems.Count == 0) return;
            ListViewItem item = Listview_acount.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            if (row["c16"].ToString() != "") del_call.Add(row["c16"].ToString());
            decide_datatable.Rows.Remove(row);
            item.Remove();
            form_exit = false;
            fill_money("");
        }
        #endregion

        #region 기본값
        /// <summary>
        /// A new slip: today, no lines or payments, the tax kind and the partner the settings name.
        /// </summary>
        private void default_setting()
        {
            // clean_up turns the previews off; every new slip takes them from the settings again.
            xml_loading();
            dateTimePicker1.DateTime = DateTime.Today;
            Dt_product.Rows.Clear();
            Listview_acount.Items.Clear();
            decide_dataset_set();
            Textbox_baamount.Text = "10";
            int tax;
            if (int.TryParse(dt_config.Rows[0]["taxdefault"].ToString(), out tax) && tax >= 0 && tax < Combobox_bamount.Properties.Items.Count)
                Combobox_bamount.SelectedIndex = tax;
            else
                Combobox_bamount.SelectedIndex = 0;
            string pre = type.Substring(0, 2) == "매출" ? "s" : "b";
            string num = dt_config.Rows[0][pre + "officenum"].ToString().Trim();
            if (num != "" && num != "0")
                set_office(num, dt_config.Rows[0][pre + "office"].ToString().Trim());
            fill_money("");
        }

        /// <summary>
        /// Sets the partner with its employee and last tax kind, as the partner lists do.
        /// </summary>
        private void set_office(string num, string name)
        {
            office_num = num;
            officename = Textbox_office.Text = name;
            Fill_office_data(num);
            string[] temp = Dbconn.Db_office_user(num);
            user_num = temp[0];
            username = Textbox_user.Text = temp[1];
            int tax = Dbconn.load_tax(num);
            if (tax > 0 && tax <= Combobox_bamount.Properties.Items.Count) Combobox_bamount.SelectedIndex = tax - 1;
        }

        /// <summary>
        /// Partner limit, phone, fax, last trade date, receivable and payable (Db_load_office_data).
        /// </summary>
        private void Fill_office_data(string num)
        {
            try
            {
                string[] o = Dbconn.Db_load_office_data(num);
                Textbox_olimit_price.Text = com_clong(o[0] ?? "", true);
                Textbox_ophone.Text = o[1] ?? "";
                Textbox_ofax.Text = o[2] ?? "";
                Textbox_ordate.Text = o[3] ?? "";
                Textbox_adabt.Text = com_clong(o[4] ?? "", true);
                Textbox_ogive.Text = com_clong(o[5] ?? "", true);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Applies the column widths and order stored under 매출전표 / 매입전표 in config.xml (the
        /// layout save_form writes): "visible" is the VisibleIndex, -1 hidden.
        /// </summary>
        private void Loading_form()
        {
            try
            {
                string name = type.Substring(0, 2) + "전표";
                if (!ds.Tables.Contains(name)) return;
                DataRow[] rows = ds.Tables[name].Select();
                Array.Sort(rows, (a, b) => to_double(a["visible"]).CompareTo(to_double(b["visible"])));
                foreach (DataRow row in rows)
                {
                    foreach (GridColumn col in gviewMain.Columns)
                    {
                        if (col.Tag == null || col.Tag.ToString() != row["item"].ToString()) continue;
                        int width, visible;
                        if (int.TryParse(row["width"].ToString(), out width) && width > 0) col.Width = width;
                        if (int.TryParse(row["visible"].ToString(), out visible)) col.VisibleIndex = visible;
                        break;
                    }
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
        #endregion

        #region 상품 줄
        /// <summary>
        /// Puts a line into the slip (ADDPRODUCT, the barcode box, a loaded slip): line is 0 pnum,
        /// 1 pcode, 2 pname, 3 pstandard, 4 pdstandard, 5 punit, 6 quantity, 7 unit price, 8 sub_type
        /// ("" for the kind's plain line: 1 매출, 7 매입), 9 memo, 10 price type. row is the line to
        /// replace, -1 for a new one.
        /// </summary>
        internal void put_product(string[] line, int row)
        {
            DataRow dr = (row >= 0 && row < Dt_product.Rows.Count) ? Dt_product.Rows[row] : Dt_product.NewRow();
            dr["pnum"] = line[0];
            dr["pcode"] = line[1];
            dr["pname"] = line[2];
            dr["pstandard"] = line[3];
            dr["pdstandard"] = line[4];
            dr["punit"] = line[5];
            dr["unit"] = com(to_double(line[6]).ToString(), false, "unit");
            dr["stock_price"] = com(to_double(line[7]).ToString(), false, price);
            dr["sub_type"] = line[8] != "" ? line[8] : (type.Substring(0, 2) == "매입" ? "7" : "1");
            dr["memo"] = line[9];
            dr["price_type"] = line[10];
            retax_row(dr);
            if (dr.RowState == DataRowState.Detached)
            {
                dr["num"] = Dt_product.Rows.Count + 1;
                Dt_product.Rows.Add(dr);
            }
            form_exit = false;
            fill_money("");
        }

        /// <summary>
        /// Supply and tax of a line from its quantity and unit price.
        /// </summary>
        private void retax_row(DataRow dr)
        {
            string[] tax_temp = tax_calculate((to_double(dr["stock_price"]) * to_double(dr["unit"])).ToString());
            dr["supply_price"] = tax_temp[0];
            dr["tax_price"] = tax_temp[1];
        }

        /// <summary>
        /// Splits an amount into {supply, tax} by the slip's tax kind: 부가세별도 adds the rate on top,
        /// 부가세포함 takes the tax out of the amount (the tax is the rest, so both add up to the
        /// amount), the others carry no tax. Amounts are rounded half away from zero to
        /// DBCONN.dot decimals (0: whole won), as DBCONN.tax_calcu2 rounds the stored lines.
        /// </summary>
        private string[] tax_calculate(string amount)
        {
            string[] tax = { "0", "0" };
            try
            {
                int dot = Math.Max(0, Math.Min(Dbconn.dot, 10));
                double total = Math.Round(to_double(amount), dot, MidpointRounding.AwayFromZero);
                double rate = to_double(Textbox_baamount.Text);
                switch (Combobox_bamount.SelectedIndex)
                {
                    case 0:
                        tax[0] = total.ToString();
                        tax[1] = Math.Round(total * rate / 100, dot, MidpointRounding.AwayFromZero).ToString();
                        break;
                    case 1:
                        double supply = Math.Round(total / (1 + rate / 100), dot, MidpointRounding.AwayFromZero);
                        tax[0] = supply.ToString();
                        tax[1] = Math.Round(total - supply, dot, MidpointRounding.AwayFromZero).ToString();
                        break;
                    default:
                        tax[0] = total.ToString();
                        break;
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
            return tax;
        }

        private void tax_option_Changed(object sender, EventArgs e)
        {
            if (Dt_product == null || updating) return;
            foreach (DataRow dr in Dt_product.Rows) retax_row(dr);
            fill_money("");
        }

        /// <summary>
        /// Recomputes the totals: lines (returns count minus, 기증/대여/샘플 not at all), discount,
        /// costs, card fee, the payments and what is left unpaid. It waits while MAIN loads a slip.
        /// </summary>
        public void fill_money(string option)
        {
            if (updating || Dt_product == null) return;
            try
            {
                double supply = 0, tax = 0, right = 0;
                for (int i = 0; i < Dt_product.Rows.Count; i++)
                {
                    DataRow dr = Dt_product.Rows[i];
                    if (dr["num"].ToString() != (i + 1).ToString()) dr["num"] = i + 1;
                    int sub = (int)to_double(dr["sub_type"]);
                    if (sub == 3 || sub == 4 || sub == 5 || sub == 9 || sub == 10 || sub == 11) continue;
                    int sign = (sub == 2 || sub == 8) ? -1 : 1;
                    supply += sign * to_double(dr["supply_price"]);
                    tax += sign * to_double(dr["tax_price"]);
                }
                foreach (DataRow call in decide_datatable.Rows)
                    right += call_sign(call["c6"].ToString()) * to_double(call["c7"]);
                double total = supply + tax - money(Textbox_sale_price) + money(Textbox_betc_price) + money(Textbox_card_price);

                Textbox_bsupply_price.Text = com_clong(supply.ToString(), true);
                Textbox_amount.Text = com_clong(tax.ToString(), true);
                Textbox_bproduct_price.Text = com_clong((supply + tax).ToString(), true);
                Textbox_sale_price.Text = com_clong(money(Textbox_sale_price).ToString(), true);
                Textbox_betc_price.Text = com_clong(money(Textbox_betc_price).ToString(), true);
                Textbox_card_price.Text = com_clong(money(Textbox_card_price).ToString(), true);
                Textbox_bprice.Text = com_clong(total.ToString(), true);
                Textbox_bright_price.Text = com_clong(right.ToString(), true);
                Textbox_bnright_price.Text = com_clong((total - right).ToString(), true);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
        #endregion

        #region 저장
        /// <summary>
        /// Stores the slip. A new one gets its keyindex from Appear (Db_appear_input) and a BuySell
        /// row (Db_buysell_input); a stored one is rewritten (Db_buysell_updates) after its lines
        /// (delete_products_part, which gives their stock back) and its Inout rows
        /// (delete_call_key) are cleared. Then every line goes in through Db_buysell_product_input
        /// (stock and last price) and every payment through Db_inout_call_input.
        /// </summary>
        private bool save_input()
        {
            try
            {
                if (office_num == "" || office_num == "0")
                {
                    XtraMessageBox.Show("거래처를 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Textbox_office.Focus();
                    return false;
                }
                if (Dt_product.Rows.Count == 0)
                {
                    XtraMessageBox.Show("입력된 상품이 없습니다.\n상품을 추가해 주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                fill_money("");
                if (!check_limits()) return false;

                string atype = type.Substring(0, 2) == "매출" ? "2" : "1";
                string date = dateTimePicker1.DateTime.ToString("u").Substring(0, 10);
                string amount_option = (Math.Max(Combobox_bamount.SelectedIndex, 0) + 1).ToString();
                string rate = to_double(Textbox_baamount.Text).ToString();
                if (user_num == null || user_num.Trim() == "") user_num = "0";

                string[] db_input = new string[19];
                for (int i = 0; i < db_input.Length; i++) db_input[i] = "";
                db_input[0] = date;
                db_input[1] = office_num;
                db_input[2] = user_num;
                db_input[3] = amount_option;
                db_input[4] = whole(Textbox_bsupply_price);
                db_input[5] = whole(Textbox_amount);
                db_input[6] = whole(Textbox_sale_price);
                db_input[7] = whole(Textbox_bproduct_price);
                db_input[8] = whole(Textbox_betc_price);
                db_input[9] = whole(Textbox_card_price);
                db_input[10] = whole(Textbox_bprice);
                db_input[11] = atype;
                db_input[14] = rate;
                db_input[15] = memo_text ?? "";
                db_input[16] = whole(Textbox_bright_price);
                db_input[17] = whole(Textbox_bnright_price);
                db_input[18] = one_memo ?? "";

                if (keyindex != -1 && !Dbconn.Db_appear_check(keyindex))
                {
                    Dbconn.keyindex = keyindex;
                    if (!Dbconn.Db_buysell_updates(db_input, keyindex)) return false;
                    Dbconn.delete_products_part(keyindex);
                    Dbconn.delete_call_key(keyindex);
                }
                else
                {
                    keyindex = Dbconn.Db_appear_input(date, Convert.ToInt32(atype));
                    if (keyindex == 0 || !Dbconn.Db_buysell_input(db_input, keyindex))
                    {
                        keyindex = -1;
                        return false;
                    }
                    // Stored payments belong to the slip they were read from, not to this one.
                    foreach (DataRow call in decide_datatable.Rows) call["c16"] = "";
                    del_call.Clear();
                }

                for (int i = 0; i < Dt_product.Rows.Count; i++)
                {
                    DataRow dr = Dt_product.Rows[i];
                    string[] line = new string[15];
                    line[0] = dr["pnum"].ToString();
                    line[1] = office_num;
                    line[2] = user_num;
                    line[3] = to_double(dr["unit"]).ToString();
                    line[4] = to_double(dr["stock_price"]).ToString();
                    line[5] = amount_option;
                    line[6] = dr["sub_type"].ToString();
                    line[7] = "";
                    line[8] = date;
                    line[9] = atype;
                    line[10] = rate;
                    line[11] = to_double(dr["supply_price"]).ToString();
                    line[12] = to_double(dr["tax_price"]).ToString();
                    line[13] = dr["price_type"].ToString();
                    line[14] = dr["memo"].ToString();
                    Dbconn.Db_buysell_product_input(line, i, keyindex);
                }

                foreach (string num in del_call) Dbconn.delete_call_num(num);
                foreach (DataRow row in decide_datatable.Rows)
                {
                    string[] call = new string[18];
                    for (int i = 0; i < call.Length; i++) call[i] = row[i].ToString();
                    call[1] = atype;
                    call[2] = date;
                    call[3] = office_num;
                    call[4] = user_num;
                    Dbconn.Db_inout_call_input(call, keyindex);
                }
                // The list is read back so that the new entries carry their Call num.
                Listview_acount.Items.Clear();
                decide_dataset_set();
                update_setting_call();
                fill_money("");

                Dbconn.keyindex = keyindex;
                form_exit = true;
                return true;
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
            return false;
        }

        /// <summary>
        /// The checks the settings ask for on a sales slip: the partner's credit limit (limitprice)
        /// and the stock on hand (remainunit); each only warns and lets the user go on.
        /// </summary>
        private bool check_limits()
        {
            if (type.Substring(0, 2) != "매출") return true;
            if (dt_config.Rows[0]["limitprice"].ToString() == "True")
            {
                double limit = money(Textbox_olimit_price);
                if (limit > 0 && money(Textbox_adabt) + money(Textbox_bnright_price) > limit)
                {
                    if (XtraMessageBox.Show("거래처의 여신한도를 초과합니다.\n\n그래도 저장하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return false;
                }
            }
            if (dt_config.Rows[0]["remainunit"].ToString() == "True")
            {
                foreach (DataRow dr in Dt_product.Rows)
                {
                    if (dr["sub_type"].ToString() == "8") continue;
                    DataTable infor = Dbconn.Db_product_info(dr["pnum"].ToString(), "0", "매출");
                    if (infor.Rows.Count > 0 && to_double(infor.Rows[0]["pnow_unit"]) < to_double(dr["unit"]))
                    {
                        if (XtraMessageBox.Show("[" + dr["pname"] + "] 상품의 재고가 부족합니다.\n\n그래도 저장하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 거래명세서
        /// <summary>
        /// The statement data of the slip for Print_tran, in the tables clsTran builds: checklist,
        /// users (this company and the partner; swapped on a purchase slip, where the partner
        /// supplies), datas (the lines, fee/discount/cost lines, the memo line, page padding),
        /// datas1 (totals), other (date, number, balances) and tran_sub (page subtotals).
        /// </summary>
        private void DataSet_input(string print_type)
        {
            try
            {
                DataRow config = dt_config.Rows[0];
                int per_page = tax_count > 0 ? tax_count : 13;
                Ds_data = new DataSet();

                DataTable Dt_check = new DataTable("checklist");
                for (int i = 1; i <= 5; i++) Dt_check.Columns.Add("check" + i);
                Dt_check.Rows.Add(check);

                DataTable Dt_users = Dbconn.Crystal_member(office_num, (int)tax_out, false);
                if (type.Substring(0, 2) != "매출")
                {
                    DataRow u = Dt_users.Rows[0];
                    foreach (string c in new string[] { "number", "names", "name", "phone", "address", "option1", "option2" })
                    {
                        object temp = u["s" + c];
                        u["s" + c] = u["c" + c];
                        u["c" + c] = temp;
                    }
                    u["sfax"] = "";
                    u["office"] = "";
                    u["stamp"] = DBNull.Value;
                }

                DataTable Dt_datas = new DataTable("datas");
                foreach (string c in new string[] { "번호", "구분", "상품명", "규격", "상세규격", "단위", "수량", "단가", "공급가액", "세액", "메모", "pnum", "제품코드", "numbers" })
                    Dt_datas.Columns.Add(c);
                for (int i = 0; i < Dt_product.Rows.Count; i++)
                {
                    DataRow p = Dt_product.Rows[i];
                    DataRow d = Dt_datas.NewRow();
                    int sign = (p["sub_type"].ToString() == "2" || p["sub_type"].ToString() == "8") ? -1 : 1;
                    d["번호"] = p["num"];
                    d["구분"] = Convert_type2((int)to_double(p["sub_type"]));
                    d["상품명"] = p["pname"];
                    d["규격"] = p["pstandard"];
                    d["상세규격"] = p["pdstandard"];
                    d["단위"] = p["punit"];
                    d["수량"] = com((sign * to_double(p["unit"])).ToString(), true, "unit");
                    d["단가"] = com(p["stock_price"].ToString(), true, "price");
                    d["공급가액"] = com_clong((sign * to_double(p["supply_price"])).ToString(), true);
                    d["세액"] = com_clong((sign * to_double(p["tax_price"])).ToString(), true);
                    d["메모"] = p["memo"];
                    d["pnum"] = p["pnum"];
                    d["제품코드"] = p["pcode"];
                    d["numbers"] = i + 1;
                    Dt_datas.Rows.Add(d);
                }
                if (money(Textbox_card_price) != 0) extra_line(Dt_datas, "카드수수료", money(Textbox_card_price));
                if (money(Textbox_sale_price) != 0) extra_line(Dt_datas, "할인액", -money(Textbox_sale_price));
                if (money(Textbox_betc_price) != 0) extra_line(Dt_datas, "제비용", money(Textbox_betc_price));
                if ((one_memo ?? "") != "" || Dt_datas.Rows.Count == 0)
                    blank_line(Dt_datas)["제품코드"] = one_memo ?? "";
                else if (config["tranmemocheck"].ToString() == "True")
                    blank_line(Dt_datas)["제품코드"] = config["tranmemo"];

                // Page subtotals: tranresult 0 sums each page, another value runs on from the first
                // page, 2 leaves them blank.
                DataTable Dt_transub = new DataTable("tran_sub");
                foreach (string c in new string[] { "all_supply", "all_tax", "all_total", "sub_num" }) Dt_transub.Columns.Add(c);
                if (Dt_product.Rows.Count != 0)
                {
                    double sup = 0, vat = 0;
                    int page = 0;
                    string result = config["tranresult"].ToString();
                    for (int i = 0; i < Dt_datas.Rows.Count; i++)
                    {
                        if (i != 0 && i % per_page == 0)
                        {
                            if (result == "2") Dt_transub.Rows.Add(" ", " ", " ", page);
                            else Dt_transub.Rows.Add(com_clong(sup.ToString(), true), config["trantax"].ToString() == "True" ? com_clong(vat.ToString(), true) : "", com_clong((sup + vat).ToString(), true), page);
                            if (result == "0") sup = vat = 0;
                            page++;
                        }
                        string kind = Dt_datas.Rows[i]["구분"].ToString();
                        if (kind == "샘플" || kind == "대여" || kind == "기증") continue;
                        sup += to_double(Dt_datas.Rows[i]["공급가액"]);
                        vat += to_double(Dt_datas.Rows[i]["세액"]);
                    }
                    Dt_transub.Rows.Add(com_clong(sup.ToString(), true), com_clong(vat.ToString(), true), com_clong((sup + vat).ToString(), true), page);
                    while (Dt_datas.Rows.Count % per_page != 0) blank_line(Dt_datas);
                }
                // 번호 becomes the page of the row.
                for (int i = 0; i < Dt_datas.Rows.Count; i++)
                    Dt_datas.Rows[i]["번호"] = tran_check ? i / 48 : i / per_page;

                DataTable Dt_datas1 = Dbconn.Make_datas();
                double amount = money(Textbox_amount);
                Dt_datas1.Rows[0]["sum_supply"] = com((money(Textbox_bprice) - amount).ToString(), true, "price");
                Dt_datas1.Rows[0]["sum_tex"] = com(amount.ToString(), true, "price");
                Dt_datas1.Rows[0]["tex_total"] = com(amount.ToString(), true, "price");

                DataTable Dt_other = new DataTable("other");
                foreach (string c in new string[] { "year", "month", "day", "tran_number", "tran_bremain", "tran_remain", "tax_check" }) Dt_other.Columns.Add(c);
                DateTime date = dateTimePicker1.DateTime;
                double before = Dbconn.tran_office_nright(office_num, date.ToString("u").Substring(0, 10), keyindex, config["tranremain3"].ToString());
                Dt_other.Rows.Add(date.Year.ToString(), date.Month.ToString(), date.Day.ToString(), tax_number,
                    config["tranremain1"].ToString() == "True" ? com_clong(before.ToString(), true) : "",
                    config["tranremain2"].ToString() == "True" ? com_clong((before + money(Textbox_bnright_price)).ToString(), true) : "",
                    config["trantax"].ToString() == "True" ? "true" : "false");

                Ds_data.Tables.Add(Dt_check);
                Ds_data.Tables.Add(Dt_users);
                Ds_data.Tables.Add(Dt_datas);
                Ds_data.Tables.Add(Dt_datas1);
                Ds_data.Tables.Add(Dt_other);
                Ds_data.Tables.Add(Dt_transub);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        private DataRow blank_line(DataTable table)
        {
            DataRow dr = table.NewRow();
            for (int i = 0; i < table.Columns.Count; i++) dr[i] = "";
            table.Rows.Add(dr);
            return dr;
        }

        private void extra_line(DataTable table, string name, double value)
        {
            DataRow dr = blank_line(table);
            dr["번호"] = 0;
            dr["상품명"] = name;
            dr["공급가액"] = com_clong(value.ToString(), true);
        }

        /// <summary>
        /// Records the statement of the slip (its Tran row, as the daily list reads it, with the
        /// printed lines) and puts its number into the print data.
        /// </summary>
        private void tran_list_add()
        {
            Ds_data.Tables["other"].Rows[0]["tran_number"] = Dbconn.tran_list_add(keyindex, office_num, Dbconn.ConvertInt64(decom(Textbox_bsupply_price.Text)),
                Dbconn.ConvertInt64(decom(Textbox_amount.Text)), dateTimePicker1.DateTime.ToString("u").Substring(0, 10), Ds_data.Tables["datas"]);
        }
        #endregion

        #region 세금계산서
        /// <summary>
        /// The invoice data of the slip (the New_tax columns, as clsTran.setting_tax shapes them):
        /// date, number, partner, totals and the first four lines.
        /// </summary>
        private void setting_tax()
        {
            Dt_tax = new DataTable("tax");
            foreach (string c in new string[] { "pdate", "tax_number", "o_num", "supply_price", "tax_price", "total_price", "memos" }) Dt_tax.Columns.Add(c);
            foreach (string c in new string[] { "month_", "day_", "product_", "unit_", "price_", "supply_", "tax_" })
                for (int i = 0; i < 4; i++) Dt_tax.Columns.Add(c + i);
            DataRow dr = Dt_tax.NewRow();
            DateTime date = dateTimePicker1.DateTime;
            dr["pdate"] = date.ToString("u").Substring(0, 10);
            dr["tax_number"] = tax_number;
            dr["o_num"] = office_num;
            dr["supply_price"] = whole(Textbox_bsupply_price);
            dr["tax_price"] = whole(Textbox_amount);
            dr["total_price"] = (money(Textbox_bsupply_price) + money(Textbox_amount)).ToString();
            dr["memos"] = one_memo ?? "";
            for (int i = 0; i < 4 && i < Dt_product.Rows.Count; i++)
            {
                DataRow p = Dt_product.Rows[i];
                dr["month_" + i] = date.Month.ToString().PadLeft(2, '0');
                dr["day_" + i] = date.Day.ToString().PadLeft(2, '0');
                dr["product_" + i] = (p["pname"] + " " + p["pstandard"]).Trim();
                dr["unit_" + i] = p["unit"];
                dr["price_" + i] = p["stock_price"];
                dr["supply_" + i] = p["supply_price"];
                dr["tax_" + i] = p["tax_price"];
            }
            Dt_tax.Rows.Add(dr);
        }

        /// <summary>
        /// Writes the invoice tax_out from Dt_tax through DBCONN.Db_New_tax_save.
        /// </summary>
        private void save_tax()
        {
            // The invoice's parties, write and pay kinds and tax option are the codes the tax
            // invoice windows (NewTax2, FORMTAX) keep in New_tax.
            string atype = type.Substring(0, 2) == "매입" ? "1" : "2";
            DataRow t = Dt_tax.Rows[0];
            if (tax_number == "") t["tax_number"] = tax_number = Dbconn.Db_tax_serial(dateTimePicker1.DateTime.ToString("yyyy-MM-"), atype);
            // A new invoice takes this company (s*) and the partner (c*) from Crystal_member, the
            // supplier (mo*) being this company on a sale; an existing one keeps its saved parties.
            DataTable saved = load_office ? null : Dbconn.Db_tax_load((int)tax_out);
            DataRow u = Dbconn.Crystal_member(office_num, (int)tax_out, false).Rows[0];
            string[] party = { "serial", "names", "name", "address1", "address2", "option1", "option2", "email" };
            string[] member = { "number", "names", "name", "address", "", "option1", "option2", "" };
            OleDbCommand comm = new OleDbCommand();
            comm.Connection = Dbconn.Oledbconn;
            foreach (string side in new string[] { "mo", "o" })
            {
                string from = (side == "mo") == (atype == "2") ? "s" : "c";
                for (int i = 0; i < party.Length; i++)
                {
                    object value = member[i] != "" ? u[from + member[i]] : (from == "c" && party[i] == "email" ? u["email"] : "");
                    if (saved != null && saved.Rows.Count > 0) value = saved.Rows[0][side + party[i]];
                    comm.Parameters.AddWithValue("@" + side + party[i], value.ToString());
                }
            }
            long vat = Dbconn.ConvertInt64(t["tax_price"]);
            comm.Parameters.AddWithValue("@pdate", t["pdate"].ToString());
            comm.Parameters.AddWithValue("@tax_number", tax_number);
            comm.Parameters.AddWithValue("@write_type", 2);
            comm.Parameters.AddWithValue("@pay_type", 2);
            comm.Parameters.AddWithValue("@search_date1", t["pdate"].ToString());
            comm.Parameters.AddWithValue("@search_date2", t["pdate"].ToString());
            comm.Parameters.AddWithValue("@search_option1", 1);
            comm.Parameters.AddWithValue("@search_option2", 5);
            comm.Parameters.AddWithValue("@o_num", Dbconn.ConvertInt64(office_num));
            comm.Parameters.AddWithValue("@detail_type", 0L);
            comm.Parameters.AddWithValue("@memos", t["memos"].ToString());
            comm.Parameters.AddWithValue("@tax_option", vat == 0 ? 3L : 1L);
            comm.Parameters.AddWithValue("@tax", vat == 0 ? 0 : 10);
            comm.Parameters.AddWithValue("@supply_price", Dbconn.ConvertInt64(t["supply_price"]));
            comm.Parameters.AddWithValue("@tax_price", vat);
            comm.Parameters.AddWithValue("@total_price", Dbconn.ConvertInt64(t["total_price"]));
            for (int i = 0; i < 4; i++)
                foreach (string c in new string[] { "month_", "day_", "product_", "unit_", "price_", "supply_", "tax_" })
                    comm.Parameters.AddWithValue("@" + c + i, t[c + i].ToString());
            comm.Parameters.AddWithValue("@bfo_issu_seqno", "");
            comm.Parameters.AddWithValue("@bfo_issu_id", "");
            comm.Parameters.AddWithValue("@MODY_CODE", "");
            comm.Parameters.AddWithValue("@tax_option_sub", 0);
            Dbconn.Db_tax_buysell(keyindex.ToString(), tax_out);
            Dbconn.Db_New_tax_save(comm, tax_out, atype);
        }
        #endregion

        #region 이벤트
        private void Button_addproduct_Click(object sender, EventArgs e)
        {
            add_product();
        }

        private void Item_product_fix_Click(object sender, EventArgs e)
        {
            fix_product(false);
        }

        private void Button_search_office_Click(object sender, EventArgs e)
        {
            // A click is no key's release: the guard a save leaves for the customer box is not for it.
            keyup_block = false;
            Textbox_office_KeyUp(sender, new KeyEventArgs(Keys.F12));
        }

        private void Button_search_user_Click(object sender, EventArgs e)
        {
            Textbox_user_KeyUp(sender, new KeyEventArgs(Keys.F12));
        }

        /// <summary>
        /// The 현금결제 button pays what is left in cash; Enter in 제비용 offers it when the autocash
        /// setting is on (call_check).
        /// </summary>
        private void Button_cash_Click(object sender, EventArgs e)
        {
            if (sender == Button_cash)
            {
                fill_money("");
                if (money(Textbox_bnright_price) > 0)
                {
                    string[] acount_temp = new string[14] { type.Substring(0, 2) == "매입" ? "2" : "1", decom(Textbox_bnright_price.Text), "현금", "", "", "", "", "", "", "", "", "", "", "" };
                    acount_add(acount_temp, "현금");
                    fill_money("");
                }
            }
            else
                call_check();
            Button_savego.Focus();
        }

        private void Link_relation_Click(object sender, EventArgs e)
        {
            Context_relation.Show(Link_relation, new Point(0, Link_relation.Height));
        }

        private void Textbox_price_Leave(object sender, EventArgs e)
        {
            fill_money("");
        }

        /// <summary>
        /// A partner barcode (Db_search_obacode) sets the partner.
        /// </summary>
        private void Textbox_obacode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || Textbox_obacode.Text.Trim() == "") return;
            try
            {
                string[] office = Dbconn.Db_search_obacode(Textbox_obacode.Text.Trim(), type.Substring(0, 2));
                Textbox_obacode.Text = "";
                if (office[0] == "0")
                {
                    XtraMessageBox.Show("등록되지 않은 거래처 바코드입니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                set_office(office[0], office[1]);
                form_exit = false;
                Textbox_pbacode.Focus();
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// A product barcode (Db_search_pbacode) adds a line of one at the price the settings pick
        /// (sunit1 without a partner, sunit2 with one: 입고가, 도매가, 소매가, 최종단가); the add setting
        /// decides whether it adds to an equal line, makes a new one or opens the product window.
        /// </summary>
        private void Textbox_pbacode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || Textbox_pbacode.Text.Trim() == "") return;
            try
            {
                string[] p = Dbconn.Db_search_pbacode(Textbox_pbacode.Text.Trim(), type.Substring(0, 2), office_num);
                Textbox_pbacode.Text = "";
                if (p[0] == "0")
                {
                    XtraMessageBox.Show("등록되지 않은 상품 바코드입니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string pre = type.Substring(0, 2) == "매출" ? "s" : "b";
                string add = dt_config.Rows[0][pre + "addproduct"].ToString();
                if (add == "2")
                {
                    add_product();
                    return;
                }
                int unit;
                if (!int.TryParse(dt_config.Rows[0][pre + (office_num == "0" ? "unit1" : "unit2")].ToString(), out unit) || unit < 0 || unit > 3) unit = 0;
                string[] price_types = { "입고가", "도매가", "소매가(소비자가)", "최종단가" };
                string plain = type.Substring(0, 2) == "매입" ? "7" : "1";
                if (add == "0")
                {
                    for (int i = 0; i < Dt_product.Rows.Count; i++)
                    {
                        DataRow dr = Dt_product.Rows[i];
                        if (dr["pnum"].ToString() == p[0] && dr["sub_type"].ToString() == plain)
                        {
                            dr["unit"] = com((to_double(dr["unit"]) + 1).ToString(), false, "unit");
                            retax_row(dr);
                            form_exit = false;
                            fill_money("");
                            return;
                        }
                    }
                }
                put_product(new string[] { p[0], p[1], p[2], p[3], p[4], p[5], "1", p[6 + unit], plain, "", price_types[unit] }, -1);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Stock, proper stock and the last trade of the focused line's product with this partner.
        /// </summary>
        private void gviewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                if (gviewMain.FocusedRowHandle < 0) return;
                DataRow dr = Dt_product.Rows[gviewMain.GetFocusedDataSourceRowIndex()];
                DataTable infor = Dbconn.Db_product_info(dr["pnum"].ToString(), office_num, type.Substring(0, 2));
                if (infor.Rows.Count == 0) return;
                Textbox_lastprice.Text = com(infor.Rows[0]["last_price"].ToString(), true, "price");
                Textbox_lastsale.Text = infor.Rows[0]["last_date"].ToString();
                Textbox_pright_unit.Text = com(infor.Rows[0]["pright_unit"].ToString(), true, "unit");
                Textbox_pnow_unit.Text = com(infor.Rows[0]["pnow_unit"].ToString(), true, "unit");
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        private void INPUTTRADE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                Button_savego_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                add_product();
            }
        }
        #endregion

        #region 도움 함수
        private string com(string str, bool comma, string kind)
        {
            return Dbconn.com(str, comma, kind);
        }

        private string com_clong(string str, bool comma)
        {
            return Dbconn.com_clong(str, comma);
        }

        private string decom(string str)
        {
            return Dbconn.decom(str ?? "");
        }

        private double to_double(object value)
        {
            double result;
            return double.TryParse(decom(value == null ? "" : value.ToString()).Trim(), out result) ? result : 0;
        }

        private double money(TextEdit box)
        {
            return to_double(box.Text);
        }

        /// <summary>
        /// An amount box as the whole number the BuySell columns take.
        /// </summary>
        private string whole(TextEdit box)
        {
            return Dbconn.ConvertInt64(money(box)).ToString();
        }

        /// <summary>
        /// Name of a line kind (BuySell_products.sub_type): 1-6 sales side, 7-12 purchase side.
        /// </summary>
        private string Convert_type2(int sub_type)
        {
            string[] names = { "", "매출", "반품출", "기증", "대여", "샘플", "지원", "매입", "반품입", "기증", "대여", "샘플", "지원" };
            return sub_type >= 1 && sub_type < names.Length ? names[sub_type] : "";
        }

        /// <summary>
        /// Digits with at most one decimal point; a leading "-" is allowed.
        /// </summary>
        private bool num_check(string str)
        {
            if (str == null || str.Trim() == "") return false;
            int dot_count = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (char.IsNumber(str, i)) continue;
                if (str[i] == '-' && i == 0) continue;
                if (str[i] == '.' && dot_count++ == 0) continue;
                return false;
            }
            return true;
        }
        #endregion
    }
}
