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
    /// The product line editor of a sales or purchase slip (INPUTTRADE): searches a product, shows its
    /// prices by price type (DBCONN.Db_margin) and stock (Db_product_info), and takes the quantity,
    /// unit price and memo of the line. With check set it edits the line whose values are in data.
    /// </summary>
    public class ADDPRODUCT : DevExpress.XtraEditors.XtraForm
    {
        private INPUTTRADE owner;
        private DBCONN Dbconn;
        /// <summary>
        /// The slip kind of the owner (매출..., 매입...), which decides the default price type.
        /// </summary>
        private string type;
        /// <summary>
        /// 1 when the slip shows the stock on hand.
        /// </summary>
        private int show_stock;
        private DataTable dt_product;
        private DataTable dt_margin;
        /// <summary>
        /// Products.num of the chosen product, "" while none is chosen.
        /// </summary>
        private string p_num = "";

        /// <summary>
        /// The customer of the slip (Office.num), for the last price and the margin group.
        /// </summary>
        public string o_num = "0";
        /// <summary>
        /// True while a line of the slip is edited (its values are in data).
        /// </summary>
        public bool check = false;
        /// <summary>
        /// True when the edit starts on the quantity.
        /// </summary>
        public bool focus_unit = false;
        /// <summary>
        /// The line being edited: 0 pnum, 1 pname, 2 pstandard, 3 pdstandard, 4 unit, 5 sub_type,
        /// 6 stock_price (unit price), 7 the line's row index in the slip, 8 pcode, 9 punit, 10 memo.
        /// </summary>
        public string[] data = new string[11];
        /// <summary>
        /// The price type of the edited line (최종단가 when it has none).
        /// </summary>
        public string price_type = "";
        /// <summary>
        /// The search language setting of the slip.
        /// </summary>
        public int lang;

        public ADDPRODUCT(INPUTTRADE owner, DBCONN Dbconn, string type, int lang, int show_stock)
        {
            InitializeComponent();
            this.owner = owner;
            this.Dbconn = Dbconn;
            this.type = type ?? "";
            this.lang = lang;
            this.show_stock = show_stock;
            lbl_stock.Visible = txt_stock.Visible = show_stock == 1;
            sp_unit.Value = 1;
        }

        /// <summary>
        /// Each showing starts from the values INPUTTRADE set: a line to edit, or an empty search.
        /// </summary>
        private void ADDPRODUCT_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            if (check && data[0] != null)
            {
                p_num = data[0];
                txt_product.Text = (data[8] + " " + data[1] + " " + data[2] + " " + data[3]).Trim();
                load_prices();
                if (price_type != "" && cmb_price_type.Properties.Items.Contains(price_type))
                    cmb_price_type.SelectedItem = price_type;
                sp_unit.Value = to_decimal(data[4]);
                sp_price.Value = to_decimal(data[6]);
                txt_memo.Text = data[10];
                Text = "품목 수정";
                if (focus_unit) sp_unit.Focus();
                else sp_price.Focus();
            }
            else
            {
                txt_search.Focus();
            }
        }

        private static decimal to_decimal(string text)
        {
            decimal value;
            return decimal.TryParse((text ?? "").Replace(",", ""), out value) ? value : 0;
        }

        private void search_product()
        {
            try
            {
                dt_product = Dbconn.Db_load_productname(txt_search.Text.Trim());
                gridProduct.DataSource = dt_product;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            search_product();
        }

        private void txt_search_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                search_product();
        }

        private void gviewProduct_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow dr = gviewProduct.GetFocusedDataRow();
            if (dr == null) return;
            p_num = dr["num"].ToString();
            txt_product.Text = (dr["제품코드"] + " " + dr["제품명"] + " " + dr["규격"] + " " + dr["상세규격"]).Trim();
            load_prices();
        }

        private void gridProduct_DoubleClick(object sender, EventArgs e)
        {
            sp_unit.Focus();
        }

        /// <summary>
        /// Reads the chosen product's prices by type for this customer, its stock, and the customer's
        /// default price type (Office.price_sell for sales, price_buy for purchases).
        /// </summary>
        private void load_prices()
        {
            try
            {
                dt_margin = Dbconn.Db_margin(p_num + "," + (o_num == "" ? "0" : o_num));
                DataTable infor = Dbconn.Db_product_info(p_num, o_num == "" ? "0" : o_num, type.Length >= 2 ? type : "매출");
                int index = 4;
                if (infor.Rows.Count > 0)
                {
                    txt_stock.Text = infor.Rows[0]["pnow_unit"].ToString();
                    int pick;
                    string column = type.StartsWith("매입") ? "price_buy" : "price_sell";
                    if (int.TryParse(infor.Rows[0][column].ToString(), out pick) && pick >= 0 && pick < 5) index = pick;
                }
                if (cmb_price_type.SelectedIndex == index) show_price();
                else cmb_price_type.SelectedIndex = index;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void cmb_price_type_EditValueChanged(object sender, EventArgs e)
        {
            show_price();
        }

        /// <summary>
        /// Puts the price of the chosen type into 단가; Db_margin's rows are in the combo's order.
        /// </summary>
        private void show_price()
        {
            int i = cmb_price_type.SelectedIndex;
            if (dt_margin == null || i < 0 || i >= dt_margin.Rows.Count) return;
            sp_price.Value = to_decimal(dt_margin.Rows[i]["price"].ToString());
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            if (p_num == "")
            {
                MessageBox.Show("추가할 상품을 검색하여 선택하세요.", "확인");
                txt_search.Focus();
                return;
            }
            if (sp_unit.Value == 0)
            {
                MessageBox.Show("수량을 입력하세요.", "확인");
                sp_unit.Focus();
                return;
            }
            put_line();
            if (check)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // A new line leaves the window open for the next product.
                txt_search.Text = txt_product.Text = txt_memo.Text = "";
                p_num = "";
                sp_unit.Value = 1;
                txt_search.Focus();
            }
        }

        /// <summary>
        /// Adds the line to the owner's slip, or replaces line data[7] when check is set, with its
        /// supply and tax computed by the slip's VAT option.
        /// </summary>
        private void put_line()
        {
            DataTable info = Dbconn.Db_load_productinfo(p_num);
            if (info.Rows.Count == 0) return;
            DataRow dr = info.Rows[0];
            owner.put_product(new string[] { p_num, dr["제품코드"].ToString(), dr["제품명"].ToString(), dr["규격"].ToString(), dr["상세규격"].ToString(), dr["단위"].ToString(),
                sp_unit.Value.ToString(), sp_price.Value.ToString(), check ? data[5] ?? "" : "", txt_memo.Text, cmb_price_type.Text }, check ? Convert.ToInt32(data[7]) : -1);
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ADDPRODUCT_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_search;
        private DevExpress.XtraEditors.TextEdit txt_search;
        private DevExpress.XtraEditors.SimpleButton Button_search;
        private DevExpress.XtraGrid.GridControl gridProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewProduct;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_num;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pcode;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pname;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pstandard;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_pdstandard;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_punit;
        private DevExpress.XtraEditors.LabelControl lbl_product;
        private DevExpress.XtraEditors.TextEdit txt_product;
        private DevExpress.XtraEditors.LabelControl lbl_price_type;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_price_type;
        private DevExpress.XtraEditors.LabelControl lbl_stock;
        private DevExpress.XtraEditors.TextEdit txt_stock;
        private DevExpress.XtraEditors.LabelControl lbl_unit;
        private DevExpress.XtraEditors.SpinEdit sp_unit;
        private DevExpress.XtraEditors.LabelControl lbl_price;
        private DevExpress.XtraEditors.SpinEdit sp_price;
        private DevExpress.XtraEditors.LabelControl lbl_memo;
        private DevExpress.XtraEditors.TextEdit txt_memo;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_ok;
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
            this.lbl_search = new DevExpress.XtraEditors.LabelControl();
            this.txt_search = new DevExpress.XtraEditors.TextEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.gridProduct = new DevExpress.XtraGrid.GridControl();
            this.gviewProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_pcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_pname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_pstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_pdstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_punit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbl_product = new DevExpress.XtraEditors.LabelControl();
            this.txt_product = new DevExpress.XtraEditors.TextEdit();
            this.lbl_price_type = new DevExpress.XtraEditors.LabelControl();
            this.cmb_price_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_stock = new DevExpress.XtraEditors.LabelControl();
            this.txt_stock = new DevExpress.XtraEditors.TextEdit();
            this.lbl_unit = new DevExpress.XtraEditors.LabelControl();
            this.sp_unit = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_price = new DevExpress.XtraEditors.LabelControl();
            this.sp_price = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_memo = new DevExpress.XtraEditors.LabelControl();
            this.txt_memo = new DevExpress.XtraEditors.TextEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_search
            // 
            this.lbl_search.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_search.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_search.Location = new System.Drawing.Point(6, 9);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Size = new System.Drawing.Size(68, 12);
            this.lbl_search.TabIndex = 101;
            this.lbl_search.Text = "상품검색:";
            // 
            // txt_search
            // 
            this.txt_search.Location = new System.Drawing.Point(78, 6);
            this.txt_search.Name = "txt_search";
            this.txt_search.Properties.MaxLength = 50;
            this.txt_search.Size = new System.Drawing.Size(222, 20);
            this.txt_search.TabIndex = 0;
            this.txt_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyUp);
            // 
            // Button_search
            // 
            this.Button_search.Location = new System.Drawing.Point(306, 6);
            this.Button_search.Name = "Button_search";
            this.Button_search.Text = "검 색";
            this.Button_search.Size = new System.Drawing.Size(75, 22);
            this.Button_search.TabIndex = 1;
            this.Button_search.Click += new System.EventHandler(this.Button_search_Click);
            // 
            // gridProduct
            // 
            this.gridProduct.Location = new System.Drawing.Point(6, 30);
            this.gridProduct.MainView = this.gviewProduct;
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new System.Drawing.Size(594, 188);
            this.gridProduct.TabIndex = 2;
            this.gridProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewProduct});
            this.gridProduct.DoubleClick += new System.EventHandler(this.gridProduct_DoubleClick);
            // 
            // gviewProduct
            // 
            this.gviewProduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_num,
            this.gcol_pcode,
            this.gcol_pname,
            this.gcol_pstandard,
            this.gcol_pdstandard,
            this.gcol_punit});
            this.gviewProduct.GridControl = this.gridProduct;
            this.gviewProduct.Name = "gviewProduct";
            this.gviewProduct.OptionsBehavior.Editable = false;
            this.gviewProduct.OptionsView.ShowGroupPanel = false;
            this.gviewProduct.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gviewProduct_FocusedRowChanged);
            // 
            // gcol_num
            // 
            this.gcol_num.Caption = "번호";
            this.gcol_num.FieldName = "num";
            this.gcol_num.Name = "gcol_num";
            this.gcol_num.OptionsColumn.AllowEdit = false;
            this.gcol_num.Visible = false;
            // 
            // gcol_pcode
            // 
            this.gcol_pcode.Caption = "제품코드";
            this.gcol_pcode.FieldName = "제품코드";
            this.gcol_pcode.Name = "gcol_pcode";
            this.gcol_pcode.OptionsColumn.AllowEdit = false;
            this.gcol_pcode.Visible = true;
            this.gcol_pcode.VisibleIndex = 1;
            this.gcol_pcode.Width = 90;
            // 
            // gcol_pname
            // 
            this.gcol_pname.Caption = "제품명";
            this.gcol_pname.FieldName = "제품명";
            this.gcol_pname.Name = "gcol_pname";
            this.gcol_pname.OptionsColumn.AllowEdit = false;
            this.gcol_pname.Visible = true;
            this.gcol_pname.VisibleIndex = 2;
            this.gcol_pname.Width = 190;
            // 
            // gcol_pstandard
            // 
            this.gcol_pstandard.Caption = "규격";
            this.gcol_pstandard.FieldName = "규격";
            this.gcol_pstandard.Name = "gcol_pstandard";
            this.gcol_pstandard.OptionsColumn.AllowEdit = false;
            this.gcol_pstandard.Visible = true;
            this.gcol_pstandard.VisibleIndex = 3;
            this.gcol_pstandard.Width = 90;
            // 
            // gcol_pdstandard
            // 
            this.gcol_pdstandard.Caption = "상세규격";
            this.gcol_pdstandard.FieldName = "상세규격";
            this.gcol_pdstandard.Name = "gcol_pdstandard";
            this.gcol_pdstandard.OptionsColumn.AllowEdit = false;
            this.gcol_pdstandard.Visible = true;
            this.gcol_pdstandard.VisibleIndex = 4;
            this.gcol_pdstandard.Width = 90;
            // 
            // gcol_punit
            // 
            this.gcol_punit.Caption = "단위";
            this.gcol_punit.FieldName = "단위";
            this.gcol_punit.Name = "gcol_punit";
            this.gcol_punit.OptionsColumn.AllowEdit = false;
            this.gcol_punit.Visible = true;
            this.gcol_punit.VisibleIndex = 5;
            this.gcol_punit.Width = 60;
            // 
            // lbl_product
            // 
            this.lbl_product.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_product.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_product.Location = new System.Drawing.Point(6, 225);
            this.lbl_product.Name = "lbl_product";
            this.lbl_product.Size = new System.Drawing.Size(68, 12);
            this.lbl_product.TabIndex = 112;
            this.lbl_product.Text = "선택품목:";
            // 
            // txt_product
            // 
            this.txt_product.Location = new System.Drawing.Point(78, 222);
            this.txt_product.Name = "txt_product";
            this.txt_product.Properties.ReadOnly = true;
            this.txt_product.Size = new System.Drawing.Size(522, 20);
            this.txt_product.TabIndex = 3;
            // 
            // lbl_price_type
            // 
            this.lbl_price_type.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_price_type.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_price_type.Location = new System.Drawing.Point(6, 249);
            this.lbl_price_type.Name = "lbl_price_type";
            this.lbl_price_type.Size = new System.Drawing.Size(68, 12);
            this.lbl_price_type.TabIndex = 114;
            this.lbl_price_type.Text = "단가구분:";
            // 
            // cmb_price_type
            // 
            this.cmb_price_type.Location = new System.Drawing.Point(78, 246);
            this.cmb_price_type.Name = "cmb_price_type";
            this.cmb_price_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_price_type.Properties.Items.AddRange(new object[] {
            "마진율적용단가",
            "입고가",
            "도매가",
            "소매가(소비자가)",
            "최종단가"});
            this.cmb_price_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_price_type.Size = new System.Drawing.Size(222, 20);
            this.cmb_price_type.TabIndex = 4;
            this.cmb_price_type.EditValueChanged += new System.EventHandler(this.cmb_price_type_EditValueChanged);
            // 
            // lbl_stock
            // 
            this.lbl_stock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_stock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_stock.Location = new System.Drawing.Point(306, 249);
            this.lbl_stock.Name = "lbl_stock";
            this.lbl_stock.Size = new System.Drawing.Size(68, 12);
            this.lbl_stock.TabIndex = 116;
            this.lbl_stock.Text = "현재고:";
            // 
            // txt_stock
            // 
            this.txt_stock.Location = new System.Drawing.Point(378, 246);
            this.txt_stock.Name = "txt_stock";
            this.txt_stock.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_stock.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_stock.Properties.ReadOnly = true;
            this.txt_stock.Size = new System.Drawing.Size(222, 20);
            this.txt_stock.TabIndex = 5;
            // 
            // lbl_unit
            // 
            this.lbl_unit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_unit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_unit.Location = new System.Drawing.Point(6, 273);
            this.lbl_unit.Name = "lbl_unit";
            this.lbl_unit.Size = new System.Drawing.Size(68, 12);
            this.lbl_unit.TabIndex = 118;
            this.lbl_unit.Text = "수량:";
            // 
            // sp_unit
            // 
            this.sp_unit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_unit.Location = new System.Drawing.Point(78, 270);
            this.sp_unit.Name = "sp_unit";
            this.sp_unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_unit.Properties.DisplayFormat.FormatString = "#,##0.##";
            this.sp_unit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_unit.Properties.EditFormat.FormatString = "#,##0.##";
            this.sp_unit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_unit.Properties.Mask.EditMask = "#,##0.##";
            this.sp_unit.Properties.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.sp_unit.Size = new System.Drawing.Size(222, 20);
            this.sp_unit.TabIndex = 6;
            // 
            // lbl_price
            // 
            this.lbl_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_price.Location = new System.Drawing.Point(306, 273);
            this.lbl_price.Name = "lbl_price";
            this.lbl_price.Size = new System.Drawing.Size(68, 12);
            this.lbl_price.TabIndex = 120;
            this.lbl_price.Text = "단가:";
            // 
            // sp_price
            // 
            this.sp_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_price.Location = new System.Drawing.Point(378, 270);
            this.sp_price.Name = "sp_price";
            this.sp_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_price.Properties.DisplayFormat.FormatString = "#,##0.##";
            this.sp_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_price.Properties.EditFormat.FormatString = "#,##0.##";
            this.sp_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_price.Properties.Mask.EditMask = "#,##0.##";
            this.sp_price.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_price.Size = new System.Drawing.Size(222, 20);
            this.sp_price.TabIndex = 7;
            // 
            // lbl_memo
            // 
            this.lbl_memo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_memo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_memo.Location = new System.Drawing.Point(6, 297);
            this.lbl_memo.Name = "lbl_memo";
            this.lbl_memo.Size = new System.Drawing.Size(68, 12);
            this.lbl_memo.TabIndex = 122;
            this.lbl_memo.Text = "메모:";
            // 
            // txt_memo
            // 
            this.txt_memo.Location = new System.Drawing.Point(78, 294);
            this.txt_memo.Name = "txt_memo";
            this.txt_memo.Properties.MaxLength = 255;
            this.txt_memo.Size = new System.Drawing.Size(522, 20);
            this.txt_memo.TabIndex = 8;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "품목 선택";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_search);
            this.groupControl1.Controls.Add(this.txt_search);
            this.groupControl1.Controls.Add(this.Button_search);
            this.groupControl1.Controls.Add(this.gridProduct);
            this.groupControl1.Controls.Add(this.lbl_product);
            this.groupControl1.Controls.Add(this.txt_product);
            this.groupControl1.Controls.Add(this.lbl_price_type);
            this.groupControl1.Controls.Add(this.cmb_price_type);
            this.groupControl1.Controls.Add(this.lbl_stock);
            this.groupControl1.Controls.Add(this.txt_stock);
            this.groupControl1.Controls.Add(this.lbl_unit);
            this.groupControl1.Controls.Add(this.sp_unit);
            this.groupControl1.Controls.Add(this.lbl_price);
            this.groupControl1.Controls.Add(this.sp_price);
            this.groupControl1.Controls.Add(this.lbl_memo);
            this.groupControl1.Controls.Add(this.txt_memo);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(606, 322);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_ok
            // 
            this.Button_ok.Location = new System.Drawing.Point(458, 354);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new System.Drawing.Size(75, 25);
            this.Button_ok.TabIndex = 50;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(539, 354);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // ADDPRODUCT
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 387);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_ok);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ADDPRODUCT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "품목 추가";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ADDPRODUCT_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.ADDPRODUCT_VisibleChanged);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
