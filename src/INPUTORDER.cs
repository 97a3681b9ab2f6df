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
    /// A quotation (견적서관리) or purchase order (발주서관리): header, customer, product lines and
    /// totals (tables Orders, Orders_products, Appear_ord). Loads through DBCONN.Db_order_first and
    /// Db_order_products. Opened from INPUTBASIC and REGISTER_TAX.
    /// </summary>
    public class INPUTORDER : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private MAIN Main;
        /// <summary>
        /// 견적서관리 or 발주서관리.
        /// </summary>
        private string type;
        /// <summary>
        /// Orders.keyindex of the document shown, -1 for a new one.
        /// </summary>
        private int keyindex = -1;
        private string o_num = "0";
        private string u_num = "0";

        /// <summary>
        /// True while REGISTER_TAX loads a stored document through update_setting.
        /// </summary>
        public bool updating = false;

        public INPUTORDER(string type, DBCONN Dbconn, MAIN Main)
        {
            InitializeComponent();
            this.type = type ?? "";
            this.Dbconn = Dbconn;
            this.Main = Main;
            string name = this.type == "발주서관리" ? "발주서" : "견적서";
            Text = name;
            ucTitleLbl1.Bind_Text = name + "정보";
            date_adate.DateTime = DateTime.Today;
            date_validate.DateTime = DateTime.Today.AddMonths(1);
            date_enddate.DateTime = DateTime.Today;
            cmb_amount_option.SelectedIndex = 0;
            // An empty list in the columns Db_order_products gives, filled by 상품추가.
            dt_product = Dbconn.Db_order_products(-1);
            gridProduct.DataSource = dt_product;
        }

        /// <summary>
        /// The lines shown (Db_order_products columns); unit, unit_price and memo are edited in the grid.
        /// </summary>
        private DataTable dt_product;

        /// <summary>
        /// Loads document num (Orders.keyindex): header, customer and lines.
        /// </summary>
        public void update_setting(int num)
        {
            try
            {
                keyindex = num;
                // Slots: 0 adate, 1 o_num, 2 u_num, 3 onames, 4 uname, 5 amount_option, 6 sale_price,
                // 7 etc_price, 8 etcorder, 9 validate, 10 enddate, 11 otitle, 12 amount, 13 order_memo,
                // 14 manager.
                string[] r = Dbconn.Db_order_first(num);
                DateTime date;
                if (DateTime.TryParse(r[0], out date)) date_adate.DateTime = date;
                o_num = r[1] ?? "0";
                u_num = r[2] ?? "0";
                txt_office.Text = r[3];
                txt_user.Text = r[4];
                int option;
                if (int.TryParse(r[5], out option) && option >= 1 && option <= 5) cmb_amount_option.SelectedIndex = option - 1;
                decimal value;
                sp_sale_price.Value = decimal.TryParse(r[6], out value) ? value : 0;
                sp_etc_price.Value = decimal.TryParse(r[7], out value) ? value : 0;
                txt_etcorder.Text = r[8];
                if (DateTime.TryParse(r[9], out date)) date_validate.DateTime = date;
                if (DateTime.TryParse(r[10], out date)) date_enddate.DateTime = date;
                txt_otitle.Text = r[11];
                memo_order_memo.Text = r[13];
                txt_manager.Text = r[14];
                dt_product = Dbconn.Db_order_products(num);
                gridProduct.DataSource = dt_product;
                Text = Text + " 수정";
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
        /// Stores the document and its lines (Db_orders_input / Db_orders_updates,
        /// Db_orders_product_input).
        /// </summary>
        private bool save_order()
        {
            try
            {
                gridProduct.EndEdit();
                if (o_num == "" || o_num == "0")
                {
                    MessageBox.Show("거래처를 선택해 주십시요.", "확인");
                    return false;
                }
                if (dt_product.Rows.Count == 0)
                {
                    MessageBox.Show("상품을 입력해 주십시요.", "확인");
                    return false;
                }
                string atype = type == "발주서관리" ? "2" : "1";
                string option = (cmb_amount_option.SelectedIndex + 1).ToString();
                // 부가세별도 and 부가세포함 carry the 10% rate; the others none.
                string rate = option == "1" || option == "2" ? "10" : "0";
                decimal[] sum = totals(option);
                // Slots of Db_orders_input / Db_orders_updates.
                string[] db_input = new string[18];
                db_input[0] = date_adate.DateTime.ToString("yyyy-MM-dd");
                db_input[1] = o_num;
                db_input[2] = u_num == "" ? "0" : u_num;
                db_input[3] = option;
                db_input[4] = sum[1].ToString();
                db_input[5] = sum[2].ToString();
                db_input[6] = sp_sale_price.Value.ToString();
                db_input[7] = sum[0].ToString();
                db_input[8] = sp_etc_price.Value.ToString();
                db_input[9] = txt_etcorder.Text;
                db_input[10] = sum[3].ToString();
                db_input[11] = atype;
                db_input[12] = date_validate.DateTime.ToString("yyyy-MM-dd");
                db_input[13] = date_enddate.DateTime.ToString("yyyy-MM-dd");
                db_input[14] = txt_otitle.Text;
                db_input[15] = rate;
                db_input[16] = memo_order_memo.Text;
                db_input[17] = txt_manager.Text;
                if (keyindex < 0)
                {
                    if (!Dbconn.Db_orders_input(db_input)) return false;
                    keyindex = (int)Dbconn.keyindex;
                }
                else
                {
                    if (!Dbconn.Db_orders_updates(db_input, keyindex)) return false;
                    // The lines are written again under the document's key.
                    Dbconn.keyindex = keyindex;
                    Dbconn.delete_order_products_part();
                }
                for (int i = 0; i < dt_product.Rows.Count; i++)
                {
                    DataRow dr = dt_product.Rows[i];
                    decimal price = to_decimal(dr["unit"]) * to_decimal(dr["unit_price"]);
                    decimal[] line = vat(price, option);
                    // Slots of Db_orders_product_input.
                    string[] product = new string[15];
                    product[0] = dr["p_num"].ToString();
                    product[1] = o_num;
                    product[2] = db_input[2];
                    product[3] = to_decimal(dr["unit"]).ToString();
                    product[4] = to_decimal(dr["unit_price"]).ToString();
                    product[5] = option;
                    product[6] = dr["sub_type"].ToString() == "" ? "1" : dr["sub_type"].ToString();
                    product[7] = "";
                    product[8] = db_input[0];
                    product[9] = atype;
                    product[10] = rate;
                    product[11] = line[0].ToString();
                    product[12] = line[1].ToString();
                    product[13] = "";
                    product[14] = dr["memo"].ToString();
                    if (!Dbconn.Db_orders_product_input(product, i)) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Supply and VAT of an amount under the VAT option: 1 the VAT is added, 2 it is included,
        /// the others carry none.
        /// </summary>
        internal static decimal[] vat(decimal price, string option)
        {
            if (option == "1") return new decimal[] { price, Math.Truncate(price / 10) };
            if (option == "2")
            {
                decimal supply = Math.Round(price / 1.1m, 0, MidpointRounding.AwayFromZero);
                return new decimal[] { supply, price - supply };
            }
            return new decimal[] { price, 0 };
        }

        /// <summary>
        /// Sum of the lines, supply, VAT and total (supply and VAT less the discount plus other costs).
        /// </summary>
        private decimal[] totals(string option)
        {
            decimal product_price = 0;
            foreach (DataRow dr in dt_product.Rows)
                product_price += to_decimal(dr["unit"]) * to_decimal(dr["unit_price"]);
            decimal[] v = vat(product_price, option);
            return new decimal[] { product_price, v[0], v[1], v[0] + v[1] - sp_sale_price.Value + sp_etc_price.Value };
        }

        internal static decimal to_decimal(object value)
        {
            decimal d;
            return decimal.TryParse(value.ToString(), out d) ? d : 0;
        }

        private void Button_office_Click(object sender, EventArgs e)
        {
            try
            {
                using (MULTISEARCH inst = new MULTISEARCH(type == "발주서관리" ? "거래처매입" : "거래처매출", "", Dbconn))
                {
                    inst.ShowDialog(this);
                    if (inst.DialogResult == DialogResult.OK && inst.select_num != "")
                    {
                        o_num = inst.select_num;
                        txt_office.Text = inst.selectname;
                    }
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_product_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow info = pick_product(Dbconn, this);
                if (info == null) return;
                DataRow dr = dt_product.NewRow();
                dr["p_num"] = info["num"];
                dr["pcode"] = info["제품코드"];
                dr["pname"] = info["제품명"];
                dr["pstandard"] = info["규격"];
                dr["pdstandard"] = info["상세규격"];
                dr["punit"] = info["단위"];
                dr["sub_type"] = "1";
                dr["unit"] = "1";
                dr["unit_price"] = "0";
                dr["memo"] = "";
                dt_product.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// The product picked in the search window (MULTISEARCH "상품") that owner opens, as
        /// Db_load_productinfo gives it; null when none is picked.
        /// </summary>
        internal static DataRow pick_product(DBCONN Dbconn, Form owner)
        {
            using (MULTISEARCH inst = new MULTISEARCH("상품", "", Dbconn))
            {
                inst.ShowDialog(owner);
                if (inst.DialogResult != DialogResult.OK || inst.select_num == "") return null;
                DataTable info = Dbconn.Db_load_productinfo(inst.select_num);
                return info.Rows.Count == 0 ? null : info.Rows[0];
            }
        }

        private void Button_product_del_Click(object sender, EventArgs e)
        {
            DataRow dr = gviewProduct.GetFocusedDataRow();
            if (dr != null) dt_product.Rows.Remove(dr);
        }

        /// <summary>
        /// Prints the document as it stands: its header and totals above the lines, in the print
        /// preview.
        /// </summary>
        private void Button_print_Click(object sender, EventArgs e)
        {
            try
            {
                gridProduct.EndEdit();
                string name = type == "발주서관리" ? "발주서" : "견적서";
                decimal[] sum = totals((cmb_amount_option.SelectedIndex + 1).ToString());
                string[] comp = Dbconn.Db_Admin();
                string header = "일자: " + date_adate.DateTime.ToString("yyyy-MM-dd") + "\\par 거래처: " + txt_office.Text
                    + "\\par 건명: " + txt_otitle.Text
                    + (type == "발주서관리" ? "\\par 납기일: " + date_enddate.DateTime.ToString("yyyy-MM-dd") : "\\par 유효기간: " + date_validate.DateTime.ToString("yyyy-MM-dd"))
                    + "\\par 공급가액: " + sum[1].ToString("#,##0") + "  세액: " + sum[2].ToString("#,##0") + "  합계금액: " + sum[3].ToString("#,##0")
                    + (txt_etcorder.Text == "" ? "" : "\\par 기타사항: " + txt_etcorder.Text);
                DevExpress.XtraPrinting.PrintingSystem printOrder = new DevExpress.XtraPrinting.PrintingSystem();
                DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink();
                link.Component = gridProduct;
                link.PrintingSystem = printOrder;
                link.RtfReportHeader = "{\\rtf1\\ansi\\ansicpg949\\deff0{\\fonttbl{\\f0\\fnil\\fcharset129 Gulim;}}\\f0\\fs18 " + header + "}";
                link.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(
                    new DevExpress.XtraPrinting.PageHeaderArea(new string[3] { "", name, "" }, new Font("굴림", 14.0F, FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Center),
                    new DevExpress.XtraPrinting.PageFooterArea(new string[3] { "[Page # of Pages #]", "", comp[0] + ", " + comp[1] }, new Font("굴림", 9.0F), DevExpress.XtraPrinting.BrickAlignment.Far));
                using (Print_diagram preview = new Print_diagram(printOrder, name, false))
                    preview.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_order())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTORDER_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_adate;
        private DevExpress.XtraEditors.DateEdit date_adate;
        private DevExpress.XtraEditors.LabelControl lbl_otitle;
        private DevExpress.XtraEditors.TextEdit txt_otitle;
        private DevExpress.XtraEditors.LabelControl lbl_office;
        private DevExpress.XtraEditors.TextEdit txt_office;
        private DevExpress.XtraEditors.LabelControl lbl_user;
        private DevExpress.XtraEditors.TextEdit txt_user;
        private DevExpress.XtraEditors.LabelControl lbl_amount_option;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_amount_option;
        private DevExpress.XtraEditors.LabelControl lbl_manager;
        private DevExpress.XtraEditors.TextEdit txt_manager;
        private DevExpress.XtraEditors.LabelControl lbl_validate;
        private DevExpress.XtraEditors.DateEdit date_validate;
        private DevExpress.XtraEditors.LabelControl lbl_enddate;
        private DevExpress.XtraEditors.DateEdit date_enddate;
        private DevExpress.XtraGrid.GridControl gridProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewProduct;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pcode;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pname;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pstandard;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_punit;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_unit;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_unit_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_memo;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_p_num;
        private DevExpress.XtraEditors.LabelControl lbl_sale_price;
        private DevExpress.XtraEditors.SpinEdit sp_sale_price;
        private DevExpress.XtraEditors.LabelControl lbl_etc_price;
        private DevExpress.XtraEditors.SpinEdit sp_etc_price;
        private DevExpress.XtraEditors.LabelControl lbl_etcorder;
        private DevExpress.XtraEditors.TextEdit txt_etcorder;
        private DevExpress.XtraEditors.LabelControl lbl_order_memo;
        private DevExpress.XtraEditors.MemoEdit memo_order_memo;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_office;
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
            this.lbl_adate = new DevExpress.XtraEditors.LabelControl();
            this.date_adate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_otitle = new DevExpress.XtraEditors.LabelControl();
            this.txt_otitle = new DevExpress.XtraEditors.TextEdit();
            this.lbl_office = new DevExpress.XtraEditors.LabelControl();
            this.txt_office = new DevExpress.XtraEditors.TextEdit();
            this.lbl_user = new DevExpress.XtraEditors.LabelControl();
            this.txt_user = new DevExpress.XtraEditors.TextEdit();
            this.lbl_amount_option = new DevExpress.XtraEditors.LabelControl();
            this.cmb_amount_option = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_manager = new DevExpress.XtraEditors.LabelControl();
            this.txt_manager = new DevExpress.XtraEditors.TextEdit();
            this.lbl_validate = new DevExpress.XtraEditors.LabelControl();
            this.date_validate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_enddate = new DevExpress.XtraEditors.LabelControl();
            this.date_enddate = new DevExpress.XtraEditors.DateEdit();
            this.gridProduct = new DevExpress.XtraGrid.GridControl();
            this.gviewProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_pcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_pname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_pstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_punit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_unit_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_memo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_p_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbl_sale_price = new DevExpress.XtraEditors.LabelControl();
            this.sp_sale_price = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_etc_price = new DevExpress.XtraEditors.LabelControl();
            this.sp_etc_price = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_etcorder = new DevExpress.XtraEditors.LabelControl();
            this.txt_etcorder = new DevExpress.XtraEditors.TextEdit();
            this.lbl_order_memo = new DevExpress.XtraEditors.LabelControl();
            this.memo_order_memo = new DevExpress.XtraEditors.MemoEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_office = new DevExpress.XtraEditors.SimpleButton();
            this.Button_product = new DevExpress.XtraEditors.SimpleButton();
            this.Button_product_del = new DevExpress.XtraEditors.SimpleButton();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_adate
            // 
            this.lbl_adate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_adate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_adate.Location = new System.Drawing.Point(6, 9);
            this.lbl_adate.Name = "lbl_adate";
            this.lbl_adate.Size = new System.Drawing.Size(68, 12);
            this.lbl_adate.TabIndex = 101;
            this.lbl_adate.Text = "작성일:";
            // 
            // date_adate
            // 
            this.date_adate.EditValue = null;
            this.date_adate.Location = new System.Drawing.Point(78, 6);
            this.date_adate.Name = "date_adate";
            this.date_adate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_adate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_adate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_adate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_adate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_adate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_adate.Size = new System.Drawing.Size(222, 20);
            this.date_adate.TabIndex = 0;
            // 
            // lbl_otitle
            // 
            this.lbl_otitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_otitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_otitle.Location = new System.Drawing.Point(306, 9);
            this.lbl_otitle.Name = "lbl_otitle";
            this.lbl_otitle.Size = new System.Drawing.Size(68, 12);
            this.lbl_otitle.TabIndex = 103;
            this.lbl_otitle.Text = "문서제목:";
            // 
            // txt_otitle
            // 
            this.txt_otitle.Location = new System.Drawing.Point(378, 6);
            this.txt_otitle.Name = "txt_otitle";
            this.txt_otitle.Properties.MaxLength = 100;
            this.txt_otitle.Size = new System.Drawing.Size(222, 20);
            this.txt_otitle.TabIndex = 1;
            // 
            // lbl_office
            // 
            this.lbl_office.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_office.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_office.Location = new System.Drawing.Point(6, 33);
            this.lbl_office.Name = "lbl_office";
            this.lbl_office.Size = new System.Drawing.Size(68, 12);
            this.lbl_office.TabIndex = 105;
            this.lbl_office.Text = "거래처:";
            // 
            // txt_office
            // 
            this.txt_office.Location = new System.Drawing.Point(78, 30);
            this.txt_office.Name = "txt_office";
            this.txt_office.Properties.ReadOnly = true;
            this.txt_office.Size = new System.Drawing.Size(166, 20);
            this.txt_office.TabIndex = 2;
            // 
            // lbl_user
            // 
            this.lbl_user.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_user.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_user.Location = new System.Drawing.Point(306, 33);
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Size = new System.Drawing.Size(68, 12);
            this.lbl_user.TabIndex = 107;
            this.lbl_user.Text = "담당사원:";
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(378, 30);
            this.txt_user.Name = "txt_user";
            this.txt_user.Properties.ReadOnly = true;
            this.txt_user.Size = new System.Drawing.Size(222, 20);
            this.txt_user.TabIndex = 3;
            // 
            // lbl_amount_option
            // 
            this.lbl_amount_option.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_amount_option.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_amount_option.Location = new System.Drawing.Point(6, 57);
            this.lbl_amount_option.Name = "lbl_amount_option";
            this.lbl_amount_option.Size = new System.Drawing.Size(68, 12);
            this.lbl_amount_option.TabIndex = 109;
            this.lbl_amount_option.Text = "부가세구분:";
            // 
            // cmb_amount_option
            // 
            this.cmb_amount_option.Location = new System.Drawing.Point(78, 54);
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
            this.cmb_amount_option.TabIndex = 4;
            // 
            // lbl_manager
            // 
            this.lbl_manager.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_manager.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_manager.Location = new System.Drawing.Point(306, 57);
            this.lbl_manager.Name = "lbl_manager";
            this.lbl_manager.Size = new System.Drawing.Size(68, 12);
            this.lbl_manager.TabIndex = 111;
            this.lbl_manager.Text = "담당자:";
            // 
            // txt_manager
            // 
            this.txt_manager.Location = new System.Drawing.Point(378, 54);
            this.txt_manager.Name = "txt_manager";
            this.txt_manager.Properties.MaxLength = 50;
            this.txt_manager.Size = new System.Drawing.Size(222, 20);
            this.txt_manager.TabIndex = 5;
            // 
            // lbl_validate
            // 
            this.lbl_validate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_validate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_validate.Location = new System.Drawing.Point(6, 81);
            this.lbl_validate.Name = "lbl_validate";
            this.lbl_validate.Size = new System.Drawing.Size(68, 12);
            this.lbl_validate.TabIndex = 113;
            this.lbl_validate.Text = "유효기간:";
            // 
            // date_validate
            // 
            this.date_validate.EditValue = null;
            this.date_validate.Location = new System.Drawing.Point(78, 78);
            this.date_validate.Name = "date_validate";
            this.date_validate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_validate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_validate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_validate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_validate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_validate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_validate.Size = new System.Drawing.Size(222, 20);
            this.date_validate.TabIndex = 6;
            // 
            // lbl_enddate
            // 
            this.lbl_enddate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_enddate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_enddate.Location = new System.Drawing.Point(306, 81);
            this.lbl_enddate.Name = "lbl_enddate";
            this.lbl_enddate.Size = new System.Drawing.Size(68, 12);
            this.lbl_enddate.TabIndex = 115;
            this.lbl_enddate.Text = "납기일:";
            // 
            // date_enddate
            // 
            this.date_enddate.EditValue = null;
            this.date_enddate.Location = new System.Drawing.Point(378, 78);
            this.date_enddate.Name = "date_enddate";
            this.date_enddate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_enddate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_enddate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_enddate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_enddate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_enddate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_enddate.Size = new System.Drawing.Size(222, 20);
            this.date_enddate.TabIndex = 7;
            // 
            // gridProduct
            // 
            this.gridProduct.Location = new System.Drawing.Point(6, 102);
            this.gridProduct.MainView = this.gviewProduct;
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new System.Drawing.Size(594, 188);
            this.gridProduct.TabIndex = 8;
            this.gridProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewProduct});
            // 
            // gviewProduct
            // 
            this.gviewProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_pcode,
            this.gcol_pname,
            this.gcol_pstandard,
            this.gcol_punit,
            this.gcol_unit,
            this.gcol_unit_price,
            this.gcol_memo,
            this.gcol_p_num});
            this.gviewProduct.GridControl = this.gridProduct;
            this.gviewProduct.Name = "gviewProduct";
            this.gviewProduct.OptionsBehavior.Editable = true;
            this.gviewProduct.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_pcode
            // 
            this.gcol_pcode.Caption = "코드";
            this.gcol_pcode.FieldName = "pcode";
            this.gcol_pcode.Name = "gcol_pcode";
            this.gcol_pcode.OptionsColumn.AllowEdit = false;
            this.gcol_pcode.Visible = true;
            this.gcol_pcode.VisibleIndex = 0;
            this.gcol_pcode.Width = 70;
            // 
            // gcol_pname
            // 
            this.gcol_pname.Caption = "품명";
            this.gcol_pname.FieldName = "pname";
            this.gcol_pname.Name = "gcol_pname";
            this.gcol_pname.OptionsColumn.AllowEdit = false;
            this.gcol_pname.Visible = true;
            this.gcol_pname.VisibleIndex = 1;
            this.gcol_pname.Width = 170;
            // 
            // gcol_pstandard
            // 
            this.gcol_pstandard.Caption = "규격";
            this.gcol_pstandard.FieldName = "pstandard";
            this.gcol_pstandard.Name = "gcol_pstandard";
            this.gcol_pstandard.OptionsColumn.AllowEdit = false;
            this.gcol_pstandard.Visible = true;
            this.gcol_pstandard.VisibleIndex = 2;
            this.gcol_pstandard.Width = 80;
            // 
            // gcol_punit
            // 
            this.gcol_punit.Caption = "단위";
            this.gcol_punit.FieldName = "punit";
            this.gcol_punit.Name = "gcol_punit";
            this.gcol_punit.OptionsColumn.AllowEdit = false;
            this.gcol_punit.Visible = true;
            this.gcol_punit.VisibleIndex = 3;
            this.gcol_punit.Width = 50;
            // 
            // gcol_unit
            // 
            this.gcol_unit.Caption = "수량";
            this.gcol_unit.FieldName = "unit";
            this.gcol_unit.Name = "gcol_unit";
            this.gcol_unit.OptionsColumn.AllowEdit = true;
            this.gcol_unit.Visible = true;
            this.gcol_unit.VisibleIndex = 4;
            this.gcol_unit.Width = 60;
            // 
            // gcol_unit_price
            // 
            this.gcol_unit_price.Caption = "단가";
            this.gcol_unit_price.FieldName = "unit_price";
            this.gcol_unit_price.Name = "gcol_unit_price";
            this.gcol_unit_price.OptionsColumn.AllowEdit = true;
            this.gcol_unit_price.Visible = true;
            this.gcol_unit_price.VisibleIndex = 5;
            this.gcol_unit_price.Width = 80;
            // 
            // gcol_memo
            // 
            this.gcol_memo.Caption = "비고";
            this.gcol_memo.FieldName = "memo";
            this.gcol_memo.Name = "gcol_memo";
            this.gcol_memo.OptionsColumn.AllowEdit = true;
            this.gcol_memo.Visible = true;
            this.gcol_memo.VisibleIndex = 6;
            this.gcol_memo.Width = 90;
            // 
            // gcol_p_num
            // 
            this.gcol_p_num.Caption = "번호";
            this.gcol_p_num.FieldName = "p_num";
            this.gcol_p_num.Name = "gcol_p_num";
            this.gcol_p_num.OptionsColumn.AllowEdit = false;
            this.gcol_p_num.Visible = false;
            // 
            // lbl_sale_price
            // 
            this.lbl_sale_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_sale_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_sale_price.Location = new System.Drawing.Point(6, 297);
            this.lbl_sale_price.Name = "lbl_sale_price";
            this.lbl_sale_price.Size = new System.Drawing.Size(68, 12);
            this.lbl_sale_price.TabIndex = 127;
            this.lbl_sale_price.Text = "할인금액:";
            // 
            // sp_sale_price
            // 
            this.sp_sale_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_sale_price.Location = new System.Drawing.Point(78, 294);
            this.sp_sale_price.Name = "sp_sale_price";
            this.sp_sale_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_sale_price.Properties.DisplayFormat.FormatString = "n0";
            this.sp_sale_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_sale_price.Properties.EditFormat.FormatString = "n0";
            this.sp_sale_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_sale_price.Properties.Mask.EditMask = "n0";
            this.sp_sale_price.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_sale_price.Size = new System.Drawing.Size(222, 20);
            this.sp_sale_price.TabIndex = 9;
            // 
            // lbl_etc_price
            // 
            this.lbl_etc_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_etc_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_etc_price.Location = new System.Drawing.Point(306, 297);
            this.lbl_etc_price.Name = "lbl_etc_price";
            this.lbl_etc_price.Size = new System.Drawing.Size(68, 12);
            this.lbl_etc_price.TabIndex = 129;
            this.lbl_etc_price.Text = "기타비용:";
            // 
            // sp_etc_price
            // 
            this.sp_etc_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_etc_price.Location = new System.Drawing.Point(378, 294);
            this.sp_etc_price.Name = "sp_etc_price";
            this.sp_etc_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_etc_price.Properties.DisplayFormat.FormatString = "n0";
            this.sp_etc_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_etc_price.Properties.EditFormat.FormatString = "n0";
            this.sp_etc_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_etc_price.Properties.Mask.EditMask = "n0";
            this.sp_etc_price.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_etc_price.Size = new System.Drawing.Size(222, 20);
            this.sp_etc_price.TabIndex = 10;
            // 
            // lbl_etcorder
            // 
            this.lbl_etcorder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_etcorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_etcorder.Location = new System.Drawing.Point(6, 321);
            this.lbl_etcorder.Name = "lbl_etcorder";
            this.lbl_etcorder.Size = new System.Drawing.Size(68, 12);
            this.lbl_etcorder.TabIndex = 131;
            this.lbl_etcorder.Text = "기타사항:";
            // 
            // txt_etcorder
            // 
            this.txt_etcorder.Location = new System.Drawing.Point(78, 318);
            this.txt_etcorder.Name = "txt_etcorder";
            this.txt_etcorder.Properties.MaxLength = 255;
            this.txt_etcorder.Size = new System.Drawing.Size(522, 20);
            this.txt_etcorder.TabIndex = 11;
            // 
            // lbl_order_memo
            // 
            this.lbl_order_memo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_order_memo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_order_memo.Location = new System.Drawing.Point(6, 345);
            this.lbl_order_memo.Name = "lbl_order_memo";
            this.lbl_order_memo.Size = new System.Drawing.Size(68, 12);
            this.lbl_order_memo.TabIndex = 133;
            this.lbl_order_memo.Text = "메모:";
            // 
            // memo_order_memo
            // 
            this.memo_order_memo.Location = new System.Drawing.Point(78, 342);
            this.memo_order_memo.Name = "memo_order_memo";
            this.memo_order_memo.Properties.MaxLength = 255;
            this.memo_order_memo.Size = new System.Drawing.Size(522, 44);
            this.memo_order_memo.TabIndex = 12;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "견적서정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_adate);
            this.groupControl1.Controls.Add(this.date_adate);
            this.groupControl1.Controls.Add(this.lbl_otitle);
            this.groupControl1.Controls.Add(this.txt_otitle);
            this.groupControl1.Controls.Add(this.lbl_office);
            this.groupControl1.Controls.Add(this.txt_office);
            this.groupControl1.Controls.Add(this.Button_office);
            this.groupControl1.Controls.Add(this.lbl_user);
            this.groupControl1.Controls.Add(this.txt_user);
            this.groupControl1.Controls.Add(this.lbl_amount_option);
            this.groupControl1.Controls.Add(this.cmb_amount_option);
            this.groupControl1.Controls.Add(this.lbl_manager);
            this.groupControl1.Controls.Add(this.txt_manager);
            this.groupControl1.Controls.Add(this.lbl_validate);
            this.groupControl1.Controls.Add(this.date_validate);
            this.groupControl1.Controls.Add(this.lbl_enddate);
            this.groupControl1.Controls.Add(this.date_enddate);
            this.groupControl1.Controls.Add(this.gridProduct);
            this.groupControl1.Controls.Add(this.lbl_sale_price);
            this.groupControl1.Controls.Add(this.sp_sale_price);
            this.groupControl1.Controls.Add(this.lbl_etc_price);
            this.groupControl1.Controls.Add(this.sp_etc_price);
            this.groupControl1.Controls.Add(this.lbl_etcorder);
            this.groupControl1.Controls.Add(this.txt_etcorder);
            this.groupControl1.Controls.Add(this.lbl_order_memo);
            this.groupControl1.Controls.Add(this.memo_order_memo);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(606, 394);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_office
            // 
            this.Button_office.Location = new System.Drawing.Point(248, 30);
            this.Button_office.Name = "Button_office";
            this.Button_office.Size = new System.Drawing.Size(52, 20);
            this.Button_office.TabIndex = 3;
            this.Button_office.Text = "찾기";
            this.Button_office.Click += new System.EventHandler(this.Button_office_Click);
            // 
            // Button_product
            // 
            this.Button_product.Location = new System.Drawing.Point(8, 426);
            this.Button_product.Name = "Button_product";
            this.Button_product.Size = new System.Drawing.Size(75, 25);
            this.Button_product.TabIndex = 48;
            this.Button_product.Text = "상품추가";
            this.Button_product.Click += new System.EventHandler(this.Button_product_Click);
            // 
            // Button_product_del
            // 
            this.Button_product_del.Location = new System.Drawing.Point(89, 426);
            this.Button_product_del.Name = "Button_product_del";
            this.Button_product_del.Size = new System.Drawing.Size(75, 25);
            this.Button_product_del.TabIndex = 49;
            this.Button_product_del.Text = "상품삭제";
            this.Button_product_del.Click += new System.EventHandler(this.Button_product_del_Click);
            // 
            // Button_print
            // 
            this.Button_print.Location = new System.Drawing.Point(377, 426);
            this.Button_print.Name = "Button_print";
            this.Button_print.Size = new System.Drawing.Size(75, 25);
            this.Button_print.TabIndex = 50;
            this.Button_print.Text = "인 쇄";
            this.Button_print.Click += new System.EventHandler(this.Button_print_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(458, 426);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(539, 426);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTORDER
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 459);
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
            this.Name = "INPUTORDER";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "견적서";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTORDER_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
