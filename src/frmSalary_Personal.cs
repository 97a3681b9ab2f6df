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
    /// Changes one employee's row of the month in the salary ledger (frmSalary): work days, pay items,
    /// the tax-free allowances, income tax, other deductions and the remark, saved through
    /// DB_SALARY_LIST.Update. The ledger recomputes totals and insurance when it reloads.
    /// </summary>
    public class frmSalary_Personal : DevExpress.XtraEditors.XtraForm
    {
        private DataRow dr;

        public frmSalary_Personal()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            set_cost_names();
        }

        /// <summary>
        /// The ledger row of one employee (columns of DB_SALARY_LIST.USERS_SALARY_LIST). Setting it
        /// shows its values; 저장 writes the changes back into it and stores it.
        /// </summary>
        public DataRow _dr
        {
            get { return dr; }
            set
            {
                dr = value;
                fill_row();
            }
        }

        /// <summary>
        /// The tax-free allowances COST1 to COST5 carry the names of the active TaxFree codes in sort
        /// order; unused slots are hidden.
        /// </summary>
        private void set_cost_names()
        {
            SpinEdit[] spins = { sp_cost1, sp_cost2, sp_cost3, sp_cost4, sp_cost5 };
            LabelControl[] labels = { lbl_cost1, lbl_cost2, lbl_cost3, lbl_cost4, lbl_cost5 };
            DataTable codes = null;
            try
            {
                codes = DB_Comcode.Select("where group_code_id = 'TaxFree' and useyn = 'Y' order by sort");
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            for (int i = 0; i < 5; i++)
            {
                bool used = codes != null && i < codes.Rows.Count;
                if (used) labels[i].Text = codes.Rows[i]["code_nm1"].ToString() + ":";
                labels[i].Visible = spins[i].Visible = used;
            }
        }

        private static decimal value_of(DataRow row, string column)
        {
            decimal value;
            if (!row.Table.Columns.Contains(column) || Convert.IsDBNull(row[column])) return 0;
            return decimal.TryParse(row[column].ToString(), out value) ? value : 0;
        }

        private void fill_row()
        {
            if (dr == null) return;
            txt_uname.Text = dr.Table.Columns.Contains("UNAME") ? dr["UNAME"].ToString() : "";
            txt_part.Text = dr.Table.Columns.Contains("PART_NAME") ? dr["PART_NAME"].ToString() : "";
            sp_work_day.Value = value_of(dr, "WORK_DAY");
            sp_work_extended.Value = value_of(dr, "WORK_EXTENDED");
            sp_work_night.Value = value_of(dr, "WORK_NIGHT");
            sp_work_holiday.Value = value_of(dr, "WORK_HOLIDAY");
            sp_base_pay.Value = value_of(dr, "BASE_PAY");
            sp_position_pay.Value = value_of(dr, "POSITION_PAY");
            sp_extended_pay.Value = value_of(dr, "EXTENDED_PAY");
            sp_night_pay.Value = value_of(dr, "NIGHT_PAY");
            sp_holiday_pay.Value = value_of(dr, "HOLIDAY_PAY");
            sp_oth_pay.Value = value_of(dr, "OTH_PAY");
            sp_cost1.Value = value_of(dr, "COST1");
            sp_cost2.Value = value_of(dr, "COST2");
            sp_cost3.Value = value_of(dr, "COST3");
            sp_cost4.Value = value_of(dr, "COST4");
            sp_cost5.Value = value_of(dr, "COST5");
            sp_tax_income.Value = value_of(dr, "TAX_INCOME");
            sp_tax_oth.Value = value_of(dr, "TAX_OTH");
            txt_bigo.Text = dr.Table.Columns.Contains("BIGO") ? dr["BIGO"].ToString() : "";
            // A paid month is posted to the cash book; it is changed only after 지급취소.
            if (dr.Table.Columns.Contains("PAYMENT_YN") && dr["PAYMENT_YN"].ToString() == "지급")
            {
                Button_add.Enabled = false;
                Text = "개인별 급여 (지급완료)";
            }
        }

        private static void set_value(DataRow row, string column, decimal value)
        {
            if (!row.Table.Columns.Contains(column)) return;
            Type type = row.Table.Columns[column].DataType;
            if (type == typeof(int)) row[column] = Convert.ToInt32(value);
            else if (type == typeof(long)) row[column] = Convert.ToInt64(value);
            else row[column] = value;
        }

        private bool save_salary()
        {
            if (dr == null) return false;
            if (dr.Table.Columns.Contains("PAYMENT_YN") && dr["PAYMENT_YN"].ToString() == "지급")
            {
                MessageBox.Show("지급 처리된 급여는 수정할 수 없습니다.\n지급취소 후 수정하세요.", "확인");
                return false;
            }
            try
            {
                set_value(dr, "WORK_DAY", sp_work_day.Value);
                set_value(dr, "WORK_EXTENDED", sp_work_extended.Value);
                set_value(dr, "WORK_NIGHT", sp_work_night.Value);
                set_value(dr, "WORK_HOLIDAY", sp_work_holiday.Value);
                set_value(dr, "BASE_PAY", sp_base_pay.Value);
                set_value(dr, "POSITION_PAY", sp_position_pay.Value);
                set_value(dr, "EXTENDED_PAY", sp_extended_pay.Value);
                set_value(dr, "NIGHT_PAY", sp_night_pay.Value);
                set_value(dr, "HOLIDAY_PAY", sp_holiday_pay.Value);
                set_value(dr, "OTH_PAY", sp_oth_pay.Value);
                set_value(dr, "COST1", sp_cost1.Value);
                set_value(dr, "COST2", sp_cost2.Value);
                set_value(dr, "COST3", sp_cost3.Value);
                set_value(dr, "COST4", sp_cost4.Value);
                set_value(dr, "COST5", sp_cost5.Value);
                set_value(dr, "TAX_INCOME", sp_tax_income.Value);
                set_value(dr, "TAX_OTH", sp_tax_oth.Value);
                if (dr.Table.Columns.Contains("BIGO")) dr["BIGO"] = txt_bigo.Text;
                return DB_SALARY_LIST.Update(dr);
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return false;
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_salary())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmSalary_Personal_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Button_exit_Click(sender, e);
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_uname;
        private DevExpress.XtraEditors.TextEdit txt_uname;
        private DevExpress.XtraEditors.LabelControl lbl_part;
        private DevExpress.XtraEditors.TextEdit txt_part;
        private DevExpress.XtraEditors.LabelControl lbl_work_day;
        private DevExpress.XtraEditors.SpinEdit sp_work_day;
        private DevExpress.XtraEditors.LabelControl lbl_work_extended;
        private DevExpress.XtraEditors.SpinEdit sp_work_extended;
        private DevExpress.XtraEditors.LabelControl lbl_work_night;
        private DevExpress.XtraEditors.SpinEdit sp_work_night;
        private DevExpress.XtraEditors.LabelControl lbl_work_holiday;
        private DevExpress.XtraEditors.SpinEdit sp_work_holiday;
        private DevExpress.XtraEditors.LabelControl lbl_base_pay;
        private DevExpress.XtraEditors.SpinEdit sp_base_pay;
        private DevExpress.XtraEditors.LabelControl lbl_position_pay;
        private DevExpress.XtraEditors.SpinEdit sp_position_pay;
        private DevExpress.XtraEditors.LabelControl lbl_extended_pay;
        private DevExpress.XtraEditors.SpinEdit sp_extended_pay;
        private DevExpress.XtraEditors.LabelControl lbl_night_pay;
        private DevExpress.XtraEditors.SpinEdit sp_night_pay;
        private DevExpress.XtraEditors.LabelControl lbl_holiday_pay;
        private DevExpress.XtraEditors.SpinEdit sp_holiday_pay;
        private DevExpress.XtraEditors.LabelControl lbl_oth_pay;
        private DevExpress.XtraEditors.SpinEdit sp_oth_pay;
        private DevExpress.XtraEditors.LabelControl lbl_cost1;
        private DevExpress.XtraEditors.SpinEdit sp_cost1;
        private DevExpress.XtraEditors.LabelControl lbl_cost2;
        private DevExpress.XtraEditors.SpinEdit sp_cost2;
        private DevExpress.XtraEditors.LabelControl lbl_cost3;
        private DevExpress.XtraEditors.SpinEdit sp_cost3;
        private DevExpress.XtraEditors.LabelControl lbl_cost4;
        private DevExpress.XtraEditors.SpinEdit sp_cost4;
        private DevExpress.XtraEditors.LabelControl lbl_cost5;
        private DevExpress.XtraEditors.SpinEdit sp_cost5;
        private DevExpress.XtraEditors.LabelControl lbl_tax_income;
        private DevExpress.XtraEditors.SpinEdit sp_tax_income;
        private DevExpress.XtraEditors.LabelControl lbl_tax_oth;
        private DevExpress.XtraEditors.SpinEdit sp_tax_oth;
        private DevExpress.XtraEditors.LabelControl lbl_bigo;
        private DevExpress.XtraEditors.TextEdit txt_bigo;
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
            this.lbl_uname = new DevExpress.XtraEditors.LabelControl();
            this.txt_uname = new DevExpress.XtraEditors.TextEdit();
            this.lbl_part = new DevExpress.XtraEditors.LabelControl();
            this.txt_part = new DevExpress.XtraEditors.TextEdit();
            this.lbl_work_day = new DevExpress.XtraEditors.LabelControl();
            this.sp_work_day = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_work_extended = new DevExpress.XtraEditors.LabelControl();
            this.sp_work_extended = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_work_night = new DevExpress.XtraEditors.LabelControl();
            this.sp_work_night = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_work_holiday = new DevExpress.XtraEditors.LabelControl();
            this.sp_work_holiday = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_base_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_base_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_position_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_position_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_extended_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_extended_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_night_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_night_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_holiday_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_holiday_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_oth_pay = new DevExpress.XtraEditors.LabelControl();
            this.sp_oth_pay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_cost1 = new DevExpress.XtraEditors.LabelControl();
            this.sp_cost1 = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_cost2 = new DevExpress.XtraEditors.LabelControl();
            this.sp_cost2 = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_cost3 = new DevExpress.XtraEditors.LabelControl();
            this.sp_cost3 = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_cost4 = new DevExpress.XtraEditors.LabelControl();
            this.sp_cost4 = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_cost5 = new DevExpress.XtraEditors.LabelControl();
            this.sp_cost5 = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_tax_income = new DevExpress.XtraEditors.LabelControl();
            this.sp_tax_income = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_tax_oth = new DevExpress.XtraEditors.LabelControl();
            this.sp_tax_oth = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_bigo = new DevExpress.XtraEditors.LabelControl();
            this.txt_bigo = new DevExpress.XtraEditors.TextEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_uname
            // 
            this.lbl_uname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_uname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uname.Location = new System.Drawing.Point(6, 9);
            this.lbl_uname.Name = "lbl_uname";
            this.lbl_uname.Size = new System.Drawing.Size(68, 12);
            this.lbl_uname.TabIndex = 101;
            this.lbl_uname.Text = "사원:";
            // 
            // txt_uname
            // 
            this.txt_uname.Location = new System.Drawing.Point(78, 6);
            this.txt_uname.Name = "txt_uname";
            this.txt_uname.Properties.ReadOnly = true;
            this.txt_uname.Size = new System.Drawing.Size(182, 20);
            this.txt_uname.TabIndex = 0;
            // 
            // lbl_part
            // 
            this.lbl_part.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_part.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_part.Location = new System.Drawing.Point(266, 9);
            this.lbl_part.Name = "lbl_part";
            this.lbl_part.Size = new System.Drawing.Size(68, 12);
            this.lbl_part.TabIndex = 103;
            this.lbl_part.Text = "부서:";
            // 
            // txt_part
            // 
            this.txt_part.Location = new System.Drawing.Point(338, 6);
            this.txt_part.Name = "txt_part";
            this.txt_part.Properties.ReadOnly = true;
            this.txt_part.Size = new System.Drawing.Size(182, 20);
            this.txt_part.TabIndex = 1;
            // 
            // lbl_work_day
            // 
            this.lbl_work_day.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_work_day.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_work_day.Location = new System.Drawing.Point(6, 33);
            this.lbl_work_day.Name = "lbl_work_day";
            this.lbl_work_day.Size = new System.Drawing.Size(68, 12);
            this.lbl_work_day.TabIndex = 105;
            this.lbl_work_day.Text = "근무일수:";
            // 
            // sp_work_day
            // 
            this.sp_work_day.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_work_day.Location = new System.Drawing.Point(78, 30);
            this.sp_work_day.Name = "sp_work_day";
            this.sp_work_day.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_work_day.Properties.DisplayFormat.FormatString = "n0";
            this.sp_work_day.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_work_day.Properties.EditFormat.FormatString = "n0";
            this.sp_work_day.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_work_day.Properties.Mask.EditMask = "n0";
            this.sp_work_day.Properties.MaxValue = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.sp_work_day.Size = new System.Drawing.Size(182, 20);
            this.sp_work_day.TabIndex = 2;
            // 
            // lbl_work_extended
            // 
            this.lbl_work_extended.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_work_extended.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_work_extended.Location = new System.Drawing.Point(266, 33);
            this.lbl_work_extended.Name = "lbl_work_extended";
            this.lbl_work_extended.Size = new System.Drawing.Size(68, 12);
            this.lbl_work_extended.TabIndex = 107;
            this.lbl_work_extended.Text = "연장근무:";
            // 
            // sp_work_extended
            // 
            this.sp_work_extended.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_work_extended.Location = new System.Drawing.Point(338, 30);
            this.sp_work_extended.Name = "sp_work_extended";
            this.sp_work_extended.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_work_extended.Properties.DisplayFormat.FormatString = "n0";
            this.sp_work_extended.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_work_extended.Properties.EditFormat.FormatString = "n0";
            this.sp_work_extended.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_work_extended.Properties.Mask.EditMask = "n0";
            this.sp_work_extended.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sp_work_extended.Size = new System.Drawing.Size(182, 20);
            this.sp_work_extended.TabIndex = 3;
            // 
            // lbl_work_night
            // 
            this.lbl_work_night.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_work_night.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_work_night.Location = new System.Drawing.Point(6, 57);
            this.lbl_work_night.Name = "lbl_work_night";
            this.lbl_work_night.Size = new System.Drawing.Size(68, 12);
            this.lbl_work_night.TabIndex = 109;
            this.lbl_work_night.Text = "야간근무:";
            // 
            // sp_work_night
            // 
            this.sp_work_night.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_work_night.Location = new System.Drawing.Point(78, 54);
            this.sp_work_night.Name = "sp_work_night";
            this.sp_work_night.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_work_night.Properties.DisplayFormat.FormatString = "n0";
            this.sp_work_night.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_work_night.Properties.EditFormat.FormatString = "n0";
            this.sp_work_night.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_work_night.Properties.Mask.EditMask = "n0";
            this.sp_work_night.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sp_work_night.Size = new System.Drawing.Size(182, 20);
            this.sp_work_night.TabIndex = 4;
            // 
            // lbl_work_holiday
            // 
            this.lbl_work_holiday.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_work_holiday.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_work_holiday.Location = new System.Drawing.Point(266, 57);
            this.lbl_work_holiday.Name = "lbl_work_holiday";
            this.lbl_work_holiday.Size = new System.Drawing.Size(68, 12);
            this.lbl_work_holiday.TabIndex = 111;
            this.lbl_work_holiday.Text = "휴일근무:";
            // 
            // sp_work_holiday
            // 
            this.sp_work_holiday.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_work_holiday.Location = new System.Drawing.Point(338, 54);
            this.sp_work_holiday.Name = "sp_work_holiday";
            this.sp_work_holiday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_work_holiday.Properties.DisplayFormat.FormatString = "n0";
            this.sp_work_holiday.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_work_holiday.Properties.EditFormat.FormatString = "n0";
            this.sp_work_holiday.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_work_holiday.Properties.Mask.EditMask = "n0";
            this.sp_work_holiday.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sp_work_holiday.Size = new System.Drawing.Size(182, 20);
            this.sp_work_holiday.TabIndex = 5;
            // 
            // lbl_base_pay
            // 
            this.lbl_base_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_base_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_base_pay.Location = new System.Drawing.Point(6, 81);
            this.lbl_base_pay.Name = "lbl_base_pay";
            this.lbl_base_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_base_pay.TabIndex = 113;
            this.lbl_base_pay.Text = "기본급:";
            // 
            // sp_base_pay
            // 
            this.sp_base_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_base_pay.Location = new System.Drawing.Point(78, 78);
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
            this.sp_base_pay.TabIndex = 6;
            // 
            // lbl_position_pay
            // 
            this.lbl_position_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_position_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_position_pay.Location = new System.Drawing.Point(266, 81);
            this.lbl_position_pay.Name = "lbl_position_pay";
            this.lbl_position_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_position_pay.TabIndex = 115;
            this.lbl_position_pay.Text = "직책수당:";
            // 
            // sp_position_pay
            // 
            this.sp_position_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_position_pay.Location = new System.Drawing.Point(338, 78);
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
            this.sp_position_pay.TabIndex = 7;
            // 
            // lbl_extended_pay
            // 
            this.lbl_extended_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_extended_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_extended_pay.Location = new System.Drawing.Point(6, 105);
            this.lbl_extended_pay.Name = "lbl_extended_pay";
            this.lbl_extended_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_extended_pay.TabIndex = 117;
            this.lbl_extended_pay.Text = "연장수당:";
            // 
            // sp_extended_pay
            // 
            this.sp_extended_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_extended_pay.Location = new System.Drawing.Point(78, 102);
            this.sp_extended_pay.Name = "sp_extended_pay";
            this.sp_extended_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_extended_pay.Properties.DisplayFormat.FormatString = "n0";
            this.sp_extended_pay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_extended_pay.Properties.EditFormat.FormatString = "n0";
            this.sp_extended_pay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_extended_pay.Properties.Mask.EditMask = "n0";
            this.sp_extended_pay.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_extended_pay.Size = new System.Drawing.Size(182, 20);
            this.sp_extended_pay.TabIndex = 8;
            // 
            // lbl_night_pay
            // 
            this.lbl_night_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_night_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_night_pay.Location = new System.Drawing.Point(266, 105);
            this.lbl_night_pay.Name = "lbl_night_pay";
            this.lbl_night_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_night_pay.TabIndex = 119;
            this.lbl_night_pay.Text = "야간수당:";
            // 
            // sp_night_pay
            // 
            this.sp_night_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_night_pay.Location = new System.Drawing.Point(338, 102);
            this.sp_night_pay.Name = "sp_night_pay";
            this.sp_night_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_night_pay.Properties.DisplayFormat.FormatString = "n0";
            this.sp_night_pay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_night_pay.Properties.EditFormat.FormatString = "n0";
            this.sp_night_pay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_night_pay.Properties.Mask.EditMask = "n0";
            this.sp_night_pay.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_night_pay.Size = new System.Drawing.Size(182, 20);
            this.sp_night_pay.TabIndex = 9;
            // 
            // lbl_holiday_pay
            // 
            this.lbl_holiday_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_holiday_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_holiday_pay.Location = new System.Drawing.Point(6, 129);
            this.lbl_holiday_pay.Name = "lbl_holiday_pay";
            this.lbl_holiday_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_holiday_pay.TabIndex = 121;
            this.lbl_holiday_pay.Text = "휴일수당:";
            // 
            // sp_holiday_pay
            // 
            this.sp_holiday_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_holiday_pay.Location = new System.Drawing.Point(78, 126);
            this.sp_holiday_pay.Name = "sp_holiday_pay";
            this.sp_holiday_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_holiday_pay.Properties.DisplayFormat.FormatString = "n0";
            this.sp_holiday_pay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_holiday_pay.Properties.EditFormat.FormatString = "n0";
            this.sp_holiday_pay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_holiday_pay.Properties.Mask.EditMask = "n0";
            this.sp_holiday_pay.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_holiday_pay.Size = new System.Drawing.Size(182, 20);
            this.sp_holiday_pay.TabIndex = 10;
            // 
            // lbl_oth_pay
            // 
            this.lbl_oth_pay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oth_pay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oth_pay.Location = new System.Drawing.Point(266, 129);
            this.lbl_oth_pay.Name = "lbl_oth_pay";
            this.lbl_oth_pay.Size = new System.Drawing.Size(68, 12);
            this.lbl_oth_pay.TabIndex = 123;
            this.lbl_oth_pay.Text = "기타수당:";
            // 
            // sp_oth_pay
            // 
            this.sp_oth_pay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_oth_pay.Location = new System.Drawing.Point(338, 126);
            this.sp_oth_pay.Name = "sp_oth_pay";
            this.sp_oth_pay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_oth_pay.Properties.DisplayFormat.FormatString = "n0";
            this.sp_oth_pay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_oth_pay.Properties.EditFormat.FormatString = "n0";
            this.sp_oth_pay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_oth_pay.Properties.Mask.EditMask = "n0";
            this.sp_oth_pay.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_oth_pay.Size = new System.Drawing.Size(182, 20);
            this.sp_oth_pay.TabIndex = 11;
            // 
            // lbl_cost1
            // 
            this.lbl_cost1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cost1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cost1.Location = new System.Drawing.Point(6, 153);
            this.lbl_cost1.Name = "lbl_cost1";
            this.lbl_cost1.Size = new System.Drawing.Size(68, 12);
            this.lbl_cost1.TabIndex = 125;
            this.lbl_cost1.Text = "비과세1:";
            // 
            // sp_cost1
            // 
            this.sp_cost1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_cost1.Location = new System.Drawing.Point(78, 150);
            this.sp_cost1.Name = "sp_cost1";
            this.sp_cost1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_cost1.Properties.DisplayFormat.FormatString = "n0";
            this.sp_cost1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_cost1.Properties.EditFormat.FormatString = "n0";
            this.sp_cost1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_cost1.Properties.Mask.EditMask = "n0";
            this.sp_cost1.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_cost1.Size = new System.Drawing.Size(182, 20);
            this.sp_cost1.TabIndex = 12;
            // 
            // lbl_cost2
            // 
            this.lbl_cost2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cost2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cost2.Location = new System.Drawing.Point(266, 153);
            this.lbl_cost2.Name = "lbl_cost2";
            this.lbl_cost2.Size = new System.Drawing.Size(68, 12);
            this.lbl_cost2.TabIndex = 127;
            this.lbl_cost2.Text = "비과세2:";
            // 
            // sp_cost2
            // 
            this.sp_cost2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_cost2.Location = new System.Drawing.Point(338, 150);
            this.sp_cost2.Name = "sp_cost2";
            this.sp_cost2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_cost2.Properties.DisplayFormat.FormatString = "n0";
            this.sp_cost2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_cost2.Properties.EditFormat.FormatString = "n0";
            this.sp_cost2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_cost2.Properties.Mask.EditMask = "n0";
            this.sp_cost2.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_cost2.Size = new System.Drawing.Size(182, 20);
            this.sp_cost2.TabIndex = 13;
            // 
            // lbl_cost3
            // 
            this.lbl_cost3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cost3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cost3.Location = new System.Drawing.Point(6, 177);
            this.lbl_cost3.Name = "lbl_cost3";
            this.lbl_cost3.Size = new System.Drawing.Size(68, 12);
            this.lbl_cost3.TabIndex = 129;
            this.lbl_cost3.Text = "비과세3:";
            // 
            // sp_cost3
            // 
            this.sp_cost3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_cost3.Location = new System.Drawing.Point(78, 174);
            this.sp_cost3.Name = "sp_cost3";
            this.sp_cost3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_cost3.Properties.DisplayFormat.FormatString = "n0";
            this.sp_cost3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_cost3.Properties.EditFormat.FormatString = "n0";
            this.sp_cost3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_cost3.Properties.Mask.EditMask = "n0";
            this.sp_cost3.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_cost3.Size = new System.Drawing.Size(182, 20);
            this.sp_cost3.TabIndex = 14;
            // 
            // lbl_cost4
            // 
            this.lbl_cost4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cost4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cost4.Location = new System.Drawing.Point(266, 177);
            this.lbl_cost4.Name = "lbl_cost4";
            this.lbl_cost4.Size = new System.Drawing.Size(68, 12);
            this.lbl_cost4.TabIndex = 131;
            this.lbl_cost4.Text = "비과세4:";
            // 
            // sp_cost4
            // 
            this.sp_cost4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_cost4.Location = new System.Drawing.Point(338, 174);
            this.sp_cost4.Name = "sp_cost4";
            this.sp_cost4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_cost4.Properties.DisplayFormat.FormatString = "n0";
            this.sp_cost4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_cost4.Properties.EditFormat.FormatString = "n0";
            this.sp_cost4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_cost4.Properties.Mask.EditMask = "n0";
            this.sp_cost4.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_cost4.Size = new System.Drawing.Size(182, 20);
            this.sp_cost4.TabIndex = 15;
            // 
            // lbl_cost5
            // 
            this.lbl_cost5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cost5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cost5.Location = new System.Drawing.Point(6, 201);
            this.lbl_cost5.Name = "lbl_cost5";
            this.lbl_cost5.Size = new System.Drawing.Size(68, 12);
            this.lbl_cost5.TabIndex = 133;
            this.lbl_cost5.Text = "비과세5:";
            // 
            // sp_cost5
            // 
            this.sp_cost5.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_cost5.Location = new System.Drawing.Point(78, 198);
            this.sp_cost5.Name = "sp_cost5";
            this.sp_cost5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_cost5.Properties.DisplayFormat.FormatString = "n0";
            this.sp_cost5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_cost5.Properties.EditFormat.FormatString = "n0";
            this.sp_cost5.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_cost5.Properties.Mask.EditMask = "n0";
            this.sp_cost5.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_cost5.Size = new System.Drawing.Size(182, 20);
            this.sp_cost5.TabIndex = 16;
            // 
            // lbl_tax_income
            // 
            this.lbl_tax_income.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_tax_income.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_tax_income.Location = new System.Drawing.Point(6, 225);
            this.lbl_tax_income.Name = "lbl_tax_income";
            this.lbl_tax_income.Size = new System.Drawing.Size(68, 12);
            this.lbl_tax_income.TabIndex = 135;
            this.lbl_tax_income.Text = "소득세:";
            // 
            // sp_tax_income
            // 
            this.sp_tax_income.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_tax_income.Location = new System.Drawing.Point(78, 222);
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
            this.sp_tax_income.TabIndex = 17;
            // 
            // lbl_tax_oth
            // 
            this.lbl_tax_oth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_tax_oth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_tax_oth.Location = new System.Drawing.Point(266, 225);
            this.lbl_tax_oth.Name = "lbl_tax_oth";
            this.lbl_tax_oth.Size = new System.Drawing.Size(68, 12);
            this.lbl_tax_oth.TabIndex = 137;
            this.lbl_tax_oth.Text = "기타공제:";
            // 
            // sp_tax_oth
            // 
            this.sp_tax_oth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_tax_oth.Location = new System.Drawing.Point(338, 222);
            this.sp_tax_oth.Name = "sp_tax_oth";
            this.sp_tax_oth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_tax_oth.Properties.DisplayFormat.FormatString = "n0";
            this.sp_tax_oth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_tax_oth.Properties.EditFormat.FormatString = "n0";
            this.sp_tax_oth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_tax_oth.Properties.Mask.EditMask = "n0";
            this.sp_tax_oth.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_tax_oth.Size = new System.Drawing.Size(182, 20);
            this.sp_tax_oth.TabIndex = 18;
            // 
            // lbl_bigo
            // 
            this.lbl_bigo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_bigo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_bigo.Location = new System.Drawing.Point(6, 249);
            this.lbl_bigo.Name = "lbl_bigo";
            this.lbl_bigo.Size = new System.Drawing.Size(68, 12);
            this.lbl_bigo.TabIndex = 139;
            this.lbl_bigo.Text = "비고:";
            // 
            // txt_bigo
            // 
            this.txt_bigo.Location = new System.Drawing.Point(78, 246);
            this.txt_bigo.Name = "txt_bigo";
            this.txt_bigo.Properties.MaxLength = 255;
            this.txt_bigo.Size = new System.Drawing.Size(442, 20);
            this.txt_bigo.TabIndex = 19;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "급여내역";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_uname);
            this.groupControl1.Controls.Add(this.txt_uname);
            this.groupControl1.Controls.Add(this.lbl_part);
            this.groupControl1.Controls.Add(this.txt_part);
            this.groupControl1.Controls.Add(this.lbl_work_day);
            this.groupControl1.Controls.Add(this.sp_work_day);
            this.groupControl1.Controls.Add(this.lbl_work_extended);
            this.groupControl1.Controls.Add(this.sp_work_extended);
            this.groupControl1.Controls.Add(this.lbl_work_night);
            this.groupControl1.Controls.Add(this.sp_work_night);
            this.groupControl1.Controls.Add(this.lbl_work_holiday);
            this.groupControl1.Controls.Add(this.sp_work_holiday);
            this.groupControl1.Controls.Add(this.lbl_base_pay);
            this.groupControl1.Controls.Add(this.sp_base_pay);
            this.groupControl1.Controls.Add(this.lbl_position_pay);
            this.groupControl1.Controls.Add(this.sp_position_pay);
            this.groupControl1.Controls.Add(this.lbl_extended_pay);
            this.groupControl1.Controls.Add(this.sp_extended_pay);
            this.groupControl1.Controls.Add(this.lbl_night_pay);
            this.groupControl1.Controls.Add(this.sp_night_pay);
            this.groupControl1.Controls.Add(this.lbl_holiday_pay);
            this.groupControl1.Controls.Add(this.sp_holiday_pay);
            this.groupControl1.Controls.Add(this.lbl_oth_pay);
            this.groupControl1.Controls.Add(this.sp_oth_pay);
            this.groupControl1.Controls.Add(this.lbl_cost1);
            this.groupControl1.Controls.Add(this.sp_cost1);
            this.groupControl1.Controls.Add(this.lbl_cost2);
            this.groupControl1.Controls.Add(this.sp_cost2);
            this.groupControl1.Controls.Add(this.lbl_cost3);
            this.groupControl1.Controls.Add(this.sp_cost3);
            this.groupControl1.Controls.Add(this.lbl_cost4);
            this.groupControl1.Controls.Add(this.sp_cost4);
            this.groupControl1.Controls.Add(this.lbl_cost5);
            this.groupControl1.Controls.Add(this.sp_cost5);
            this.groupControl1.Controls.Add(this.lbl_tax_income);
            this.groupControl1.Controls.Add(this.sp_tax_income);
            this.groupControl1.Controls.Add(this.lbl_tax_oth);
            this.groupControl1.Controls.Add(this.sp_tax_oth);
            this.groupControl1.Controls.Add(this.lbl_bigo);
            this.groupControl1.Controls.Add(this.txt_bigo);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(526, 274);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(378, 306);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 50;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(459, 306);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // frmSalary_Personal
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(542, 339);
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
            this.Name = "frmSalary_Personal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "개인별 급여 수정";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSalary_Personal_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
