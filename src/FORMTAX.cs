#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// A tax invoice made from the slips of one customer that have none yet (REGISTER_TAX's
    /// 미발행 매출리스트): the customer through DBCONN.tax_all_office, the slips of the period through
    /// select_sell, and their totals.
    /// </summary>
    public class FORMTAX : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        /// <summary>
        /// 매출 or 매입.
        /// </summary>
        private string type;
        /// <summary>
        /// True for an amended invoice (수정세금계산서).
        /// </summary>
        private bool modify;
        private string o_num = "";
        private DataTable dt_chit;
        private DateTime search_start = DateTime.Today, search_end = DateTime.Today;

        public FORMTAX(DBCONN Dbconn, string type, bool modify)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            this.type = type ?? "";
            this.modify = modify;
            Text = (modify ? "수정세금계산서" : "세금계산서") + " (" + this.type + ")";
            date_pdate.DateTime = DateTime.Today;
            cmb_pay.SelectedIndex = 0;
        }

        /// <summary>
        /// Prepares an invoice for customer num from its slips of the period that have no invoice.
        /// </summary>
        public void setting_notpublish(string num, DateTime start, DateTime end)
        {
            try
            {
                o_num = num;
                // Slots: onames, oname, oserial, oaddress1, oaddress2, ooption1, ooption2, oemail, ofax.
                string[] r = Dbconn.tax_all_office(Dbconn.ConvertInt64(num));
                txt_onames.Text = r[0];
                txt_oname.Text = r[1];
                txt_oserial.Text = r[2];
                txt_oaddress.Text = (r[3] + " " + r[4]).Trim();
                txt_ooption1.Text = r[5];
                txt_ooption2.Text = r[6];
                txt_oemail.Text = r[7];
                txt_period.Text = start.ToString("yyyy-MM-dd") + " ~ " + end.ToString("yyyy-MM-dd");
                date_pdate.DateTime = end;
                // Every VAT option (0 to 4); keys 0 lists only slips without an invoice.
                dt_chit = Dbconn.select_sell(num, start, end, 0, 4, 0, type == "매입" ? "1" : "2");
                show_chit();
                search_start = start;
                search_end = end;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private static decimal to_decimal(object value)
        {
            decimal d;
            return decimal.TryParse(value.ToString(), out d) ? d : 0;
        }

        /// <summary>
        /// Loads invoice num for a fix; modify opens it as an amendment.
        /// </summary>
        public void update_fill_data(string num, bool modify)
        {
            try
            {
                this.modify = modify;
                DataTable tax = Dbconn.Db_tax_load(Convert.ToInt32(num));
                if (tax.Rows.Count == 0) return;
                tax_row = tax.Rows[0];
                keys = Dbconn.ConvertInt64(num);
                bool buy = type == "매입";
                o_num = tax_row["o_num"].ToString();
                txt_onames.Text = tax_row[buy ? "monames" : "onames"].ToString();
                txt_oname.Text = tax_row[buy ? "moname" : "oname"].ToString();
                txt_oserial.Text = tax_row[buy ? "moserial" : "oserial"].ToString();
                txt_oaddress.Text = (tax_row[buy ? "moaddress1" : "oaddress1"] + " " + tax_row[buy ? "moaddress2" : "oaddress2"]).Trim();
                txt_ooption1.Text = tax_row[buy ? "mooption1" : "ooption1"].ToString();
                txt_ooption2.Text = tax_row[buy ? "mooption2" : "ooption2"].ToString();
                txt_oemail.Text = tax_row[buy ? "moemail" : "oemail"].ToString();
                DateTime start = Convert.ToDateTime(tax_row["search_date1"]), end = Convert.ToDateTime(tax_row["search_date2"]);
                txt_period.Text = start.ToString("yyyy-MM-dd") + " ~ " + end.ToString("yyyy-MM-dd");
                date_pdate.DateTime = Convert.ToDateTime(tax_row["pdate"]);
                cmb_pay.SelectedIndex = tax_row["pay_type"].ToString() == "1" ? 1 : 0;
                // The slips linked to this invoice (keys), not those of any other.
                dt_chit = Dbconn.select_sell(o_num, start, end, 0, 4, keys, buy ? "1" : "2");
                foreach (DataRow dr in dt_chit.Select("tax_out=0")) dr.Delete();
                dt_chit.AcceptChanges();
                show_chit();
                Text = (modify ? "수정세금계산서" : "세금계산서") + " (" + type + ") " + tax_row["tax_number"];
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// The invoice loaded by update_fill_data; null for one made from the unissued slips.
        /// </summary>
        private DataRow tax_row;
        /// <summary>
        /// New_tax.num of the invoice loaded, 0 for a new one.
        /// </summary>
        private long keys = 0;

        private void show_chit()
        {
            gridChit.DataSource = dt_chit;
            decimal supply = 0, vat = 0, total = 0;
            foreach (DataRow dr in dt_chit.Rows)
            {
                supply += to_decimal(dr["supply_price"]);
                vat += to_decimal(dr["amount_price"]);
                total += to_decimal(dr["total_price"]);
            }
            txt_supply.Text = supply.ToString("#,##0");
            txt_vat.Text = vat.ToString("#,##0");
            txt_total.Text = total.ToString("#,##0");
        }

        /// <summary>
        /// Opens a ledger from MULTISEARCH's context menu through the main window.
        /// </summary>
        public void diagram_show(string names, string date, string text, string data1)
        {
            SelvaLin_Common.main.diagram_show_link(names, date, text, data1);
        }

        /// <summary>
        /// Issues the invoice for the listed slips and links them to it.
        /// </summary>
        private void Button_publish_Click(object sender, EventArgs e)
        {
            if (dt_chit == null || dt_chit.Rows.Count == 0)
            {
                MessageBox.Show("세금계산서를 발행할 전표가 없습니다.", "확인");
                return;
            }
            try
            {
                if (publish())
                {
                    MessageBox.Show("세금계산서가 발행되었습니다.", "확인");
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the invoice as NewTax2 does (Db_tax_num_input, Db_tax_serial, Db_New_tax_save): this
        /// company and the customer, the slips' totals on one item line, and links the slips to it.
        /// A loaded invoice is written again under its own number; an amendment is a new invoice
        /// that names the one it amends.
        /// </summary>
        private bool publish()
        {
            bool buy = type == "매입";
            string atype = buy ? "1" : "2";
            DateTime pdate = date_pdate.DateTime;
            decimal supply = 0, vat = 0;
            string item = "";
            foreach (DataRow dr in dt_chit.Rows)
            {
                supply += to_decimal(dr["supply_price"]);
                vat += to_decimal(dr["amount_price"]);
                if (item == "") item = dr["products_name"].ToString().Trim();
            }
            if (dt_chit.Rows.Count > 1) item += " 외 " + (dt_chit.Rows.Count - 1) + "건";
            string tax_number;
            if (keys > 0 && !modify)
                tax_number = tax_row["tax_number"].ToString();
            else
            {
                tax_number = modify && tax_row != null ? Dbconn.Db_tax_serial_modify(tax_row["tax_number"].ToString(), atype) : Dbconn.Db_tax_serial(pdate.ToString("yyyy-MM-"), atype);
                keys = Dbconn.Db_tax_num_input(Convert.ToInt32(atype));
                if (keys == 0) return false;
            }
            DataTable admin = Dbconn.Db_load_admin();
            DataRow a = admin.Rows.Count > 0 ? admin.Rows[0] : admin.NewRow();
            string[] us = { a["serial"].ToString(), a["company_name"].ToString(), a["president"].ToString(), a["address1"].ToString(), a["address2"].ToString(), a["cate1"].ToString(), a["cate2"].ToString(), a["email"].ToString() };
            string[] them = { txt_oserial.Text, txt_onames.Text, txt_oname.Text, txt_oaddress.Text, "", txt_ooption1.Text, txt_ooption2.Text, txt_oemail.Text };
            // The supplier (mo*) is this company on a sale and the customer on a purchase.
            string[] mo = buy ? them : us, o = buy ? us : them;
            string[] lines = new string[28];
            for (int i = 0; i < lines.Length; i++) lines[i] = "";
            lines[0] = pdate.Month.ToString().PadLeft(2, '0');
            lines[1] = pdate.Day.ToString().PadLeft(2, '0');
            lines[2] = item;
            lines[3] = "1";
            lines[4] = supply.ToString();
            lines[5] = supply.ToString();
            lines[6] = vat.ToString();
            OleDbCommand comm = new OleDbCommand();
            comm.Connection = Dbconn.Oledbconn;
            string[] party = { "serial", "names", "name", "address1", "address2", "option1", "option2", "email" };
            for (int i = 0; i < party.Length; i++) comm.Parameters.AddWithValue("@mo" + party[i], mo[i]);
            for (int i = 0; i < party.Length; i++) comm.Parameters.AddWithValue("@o" + party[i], o[i]);
            comm.Parameters.AddWithValue("@pdate", pdate.ToString("yyyy-MM-dd"));
            comm.Parameters.AddWithValue("@tax_number", tax_number);
            comm.Parameters.AddWithValue("@write_type", 2);
            // 영수 is pay_type 1 and 청구 2, as NewTax2 stores them.
            comm.Parameters.AddWithValue("@pay_type", cmb_pay.SelectedIndex == 1 ? 1 : 2);
            comm.Parameters.AddWithValue("@search_date1", search_start.ToString("yyyy-MM-dd"));
            comm.Parameters.AddWithValue("@search_date2", search_end.ToString("yyyy-MM-dd"));
            comm.Parameters.AddWithValue("@search_option1", 1);
            comm.Parameters.AddWithValue("@search_option2", 5);
            comm.Parameters.AddWithValue("@o_num", Dbconn.ConvertInt64(o_num));
            comm.Parameters.AddWithValue("@detail_type", 0L);
            comm.Parameters.AddWithValue("@memos", "");
            // Slips without VAT make a 계산서 (면세), the others a 세금계산서 with the VAT added.
            comm.Parameters.AddWithValue("@tax_option", vat == 0 ? 3L : 1L);
            comm.Parameters.AddWithValue("@tax", vat == 0 ? 0 : 10);
            comm.Parameters.AddWithValue("@supply_price", Dbconn.ConvertInt64(supply));
            comm.Parameters.AddWithValue("@tax_price", Dbconn.ConvertInt64(vat));
            comm.Parameters.AddWithValue("@total_price", Dbconn.ConvertInt64(supply + vat));
            string[] cells = { "month", "day", "product", "unit", "price", "supply", "tax" };
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < cells.Length; j++) comm.Parameters.AddWithValue("@" + cells[j] + "_" + i, lines[i * 7 + j]);
            comm.Parameters.AddWithValue("@bfo_issu_seqno", modify && tax_row != null ? tax_row["issu_seqno"].ToString() : "");
            comm.Parameters.AddWithValue("@bfo_issu_id", modify && tax_row != null ? tax_row["issu_id"].ToString() : "");
            comm.Parameters.AddWithValue("@MODY_CODE", modify ? "01" : "");
            comm.Parameters.AddWithValue("@tax_option_sub", modify ? 1 : 0);
            Dbconn.Db_tax_buysell_clear(keys);
            foreach (DataRow dr in dt_chit.Rows) Dbconn.Db_tax_buysell(dr["keyindex"].ToString(), keys);
            return Dbconn.Db_New_tax_save(comm, keys, atype);
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FORMTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_pdate;
        private DevExpress.XtraEditors.DateEdit date_pdate;
        private DevExpress.XtraEditors.LabelControl lbl_pay;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_pay;
        private DevExpress.XtraEditors.LabelControl lbl_onames;
        private DevExpress.XtraEditors.TextEdit txt_onames;
        private DevExpress.XtraEditors.LabelControl lbl_oname;
        private DevExpress.XtraEditors.TextEdit txt_oname;
        private DevExpress.XtraEditors.LabelControl lbl_oserial;
        private DevExpress.XtraEditors.TextEdit txt_oserial;
        private DevExpress.XtraEditors.LabelControl lbl_oemail;
        private DevExpress.XtraEditors.TextEdit txt_oemail;
        private DevExpress.XtraEditors.LabelControl lbl_ooption1;
        private DevExpress.XtraEditors.TextEdit txt_ooption1;
        private DevExpress.XtraEditors.LabelControl lbl_ooption2;
        private DevExpress.XtraEditors.TextEdit txt_ooption2;
        private DevExpress.XtraEditors.LabelControl lbl_oaddress;
        private DevExpress.XtraEditors.TextEdit txt_oaddress;
        private DevExpress.XtraEditors.LabelControl lbl_period;
        private DevExpress.XtraEditors.TextEdit txt_period;
        private DevExpress.XtraGrid.GridControl gridChit;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewChit;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_adate;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_products_name;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_supply_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_amount_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_total_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_keyindex;
        private DevExpress.XtraEditors.LabelControl lbl_supply;
        private DevExpress.XtraEditors.TextEdit txt_supply;
        private DevExpress.XtraEditors.LabelControl lbl_vat;
        private DevExpress.XtraEditors.TextEdit txt_vat;
        private DevExpress.XtraEditors.LabelControl lbl_total;
        private DevExpress.XtraEditors.TextEdit txt_total;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_publish;
        private DevExpress.XtraEditors.SimpleButton Button_exit;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_pdate = new DevExpress.XtraEditors.LabelControl();
            this.date_pdate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_pay = new DevExpress.XtraEditors.LabelControl();
            this.cmb_pay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_onames = new DevExpress.XtraEditors.LabelControl();
            this.txt_onames = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oname = new DevExpress.XtraEditors.LabelControl();
            this.txt_oname = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oserial = new DevExpress.XtraEditors.LabelControl();
            this.txt_oserial = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oemail = new DevExpress.XtraEditors.LabelControl();
            this.txt_oemail = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ooption1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ooption1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ooption2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ooption2 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oaddress = new DevExpress.XtraEditors.LabelControl();
            this.txt_oaddress = new DevExpress.XtraEditors.TextEdit();
            this.lbl_period = new DevExpress.XtraEditors.LabelControl();
            this.txt_period = new DevExpress.XtraEditors.TextEdit();
            this.gridChit = new DevExpress.XtraGrid.GridControl();
            this.gviewChit = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_adate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_products_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_supply_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_amount_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_total_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_keyindex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbl_supply = new DevExpress.XtraEditors.LabelControl();
            this.txt_supply = new DevExpress.XtraEditors.TextEdit();
            this.lbl_vat = new DevExpress.XtraEditors.LabelControl();
            this.txt_vat = new DevExpress.XtraEditors.TextEdit();
            this.lbl_total = new DevExpress.XtraEditors.LabelControl();
            this.txt_total = new DevExpress.XtraEditors.TextEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_publish = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_pdate
            // 
            this.lbl_pdate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pdate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pdate.Location = new System.Drawing.Point(6, 9);
            this.lbl_pdate.Name = "lbl_pdate";
            this.lbl_pdate.Size = new System.Drawing.Size(68, 12);
            this.lbl_pdate.TabIndex = 101;
            this.lbl_pdate.Text = "작성일:";
            // 
            // date_pdate
            // 
            this.date_pdate.EditValue = null;
            this.date_pdate.Location = new System.Drawing.Point(78, 6);
            this.date_pdate.Name = "date_pdate";
            this.date_pdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_pdate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_pdate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_pdate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_pdate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_pdate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_pdate.Size = new System.Drawing.Size(222, 20);
            this.date_pdate.TabIndex = 0;
            // 
            // lbl_pay
            // 
            this.lbl_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pay.Location = new System.Drawing.Point(306, 9);
            this.lbl_pay.Name = "lbl_pay";
            this.lbl_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_pay.TabIndex = 103;
            this.lbl_pay.Text = "영수/청구:";
            // 
            // cmb_pay
            // 
            this.cmb_pay.Location = new System.Drawing.Point(378, 6);
            this.cmb_pay.Name = "cmb_pay";
            this.cmb_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_pay.Properties.Items.AddRange(new object[] {
            "청구",
            "영수"});
            this.cmb_pay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_pay.Size = new System.Drawing.Size(222, 20);
            this.cmb_pay.TabIndex = 1;
            // 
            // lbl_onames
            // 
            this.lbl_onames.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_onames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_onames.Location = new System.Drawing.Point(6, 33);
            this.lbl_onames.Name = "lbl_onames";
            this.lbl_onames.Size = new System.Drawing.Size(68, 12);
            this.lbl_onames.TabIndex = 105;
            this.lbl_onames.Text = "상호:";
            // 
            // txt_onames
            // 
            this.txt_onames.Location = new System.Drawing.Point(78, 30);
            this.txt_onames.Name = "txt_onames";
            this.txt_onames.Properties.ReadOnly = true;
            this.txt_onames.Size = new System.Drawing.Size(222, 20);
            this.txt_onames.TabIndex = 2;
            // 
            // lbl_oname
            // 
            this.lbl_oname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oname.Location = new System.Drawing.Point(306, 33);
            this.lbl_oname.Name = "lbl_oname";
            this.lbl_oname.Size = new System.Drawing.Size(68, 12);
            this.lbl_oname.TabIndex = 107;
            this.lbl_oname.Text = "대표자:";
            // 
            // txt_oname
            // 
            this.txt_oname.Location = new System.Drawing.Point(378, 30);
            this.txt_oname.Name = "txt_oname";
            this.txt_oname.Properties.ReadOnly = true;
            this.txt_oname.Size = new System.Drawing.Size(222, 20);
            this.txt_oname.TabIndex = 3;
            // 
            // lbl_oserial
            // 
            this.lbl_oserial.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oserial.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oserial.Location = new System.Drawing.Point(6, 57);
            this.lbl_oserial.Name = "lbl_oserial";
            this.lbl_oserial.Size = new System.Drawing.Size(68, 12);
            this.lbl_oserial.TabIndex = 109;
            this.lbl_oserial.Text = "사업자번호:";
            // 
            // txt_oserial
            // 
            this.txt_oserial.Location = new System.Drawing.Point(78, 54);
            this.txt_oserial.Name = "txt_oserial";
            this.txt_oserial.Properties.ReadOnly = true;
            this.txt_oserial.Size = new System.Drawing.Size(222, 20);
            this.txt_oserial.TabIndex = 4;
            // 
            // lbl_oemail
            // 
            this.lbl_oemail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oemail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oemail.Location = new System.Drawing.Point(306, 57);
            this.lbl_oemail.Name = "lbl_oemail";
            this.lbl_oemail.Size = new System.Drawing.Size(68, 12);
            this.lbl_oemail.TabIndex = 111;
            this.lbl_oemail.Text = "이메일:";
            // 
            // txt_oemail
            // 
            this.txt_oemail.Location = new System.Drawing.Point(378, 54);
            this.txt_oemail.Name = "txt_oemail";
            this.txt_oemail.Properties.ReadOnly = true;
            this.txt_oemail.Size = new System.Drawing.Size(222, 20);
            this.txt_oemail.TabIndex = 5;
            // 
            // lbl_ooption1
            // 
            this.lbl_ooption1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ooption1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ooption1.Location = new System.Drawing.Point(6, 81);
            this.lbl_ooption1.Name = "lbl_ooption1";
            this.lbl_ooption1.Size = new System.Drawing.Size(68, 12);
            this.lbl_ooption1.TabIndex = 113;
            this.lbl_ooption1.Text = "업태:";
            // 
            // txt_ooption1
            // 
            this.txt_ooption1.Location = new System.Drawing.Point(78, 78);
            this.txt_ooption1.Name = "txt_ooption1";
            this.txt_ooption1.Properties.ReadOnly = true;
            this.txt_ooption1.Size = new System.Drawing.Size(222, 20);
            this.txt_ooption1.TabIndex = 6;
            // 
            // lbl_ooption2
            // 
            this.lbl_ooption2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ooption2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ooption2.Location = new System.Drawing.Point(306, 81);
            this.lbl_ooption2.Name = "lbl_ooption2";
            this.lbl_ooption2.Size = new System.Drawing.Size(68, 12);
            this.lbl_ooption2.TabIndex = 115;
            this.lbl_ooption2.Text = "종목:";
            // 
            // txt_ooption2
            // 
            this.txt_ooption2.Location = new System.Drawing.Point(378, 78);
            this.txt_ooption2.Name = "txt_ooption2";
            this.txt_ooption2.Properties.ReadOnly = true;
            this.txt_ooption2.Size = new System.Drawing.Size(222, 20);
            this.txt_ooption2.TabIndex = 7;
            // 
            // lbl_oaddress
            // 
            this.lbl_oaddress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oaddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oaddress.Location = new System.Drawing.Point(6, 105);
            this.lbl_oaddress.Name = "lbl_oaddress";
            this.lbl_oaddress.Size = new System.Drawing.Size(68, 12);
            this.lbl_oaddress.TabIndex = 117;
            this.lbl_oaddress.Text = "주소:";
            // 
            // txt_oaddress
            // 
            this.txt_oaddress.Location = new System.Drawing.Point(78, 102);
            this.txt_oaddress.Name = "txt_oaddress";
            this.txt_oaddress.Properties.ReadOnly = true;
            this.txt_oaddress.Size = new System.Drawing.Size(522, 20);
            this.txt_oaddress.TabIndex = 8;
            // 
            // lbl_period
            // 
            this.lbl_period.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_period.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_period.Location = new System.Drawing.Point(6, 129);
            this.lbl_period.Name = "lbl_period";
            this.lbl_period.Size = new System.Drawing.Size(68, 12);
            this.lbl_period.TabIndex = 119;
            this.lbl_period.Text = "기간:";
            // 
            // txt_period
            // 
            this.txt_period.Location = new System.Drawing.Point(78, 126);
            this.txt_period.Name = "txt_period";
            this.txt_period.Properties.ReadOnly = true;
            this.txt_period.Size = new System.Drawing.Size(522, 20);
            this.txt_period.TabIndex = 9;
            // 
            // gridChit
            // 
            this.gridChit.Location = new System.Drawing.Point(6, 150);
            this.gridChit.MainView = this.gviewChit;
            this.gridChit.Name = "gridChit";
            this.gridChit.Size = new System.Drawing.Size(594, 188);
            this.gridChit.TabIndex = 10;
            this.gridChit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewChit});
            // 
            // gviewChit
            // 
            this.gviewChit.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_adate,
            this.gcol_products_name,
            this.gcol_supply_price,
            this.gcol_amount_price,
            this.gcol_total_price,
            this.gcol_keyindex});
            this.gviewChit.GridControl = this.gridChit;
            this.gviewChit.Name = "gviewChit";
            this.gviewChit.OptionsBehavior.Editable = false;
            this.gviewChit.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_adate
            // 
            this.gcol_adate.Caption = "일자";
            this.gcol_adate.FieldName = "adate";
            this.gcol_adate.Name = "gcol_adate";
            this.gcol_adate.OptionsColumn.AllowEdit = false;
            this.gcol_adate.Visible = true;
            this.gcol_adate.VisibleIndex = 0;
            this.gcol_adate.Width = 90;
            // 
            // gcol_products_name
            // 
            this.gcol_products_name.Caption = "품목";
            this.gcol_products_name.FieldName = "products_name";
            this.gcol_products_name.Name = "gcol_products_name";
            this.gcol_products_name.OptionsColumn.AllowEdit = false;
            this.gcol_products_name.Visible = true;
            this.gcol_products_name.VisibleIndex = 1;
            this.gcol_products_name.Width = 220;
            // 
            // gcol_supply_price
            // 
            this.gcol_supply_price.Caption = "공급가액";
            this.gcol_supply_price.FieldName = "supply_price";
            this.gcol_supply_price.Name = "gcol_supply_price";
            this.gcol_supply_price.OptionsColumn.AllowEdit = false;
            this.gcol_supply_price.Visible = true;
            this.gcol_supply_price.VisibleIndex = 2;
            this.gcol_supply_price.Width = 100;
            // 
            // gcol_amount_price
            // 
            this.gcol_amount_price.Caption = "세액";
            this.gcol_amount_price.FieldName = "amount_price";
            this.gcol_amount_price.Name = "gcol_amount_price";
            this.gcol_amount_price.OptionsColumn.AllowEdit = false;
            this.gcol_amount_price.Visible = true;
            this.gcol_amount_price.VisibleIndex = 3;
            this.gcol_amount_price.Width = 90;
            // 
            // gcol_total_price
            // 
            this.gcol_total_price.Caption = "합계";
            this.gcol_total_price.FieldName = "total_price";
            this.gcol_total_price.Name = "gcol_total_price";
            this.gcol_total_price.OptionsColumn.AllowEdit = false;
            this.gcol_total_price.Visible = true;
            this.gcol_total_price.VisibleIndex = 4;
            this.gcol_total_price.Width = 100;
            // 
            // gcol_keyindex
            // 
            this.gcol_keyindex.Caption = "전표번호";
            this.gcol_keyindex.FieldName = "keyindex";
            this.gcol_keyindex.Name = "gcol_keyindex";
            this.gcol_keyindex.OptionsColumn.AllowEdit = false;
            this.gcol_keyindex.Visible = false;
            // 
            // lbl_supply
            // 
            this.lbl_supply.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_supply.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_supply.Location = new System.Drawing.Point(6, 345);
            this.lbl_supply.Name = "lbl_supply";
            this.lbl_supply.Size = new System.Drawing.Size(68, 12);
            this.lbl_supply.TabIndex = 129;
            this.lbl_supply.Text = "공급가액:";
            // 
            // txt_supply
            // 
            this.txt_supply.Location = new System.Drawing.Point(78, 342);
            this.txt_supply.Name = "txt_supply";
            this.txt_supply.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_supply.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_supply.Properties.ReadOnly = true;
            this.txt_supply.Size = new System.Drawing.Size(222, 20);
            this.txt_supply.TabIndex = 11;
            // 
            // lbl_vat
            // 
            this.lbl_vat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_vat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_vat.Location = new System.Drawing.Point(306, 345);
            this.lbl_vat.Name = "lbl_vat";
            this.lbl_vat.Size = new System.Drawing.Size(68, 12);
            this.lbl_vat.TabIndex = 131;
            this.lbl_vat.Text = "세액:";
            // 
            // txt_vat
            // 
            this.txt_vat.Location = new System.Drawing.Point(378, 342);
            this.txt_vat.Name = "txt_vat";
            this.txt_vat.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_vat.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_vat.Properties.ReadOnly = true;
            this.txt_vat.Size = new System.Drawing.Size(222, 20);
            this.txt_vat.TabIndex = 12;
            // 
            // lbl_total
            // 
            this.lbl_total.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_total.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_total.Location = new System.Drawing.Point(6, 369);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.Size = new System.Drawing.Size(68, 12);
            this.lbl_total.TabIndex = 133;
            this.lbl_total.Text = "합계금액:";
            // 
            // txt_total
            // 
            this.txt_total.Location = new System.Drawing.Point(78, 366);
            this.txt_total.Name = "txt_total";
            this.txt_total.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_total.Properties.ReadOnly = true;
            this.txt_total.Size = new System.Drawing.Size(222, 20);
            this.txt_total.TabIndex = 13;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "세금계산서";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_pdate);
            this.groupControl1.Controls.Add(this.date_pdate);
            this.groupControl1.Controls.Add(this.lbl_pay);
            this.groupControl1.Controls.Add(this.cmb_pay);
            this.groupControl1.Controls.Add(this.lbl_onames);
            this.groupControl1.Controls.Add(this.txt_onames);
            this.groupControl1.Controls.Add(this.lbl_oname);
            this.groupControl1.Controls.Add(this.txt_oname);
            this.groupControl1.Controls.Add(this.lbl_oserial);
            this.groupControl1.Controls.Add(this.txt_oserial);
            this.groupControl1.Controls.Add(this.lbl_oemail);
            this.groupControl1.Controls.Add(this.txt_oemail);
            this.groupControl1.Controls.Add(this.lbl_ooption1);
            this.groupControl1.Controls.Add(this.txt_ooption1);
            this.groupControl1.Controls.Add(this.lbl_ooption2);
            this.groupControl1.Controls.Add(this.txt_ooption2);
            this.groupControl1.Controls.Add(this.lbl_oaddress);
            this.groupControl1.Controls.Add(this.txt_oaddress);
            this.groupControl1.Controls.Add(this.lbl_period);
            this.groupControl1.Controls.Add(this.txt_period);
            this.groupControl1.Controls.Add(this.gridChit);
            this.groupControl1.Controls.Add(this.lbl_supply);
            this.groupControl1.Controls.Add(this.txt_supply);
            this.groupControl1.Controls.Add(this.lbl_vat);
            this.groupControl1.Controls.Add(this.txt_vat);
            this.groupControl1.Controls.Add(this.lbl_total);
            this.groupControl1.Controls.Add(this.txt_total);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(606, 394);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_publish
            // 
            this.Button_publish.Location = new System.Drawing.Point(458, 426);
            this.Button_publish.Name = "Button_publish";
            this.Button_publish.Size = new System.Drawing.Size(75, 25);
            this.Button_publish.TabIndex = 50;
            this.Button_publish.Text = "발 행";
            this.Button_publish.Click += new System.EventHandler(this.Button_publish_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(539, 426);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // FORMTAX
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 459);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_publish);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FORMTAX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "세금계산서";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FORMTAX_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
