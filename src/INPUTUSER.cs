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
    /// 부서별사원등록: enters or fixes one employee (table Users, with the pay terms the payroll reads)
    /// through DBCONN.Db_user_load, Db_load_upart and Db_user_input. Opened from INPUTBASIC,
    /// MULTISEARCH, frmSalary and INPUTEmpSalaryAdd.
    /// </summary>
    public class INPUTUSER : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private int num = -1;
        private bool saved;
        private System.Collections.Generic.List<string> part_nums = new System.Collections.Generic.List<string>();
        // Pay terms this window does not show; a fix keeps what the row holds.
        private int act = 1;
        private string stype = "a";
        private long price = 0;
        private decimal amount = 0;
        private int sstep = 0;
        private int sdate = 1;
        private int family_count = 0;

        public INPUTUSER(DBCONN Dbconn)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            DialogResult = DialogResult.Cancel;
            try
            {
                fill_combo(cmb_part, part_nums, Dbconn.Db_load_upart(), true);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            control_clear();
        }

        /// <summary>
        /// Opens employee user_num for a fix (from the monthly salary entry).
        /// </summary>
        public INPUTUSER(int user_num, DBCONN Dbconn)
            : this(Dbconn)
        {
            update_fill(user_num);
        }

        /// <summary>
        /// Shows or hides 저장후추가; the salary ledger hides it because it opens one employee.
        /// </summary>
        public bool Button_addinput_visible
        {
            get { return Button_conadd.Visible; }
            set { Button_conadd.Visible = value; }
        }

        public void update_fill(int num)
        {
            try
            {
                string[] r = Dbconn.Db_user_load(num);
                this.num = num;
                txt_ucode.Text = r[0];
                txt_upass.Text = r[1];
                select_num(cmb_part, part_nums, r[2]);
                txt_uname.Text = r[3];
                txt_uphone.Text = r[4];
                txt_ucellphone.Text = r[5];
                txt_uaddress1.Text = r[6];
                txt_uaddress2.Text = r[7];
                txt_uresno.Text = r[8];
                DateTime date;
                if (DateTime.TryParse(r[9], out date)) date_udate.DateTime = date;
                int.TryParse(r[10], out act);
                sp_ulevel.Value = to_decimal(r[11]);
                txt_ustatus.Text = r[12];
                memo_umemo.Text = r[13];
                txt_zipcode.Text = r[14];
                if (!string.IsNullOrEmpty(r[15])) stype = r[15];
                price = (long)to_decimal(r[16]);
                amount = to_decimal(r[17]);
                int.TryParse(r[18], out sstep);
                // odate 9999-12-31 marks an employee still in service: the field stays empty.
                if (r[19] != "9999-12-31" && DateTime.TryParse(r[19], out date)) date_odate.DateTime = date;
                else date_odate.EditValue = null;
                if (!int.TryParse(r[20], out sdate)) sdate = 1;
                int.TryParse(r[21], out family_count);
                txt_account.Text = r[22];
                txt_email.Text = r[23];
                txt_bank_nm.Text = r[24];
                sp_base_pay.Value = to_decimal(r[25]);
                sp_position_pay.Value = to_decimal(r[26]);
                sp_tax_income.Value = to_decimal(r[27]);
                // "0" means not deducted; anything else (the upgrade sets "1") means deducted.
                chk_tax_health.Checked = r[28] != "0";
                chk_tax_pension.Checked = r[29] != "0";
                chk_tax_employ.Checked = r[30] != "0";
                chk_tax_accident.Checked = r[31] != "0";
                Button_conadd.Visible = false;
                Text = "사원 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private bool save_user()
        {
            // A name of only spaces counts as empty.
            if (txt_uname.Text.Trim() == "")
            {
                MessageBox.Show("사원명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                txt_uname.Focus();
                return false;
            }
            string odate = date_odate.EditValue == null ? "9999-12-31" : date_odate.DateTime.ToString("yyyy-MM-dd");
            if (!Dbconn.Db_user_input(txt_ucode.Text.Trim(), txt_upass.Text, selected_num(cmb_part, part_nums), txt_uname.Text.Trim(),
                txt_uphone.Text.Trim(), txt_ucellphone.Text.Trim(), txt_uaddress1.Text.Trim(), txt_uaddress2.Text.Trim(),
                txt_uresno.Text.Trim(), date_udate.DateTime.ToString("yyyy-MM-dd"), act, num_text(sp_ulevel.Value), num, "",
                txt_ustatus.Text.Trim(), memo_umemo.Text, txt_zipcode.Text.Trim(), stype, price, amount, sstep, odate, sdate,
                family_count, txt_account.Text.Trim(), txt_email.Text.Trim(), txt_bank_nm.Text.Trim(),
                Convert.ToInt64(sp_base_pay.Value), Convert.ToInt64(sp_position_pay.Value), Convert.ToInt64(sp_tax_income.Value),
                chk_tax_health.Checked ? "1" : "0", chk_tax_pension.Checked ? "1" : "0",
                chk_tax_employ.Checked ? "1" : "0", chk_tax_accident.Checked ? "1" : "0"))
                return false;
            saved = true;
            return true;
        }

        private void control_clear()
        {
            txt_ucode.Text = txt_uname.Text = txt_upass.Text = txt_uresno.Text = txt_uphone.Text = txt_ucellphone.Text = "";
            txt_zipcode.Text = txt_email.Text = txt_uaddress1.Text = txt_uaddress2.Text = txt_ustatus.Text = "";
            txt_bank_nm.Text = txt_account.Text = memo_umemo.Text = "";
            if (cmb_part.Properties.Items.Count > 0) cmb_part.SelectedIndex = 0;
            sp_ulevel.Value = sp_base_pay.Value = sp_position_pay.Value = sp_tax_income.Value = 0;
            date_udate.DateTime = DateTime.Today;
            date_odate.EditValue = null;
            chk_tax_health.Checked = chk_tax_pension.Checked = chk_tax_employ.Checked = chk_tax_accident.Checked = true;
            txt_ucode.Focus();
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
            if (save_user())
                control_clear();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_user())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTUSER_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUTUSER_KeyDown(object sender, KeyEventArgs e)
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
        private DevExpress.XtraEditors.LabelControl lbl_ucode;
        private DevExpress.XtraEditors.TextEdit txt_ucode;
        private DevExpress.XtraEditors.LabelControl lbl_uname;
        private DevExpress.XtraEditors.TextEdit txt_uname;
        private DevExpress.XtraEditors.LabelControl lbl_part;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_part;
        private DevExpress.XtraEditors.LabelControl lbl_upass;
        private DevExpress.XtraEditors.TextEdit txt_upass;
        private DevExpress.XtraEditors.LabelControl lbl_uresno;
        private DevExpress.XtraEditors.TextEdit txt_uresno;
        private DevExpress.XtraEditors.LabelControl lbl_ulevel;
        private DevExpress.XtraEditors.SpinEdit sp_ulevel;
        private DevExpress.XtraEditors.LabelControl lbl_uphone;
        private DevExpress.XtraEditors.TextEdit txt_uphone;
        private DevExpress.XtraEditors.LabelControl lbl_ucellphone;
        private DevExpress.XtraEditors.TextEdit txt_ucellphone;
        private DevExpress.XtraEditors.LabelControl lbl_zipcode;
        private DevExpress.XtraEditors.TextEdit txt_zipcode;
        private DevExpress.XtraEditors.LabelControl lbl_email;
        private DevExpress.XtraEditors.TextEdit txt_email;
        private DevExpress.XtraEditors.LabelControl lbl_uaddress1;
        private DevExpress.XtraEditors.TextEdit txt_uaddress1;
        private DevExpress.XtraEditors.LabelControl lbl_uaddress2;
        private DevExpress.XtraEditors.TextEdit txt_uaddress2;
        private DevExpress.XtraEditors.LabelControl lbl_udate;
        private DevExpress.XtraEditors.DateEdit date_udate;
        private DevExpress.XtraEditors.LabelControl lbl_odate;
        private DevExpress.XtraEditors.DateEdit date_odate;
        private DevExpress.XtraEditors.LabelControl lbl_ustatus;
        private DevExpress.XtraEditors.TextEdit txt_ustatus;
        private DevExpress.XtraEditors.LabelControl lbl_bank_nm;
        private DevExpress.XtraEditors.TextEdit txt_bank_nm;
        private DevExpress.XtraEditors.LabelControl lbl_account;
        private DevExpress.XtraEditors.TextEdit txt_account;
        private DevExpress.XtraEditors.LabelControl lbl_base_pay;
        private DevExpress.XtraEditors.SpinEdit sp_base_pay;
        private DevExpress.XtraEditors.LabelControl lbl_position_pay;
        private DevExpress.XtraEditors.SpinEdit sp_position_pay;
        private DevExpress.XtraEditors.LabelControl lbl_tax_income;
        private DevExpress.XtraEditors.SpinEdit sp_tax_income;
        private DevExpress.XtraEditors.CheckEdit chk_tax_health;
        private DevExpress.XtraEditors.CheckEdit chk_tax_pension;
        private DevExpress.XtraEditors.CheckEdit chk_tax_employ;
        private DevExpress.XtraEditors.CheckEdit chk_tax_accident;
        private DevExpress.XtraEditors.LabelControl lbl_umemo;
        private DevExpress.XtraEditors.MemoEdit memo_umemo;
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
            this.lbl_ucode = new DevExpress.XtraEditors.LabelControl();
            this.txt_ucode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_uname = new DevExpress.XtraEditors.LabelControl();
            this.txt_uname = new DevExpress.XtraEditors.TextEdit();
            this.lbl_part = new DevExpress.XtraEditors.LabelControl();
            this.cmb_part = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_upass = new DevExpress.XtraEditors.LabelControl();
            this.txt_upass = new DevExpress.XtraEditors.TextEdit();
            this.lbl_uresno = new DevExpress.XtraEditors.LabelControl();
            this.txt_uresno = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ulevel = new DevExpress.XtraEditors.LabelControl();
            this.sp_ulevel = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_uphone = new DevExpress.XtraEditors.LabelControl();
            this.txt_uphone = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ucellphone = new DevExpress.XtraEditors.LabelControl();
            this.txt_ucellphone = new DevExpress.XtraEditors.TextEdit();
            this.lbl_zipcode = new DevExpress.XtraEditors.LabelControl();
            this.txt_zipcode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_email = new DevExpress.XtraEditors.LabelControl();
            this.txt_email = new DevExpress.XtraEditors.TextEdit();
            this.lbl_uaddress1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_uaddress1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_uaddress2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_uaddress2 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_udate = new DevExpress.XtraEditors.LabelControl();
            this.date_udate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_odate = new DevExpress.XtraEditors.LabelControl();
            this.date_odate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_ustatus = new DevExpress.XtraEditors.LabelControl();
            this.txt_ustatus = new DevExpress.XtraEditors.TextEdit();
            this.lbl_bank_nm = new DevExpress.XtraEditors.LabelControl();
            this.txt_bank_nm = new DevExpress.XtraEditors.TextEdit();
            this.lbl_account = new DevExpress.XtraEditors.LabelControl();
            this.txt_account = new DevExpress.XtraEditors.TextEdit();
            this.lbl_base_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_base_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_position_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_position_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_tax_income = new DevExpress.XtraEditors.LabelControl();
            this.sp_tax_income = new DevExpress.XtraEditors.SpinEdit();
            this.chk_tax_health = new DevExpress.XtraEditors.CheckEdit();
            this.chk_tax_pension = new DevExpress.XtraEditors.CheckEdit();
            this.chk_tax_employ = new DevExpress.XtraEditors.CheckEdit();
            this.chk_tax_accident = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_umemo = new DevExpress.XtraEditors.LabelControl();
            this.memo_umemo = new DevExpress.XtraEditors.MemoEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_conadd = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_ucode
            // 
            this.lbl_ucode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ucode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ucode.Location = new System.Drawing.Point(6, 9);
            this.lbl_ucode.Name = "lbl_ucode";
            this.lbl_ucode.Size = new System.Drawing.Size(68, 12);
            this.lbl_ucode.TabIndex = 101;
            this.lbl_ucode.Text = "사원코드:";
            // 
            // txt_ucode
            // 
            this.txt_ucode.Location = new System.Drawing.Point(78, 6);
            this.txt_ucode.Name = "txt_ucode";
            this.txt_ucode.Properties.MaxLength = 20;
            this.txt_ucode.Size = new System.Drawing.Size(182, 20);
            this.txt_ucode.TabIndex = 0;
            // 
            // lbl_uname
            // 
            this.lbl_uname.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lbl_uname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_uname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uname.Location = new System.Drawing.Point(266, 9);
            this.lbl_uname.Name = "lbl_uname";
            this.lbl_uname.Size = new System.Drawing.Size(68, 12);
            this.lbl_uname.TabIndex = 103;
            this.lbl_uname.Text = "사원명:";
            // 
            // txt_uname
            // 
            this.txt_uname.Location = new System.Drawing.Point(338, 6);
            this.txt_uname.Name = "txt_uname";
            this.txt_uname.Properties.MaxLength = 50;
            this.txt_uname.Size = new System.Drawing.Size(182, 20);
            this.txt_uname.TabIndex = 1;
            // 
            // lbl_part
            // 
            this.lbl_part.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_part.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_part.Location = new System.Drawing.Point(6, 33);
            this.lbl_part.Name = "lbl_part";
            this.lbl_part.Size = new System.Drawing.Size(68, 12);
            this.lbl_part.TabIndex = 105;
            this.lbl_part.Text = "부서:";
            // 
            // cmb_part
            // 
            this.cmb_part.Location = new System.Drawing.Point(78, 30);
            this.cmb_part.Name = "cmb_part";
            this.cmb_part.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_part.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_part.Size = new System.Drawing.Size(182, 20);
            this.cmb_part.TabIndex = 2;
            // 
            // lbl_upass
            // 
            this.lbl_upass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_upass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_upass.Location = new System.Drawing.Point(266, 33);
            this.lbl_upass.Name = "lbl_upass";
            this.lbl_upass.Size = new System.Drawing.Size(68, 12);
            this.lbl_upass.TabIndex = 107;
            this.lbl_upass.Text = "비밀번호:";
            // 
            // txt_upass
            // 
            this.txt_upass.Location = new System.Drawing.Point(338, 30);
            this.txt_upass.Name = "txt_upass";
            this.txt_upass.Properties.MaxLength = 20;
            this.txt_upass.Properties.PasswordChar = '*';
            this.txt_upass.Size = new System.Drawing.Size(182, 20);
            this.txt_upass.TabIndex = 3;
            // 
            // lbl_uresno
            // 
            this.lbl_uresno.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_uresno.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uresno.Location = new System.Drawing.Point(6, 57);
            this.lbl_uresno.Name = "lbl_uresno";
            this.lbl_uresno.Size = new System.Drawing.Size(68, 12);
            this.lbl_uresno.TabIndex = 109;
            this.lbl_uresno.Text = "주민번호:";
            // 
            // txt_uresno
            // 
            this.txt_uresno.Location = new System.Drawing.Point(78, 54);
            this.txt_uresno.Name = "txt_uresno";
            this.txt_uresno.Properties.MaxLength = 20;
            this.txt_uresno.Size = new System.Drawing.Size(182, 20);
            this.txt_uresno.TabIndex = 4;
            // 
            // lbl_ulevel
            // 
            this.lbl_ulevel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ulevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ulevel.Location = new System.Drawing.Point(266, 57);
            this.lbl_ulevel.Name = "lbl_ulevel";
            this.lbl_ulevel.Size = new System.Drawing.Size(68, 12);
            this.lbl_ulevel.TabIndex = 111;
            this.lbl_ulevel.Text = "레벨:";
            // 
            // sp_ulevel
            // 
            this.sp_ulevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_ulevel.Location = new System.Drawing.Point(338, 54);
            this.sp_ulevel.Name = "sp_ulevel";
            this.sp_ulevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_ulevel.Properties.DisplayFormat.FormatString = "n0";
            this.sp_ulevel.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_ulevel.Properties.EditFormat.FormatString = "n0";
            this.sp_ulevel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_ulevel.Properties.Mask.EditMask = "n0";
            this.sp_ulevel.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.sp_ulevel.Size = new System.Drawing.Size(182, 20);
            this.sp_ulevel.TabIndex = 5;
            // 
            // lbl_uphone
            // 
            this.lbl_uphone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_uphone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uphone.Location = new System.Drawing.Point(6, 81);
            this.lbl_uphone.Name = "lbl_uphone";
            this.lbl_uphone.Size = new System.Drawing.Size(68, 12);
            this.lbl_uphone.TabIndex = 113;
            this.lbl_uphone.Text = "전화:";
            // 
            // txt_uphone
            // 
            this.txt_uphone.Location = new System.Drawing.Point(78, 78);
            this.txt_uphone.Name = "txt_uphone";
            this.txt_uphone.Properties.MaxLength = 30;
            this.txt_uphone.Size = new System.Drawing.Size(182, 20);
            this.txt_uphone.TabIndex = 6;
            // 
            // lbl_ucellphone
            // 
            this.lbl_ucellphone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ucellphone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ucellphone.Location = new System.Drawing.Point(266, 81);
            this.lbl_ucellphone.Name = "lbl_ucellphone";
            this.lbl_ucellphone.Size = new System.Drawing.Size(68, 12);
            this.lbl_ucellphone.TabIndex = 115;
            this.lbl_ucellphone.Text = "핸드폰:";
            // 
            // txt_ucellphone
            // 
            this.txt_ucellphone.Location = new System.Drawing.Point(338, 78);
            this.txt_ucellphone.Name = "txt_ucellphone";
            this.txt_ucellphone.Properties.MaxLength = 30;
            this.txt_ucellphone.Size = new System.Drawing.Size(182, 20);
            this.txt_ucellphone.TabIndex = 7;
            // 
            // lbl_zipcode
            // 
            this.lbl_zipcode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_zipcode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_zipcode.Location = new System.Drawing.Point(6, 105);
            this.lbl_zipcode.Name = "lbl_zipcode";
            this.lbl_zipcode.Size = new System.Drawing.Size(68, 12);
            this.lbl_zipcode.TabIndex = 117;
            this.lbl_zipcode.Text = "우편번호:";
            // 
            // txt_zipcode
            // 
            this.txt_zipcode.Location = new System.Drawing.Point(78, 102);
            this.txt_zipcode.Name = "txt_zipcode";
            this.txt_zipcode.Properties.MaxLength = 8;
            this.txt_zipcode.Size = new System.Drawing.Size(182, 20);
            this.txt_zipcode.TabIndex = 8;
            // 
            // lbl_email
            // 
            this.lbl_email.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_email.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_email.Location = new System.Drawing.Point(266, 105);
            this.lbl_email.Name = "lbl_email";
            this.lbl_email.Size = new System.Drawing.Size(68, 12);
            this.lbl_email.TabIndex = 119;
            this.lbl_email.Text = "이메일:";
            // 
            // txt_email
            // 
            this.txt_email.Location = new System.Drawing.Point(338, 102);
            this.txt_email.Name = "txt_email";
            this.txt_email.Properties.MaxLength = 50;
            this.txt_email.Size = new System.Drawing.Size(182, 20);
            this.txt_email.TabIndex = 9;
            // 
            // lbl_uaddress1
            // 
            this.lbl_uaddress1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_uaddress1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uaddress1.Location = new System.Drawing.Point(6, 129);
            this.lbl_uaddress1.Name = "lbl_uaddress1";
            this.lbl_uaddress1.Size = new System.Drawing.Size(68, 12);
            this.lbl_uaddress1.TabIndex = 121;
            this.lbl_uaddress1.Text = "주소:";
            // 
            // txt_uaddress1
            // 
            this.txt_uaddress1.Location = new System.Drawing.Point(78, 126);
            this.txt_uaddress1.Name = "txt_uaddress1";
            this.txt_uaddress1.Properties.MaxLength = 255;
            this.txt_uaddress1.Size = new System.Drawing.Size(442, 20);
            this.txt_uaddress1.TabIndex = 10;
            // 
            // lbl_uaddress2
            // 
            this.lbl_uaddress2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_uaddress2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uaddress2.Location = new System.Drawing.Point(6, 153);
            this.lbl_uaddress2.Name = "lbl_uaddress2";
            this.lbl_uaddress2.Size = new System.Drawing.Size(68, 12);
            this.lbl_uaddress2.TabIndex = 123;
            this.lbl_uaddress2.Text = "상세주소:";
            // 
            // txt_uaddress2
            // 
            this.txt_uaddress2.Location = new System.Drawing.Point(78, 150);
            this.txt_uaddress2.Name = "txt_uaddress2";
            this.txt_uaddress2.Properties.MaxLength = 255;
            this.txt_uaddress2.Size = new System.Drawing.Size(442, 20);
            this.txt_uaddress2.TabIndex = 11;
            // 
            // lbl_udate
            // 
            this.lbl_udate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_udate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_udate.Location = new System.Drawing.Point(6, 177);
            this.lbl_udate.Name = "lbl_udate";
            this.lbl_udate.Size = new System.Drawing.Size(68, 12);
            this.lbl_udate.TabIndex = 125;
            this.lbl_udate.Text = "입사일:";
            // 
            // date_udate
            // 
            this.date_udate.EditValue = null;
            this.date_udate.Location = new System.Drawing.Point(78, 174);
            this.date_udate.Name = "date_udate";
            this.date_udate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_udate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_udate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_udate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_udate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_udate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_udate.Size = new System.Drawing.Size(182, 20);
            this.date_udate.TabIndex = 12;
            // 
            // lbl_odate
            // 
            this.lbl_odate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_odate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_odate.Location = new System.Drawing.Point(266, 177);
            this.lbl_odate.Name = "lbl_odate";
            this.lbl_odate.Size = new System.Drawing.Size(68, 12);
            this.lbl_odate.TabIndex = 127;
            this.lbl_odate.Text = "퇴사일:";
            // 
            // date_odate
            // 
            this.date_odate.EditValue = null;
            this.date_odate.Location = new System.Drawing.Point(338, 174);
            this.date_odate.Name = "date_odate";
            this.date_odate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.date_odate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_odate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_odate.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_odate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_odate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_odate.Size = new System.Drawing.Size(182, 20);
            this.date_odate.TabIndex = 13;
            // 
            // lbl_ustatus
            // 
            this.lbl_ustatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ustatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ustatus.Location = new System.Drawing.Point(6, 201);
            this.lbl_ustatus.Name = "lbl_ustatus";
            this.lbl_ustatus.Size = new System.Drawing.Size(68, 12);
            this.lbl_ustatus.TabIndex = 129;
            this.lbl_ustatus.Text = "상태:";
            // 
            // txt_ustatus
            // 
            this.txt_ustatus.Location = new System.Drawing.Point(78, 198);
            this.txt_ustatus.Name = "txt_ustatus";
            this.txt_ustatus.Properties.MaxLength = 50;
            this.txt_ustatus.Size = new System.Drawing.Size(182, 20);
            this.txt_ustatus.TabIndex = 14;
            // 
            // lbl_bank_nm
            // 
            this.lbl_bank_nm.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_bank_nm.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_bank_nm.Location = new System.Drawing.Point(6, 225);
            this.lbl_bank_nm.Name = "lbl_bank_nm";
            this.lbl_bank_nm.Size = new System.Drawing.Size(68, 12);
            this.lbl_bank_nm.TabIndex = 131;
            this.lbl_bank_nm.Text = "은행명:";
            // 
            // txt_bank_nm
            // 
            this.txt_bank_nm.Location = new System.Drawing.Point(78, 222);
            this.txt_bank_nm.Name = "txt_bank_nm";
            this.txt_bank_nm.Properties.MaxLength = 30;
            this.txt_bank_nm.Size = new System.Drawing.Size(182, 20);
            this.txt_bank_nm.TabIndex = 15;
            // 
            // lbl_account
            // 
            this.lbl_account.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_account.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_account.Location = new System.Drawing.Point(266, 225);
            this.lbl_account.Name = "lbl_account";
            this.lbl_account.Size = new System.Drawing.Size(68, 12);
            this.lbl_account.TabIndex = 133;
            this.lbl_account.Text = "계좌번호:";
            // 
            // txt_account
            // 
            this.txt_account.Location = new System.Drawing.Point(338, 222);
            this.txt_account.Name = "txt_account";
            this.txt_account.Properties.MaxLength = 50;
            this.txt_account.Size = new System.Drawing.Size(182, 20);
            this.txt_account.TabIndex = 16;
            // 
            // lbl_base_pay
            // 
            this.lbl_base_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_base_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_base_pay.Location = new System.Drawing.Point(6, 249);
            this.lbl_base_pay.Name = "lbl_base_pay";
            this.lbl_base_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_base_pay.TabIndex = 135;
            this.lbl_base_pay.Text = "기본급:";
            // 
            // sp_base_pay
            // 
            this.sp_base_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_base_pay.Location = new System.Drawing.Point(78, 246);
            this.sp_base_pay.Name = "sp_base_pay";
            this.sp_base_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_base_pay.Properties.DisplayFormat.FormatString = "n0";
            this.sp_base_pay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_base_pay.Properties.EditFormat.FormatString = "n0";
            this.sp_base_pay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_base_pay.Properties.Mask.EditMask = "n0";
            this.sp_base_pay.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_base_pay.Size = new System.Drawing.Size(182, 20);
            this.sp_base_pay.TabIndex = 17;
            // 
            // lbl_position_pay
            // 
            this.lbl_position_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_position_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_position_pay.Location = new System.Drawing.Point(266, 249);
            this.lbl_position_pay.Name = "lbl_position_pay";
            this.lbl_position_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_position_pay.TabIndex = 137;
            this.lbl_position_pay.Text = "직책수당:";
            // 
            // sp_position_pay
            // 
            this.sp_position_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_position_pay.Location = new System.Drawing.Point(338, 246);
            this.sp_position_pay.Name = "sp_position_pay";
            this.sp_position_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_position_pay.Properties.DisplayFormat.FormatString = "n0";
            this.sp_position_pay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_position_pay.Properties.EditFormat.FormatString = "n0";
            this.sp_position_pay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_position_pay.Properties.Mask.EditMask = "n0";
            this.sp_position_pay.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_position_pay.Size = new System.Drawing.Size(182, 20);
            this.sp_position_pay.TabIndex = 18;
            // 
            // lbl_tax_income
            // 
            this.lbl_tax_income.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_tax_income.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_tax_income.Location = new System.Drawing.Point(6, 273);
            this.lbl_tax_income.Name = "lbl_tax_income";
            this.lbl_tax_income.Size = new System.Drawing.Size(68, 12);
            this.lbl_tax_income.TabIndex = 139;
            this.lbl_tax_income.Text = "소득세:";
            // 
            // sp_tax_income
            // 
            this.sp_tax_income.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_tax_income.Location = new System.Drawing.Point(78, 270);
            this.sp_tax_income.Name = "sp_tax_income";
            this.sp_tax_income.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_tax_income.Properties.DisplayFormat.FormatString = "n0";
            this.sp_tax_income.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_tax_income.Properties.EditFormat.FormatString = "n0";
            this.sp_tax_income.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_tax_income.Properties.Mask.EditMask = "n0";
            this.sp_tax_income.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_tax_income.Size = new System.Drawing.Size(182, 20);
            this.sp_tax_income.TabIndex = 19;
            // 
            // chk_tax_health
            // 
            this.chk_tax_health.Location = new System.Drawing.Point(6, 294);
            this.chk_tax_health.Name = "chk_tax_health";
            this.chk_tax_health.Properties.Caption = "건강보험 공제";
            this.chk_tax_health.Size = new System.Drawing.Size(254, 20);
            this.chk_tax_health.TabIndex = 20;
            // 
            // chk_tax_pension
            // 
            this.chk_tax_pension.Location = new System.Drawing.Point(266, 294);
            this.chk_tax_pension.Name = "chk_tax_pension";
            this.chk_tax_pension.Properties.Caption = "국민연금 공제";
            this.chk_tax_pension.Size = new System.Drawing.Size(254, 20);
            this.chk_tax_pension.TabIndex = 21;
            // 
            // chk_tax_employ
            // 
            this.chk_tax_employ.Location = new System.Drawing.Point(6, 318);
            this.chk_tax_employ.Name = "chk_tax_employ";
            this.chk_tax_employ.Properties.Caption = "고용보험 공제";
            this.chk_tax_employ.Size = new System.Drawing.Size(254, 20);
            this.chk_tax_employ.TabIndex = 22;
            // 
            // chk_tax_accident
            // 
            this.chk_tax_accident.Location = new System.Drawing.Point(266, 318);
            this.chk_tax_accident.Name = "chk_tax_accident";
            this.chk_tax_accident.Properties.Caption = "산재보험 공제";
            this.chk_tax_accident.Size = new System.Drawing.Size(254, 20);
            this.chk_tax_accident.TabIndex = 23;
            // 
            // lbl_umemo
            // 
            this.lbl_umemo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_umemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_umemo.Location = new System.Drawing.Point(6, 345);
            this.lbl_umemo.Name = "lbl_umemo";
            this.lbl_umemo.Size = new System.Drawing.Size(68, 12);
            this.lbl_umemo.TabIndex = 145;
            this.lbl_umemo.Text = "메모:";
            // 
            // memo_umemo
            // 
            this.memo_umemo.Location = new System.Drawing.Point(78, 342);
            this.memo_umemo.Name = "memo_umemo";
            this.memo_umemo.Properties.MaxLength = 255;
            this.memo_umemo.Size = new System.Drawing.Size(442, 44);
            this.memo_umemo.TabIndex = 24;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "사원정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_ucode);
            this.groupControl1.Controls.Add(this.txt_ucode);
            this.groupControl1.Controls.Add(this.lbl_uname);
            this.groupControl1.Controls.Add(this.txt_uname);
            this.groupControl1.Controls.Add(this.lbl_part);
            this.groupControl1.Controls.Add(this.cmb_part);
            this.groupControl1.Controls.Add(this.lbl_upass);
            this.groupControl1.Controls.Add(this.txt_upass);
            this.groupControl1.Controls.Add(this.lbl_uresno);
            this.groupControl1.Controls.Add(this.txt_uresno);
            this.groupControl1.Controls.Add(this.lbl_ulevel);
            this.groupControl1.Controls.Add(this.sp_ulevel);
            this.groupControl1.Controls.Add(this.lbl_uphone);
            this.groupControl1.Controls.Add(this.txt_uphone);
            this.groupControl1.Controls.Add(this.lbl_ucellphone);
            this.groupControl1.Controls.Add(this.txt_ucellphone);
            this.groupControl1.Controls.Add(this.lbl_zipcode);
            this.groupControl1.Controls.Add(this.txt_zipcode);
            this.groupControl1.Controls.Add(this.lbl_email);
            this.groupControl1.Controls.Add(this.txt_email);
            this.groupControl1.Controls.Add(this.lbl_uaddress1);
            this.groupControl1.Controls.Add(this.txt_uaddress1);
            this.groupControl1.Controls.Add(this.lbl_uaddress2);
            this.groupControl1.Controls.Add(this.txt_uaddress2);
            this.groupControl1.Controls.Add(this.lbl_udate);
            this.groupControl1.Controls.Add(this.date_udate);
            this.groupControl1.Controls.Add(this.lbl_odate);
            this.groupControl1.Controls.Add(this.date_odate);
            this.groupControl1.Controls.Add(this.lbl_ustatus);
            this.groupControl1.Controls.Add(this.txt_ustatus);
            this.groupControl1.Controls.Add(this.lbl_bank_nm);
            this.groupControl1.Controls.Add(this.txt_bank_nm);
            this.groupControl1.Controls.Add(this.lbl_account);
            this.groupControl1.Controls.Add(this.txt_account);
            this.groupControl1.Controls.Add(this.lbl_base_pay);
            this.groupControl1.Controls.Add(this.sp_base_pay);
            this.groupControl1.Controls.Add(this.lbl_position_pay);
            this.groupControl1.Controls.Add(this.sp_position_pay);
            this.groupControl1.Controls.Add(this.lbl_tax_income);
            this.groupControl1.Controls.Add(this.sp_tax_income);
            this.groupControl1.Controls.Add(this.chk_tax_health);
            this.groupControl1.Controls.Add(this.chk_tax_pension);
            this.groupControl1.Controls.Add(this.chk_tax_employ);
            this.groupControl1.Controls.Add(this.chk_tax_accident);
            this.groupControl1.Controls.Add(this.lbl_umemo);
            this.groupControl1.Controls.Add(this.memo_umemo);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(526, 394);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_conadd
            // 
            this.Button_conadd.Location = new System.Drawing.Point(297, 426);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new System.Drawing.Size(75, 25);
            this.Button_conadd.TabIndex = 50;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new System.EventHandler(this.Button_conadd_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(378, 426);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(459, 426);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTUSER
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(542, 459);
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
            this.Name = "INPUTUSER";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "사원 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTUSER_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTUSER_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
