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
    /// The bill of materials of one product (table Bom): which products, and how many of each, make
    /// one unit of it. Loads through DBCONN.Db_load_source_product, searches components through
    /// Db_load_productname and saves through Db_bom_delete, Db_bom_input and Db_bom_products.
    /// Opened from INPUTBASIC's BOM button.
    /// </summary>
    public class INPUTPRODUCT_BOM : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        /// <summary>
        /// The assembled product whose components this window edits.
        /// </summary>
        private int pnum;
        private DataTable dt_bom;
        private DataTable dt_search;

        public INPUTPRODUCT_BOM(DBCONN Dbconn, int pnum)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            this.pnum = pnum;
            DialogResult = DialogResult.Cancel;
            sp_unit.Value = 1;

            dt_bom = new DataTable("bom");
            dt_bom.Columns.Add("pnum");
            dt_bom.Columns.Add("pname");
            dt_bom.Columns.Add("pstandard");
            dt_bom.Columns.Add("punit");
            dt_bom.Columns.Add("unit");
            try
            {
                string[] product = Dbconn.Db_product_load(pnum);
                txt_product.Text = (product[0] + " " + product[1] + " " + product[3]).Trim();
                // Columns: p_num, pnum (the component), pname, pstandard, punit, unit.
                foreach (DataRow dr in Dbconn.Db_load_source_product(pnum).Rows)
                {
                    dt_bom.Rows.Add(dr["pnum"].ToString(), dr["pname"].ToString(), dr["pstandard"].ToString(),
                        dr["punit"].ToString(), dr["unit"].ToString());
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            grid_bom.DataSource = dt_bom;
        }

        private void search_product()
        {
            try
            {
                dt_search = Dbconn.Db_load_productname(txt_search.Text.Trim());
                grid_search.DataSource = dt_search;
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

        private void grid_search_DoubleClick(object sender, EventArgs e)
        {
            Button_addbom_Click(sender, e);
        }

        /// <summary>
        /// Adds the focused search result as a component with the quantity in 수량; a component
        /// already listed gets the new quantity instead of a second line.
        /// </summary>
        private void Button_addbom_Click(object sender, EventArgs e)
        {
            DataRow dr = gview_search.GetFocusedDataRow();
            if (dr == null)
            {
                MessageBox.Show("추가할 상품을 검색하여 선택하세요.", "확인");
                txt_search.Focus();
                return;
            }
            if (sp_unit.Value <= 0)
            {
                MessageBox.Show("수량을 입력하세요.", "확인");
                sp_unit.Focus();
                return;
            }
            string source = dr["num"].ToString();
            if (source == pnum.ToString())
            {
                MessageBox.Show("완성품 자신은 구성품으로 등록할 수 없습니다.", "경고");
                return;
            }
            string unit = sp_unit.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            foreach (DataRow row in dt_bom.Rows)
            {
                if (row["pnum"].ToString() == source)
                {
                    row["unit"] = unit;
                    return;
                }
            }
            dt_bom.Rows.Add(source, dr["제품명"].ToString(), dr["규격"].ToString(), dr["단위"].ToString(), unit);
        }

        private void Button_delbom_Click(object sender, EventArgs e)
        {
            DataRow dr = gview_bom.GetFocusedDataRow();
            if (dr != null)
                dt_bom.Rows.Remove(dr);
        }

        /// <summary>
        /// Rewrites the whole bill: the old rows are deleted, each listed line is added again, and the
        /// product is marked as assembled (box 1) while it has components.
        /// </summary>
        private bool save_bom()
        {
            try
            {
                Dbconn.Db_bom_delete(pnum);
                foreach (DataRow dr in dt_bom.Rows)
                {
                    if (!Dbconn.Db_bom_input(pnum, dr["pnum"].ToString(), dr["unit"].ToString()))
                        return false;
                }
                Dbconn.Db_bom_products(pnum, dt_bom.Rows.Count > 0 ? 1 : 0);
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_bom())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTPRODUCT_BOM_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_product;
        private DevExpress.XtraEditors.TextEdit txt_product;
        private DevExpress.XtraEditors.LabelControl lbl_search;
        private DevExpress.XtraEditors.TextEdit txt_search;
        private DevExpress.XtraEditors.SimpleButton Button_search;
        private DevExpress.XtraGrid.GridControl grid_search;
        private DevExpress.XtraGrid.Views.Grid.GridView gview_search;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_search_num;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_search_pcode;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_search_pname;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_search_pstandard;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_search_punit;
        private DevExpress.XtraGrid.GridControl grid_bom;
        private DevExpress.XtraGrid.Views.Grid.GridView gview_bom;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_bom_pnum;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_bom_pname;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_bom_pstandard;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_bom_punit;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_bom_unit;
        private DevExpress.XtraEditors.LabelControl lbl_unit;
        private DevExpress.XtraEditors.SpinEdit sp_unit;
        private DevExpress.XtraEditors.SimpleButton Button_addbom;
        private DevExpress.XtraEditors.SimpleButton Button_delbom;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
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
            this.lbl_product = new DevExpress.XtraEditors.LabelControl();
            this.txt_product = new DevExpress.XtraEditors.TextEdit();
            this.lbl_search = new DevExpress.XtraEditors.LabelControl();
            this.txt_search = new DevExpress.XtraEditors.TextEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.grid_search = new DevExpress.XtraGrid.GridControl();
            this.gview_search = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_search_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_search_pcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_search_pname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_search_pstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_search_punit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grid_bom = new DevExpress.XtraGrid.GridControl();
            this.gview_bom = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_bom_pnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_bom_pname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_bom_pstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_bom_punit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_bom_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbl_unit = new DevExpress.XtraEditors.LabelControl();
            this.sp_unit = new DevExpress.XtraEditors.SpinEdit();
            this.Button_addbom = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delbom = new DevExpress.XtraEditors.SimpleButton();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_product
            // 
            this.lbl_product.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_product.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_product.Location = new System.Drawing.Point(6, 9);
            this.lbl_product.Name = "lbl_product";
            this.lbl_product.Size = new System.Drawing.Size(68, 12);
            this.lbl_product.TabIndex = 101;
            this.lbl_product.Text = "완성품:";
            // 
            // txt_product
            // 
            this.txt_product.Location = new System.Drawing.Point(78, 6);
            this.txt_product.Name = "txt_product";
            this.txt_product.Properties.ReadOnly = true;
            this.txt_product.Size = new System.Drawing.Size(522, 20);
            this.txt_product.TabIndex = 0;
            // 
            // lbl_search
            // 
            this.lbl_search.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_search.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_search.Location = new System.Drawing.Point(6, 33);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Size = new System.Drawing.Size(68, 12);
            this.lbl_search.TabIndex = 103;
            this.lbl_search.Text = "상품검색:";
            // 
            // txt_search
            // 
            this.txt_search.Location = new System.Drawing.Point(78, 30);
            this.txt_search.Name = "txt_search";
            this.txt_search.Properties.MaxLength = 50;
            this.txt_search.Size = new System.Drawing.Size(222, 20);
            this.txt_search.TabIndex = 1;
            this.txt_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyUp);
            // 
            // Button_search
            // 
            this.Button_search.Location = new System.Drawing.Point(306, 30);
            this.Button_search.Name = "Button_search";
            this.Button_search.Text = "검 색";
            this.Button_search.Size = new System.Drawing.Size(75, 22);
            this.Button_search.TabIndex = 2;
            this.Button_search.Click += new System.EventHandler(this.Button_search_Click);
            // 
            // grid_search
            // 
            this.grid_search.Location = new System.Drawing.Point(6, 54);
            this.grid_search.MainView = this.gview_search;
            this.grid_search.Name = "grid_search";
            this.grid_search.Size = new System.Drawing.Size(294, 188);
            this.grid_search.TabIndex = 3;
            this.grid_search.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gview_search});
            this.grid_search.DoubleClick += new System.EventHandler(this.grid_search_DoubleClick);
            // 
            // gview_search
            // 
            this.gview_search.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_search_num,
            this.gcol_search_pcode,
            this.gcol_search_pname,
            this.gcol_search_pstandard,
            this.gcol_search_punit});
            this.gview_search.GridControl = this.grid_search;
            this.gview_search.Name = "gview_search";
            this.gview_search.OptionsBehavior.Editable = false;
            this.gview_search.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_search_num
            // 
            this.gcol_search_num.Caption = "번호";
            this.gcol_search_num.FieldName = "num";
            this.gcol_search_num.Name = "gcol_search_num";
            this.gcol_search_num.OptionsColumn.AllowEdit = false;
            this.gcol_search_num.Visible = false;
            // 
            // gcol_search_pcode
            // 
            this.gcol_search_pcode.Caption = "제품코드";
            this.gcol_search_pcode.FieldName = "제품코드";
            this.gcol_search_pcode.Name = "gcol_search_pcode";
            this.gcol_search_pcode.OptionsColumn.AllowEdit = false;
            this.gcol_search_pcode.Visible = true;
            this.gcol_search_pcode.VisibleIndex = 1;
            this.gcol_search_pcode.Width = 70;
            // 
            // gcol_search_pname
            // 
            this.gcol_search_pname.Caption = "제품명";
            this.gcol_search_pname.FieldName = "제품명";
            this.gcol_search_pname.Name = "gcol_search_pname";
            this.gcol_search_pname.OptionsColumn.AllowEdit = false;
            this.gcol_search_pname.Visible = true;
            this.gcol_search_pname.VisibleIndex = 2;
            this.gcol_search_pname.Width = 110;
            // 
            // gcol_search_pstandard
            // 
            this.gcol_search_pstandard.Caption = "규격";
            this.gcol_search_pstandard.FieldName = "규격";
            this.gcol_search_pstandard.Name = "gcol_search_pstandard";
            this.gcol_search_pstandard.OptionsColumn.AllowEdit = false;
            this.gcol_search_pstandard.Visible = true;
            this.gcol_search_pstandard.VisibleIndex = 3;
            this.gcol_search_pstandard.Width = 60;
            // 
            // gcol_search_punit
            // 
            this.gcol_search_punit.Caption = "단위";
            this.gcol_search_punit.FieldName = "단위";
            this.gcol_search_punit.Name = "gcol_search_punit";
            this.gcol_search_punit.OptionsColumn.AllowEdit = false;
            this.gcol_search_punit.Visible = true;
            this.gcol_search_punit.VisibleIndex = 4;
            this.gcol_search_punit.Width = 40;
            // 
            // grid_bom
            // 
            this.grid_bom.Location = new System.Drawing.Point(306, 54);
            this.grid_bom.MainView = this.gview_bom;
            this.grid_bom.Name = "grid_bom";
            this.grid_bom.Size = new System.Drawing.Size(294, 188);
            this.grid_bom.TabIndex = 4;
            this.grid_bom.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gview_bom});
            // 
            // gview_bom
            // 
            this.gview_bom.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_bom_pnum,
            this.gcol_bom_pname,
            this.gcol_bom_pstandard,
            this.gcol_bom_punit,
            this.gcol_bom_unit});
            this.gview_bom.GridControl = this.grid_bom;
            this.gview_bom.Name = "gview_bom";
            this.gview_bom.OptionsBehavior.Editable = false;
            this.gview_bom.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_bom_pnum
            // 
            this.gcol_bom_pnum.Caption = "번호";
            this.gcol_bom_pnum.FieldName = "pnum";
            this.gcol_bom_pnum.Name = "gcol_bom_pnum";
            this.gcol_bom_pnum.OptionsColumn.AllowEdit = false;
            this.gcol_bom_pnum.Visible = false;
            // 
            // gcol_bom_pname
            // 
            this.gcol_bom_pname.Caption = "구성품명";
            this.gcol_bom_pname.FieldName = "pname";
            this.gcol_bom_pname.Name = "gcol_bom_pname";
            this.gcol_bom_pname.OptionsColumn.AllowEdit = false;
            this.gcol_bom_pname.Visible = true;
            this.gcol_bom_pname.VisibleIndex = 1;
            this.gcol_bom_pname.Width = 120;
            // 
            // gcol_bom_pstandard
            // 
            this.gcol_bom_pstandard.Caption = "규격";
            this.gcol_bom_pstandard.FieldName = "pstandard";
            this.gcol_bom_pstandard.Name = "gcol_bom_pstandard";
            this.gcol_bom_pstandard.OptionsColumn.AllowEdit = false;
            this.gcol_bom_pstandard.Visible = true;
            this.gcol_bom_pstandard.VisibleIndex = 2;
            this.gcol_bom_pstandard.Width = 60;
            // 
            // gcol_bom_punit
            // 
            this.gcol_bom_punit.Caption = "단위";
            this.gcol_bom_punit.FieldName = "punit";
            this.gcol_bom_punit.Name = "gcol_bom_punit";
            this.gcol_bom_punit.OptionsColumn.AllowEdit = false;
            this.gcol_bom_punit.Visible = true;
            this.gcol_bom_punit.VisibleIndex = 3;
            this.gcol_bom_punit.Width = 40;
            // 
            // gcol_bom_unit
            // 
            this.gcol_bom_unit.Caption = "수량";
            this.gcol_bom_unit.FieldName = "unit";
            this.gcol_bom_unit.Name = "gcol_bom_unit";
            this.gcol_bom_unit.OptionsColumn.AllowEdit = false;
            this.gcol_bom_unit.Visible = true;
            this.gcol_bom_unit.VisibleIndex = 4;
            this.gcol_bom_unit.Width = 60;
            // 
            // lbl_unit
            // 
            this.lbl_unit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_unit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_unit.Location = new System.Drawing.Point(6, 249);
            this.lbl_unit.Name = "lbl_unit";
            this.lbl_unit.Size = new System.Drawing.Size(68, 12);
            this.lbl_unit.TabIndex = 120;
            this.lbl_unit.Text = "수량:";
            // 
            // sp_unit
            // 
            this.sp_unit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_unit.Location = new System.Drawing.Point(78, 246);
            this.sp_unit.Name = "sp_unit";
            this.sp_unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_unit.Properties.DisplayFormat.FormatString = "#,##0.##";
            this.sp_unit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_unit.Properties.EditFormat.FormatString = "#,##0.##";
            this.sp_unit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_unit.Properties.Mask.EditMask = "#,##0.##";
            this.sp_unit.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.sp_unit.Size = new System.Drawing.Size(222, 20);
            this.sp_unit.TabIndex = 5;
            // 
            // Button_addbom
            // 
            this.Button_addbom.Location = new System.Drawing.Point(306, 246);
            this.Button_addbom.Name = "Button_addbom";
            this.Button_addbom.Text = "추 가";
            this.Button_addbom.Size = new System.Drawing.Size(75, 22);
            this.Button_addbom.TabIndex = 6;
            this.Button_addbom.Click += new System.EventHandler(this.Button_addbom_Click);
            // 
            // Button_delbom
            // 
            this.Button_delbom.Location = new System.Drawing.Point(387, 246);
            this.Button_delbom.Name = "Button_delbom";
            this.Button_delbom.Text = "삭 제";
            this.Button_delbom.Size = new System.Drawing.Size(75, 22);
            this.Button_delbom.TabIndex = 7;
            this.Button_delbom.Click += new System.EventHandler(this.Button_delbom_Click);
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "구성품정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_product);
            this.groupControl1.Controls.Add(this.txt_product);
            this.groupControl1.Controls.Add(this.lbl_search);
            this.groupControl1.Controls.Add(this.txt_search);
            this.groupControl1.Controls.Add(this.Button_search);
            this.groupControl1.Controls.Add(this.grid_search);
            this.groupControl1.Controls.Add(this.grid_bom);
            this.groupControl1.Controls.Add(this.lbl_unit);
            this.groupControl1.Controls.Add(this.sp_unit);
            this.groupControl1.Controls.Add(this.Button_addbom);
            this.groupControl1.Controls.Add(this.Button_delbom);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(606, 274);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(458, 306);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 50;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(539, 306);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTPRODUCT_BOM
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 339);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTPRODUCT_BOM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "상품 구성(BOM) 등록";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTPRODUCT_BOM_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
