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
    /// 상품등록: enters or fixes one product (table Products; a new product gets its opening stock row)
    /// through DBCONN.Db_product_load, Db_select_category, Db_select_tcategory and Db_product_input.
    /// Opened from INPUTBASIC, MULTISEARCH, frmSearchItem and MAIN.
    /// </summary>
    public class INPUTPRODUCT : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        /// <summary>
        /// The search language setting of the caller; kept for the product searches.
        /// </summary>
        private int lang;
        private int num = -1;
        private bool saved;
        private System.Collections.Generic.List<string> cate_nums = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> tema_nums = new System.Collections.Generic.List<string>();
        // Columns this window does not show; a fix keeps what the row holds.
        private string pstatus = "0";
        private string padd_unit = "0";
        private string pact = "0";
        private string ptype = "0";

        public INPUTPRODUCT(DBCONN Dbconn, int lang)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            this.lang = lang;
            DialogResult = DialogResult.Cancel;
            try
            {
                fill_combo(cmb_cate, cate_nums, Dbconn.Db_select_category(), true);
                fill_combo(cmb_tema, tema_nums, Dbconn.Db_select_tcategory(), true);
                // Units entered before are offered again (Db_product_input records each new one).
                foreach (DataRow dr in Dbconn.ExecuteQuery("select punit_name from Products_punit").Rows)
                {
                    string unit = dr[0].ToString();
                    if (unit != "" && !cmb_punit.Properties.Items.Contains(unit))
                        cmb_punit.Properties.Items.Add(unit);
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            control_clear();
        }

        public void update_fill(int num)
        {
            try
            {
                // Slots follow Db_product_input's list: 0 pcode, 1 pname, 2 c_num, 3 pstandard,
                // 4 pdstandard, 5 punit, 6-8 prices, 9 pright_unit, 10 pinfo, 11 pstatus, 12 pdate,
                // 13 num, 14 t_num, 15 prate, 16 prate_option, 17 padd_unit, 18 pact, 19 ptype,
                // 20 pbacode.
                string[] r = Dbconn.Db_product_load(num);
                if (r[1] == null) return;
                this.num = num;
                txt_pcode.Text = r[0];
                txt_pname.Text = r[1];
                select_num(cmb_cate, cate_nums, r[2]);
                txt_pstandard.Text = r[3];
                txt_pdstandard.Text = r[4];
                cmb_punit.Text = r[5];
                sp_pstock_price.Value = to_decimal(r[6]);
                sp_psale_price.Value = to_decimal(r[7]);
                sp_pretail_price.Value = to_decimal(r[8]);
                sp_pright_unit.Value = to_decimal(r[9]);
                memo_pinfo.Text = r[10];
                if (!string.IsNullOrEmpty(r[11])) pstatus = r[11];
                DateTime date;
                if (DateTime.TryParse(r[12], out date)) date_pdate.DateTime = date;
                select_num(cmb_tema, tema_nums, r[14]);
                sp_prate.Value = to_decimal(r[15]);
                // prate_option 1 is the category margin, 2 the theme margin, any other the product's
                // own prate (Db_margin).
                int option;
                cmb_prate_option.SelectedIndex = int.TryParse(r[16], out option) && (option == 1 || option == 2) ? option : 0;
                if (!string.IsNullOrEmpty(r[17])) padd_unit = r[17];
                if (!string.IsNullOrEmpty(r[18])) pact = r[18];
                if (!string.IsNullOrEmpty(r[19])) ptype = r[19];
                txt_pbacode.Text = r[20];
                // The opening date belongs to the opening stock row and is not changed by a fix.
                date_pdate.Enabled = false;
                Button_conadd.Visible = false;
                Text = "상품 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Prefills a new product with the code and name of an existing one, so another spec of the
        /// same item is entered.
        /// </summary>
        public void same_item(string pcode, string pname)
        {
            txt_pcode.Text = pcode;
            txt_pname.Text = pname;
            txt_pstandard.Focus();
        }

        private bool save_product()
        {
            // A name of only spaces counts as empty.
            if (txt_pname.Text.Trim() == "")
            {
                MessageBox.Show("상품명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                txt_pname.Focus();
                return false;
            }
            string[] product_list = new string[21];
            product_list[0] = txt_pcode.Text.Trim();
            product_list[1] = txt_pname.Text.Trim();
            product_list[2] = selected_num(cmb_cate, cate_nums);
            product_list[3] = txt_pstandard.Text.Trim();
            product_list[4] = txt_pdstandard.Text.Trim();
            product_list[5] = cmb_punit.Text.Trim();
            product_list[6] = num_text(sp_pstock_price.Value);
            product_list[7] = num_text(sp_psale_price.Value);
            product_list[8] = num_text(sp_pretail_price.Value);
            product_list[9] = num_text(sp_pright_unit.Value);
            product_list[10] = memo_pinfo.Text;
            product_list[11] = pstatus;
            product_list[12] = date_pdate.DateTime.ToString("yyyy-MM-dd");
            product_list[13] = num.ToString();
            product_list[14] = selected_num(cmb_tema, tema_nums);
            product_list[15] = num_text(sp_prate.Value);
            product_list[16] = cmb_prate_option.SelectedIndex < 0 ? "0" : cmb_prate_option.SelectedIndex.ToString();
            product_list[17] = padd_unit;
            product_list[18] = pact;
            product_list[19] = ptype;
            product_list[20] = txt_pbacode.Text.Trim();
            if (!Dbconn.Db_product_input(product_list, num))
                return false;
            saved = true;
            return true;
        }

        private void control_clear()
        {
            txt_pcode.Text = txt_pbacode.Text = txt_pname.Text = txt_pstandard.Text = txt_pdstandard.Text = memo_pinfo.Text = "";
            cmb_punit.Text = "개";
            if (cmb_cate.Properties.Items.Count > 0) cmb_cate.SelectedIndex = 0;
            if (cmb_tema.Properties.Items.Count > 0) cmb_tema.SelectedIndex = 0;
            cmb_prate_option.SelectedIndex = 1;
            sp_pstock_price.Value = sp_psale_price.Value = sp_pretail_price.Value = sp_pright_unit.Value = sp_prate.Value = 0;
            date_pdate.DateTime = DateTime.Today;
            txt_pcode.Focus();
        }

        /// <summary>
        /// Fills a combo with column 0 of each row (the name) and keeps column 1 (the num) in
        /// nums, index for index. An empty first choice stands for none (num 0).
        /// </summary>
        private void fill_combo(ComboBoxEdit combo, System.Collections.Generic.List<string> nums, DataTable dt, bool blank)
        {
            combo.Properties.Items.Clear();
            nums.Clear();
            if (blank)
            {
                combo.Properties.Items.Add("");
                nums.Add("0");
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Db_load_user already starts with its own blank row.
                if (blank && dr[1].ToString() == "0") continue;
                combo.Properties.Items.Add(dr[0].ToString());
                nums.Add(dr[1].ToString());
            }
            combo.SelectedIndex = 0;
        }

        private void select_num(ComboBoxEdit combo, System.Collections.Generic.List<string> nums, string num)
        {
            int i = nums.IndexOf(num ?? "");
            combo.SelectedIndex = i < 0 ? 0 : i;
        }

        private string selected_num(ComboBoxEdit combo, System.Collections.Generic.List<string> nums)
        {
            int i = combo.SelectedIndex;
            return i < 0 || i >= nums.Count ? "0" : nums[i];
        }

        private static decimal to_decimal(string text)
        {
            decimal value;
            return decimal.TryParse((text ?? "").Replace(",", ""), out value) ? value : 0;
        }

        private static string num_text(decimal value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void Button_conadd_Click(object sender, EventArgs e)
        {
            if (save_product())
                control_clear();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_product())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTPRODUCT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUTPRODUCT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt) return;
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter && !(ActiveControl is MemoEdit) && !(ActiveControl is SimpleButton))
            {
                // Enter moves to the next field, as in the other entry windows.
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        #endregion

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_pcode;
        private DevExpress.XtraEditors.TextEdit txt_pcode;
        private DevExpress.XtraEditors.LabelControl lbl_pbacode;
        private DevExpress.XtraEditors.TextEdit txt_pbacode;
        private DevExpress.XtraEditors.LabelControl lbl_pname;
        private DevExpress.XtraEditors.TextEdit txt_pname;
        private DevExpress.XtraEditors.LabelControl lbl_pstandard;
        private DevExpress.XtraEditors.TextEdit txt_pstandard;
        private DevExpress.XtraEditors.LabelControl lbl_pdstandard;
        private DevExpress.XtraEditors.TextEdit txt_pdstandard;
        private DevExpress.XtraEditors.LabelControl lbl_punit;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_punit;
        private DevExpress.XtraEditors.LabelControl lbl_cate;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_cate;
        private DevExpress.XtraEditors.LabelControl lbl_pstock_price;
        private DevExpress.XtraEditors.SpinEdit sp_pstock_price;
        private DevExpress.XtraEditors.LabelControl lbl_psale_price;
        private DevExpress.XtraEditors.SpinEdit sp_psale_price;
        private DevExpress.XtraEditors.LabelControl lbl_pretail_price;
        private DevExpress.XtraEditors.SpinEdit sp_pretail_price;
        private DevExpress.XtraEditors.LabelControl lbl_pright_unit;
        private DevExpress.XtraEditors.SpinEdit sp_pright_unit;
        private DevExpress.XtraEditors.LabelControl lbl_tema;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_tema;
        private DevExpress.XtraEditors.LabelControl lbl_prate_option;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_prate_option;
        private DevExpress.XtraEditors.LabelControl lbl_prate;
        private DevExpress.XtraEditors.SpinEdit sp_prate;
        private DevExpress.XtraEditors.LabelControl lbl_pdate;
        private DevExpress.XtraEditors.DateEdit date_pdate;
        private DevExpress.XtraEditors.LabelControl lbl_pinfo;
        private DevExpress.XtraEditors.MemoEdit memo_pinfo;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_conadd;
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
            this.lbl_pcode = new DevExpress.XtraEditors.LabelControl();
            this.txt_pcode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_pbacode = new DevExpress.XtraEditors.LabelControl();
            this.txt_pbacode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_pname = new DevExpress.XtraEditors.LabelControl();
            this.txt_pname = new DevExpress.XtraEditors.TextEdit();
            this.lbl_pstandard = new DevExpress.XtraEditors.LabelControl();
            this.txt_pstandard = new DevExpress.XtraEditors.TextEdit();
            this.lbl_pdstandard = new DevExpress.XtraEditors.LabelControl();
            this.txt_pdstandard = new DevExpress.XtraEditors.TextEdit();
            this.lbl_punit = new DevExpress.XtraEditors.LabelControl();
            this.cmb_punit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_cate = new DevExpress.XtraEditors.LabelControl();
            this.cmb_cate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_pstock_price = new DevExpress.XtraEditors.LabelControl();
            this.sp_pstock_price = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_psale_price = new DevExpress.XtraEditors.LabelControl();
            this.sp_psale_price = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_pretail_price = new DevExpress.XtraEditors.LabelControl();
            this.sp_pretail_price = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_pright_unit = new DevExpress.XtraEditors.LabelControl();
            this.sp_pright_unit = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_tema = new DevExpress.XtraEditors.LabelControl();
            this.cmb_tema = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_prate_option = new DevExpress.XtraEditors.LabelControl();
            this.cmb_prate_option = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_prate = new DevExpress.XtraEditors.LabelControl();
            this.sp_prate = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_pdate = new DevExpress.XtraEditors.LabelControl();
            this.date_pdate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_pinfo = new DevExpress.XtraEditors.LabelControl();
            this.memo_pinfo = new DevExpress.XtraEditors.MemoEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_conadd = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_pcode
            // 
            this.lbl_pcode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pcode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pcode.Location = new System.Drawing.Point(6, 9);
            this.lbl_pcode.Name = "lbl_pcode";
            this.lbl_pcode.Size = new System.Drawing.Size(68, 12);
            this.lbl_pcode.TabIndex = 101;
            this.lbl_pcode.Text = "상품코드:";
            // 
            // txt_pcode
            // 
            this.txt_pcode.Location = new System.Drawing.Point(78, 6);
            this.txt_pcode.Name = "txt_pcode";
            this.txt_pcode.Properties.MaxLength = 30;
            this.txt_pcode.Size = new System.Drawing.Size(182, 20);
            this.txt_pcode.TabIndex = 0;
            // 
            // lbl_pbacode
            // 
            this.lbl_pbacode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pbacode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pbacode.Location = new System.Drawing.Point(266, 9);
            this.lbl_pbacode.Name = "lbl_pbacode";
            this.lbl_pbacode.Size = new System.Drawing.Size(68, 12);
            this.lbl_pbacode.TabIndex = 103;
            this.lbl_pbacode.Text = "바코드:";
            // 
            // txt_pbacode
            // 
            this.txt_pbacode.Location = new System.Drawing.Point(338, 6);
            this.txt_pbacode.Name = "txt_pbacode";
            this.txt_pbacode.Properties.MaxLength = 50;
            this.txt_pbacode.Size = new System.Drawing.Size(182, 20);
            this.txt_pbacode.TabIndex = 1;
            // 
            // lbl_pname
            // 
            this.lbl_pname.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lbl_pname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pname.Location = new System.Drawing.Point(6, 33);
            this.lbl_pname.Name = "lbl_pname";
            this.lbl_pname.Size = new System.Drawing.Size(68, 12);
            this.lbl_pname.TabIndex = 105;
            this.lbl_pname.Text = "상품명:";
            // 
            // txt_pname
            // 
            this.txt_pname.Location = new System.Drawing.Point(78, 30);
            this.txt_pname.Name = "txt_pname";
            this.txt_pname.Properties.MaxLength = 100;
            this.txt_pname.Size = new System.Drawing.Size(442, 20);
            this.txt_pname.TabIndex = 2;
            // 
            // lbl_pstandard
            // 
            this.lbl_pstandard.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pstandard.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pstandard.Location = new System.Drawing.Point(6, 57);
            this.lbl_pstandard.Name = "lbl_pstandard";
            this.lbl_pstandard.Size = new System.Drawing.Size(68, 12);
            this.lbl_pstandard.TabIndex = 107;
            this.lbl_pstandard.Text = "규격:";
            // 
            // txt_pstandard
            // 
            this.txt_pstandard.Location = new System.Drawing.Point(78, 54);
            this.txt_pstandard.Name = "txt_pstandard";
            this.txt_pstandard.Properties.MaxLength = 50;
            this.txt_pstandard.Size = new System.Drawing.Size(182, 20);
            this.txt_pstandard.TabIndex = 3;
            // 
            // lbl_pdstandard
            // 
            this.lbl_pdstandard.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pdstandard.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pdstandard.Location = new System.Drawing.Point(266, 57);
            this.lbl_pdstandard.Name = "lbl_pdstandard";
            this.lbl_pdstandard.Size = new System.Drawing.Size(68, 12);
            this.lbl_pdstandard.TabIndex = 109;
            this.lbl_pdstandard.Text = "상세규격:";
            // 
            // txt_pdstandard
            // 
            this.txt_pdstandard.Location = new System.Drawing.Point(338, 54);
            this.txt_pdstandard.Name = "txt_pdstandard";
            this.txt_pdstandard.Properties.MaxLength = 50;
            this.txt_pdstandard.Size = new System.Drawing.Size(182, 20);
            this.txt_pdstandard.TabIndex = 4;
            // 
            // lbl_punit
            // 
            this.lbl_punit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_punit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_punit.Location = new System.Drawing.Point(6, 81);
            this.lbl_punit.Name = "lbl_punit";
            this.lbl_punit.Size = new System.Drawing.Size(68, 12);
            this.lbl_punit.TabIndex = 111;
            this.lbl_punit.Text = "단위:";
            // 
            // cmb_punit
            // 
            this.cmb_punit.Location = new System.Drawing.Point(78, 78);
            this.cmb_punit.Name = "cmb_punit";
            this.cmb_punit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_punit.Properties.Items.AddRange(new object[] {
            "개",
            "EA"});
            this.cmb_punit.Size = new System.Drawing.Size(182, 20);
            this.cmb_punit.TabIndex = 5;
            // 
            // lbl_cate
            // 
            this.lbl_cate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cate.Location = new System.Drawing.Point(266, 81);
            this.lbl_cate.Name = "lbl_cate";
            this.lbl_cate.Size = new System.Drawing.Size(68, 12);
            this.lbl_cate.TabIndex = 113;
            this.lbl_cate.Text = "상품분류:";
            // 
            // cmb_cate
            // 
            this.cmb_cate.Location = new System.Drawing.Point(338, 78);
            this.cmb_cate.Name = "cmb_cate";
            this.cmb_cate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_cate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_cate.Size = new System.Drawing.Size(182, 20);
            this.cmb_cate.TabIndex = 6;
            // 
            // lbl_pstock_price
            // 
            this.lbl_pstock_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pstock_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pstock_price.Location = new System.Drawing.Point(6, 105);
            this.lbl_pstock_price.Name = "lbl_pstock_price";
            this.lbl_pstock_price.Size = new System.Drawing.Size(68, 12);
            this.lbl_pstock_price.TabIndex = 115;
            this.lbl_pstock_price.Text = "입고가:";
            // 
            // sp_pstock_price
            // 
            this.sp_pstock_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_pstock_price.Location = new System.Drawing.Point(78, 102);
            this.sp_pstock_price.Name = "sp_pstock_price";
            this.sp_pstock_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_pstock_price.Properties.DisplayFormat.FormatString = "n0";
            this.sp_pstock_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_pstock_price.Properties.EditFormat.FormatString = "n0";
            this.sp_pstock_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_pstock_price.Properties.Mask.EditMask = "n0";
            this.sp_pstock_price.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_pstock_price.Size = new System.Drawing.Size(182, 20);
            this.sp_pstock_price.TabIndex = 7;
            // 
            // lbl_psale_price
            // 
            this.lbl_psale_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_psale_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_psale_price.Location = new System.Drawing.Point(266, 105);
            this.lbl_psale_price.Name = "lbl_psale_price";
            this.lbl_psale_price.Size = new System.Drawing.Size(68, 12);
            this.lbl_psale_price.TabIndex = 117;
            this.lbl_psale_price.Text = "도매가:";
            // 
            // sp_psale_price
            // 
            this.sp_psale_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_psale_price.Location = new System.Drawing.Point(338, 102);
            this.sp_psale_price.Name = "sp_psale_price";
            this.sp_psale_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_psale_price.Properties.DisplayFormat.FormatString = "n0";
            this.sp_psale_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_psale_price.Properties.EditFormat.FormatString = "n0";
            this.sp_psale_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_psale_price.Properties.Mask.EditMask = "n0";
            this.sp_psale_price.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_psale_price.Size = new System.Drawing.Size(182, 20);
            this.sp_psale_price.TabIndex = 8;
            // 
            // lbl_pretail_price
            // 
            this.lbl_pretail_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pretail_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pretail_price.Location = new System.Drawing.Point(6, 129);
            this.lbl_pretail_price.Name = "lbl_pretail_price";
            this.lbl_pretail_price.Size = new System.Drawing.Size(68, 12);
            this.lbl_pretail_price.TabIndex = 119;
            this.lbl_pretail_price.Text = "소매가:";
            // 
            // sp_pretail_price
            // 
            this.sp_pretail_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_pretail_price.Location = new System.Drawing.Point(78, 126);
            this.sp_pretail_price.Name = "sp_pretail_price";
            this.sp_pretail_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_pretail_price.Properties.DisplayFormat.FormatString = "n0";
            this.sp_pretail_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_pretail_price.Properties.EditFormat.FormatString = "n0";
            this.sp_pretail_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_pretail_price.Properties.Mask.EditMask = "n0";
            this.sp_pretail_price.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_pretail_price.Size = new System.Drawing.Size(182, 20);
            this.sp_pretail_price.TabIndex = 9;
            // 
            // lbl_pright_unit
            // 
            this.lbl_pright_unit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pright_unit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pright_unit.Location = new System.Drawing.Point(266, 129);
            this.lbl_pright_unit.Name = "lbl_pright_unit";
            this.lbl_pright_unit.Size = new System.Drawing.Size(68, 12);
            this.lbl_pright_unit.TabIndex = 121;
            this.lbl_pright_unit.Text = "적정재고:";
            // 
            // sp_pright_unit
            // 
            this.sp_pright_unit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_pright_unit.Location = new System.Drawing.Point(338, 126);
            this.sp_pright_unit.Name = "sp_pright_unit";
            this.sp_pright_unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_pright_unit.Properties.DisplayFormat.FormatString = "n0";
            this.sp_pright_unit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_pright_unit.Properties.EditFormat.FormatString = "n0";
            this.sp_pright_unit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_pright_unit.Properties.Mask.EditMask = "n0";
            this.sp_pright_unit.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_pright_unit.Size = new System.Drawing.Size(182, 20);
            this.sp_pright_unit.TabIndex = 10;
            // 
            // lbl_tema
            // 
            this.lbl_tema.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_tema.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_tema.Location = new System.Drawing.Point(6, 153);
            this.lbl_tema.Name = "lbl_tema";
            this.lbl_tema.Size = new System.Drawing.Size(68, 12);
            this.lbl_tema.TabIndex = 123;
            this.lbl_tema.Text = "테마분류:";
            // 
            // cmb_tema
            // 
            this.cmb_tema.Location = new System.Drawing.Point(78, 150);
            this.cmb_tema.Name = "cmb_tema";
            this.cmb_tema.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_tema.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_tema.Size = new System.Drawing.Size(182, 20);
            this.cmb_tema.TabIndex = 11;
            // 
            // lbl_prate_option
            // 
            this.lbl_prate_option.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_prate_option.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_prate_option.Location = new System.Drawing.Point(266, 153);
            this.lbl_prate_option.Name = "lbl_prate_option";
            this.lbl_prate_option.Size = new System.Drawing.Size(68, 12);
            this.lbl_prate_option.TabIndex = 125;
            this.lbl_prate_option.Text = "마진적용:";
            // 
            // cmb_prate_option
            // 
            this.cmb_prate_option.Location = new System.Drawing.Point(338, 150);
            this.cmb_prate_option.Name = "cmb_prate_option";
            this.cmb_prate_option.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_prate_option.Properties.Items.AddRange(new object[] {
            "상품마진율",
            "분류별마진율",
            "테마별마진율"});
            this.cmb_prate_option.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_prate_option.Size = new System.Drawing.Size(182, 20);
            this.cmb_prate_option.TabIndex = 12;
            // 
            // lbl_prate
            // 
            this.lbl_prate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_prate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_prate.Location = new System.Drawing.Point(6, 177);
            this.lbl_prate.Name = "lbl_prate";
            this.lbl_prate.Size = new System.Drawing.Size(68, 12);
            this.lbl_prate.TabIndex = 127;
            this.lbl_prate.Text = "마진율(%):";
            // 
            // sp_prate
            // 
            this.sp_prate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_prate.Location = new System.Drawing.Point(78, 174);
            this.sp_prate.Name = "sp_prate";
            this.sp_prate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_prate.Properties.DisplayFormat.FormatString = "n2";
            this.sp_prate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_prate.Properties.EditFormat.FormatString = "n2";
            this.sp_prate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_prate.Properties.Mask.EditMask = "n2";
            this.sp_prate.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.sp_prate.Size = new System.Drawing.Size(182, 20);
            this.sp_prate.TabIndex = 13;
            // 
            // lbl_pdate
            // 
            this.lbl_pdate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pdate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pdate.Location = new System.Drawing.Point(266, 177);
            this.lbl_pdate.Name = "lbl_pdate";
            this.lbl_pdate.Size = new System.Drawing.Size(68, 12);
            this.lbl_pdate.TabIndex = 129;
            this.lbl_pdate.Text = "등록일:";
            // 
            // date_pdate
            // 
            this.date_pdate.EditValue = null;
            this.date_pdate.Location = new System.Drawing.Point(338, 174);
            this.date_pdate.Name = "date_pdate";
            this.date_pdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_pdate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_pdate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_pdate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_pdate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_pdate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_pdate.Size = new System.Drawing.Size(182, 20);
            this.date_pdate.TabIndex = 14;
            // 
            // lbl_pinfo
            // 
            this.lbl_pinfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_pinfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_pinfo.Location = new System.Drawing.Point(6, 201);
            this.lbl_pinfo.Name = "lbl_pinfo";
            this.lbl_pinfo.Size = new System.Drawing.Size(68, 12);
            this.lbl_pinfo.TabIndex = 131;
            this.lbl_pinfo.Text = "메모:";
            // 
            // memo_pinfo
            // 
            this.memo_pinfo.Location = new System.Drawing.Point(78, 198);
            this.memo_pinfo.Name = "memo_pinfo";
            this.memo_pinfo.Properties.MaxLength = 255;
            this.memo_pinfo.Size = new System.Drawing.Size(442, 44);
            this.memo_pinfo.TabIndex = 15;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "상품정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_pcode);
            this.groupControl1.Controls.Add(this.txt_pcode);
            this.groupControl1.Controls.Add(this.lbl_pbacode);
            this.groupControl1.Controls.Add(this.txt_pbacode);
            this.groupControl1.Controls.Add(this.lbl_pname);
            this.groupControl1.Controls.Add(this.txt_pname);
            this.groupControl1.Controls.Add(this.lbl_pstandard);
            this.groupControl1.Controls.Add(this.txt_pstandard);
            this.groupControl1.Controls.Add(this.lbl_pdstandard);
            this.groupControl1.Controls.Add(this.txt_pdstandard);
            this.groupControl1.Controls.Add(this.lbl_punit);
            this.groupControl1.Controls.Add(this.cmb_punit);
            this.groupControl1.Controls.Add(this.lbl_cate);
            this.groupControl1.Controls.Add(this.cmb_cate);
            this.groupControl1.Controls.Add(this.lbl_pstock_price);
            this.groupControl1.Controls.Add(this.sp_pstock_price);
            this.groupControl1.Controls.Add(this.lbl_psale_price);
            this.groupControl1.Controls.Add(this.sp_psale_price);
            this.groupControl1.Controls.Add(this.lbl_pretail_price);
            this.groupControl1.Controls.Add(this.sp_pretail_price);
            this.groupControl1.Controls.Add(this.lbl_pright_unit);
            this.groupControl1.Controls.Add(this.sp_pright_unit);
            this.groupControl1.Controls.Add(this.lbl_tema);
            this.groupControl1.Controls.Add(this.cmb_tema);
            this.groupControl1.Controls.Add(this.lbl_prate_option);
            this.groupControl1.Controls.Add(this.cmb_prate_option);
            this.groupControl1.Controls.Add(this.lbl_prate);
            this.groupControl1.Controls.Add(this.sp_prate);
            this.groupControl1.Controls.Add(this.lbl_pdate);
            this.groupControl1.Controls.Add(this.date_pdate);
            this.groupControl1.Controls.Add(this.lbl_pinfo);
            this.groupControl1.Controls.Add(this.memo_pinfo);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(526, 250);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_conadd
            // 
            this.Button_conadd.Location = new System.Drawing.Point(297, 282);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new System.Drawing.Size(75, 25);
            this.Button_conadd.TabIndex = 50;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new System.EventHandler(this.Button_conadd_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(378, 282);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(459, 282);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTPRODUCT
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(542, 315);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_conadd);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTPRODUCT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "상품 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTPRODUCT_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTPRODUCT_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
