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
    /// Picks the slips of one customer that a tax invoice is made from (NewTax2). Lists the slips of a
    /// period and VAT-option range that have no invoice yet, or belong to this one, through
    /// DBCONN.select_sell; on OK hands back the picked slips (dt_buySell) and a one-line summary
    /// (strSummary: date, item, supply, VAT, total).
    /// </summary>
    public class SelectSell : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private DataTable dt_chit;

        /// <summary>
        /// The customer (Office.num) whose slips are listed.
        /// </summary>
        public string o_num = "";
        /// <summary>
        /// The period; DateTime.MinValue until NewTax2 primes it.
        /// </summary>
        public DateTime d1 = DateTime.MinValue;
        public DateTime d2 = DateTime.MinValue;
        /// <summary>
        /// The VAT-option range, zero-based (부가세별도 0 ... 부가세없음 4).
        /// </summary>
        public int option1 = 0;
        public int option2 = 0;
        /// <summary>
        /// The invoice being edited; its own slips (tax_out = keys) are listed too.
        /// </summary>
        public long keys = 0;
        /// <summary>
        /// "1" lists purchase slips, anything else sales slips.
        /// </summary>
        public string type = "";
        /// <summary>
        /// The picked slips, one keyindex per row. Set by NewTax2 before showing, replaced on OK.
        /// </summary>
        public DataTable dt_buySell = null;
        /// <summary>
        /// After OK: date (yyyy-MM-dd of the last slip), item, supply, VAT and total of the picked
        /// slips; null when nothing was picked.
        /// </summary>
        public string[] strSummary = null;

        public SelectSell(DBCONN Dbconn)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
        }

        /// <summary>
        /// The same instance is shown again for every pick, so the settings are read each time it
        /// becomes visible.
        /// </summary>
        private void SelectSell_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            date_d1.DateTime = d1 == DateTime.MinValue ? DateTime.Today.AddMonths(-1) : d1;
            date_d2.DateTime = d2 == DateTime.MinValue ? DateTime.Today : d2;
            cmb_option1.SelectedIndex = option1 >= 0 && option1 < 5 ? option1 : 0;
            cmb_option2.SelectedIndex = option2 >= 0 && option2 < 5 ? option2 : 0;
            search();
        }

        private void search()
        {
            try
            {
                if (o_num == null || o_num == "") o_num = "0";
                dt_chit = Dbconn.select_sell(o_num, date_d1.DateTime, date_d2.DateTime, cmb_option1.SelectedIndex,
                    cmb_option2.SelectedIndex, keys, type);
                dt_chit.Columns.Add("check", typeof(bool));
                foreach (DataRow dr in dt_chit.Rows)
                {
                    dr["check"] = picked(dr["keyindex"].ToString());
                }
                gridMain.DataSource = dt_chit;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private bool picked(string keyindex)
        {
            if (dt_buySell == null || !dt_buySell.Columns.Contains("keyindex")) return false;
            foreach (DataRow dr in dt_buySell.Rows)
            {
                if (dr["keyindex"].ToString() == keyindex) return true;
            }
            return false;
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            search();
        }

        private void Button_all_Click(object sender, EventArgs e)
        {
            if (dt_chit == null) return;
            // Checks every slip, or clears them all when all are already checked.
            bool all = true;
            foreach (DataRow dr in dt_chit.Rows)
            {
                if (!(dr["check"] is bool) || !(bool)dr["check"]) all = false;
            }
            foreach (DataRow dr in dt_chit.Rows)
            {
                dr["check"] = !all;
            }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                gridMain.EndEdit();
                d1 = date_d1.DateTime;
                d2 = date_d2.DateTime;
                option1 = cmb_option1.SelectedIndex;
                option2 = cmb_option2.SelectedIndex;

                DataTable result = new DataTable("buysell");
                result.Columns.Add("keyindex");
                DateTime last = DateTime.MinValue;
                string item = "";
                decimal supply = 0, vat = 0, total = 0;
                if (dt_chit != null)
                {
                    foreach (DataRow dr in dt_chit.Rows)
                    {
                        if (!(dr["check"] is bool) || !(bool)dr["check"]) continue;
                        result.Rows.Add(dr["keyindex"].ToString());
                        DateTime adate;
                        if (DateTime.TryParse(dr["adate"].ToString(), out adate) && adate > last) last = adate;
                        if (item == "") item = dr["products_name"].ToString().Trim();
                        supply += to_decimal(dr["supply_price"]);
                        vat += to_decimal(dr["amount_price"]);
                        total += to_decimal(dr["total_price"]);
                    }
                }
                dt_buySell = result;
                if (result.Rows.Count == 0)
                {
                    strSummary = null;
                }
                else
                {
                    // "품목 외 2건" when several slips are joined into one invoice line.
                    if (result.Rows.Count > 1) item += " 외 " + (result.Rows.Count - 1) + "건";
                    System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
                    strSummary = new string[] { last.ToString("yyyy-MM-dd"), item, supply.ToString(inv), vat.ToString(inv), total.ToString(inv) };
                }
                DialogResult = DialogResult.OK;
                Close();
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

        private void Button_exit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SelectSell_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Button_exit_Click(sender, e);
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_d1;
        private DevExpress.XtraEditors.DateEdit date_d1;
        private DevExpress.XtraEditors.LabelControl lbl_d2;
        private DevExpress.XtraEditors.DateEdit date_d2;
        private DevExpress.XtraEditors.LabelControl lbl_option1;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_option1;
        private DevExpress.XtraEditors.LabelControl lbl_option2;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_option2;
        private DevExpress.XtraEditors.SimpleButton Button_search;
        private DevExpress.XtraEditors.SimpleButton Button_all;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_check;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_adate;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_products_name;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_supply_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_amount_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_total_price;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_keyindex;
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
            this.lbl_d1 = new DevExpress.XtraEditors.LabelControl();
            this.date_d1 = new DevExpress.XtraEditors.DateEdit();
            this.lbl_d2 = new DevExpress.XtraEditors.LabelControl();
            this.date_d2 = new DevExpress.XtraEditors.DateEdit();
            this.lbl_option1 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_option1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_option2 = new DevExpress.XtraEditors.LabelControl();
            this.cmb_option2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Button_all = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_check = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_adate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_products_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_supply_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_amount_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_total_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_keyindex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_d1
            // 
            this.lbl_d1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_d1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_d1.Location = new System.Drawing.Point(6, 9);
            this.lbl_d1.Name = "lbl_d1";
            this.lbl_d1.Size = new System.Drawing.Size(76, 12);
            this.lbl_d1.TabIndex = 101;
            this.lbl_d1.Text = "기간:";
            // 
            // date_d1
            // 
            this.date_d1.EditValue = null;
            this.date_d1.Location = new System.Drawing.Point(86, 6);
            this.date_d1.Name = "date_d1";
            this.date_d1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_d1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_d1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_d1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_d1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_d1.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_d1.Size = new System.Drawing.Size(204, 20);
            this.date_d1.TabIndex = 0;
            // 
            // lbl_d2
            // 
            this.lbl_d2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_d2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_d2.Location = new System.Drawing.Point(296, 9);
            this.lbl_d2.Name = "lbl_d2";
            this.lbl_d2.Size = new System.Drawing.Size(16, 12);
            this.lbl_d2.TabIndex = 103;
            this.lbl_d2.Text = "~";
            // 
            // date_d2
            // 
            this.date_d2.EditValue = null;
            this.date_d2.Location = new System.Drawing.Point(316, 6);
            this.date_d2.Name = "date_d2";
            this.date_d2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_d2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_d2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_d2.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_d2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_d2.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_d2.Size = new System.Drawing.Size(150, 20);
            this.date_d2.TabIndex = 1;
            // 
            // lbl_option1
            // 
            this.lbl_option1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_option1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_option1.Location = new System.Drawing.Point(6, 33);
            this.lbl_option1.Name = "lbl_option1";
            this.lbl_option1.Size = new System.Drawing.Size(76, 12);
            this.lbl_option1.TabIndex = 105;
            this.lbl_option1.Text = "부가세구분:";
            // 
            // cmb_option1
            // 
            this.cmb_option1.Location = new System.Drawing.Point(86, 30);
            this.cmb_option1.Name = "cmb_option1";
            this.cmb_option1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_option1.Properties.Items.AddRange(new object[] {
            "부가세별도",
            "부가세포함",
            "면세율적용",
            "영세율적용",
            "부가세없음"});
            this.cmb_option1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_option1.Size = new System.Drawing.Size(204, 20);
            this.cmb_option1.TabIndex = 2;
            // 
            // lbl_option2
            // 
            this.lbl_option2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_option2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_option2.Location = new System.Drawing.Point(296, 33);
            this.lbl_option2.Name = "lbl_option2";
            this.lbl_option2.Size = new System.Drawing.Size(16, 12);
            this.lbl_option2.TabIndex = 107;
            this.lbl_option2.Text = "~";
            // 
            // cmb_option2
            // 
            this.cmb_option2.Location = new System.Drawing.Point(316, 30);
            this.cmb_option2.Name = "cmb_option2";
            this.cmb_option2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_option2.Properties.Items.AddRange(new object[] {
            "부가세별도",
            "부가세포함",
            "면세율적용",
            "영세율적용",
            "부가세없음"});
            this.cmb_option2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_option2.Size = new System.Drawing.Size(150, 20);
            this.cmb_option2.TabIndex = 3;
            // 
            // Button_search
            // 
            this.Button_search.Location = new System.Drawing.Point(496, 30);
            this.Button_search.Name = "Button_search";
            this.Button_search.Text = "조 회";
            this.Button_search.Size = new System.Drawing.Size(75, 22);
            this.Button_search.TabIndex = 4;
            this.Button_search.Click += new System.EventHandler(this.Button_search_Click);
            // 
            // Button_all
            // 
            this.Button_all.Location = new System.Drawing.Point(496, 6);
            this.Button_all.Name = "Button_all";
            this.Button_all.Text = "전체선택";
            this.Button_all.Size = new System.Drawing.Size(75, 22);
            this.Button_all.TabIndex = 5;
            this.Button_all.Click += new System.EventHandler(this.Button_all_Click);
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(6, 54);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(574, 284);
            this.gridMain.TabIndex = 6;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_check,
            this.gcol_adate,
            this.gcol_products_name,
            this.gcol_supply_price,
            this.gcol_amount_price,
            this.gcol_total_price,
            this.gcol_keyindex});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = true;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_check
            // 
            this.gcol_check.Caption = "선택";
            this.gcol_check.FieldName = "check";
            this.gcol_check.Name = "gcol_check";
            this.gcol_check.OptionsColumn.AllowEdit = true;
            this.gcol_check.Visible = true;
            this.gcol_check.VisibleIndex = 0;
            this.gcol_check.Width = 40;
            // 
            // gcol_adate
            // 
            this.gcol_adate.Caption = "일자";
            this.gcol_adate.FieldName = "adate";
            this.gcol_adate.Name = "gcol_adate";
            this.gcol_adate.OptionsColumn.AllowEdit = false;
            this.gcol_adate.Visible = true;
            this.gcol_adate.VisibleIndex = 1;
            this.gcol_adate.Width = 80;
            // 
            // gcol_products_name
            // 
            this.gcol_products_name.Caption = "품목";
            this.gcol_products_name.FieldName = "products_name";
            this.gcol_products_name.Name = "gcol_products_name";
            this.gcol_products_name.OptionsColumn.AllowEdit = false;
            this.gcol_products_name.Visible = true;
            this.gcol_products_name.VisibleIndex = 2;
            this.gcol_products_name.Width = 180;
            // 
            // gcol_supply_price
            // 
            this.gcol_supply_price.Caption = "공급가액";
            this.gcol_supply_price.FieldName = "supply_price";
            this.gcol_supply_price.Name = "gcol_supply_price";
            this.gcol_supply_price.OptionsColumn.AllowEdit = false;
            this.gcol_supply_price.Visible = true;
            this.gcol_supply_price.VisibleIndex = 3;
            this.gcol_supply_price.Width = 90;
            // 
            // gcol_amount_price
            // 
            this.gcol_amount_price.Caption = "부가세";
            this.gcol_amount_price.FieldName = "amount_price";
            this.gcol_amount_price.Name = "gcol_amount_price";
            this.gcol_amount_price.OptionsColumn.AllowEdit = false;
            this.gcol_amount_price.Visible = true;
            this.gcol_amount_price.VisibleIndex = 4;
            this.gcol_amount_price.Width = 80;
            // 
            // gcol_total_price
            // 
            this.gcol_total_price.Caption = "합계";
            this.gcol_total_price.FieldName = "total_price";
            this.gcol_total_price.Name = "gcol_total_price";
            this.gcol_total_price.OptionsColumn.AllowEdit = false;
            this.gcol_total_price.Visible = true;
            this.gcol_total_price.VisibleIndex = 5;
            this.gcol_total_price.Width = 90;
            // 
            // gcol_keyindex
            // 
            this.gcol_keyindex.Caption = "전표번호";
            this.gcol_keyindex.FieldName = "keyindex";
            this.gcol_keyindex.Name = "gcol_keyindex";
            this.gcol_keyindex.OptionsColumn.AllowEdit = false;
            this.gcol_keyindex.Visible = false;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "세금계산서에 넣을 전표";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_d1);
            this.groupControl1.Controls.Add(this.date_d1);
            this.groupControl1.Controls.Add(this.lbl_d2);
            this.groupControl1.Controls.Add(this.date_d2);
            this.groupControl1.Controls.Add(this.lbl_option1);
            this.groupControl1.Controls.Add(this.cmb_option1);
            this.groupControl1.Controls.Add(this.lbl_option2);
            this.groupControl1.Controls.Add(this.cmb_option2);
            this.groupControl1.Controls.Add(this.Button_search);
            this.groupControl1.Controls.Add(this.Button_all);
            this.groupControl1.Controls.Add(this.gridMain);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(586, 346);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_ok
            // 
            this.Button_ok.Location = new System.Drawing.Point(438, 378);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new System.Drawing.Size(75, 25);
            this.Button_ok.TabIndex = 50;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(519, 378);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // SelectSell
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(602, 411);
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
            this.Name = "SelectSell";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "전표 선택";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectSell_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.SelectSell_VisibleChanged);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
