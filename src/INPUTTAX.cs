#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// The statement document that REGISTER_TAX's 거래명세서관리 enters, fixes and prints (kind 4:
    /// tables Tran, Tran_office, Tran_products, whose nums that list holds): the counterpart through
    /// DBCONN.tran_load_office, the lines through tran_load_product. The other kinds are the
    /// old-style documents of tables Tax, Tax_office and Tax_products (tax_load_office,
    /// tax_load_product).
    /// </summary>
    public class INPUTTAX : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private MAIN Main;
        /// <summary>
        /// The kind of document; REGISTER_TAX opens 4, the trade statement.
        /// </summary>
        private int tax_type;
        /// <summary>
        /// Tax.num of the document shown, 0 for a new one.
        /// </summary>
        private long num = 0;
        /// <summary>
        /// The lines shown; 수량 (p_unit) and 단가 (p_stock) are edited in the grid.
        /// </summary>
        private DataTable dt_product;

        public INPUTTAX(DBCONN Dbconn, int tax_type, MAIN Main)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            this.tax_type = tax_type;
            this.Main = Main;
            date_tdate.DateTime = DateTime.Today;
            cmb_amount_option.SelectedIndex = 0;
            update_product_setting(0);
        }

        /// <summary>
        /// Loads the date, amount, VAT option and counterpart of document num.
        /// </summary>
        public void update_office_setting(long num)
        {
            try
            {
                this.num = num;
                // Slots: 0 date, 1 amount, 2 amount_option, 3 onames, 4 oname, 5 oserial,
                // 6 oaddress1, 7 oaddress2, 8 ooption1, 9 ooption2.
                string[] r = tax_type == 4 ? Dbconn.tran_load_office((int)num) : Dbconn.tax_load_office(num);
                DateTime date;
                if (DateTime.TryParse(r[0], out date)) date_tdate.DateTime = date;
                decimal amount;
                txt_amount.Text = decimal.TryParse(r[1], out amount) ? amount.ToString("#,##0") : r[1];
                int option;
                if (int.TryParse(r[2], out option) && option >= 1 && option <= 5) cmb_amount_option.SelectedIndex = option - 1;
                txt_onames.Text = r[3];
                txt_oname.Text = r[4];
                txt_oserial.Text = r[5];
                txt_oaddress1.Text = r[6];
                txt_oaddress2.Text = r[7];
                txt_ooption1.Text = r[8];
                txt_ooption2.Text = r[9];
                Text = "거래명세서 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the lines of document num.
        /// </summary>
        public void update_product_setting(long num)
        {
            try
            {
                this.num = num;
                gridProduct.DataSource = dt_product = tax_type == 4 ? Dbconn.tran_load_product((int)num) : Dbconn.tax_load_product(num);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Prints the loaded document: its date, counterpart and total above its lines. preview
        /// shows it in the print preview (REGISTER_TAX prints the checked statements so, one after
        /// another); otherwise the print dialog opens.
        /// </summary>
        public void print_go(bool preview)
        {
            try
            {
                string name = tax_type == 4 ? "거래명세서" : "세금계산서";
                string[] comp = Dbconn.Db_Admin();
                string header = "일자: " + date_tdate.DateTime.ToString("yyyy-MM-dd") + "  합계금액: " + txt_amount.Text
                    + "\\par 공급받는자: " + txt_onames.Text + " (" + txt_oname.Text + ")  사업자번호: " + txt_oserial.Text
                    + "\\par 주소: " + (txt_oaddress1.Text + " " + txt_oaddress2.Text).Trim() + "  업태: " + txt_ooption1.Text + "  종목: " + txt_ooption2.Text;
                DevExpress.XtraPrinting.PrintingSystem printTax = new DevExpress.XtraPrinting.PrintingSystem();
                DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink();
                link.Component = gridProduct;
                link.PrintingSystem = printTax;
                link.RtfReportHeader = "{\\rtf1\\ansi\\ansicpg949\\deff0{\\fonttbl{\\f0\\fnil\\fcharset129 Gulim;}}\\f0\\fs18 " + header + "}";
                link.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(
                    new DevExpress.XtraPrinting.PageHeaderArea(new string[3] { "", name, "" }, new Font("굴림", 14.0F, FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Center),
                    new DevExpress.XtraPrinting.PageFooterArea(new string[3] { "[Page # of Pages #]", "", "공급자: " + comp[0] + ", " + comp[1] }, new Font("굴림", 9.0F), DevExpress.XtraPrinting.BrickAlignment.Far));
                if (preview)
                {
                    using (Print_diagram print = new Print_diagram(printTax, name, false))
                        print.ShowDialog(this);
                }
                else
                    printTax.PrintDlg();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Opens a ledger from MULTISEARCH's context menu through the main window.
        /// </summary>
        public void diagram_show(string names, string date, string text, string data1)
        {
            Main.diagram_show_link(names, date, text, data1);
        }

        /// <summary>
        /// Stores the document: a statement's date, counterpart, lines and totals through
        /// DBCONN.tran_save_office; an old-style document through tax_add or tax_update.
        /// </summary>
        private bool save_tax()
        {
            try
            {
                if (txt_onames.Text.Trim() == "")
                {
                    MessageBox.Show("상호를 입력해 주십시요.", "확인");
                    return false;
                }
                string date = date_tdate.DateTime.ToString("yyyy-MM-dd");
                if (tax_type == 4)
                {
                    gridProduct.EndEdit();
                    decimal[] sum = totals();
                    long saved = Dbconn.tran_save_office(num, date, new string[] { txt_onames.Text, txt_oname.Text, txt_oserial.Text,
                        txt_oaddress1.Text, txt_oaddress2.Text, txt_ooption1.Text, txt_ooption2.Text }, (long)sum[0], (long)sum[1], dt_product);
                    if (saved == 0) return false;
                    num = saved;
                    return true;
                }
                string amount = txt_amount.Text.Replace(",", "");
                if (amount == "") amount = "0";
                if (num == 0)
                    Dbconn.tax_add(0, tax_type, "0", amount, cmb_amount_option.SelectedIndex + 1, "10", date, new System.Collections.ArrayList());
                else
                    Dbconn.tax_update(num, tax_type, "0", amount, cmb_amount_option.SelectedIndex + 1, "10", date);
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Supply and VAT of the line from its 수량 and 단가 under the window's VAT option
        /// (INPUTORDER.vat).
        /// </summary>
        private void line_price(DataRow dr)
        {
            decimal[] line = INPUTORDER.vat(INPUTORDER.to_decimal(dr["p_unit"]) * INPUTORDER.to_decimal(dr["p_stock"]), (cmb_amount_option.SelectedIndex + 1).ToString());
            dr["p_price"] = line[0].ToString("#,##0");
            dr["p_tax"] = line[1].ToString("#,##0");
        }

        /// <summary>
        /// Supply and VAT of the lines; 합계금액 shows their sum.
        /// </summary>
        private decimal[] totals()
        {
            decimal[] sum = new decimal[2];
            foreach (DataRow dr in dt_product.Rows)
            {
                sum[0] += INPUTORDER.to_decimal(dr["p_price"]);
                sum[1] += INPUTORDER.to_decimal(dr["p_tax"]);
            }
            txt_amount.Text = (sum[0] + sum[1]).ToString("#,##0");
            return sum;
        }

        private void Button_product_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow info = INPUTORDER.pick_product(Dbconn, this);
                if (info == null) return;
                DataRow dr = dt_product.NewRow();
                dr["p_name"] = info["제품명"];
                dr["p_standard"] = info["규격"];
                dr["p_unit"] = "1";
                dr["p_stock"] = "0";
                dr["memos"] = "";
                line_price(dr);
                dt_product.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_product_del_Click(object sender, EventArgs e)
        {
            DataRow dr = gviewProduct.GetFocusedDataRow();
            if (dr != null) dt_product.Rows.Remove(dr);
            totals();
        }

        private void gviewProduct_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column != gcol_p_unit && e.Column != gcol_p_stock) return;
            line_price(gviewProduct.GetDataRow(e.RowHandle));
            totals();
        }

        private void cmb_amount_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dt_product == null) return;
            foreach (DataRow dr in dt_product.Rows) line_price(dr);
            totals();
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            print_go(false);
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_tax())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_tdate;
        private DevExpress.XtraEditors.DateEdit date_tdate;
        private DevExpress.XtraEditors.LabelControl lbl_amount_option;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_amount_option;
        private DevExpress.XtraEditors.LabelControl lbl_onames;
        private DevExpress.XtraEditors.TextEdit txt_onames;
        private DevExpress.XtraEditors.LabelControl lbl_oname;
        private DevExpress.XtraEditors.TextEdit txt_oname;
        private DevExpress.XtraEditors.LabelControl lbl_oserial;
        private DevExpress.XtraEditors.TextEdit txt_oserial;
        private DevExpress.XtraEditors.LabelControl lbl_ooption1;
        private DevExpress.XtraEditors.TextEdit txt_ooption1;
        private DevExpress.XtraEditors.LabelControl lbl_ooption2;
        private DevExpress.XtraEditors.TextEdit txt_ooption2;
        private DevExpress.XtraEditors.LabelControl lbl_amount;
        private DevExpress.XtraEditors.TextEdit txt_amount;
        private DevExpress.XtraEditors.LabelControl lbl_oaddress1;
        private DevExpress.XtraEditors.TextEdit txt_oaddress1;
        private DevExpress.XtraEditors.LabelControl lbl_oaddress2;
        private DevExpress.XtraEditors.TextEdit txt_oaddress2;
        private DevExpress.XtraGrid.GridControl gridProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewProduct;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_code;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_name;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_standard;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_punit;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_unit;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_stock;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_tax;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_product;
        private DevExpress.XtraEditors.SimpleButton Button_product_del;
        private DevExpress.XtraEditors.SimpleButton Button_print;
        private DevExpress.XtraEditors.SimpleButton Button_add;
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
            this.lbl_tdate = new DevExpress.XtraEditors.LabelControl();
            this.date_tdate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_amount_option = new DevExpress.XtraEditors.LabelControl();
            this.cmb_amount_option = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_onames = new DevExpress.XtraEditors.LabelControl();
            this.txt_onames = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oname = new DevExpress.XtraEditors.LabelControl();
            this.txt_oname = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oserial = new DevExpress.XtraEditors.LabelControl();
            this.txt_oserial = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ooption1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ooption1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ooption2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ooption2 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_amount = new DevExpress.XtraEditors.LabelControl();
            this.txt_amount = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oaddress1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_oaddress1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oaddress2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_oaddress2 = new DevExpress.XtraEditors.TextEdit();
            this.gridProduct = new DevExpress.XtraGrid.GridControl();
            this.gviewProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_p_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_standard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_punit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_stock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_tax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_product = new DevExpress.XtraEditors.SimpleButton();
            this.Button_product_del = new DevExpress.XtraEditors.SimpleButton();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_tdate
            // 
            this.lbl_tdate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_tdate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_tdate.Location = new System.Drawing.Point(6, 9);
            this.lbl_tdate.Name = "lbl_tdate";
            this.lbl_tdate.Size = new System.Drawing.Size(68, 12);
            this.lbl_tdate.TabIndex = 101;
            this.lbl_tdate.Text = "작성일:";
            // 
            // date_tdate
            // 
            this.date_tdate.EditValue = null;
            this.date_tdate.Location = new System.Drawing.Point(78, 6);
            this.date_tdate.Name = "date_tdate";
            this.date_tdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_tdate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_tdate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_tdate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_tdate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_tdate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_tdate.Size = new System.Drawing.Size(222, 20);
            this.date_tdate.TabIndex = 0;
            // 
            // lbl_amount_option
            // 
            this.lbl_amount_option.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_amount_option.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_amount_option.Location = new System.Drawing.Point(306, 9);
            this.lbl_amount_option.Name = "lbl_amount_option";
            this.lbl_amount_option.Size = new System.Drawing.Size(68, 12);
            this.lbl_amount_option.TabIndex = 103;
            this.lbl_amount_option.Text = "부가세구분:";
            // 
            // cmb_amount_option
            // 
            this.cmb_amount_option.Location = new System.Drawing.Point(378, 6);
            this.cmb_amount_option.Name = "cmb_amount_option";
            this.cmb_amount_option.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_amount_option.Properties.Items.AddRange(new object[] {
            "부가세별도",
            "부가세포함",
            "면세율적용",
            "영세율적용",
            "부가세없음"});
            this.cmb_amount_option.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_amount_option.Size = new System.Drawing.Size(222, 20);
            this.cmb_amount_option.TabIndex = 1;
            this.cmb_amount_option.SelectedIndexChanged += new System.EventHandler(this.cmb_amount_option_SelectedIndexChanged);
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
            this.txt_onames.Properties.MaxLength = 100;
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
            this.txt_oname.Properties.MaxLength = 50;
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
            this.txt_oserial.Properties.MaxLength = 20;
            this.txt_oserial.Size = new System.Drawing.Size(222, 20);
            this.txt_oserial.TabIndex = 4;
            // 
            // lbl_ooption1
            // 
            this.lbl_ooption1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ooption1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ooption1.Location = new System.Drawing.Point(306, 57);
            this.lbl_ooption1.Name = "lbl_ooption1";
            this.lbl_ooption1.Size = new System.Drawing.Size(68, 12);
            this.lbl_ooption1.TabIndex = 111;
            this.lbl_ooption1.Text = "업태:";
            // 
            // txt_ooption1
            // 
            this.txt_ooption1.Location = new System.Drawing.Point(378, 54);
            this.txt_ooption1.Name = "txt_ooption1";
            this.txt_ooption1.Properties.MaxLength = 50;
            this.txt_ooption1.Size = new System.Drawing.Size(222, 20);
            this.txt_ooption1.TabIndex = 5;
            // 
            // lbl_ooption2
            // 
            this.lbl_ooption2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ooption2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ooption2.Location = new System.Drawing.Point(6, 81);
            this.lbl_ooption2.Name = "lbl_ooption2";
            this.lbl_ooption2.Size = new System.Drawing.Size(68, 12);
            this.lbl_ooption2.TabIndex = 113;
            this.lbl_ooption2.Text = "종목:";
            // 
            // txt_ooption2
            // 
            this.txt_ooption2.Location = new System.Drawing.Point(78, 78);
            this.txt_ooption2.Name = "txt_ooption2";
            this.txt_ooption2.Properties.MaxLength = 50;
            this.txt_ooption2.Size = new System.Drawing.Size(222, 20);
            this.txt_ooption2.TabIndex = 6;
            // 
            // lbl_amount
            // 
            this.lbl_amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_amount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_amount.Location = new System.Drawing.Point(306, 81);
            this.lbl_amount.Name = "lbl_amount";
            this.lbl_amount.Size = new System.Drawing.Size(68, 12);
            this.lbl_amount.TabIndex = 115;
            this.lbl_amount.Text = "합계금액:";
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new System.Drawing.Point(378, 78);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_amount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_amount.Properties.ReadOnly = true;
            this.txt_amount.Size = new System.Drawing.Size(222, 20);
            this.txt_amount.TabIndex = 7;
            // 
            // lbl_oaddress1
            // 
            this.lbl_oaddress1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oaddress1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oaddress1.Location = new System.Drawing.Point(6, 105);
            this.lbl_oaddress1.Name = "lbl_oaddress1";
            this.lbl_oaddress1.Size = new System.Drawing.Size(68, 12);
            this.lbl_oaddress1.TabIndex = 117;
            this.lbl_oaddress1.Text = "주소:";
            // 
            // txt_oaddress1
            // 
            this.txt_oaddress1.Location = new System.Drawing.Point(78, 102);
            this.txt_oaddress1.Name = "txt_oaddress1";
            this.txt_oaddress1.Properties.MaxLength = 255;
            this.txt_oaddress1.Size = new System.Drawing.Size(522, 20);
            this.txt_oaddress1.TabIndex = 8;
            // 
            // lbl_oaddress2
            // 
            this.lbl_oaddress2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oaddress2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oaddress2.Location = new System.Drawing.Point(6, 129);
            this.lbl_oaddress2.Name = "lbl_oaddress2";
            this.lbl_oaddress2.Size = new System.Drawing.Size(68, 12);
            this.lbl_oaddress2.TabIndex = 119;
            this.lbl_oaddress2.Text = "상세주소:";
            // 
            // txt_oaddress2
            // 
            this.txt_oaddress2.Location = new System.Drawing.Point(78, 126);
            this.txt_oaddress2.Name = "txt_oaddress2";
            this.txt_oaddress2.Properties.MaxLength = 255;
            this.txt_oaddress2.Size = new System.Drawing.Size(522, 20);
            this.txt_oaddress2.TabIndex = 9;
            // 
            // gridProduct
            // 
            this.gridProduct.Location = new System.Drawing.Point(6, 150);
            this.gridProduct.MainView = this.gviewProduct;
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new System.Drawing.Size(594, 212);
            this.gridProduct.TabIndex = 10;
            this.gridProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewProduct});
            // 
            // gviewProduct
            // 
            this.gviewProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_p_code,
            this.gcol_p_name,
            this.gcol_p_standard,
            this.gcol_p_punit,
            this.gcol_p_unit,
            this.gcol_p_price,
            this.gcol_p_stock,
            this.gcol_p_tax});
            this.gviewProduct.GridControl = this.gridProduct;
            this.gviewProduct.Name = "gviewProduct";
            this.gviewProduct.OptionsBehavior.Editable = true;
            this.gviewProduct.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gviewProduct_CellValueChanged);
            this.gviewProduct.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_p_code
            // 
            this.gcol_p_code.Caption = "코드";
            this.gcol_p_code.FieldName = "p_code";
            this.gcol_p_code.Name = "gcol_p_code";
            this.gcol_p_code.OptionsColumn.AllowEdit = false;
            this.gcol_p_code.Visible = true;
            this.gcol_p_code.VisibleIndex = 0;
            this.gcol_p_code.Width = 70;
            // 
            // gcol_p_name
            // 
            this.gcol_p_name.Caption = "품명";
            this.gcol_p_name.FieldName = "p_name";
            this.gcol_p_name.Name = "gcol_p_name";
            this.gcol_p_name.OptionsColumn.AllowEdit = false;
            this.gcol_p_name.Visible = true;
            this.gcol_p_name.VisibleIndex = 1;
            this.gcol_p_name.Width = 160;
            // 
            // gcol_p_standard
            // 
            this.gcol_p_standard.Caption = "규격";
            this.gcol_p_standard.FieldName = "p_standard";
            this.gcol_p_standard.Name = "gcol_p_standard";
            this.gcol_p_standard.OptionsColumn.AllowEdit = false;
            this.gcol_p_standard.Visible = true;
            this.gcol_p_standard.VisibleIndex = 2;
            this.gcol_p_standard.Width = 80;
            // 
            // gcol_p_punit
            // 
            this.gcol_p_punit.Caption = "단위";
            this.gcol_p_punit.FieldName = "p_punit";
            this.gcol_p_punit.Name = "gcol_p_punit";
            this.gcol_p_punit.OptionsColumn.AllowEdit = false;
            this.gcol_p_punit.Visible = true;
            this.gcol_p_punit.VisibleIndex = 3;
            this.gcol_p_punit.Width = 50;
            // 
            // gcol_p_unit
            // 
            this.gcol_p_unit.Caption = "수량";
            this.gcol_p_unit.FieldName = "p_unit";
            this.gcol_p_unit.Name = "gcol_p_unit";
            this.gcol_p_unit.OptionsColumn.AllowEdit = true;
            this.gcol_p_unit.Visible = true;
            this.gcol_p_unit.VisibleIndex = 4;
            this.gcol_p_unit.Width = 60;
            // 
            // gcol_p_price
            // 
            this.gcol_p_price.Caption = "공급가액";
            this.gcol_p_price.FieldName = "p_price";
            this.gcol_p_price.Name = "gcol_p_price";
            this.gcol_p_price.OptionsColumn.AllowEdit = false;
            this.gcol_p_price.Visible = true;
            this.gcol_p_price.VisibleIndex = 6;
            this.gcol_p_price.Width = 80;
            // 
            // gcol_p_stock
            // 
            this.gcol_p_stock.Caption = "단가";
            this.gcol_p_stock.FieldName = "p_stock";
            this.gcol_p_stock.Name = "gcol_p_stock";
            this.gcol_p_stock.OptionsColumn.AllowEdit = true;
            this.gcol_p_stock.Visible = true;
            this.gcol_p_stock.VisibleIndex = 5;
            this.gcol_p_stock.Width = 90;
            // 
            // gcol_p_tax
            // 
            this.gcol_p_tax.Caption = "세액";
            this.gcol_p_tax.FieldName = "p_tax";
            this.gcol_p_tax.Name = "gcol_p_tax";
            this.gcol_p_tax.OptionsColumn.AllowEdit = false;
            this.gcol_p_tax.Visible = true;
            this.gcol_p_tax.VisibleIndex = 7;
            this.gcol_p_tax.Width = 80;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "거래명세서";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_tdate);
            this.groupControl1.Controls.Add(this.date_tdate);
            this.groupControl1.Controls.Add(this.lbl_amount_option);
            this.groupControl1.Controls.Add(this.cmb_amount_option);
            this.groupControl1.Controls.Add(this.lbl_onames);
            this.groupControl1.Controls.Add(this.txt_onames);
            this.groupControl1.Controls.Add(this.lbl_oname);
            this.groupControl1.Controls.Add(this.txt_oname);
            this.groupControl1.Controls.Add(this.lbl_oserial);
            this.groupControl1.Controls.Add(this.txt_oserial);
            this.groupControl1.Controls.Add(this.lbl_ooption1);
            this.groupControl1.Controls.Add(this.txt_ooption1);
            this.groupControl1.Controls.Add(this.lbl_ooption2);
            this.groupControl1.Controls.Add(this.txt_ooption2);
            this.groupControl1.Controls.Add(this.lbl_amount);
            this.groupControl1.Controls.Add(this.txt_amount);
            this.groupControl1.Controls.Add(this.lbl_oaddress1);
            this.groupControl1.Controls.Add(this.txt_oaddress1);
            this.groupControl1.Controls.Add(this.lbl_oaddress2);
            this.groupControl1.Controls.Add(this.txt_oaddress2);
            this.groupControl1.Controls.Add(this.gridProduct);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(606, 370);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_product
            // 
            this.Button_product.Location = new System.Drawing.Point(8, 402);
            this.Button_product.Name = "Button_product";
            this.Button_product.Size = new System.Drawing.Size(75, 25);
            this.Button_product.TabIndex = 48;
            this.Button_product.Text = "상품추가";
            this.Button_product.Click += new System.EventHandler(this.Button_product_Click);
            // 
            // Button_product_del
            // 
            this.Button_product_del.Location = new System.Drawing.Point(89, 402);
            this.Button_product_del.Name = "Button_product_del";
            this.Button_product_del.Size = new System.Drawing.Size(75, 25);
            this.Button_product_del.TabIndex = 49;
            this.Button_product_del.Text = "상품삭제";
            this.Button_product_del.Click += new System.EventHandler(this.Button_product_del_Click);
            // 
            // Button_print
            // 
            this.Button_print.Location = new System.Drawing.Point(377, 402);
            this.Button_print.Name = "Button_print";
            this.Button_print.Size = new System.Drawing.Size(75, 25);
            this.Button_print.TabIndex = 50;
            this.Button_print.Text = "인 쇄";
            this.Button_print.Click += new System.EventHandler(this.Button_print_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(458, 402);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(539, 402);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTTAX
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 435);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_product);
            this.Controls.Add(this.Button_product_del);
            this.Controls.Add(this.Button_print);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTTAX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "거래명세서";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTTAX_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
