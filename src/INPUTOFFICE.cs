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
    /// 거래처등록: enters or fixes one customer or supplier (table Office) through DBCONN.Db_office_load,
    /// Db_load_user, Db_load_group and Db_office_input. Opened from INPUTBASIC, INPUTTRADE, MULTISEARCH,
    /// frmSearchItem and MAIN.
    /// </summary>
    public class INPUTOFFICE : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private int num = -1;
        private bool saved;
        private System.Collections.Generic.List<string> user_nums = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> group_nums = new System.Collections.Generic.List<string>();

        public INPUTOFFICE(DBCONN Dbconn)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            DialogResult = DialogResult.Cancel;
            try
            {
                fill_combo(cmb_user, user_nums, Dbconn.Db_load_user(), true);
                fill_combo(cmb_group, group_nums, Dbconn.Db_load_group(), true);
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
                string[] r = Dbconn.Db_office_load(num);
                this.num = num;
                txt_ocode.Text = r[0];
                txt_onames.Text = r[1];
                // otype 1 매입처, 2 매출처, 3 매입매출처, 4 고객.
                int otype;
                cmb_otype.SelectedIndex = int.TryParse(r[2], out otype) && otype >= 1 && otype <= 4 ? otype - 1 : 1;
                select_num(cmb_user, user_nums, r[3]);
                txt_oname.Text = r[4];
                txt_ophone.Text = r[5];
                txt_oserial.Text = r[6];
                txt_ocellphone.Text = r[7];
                txt_ofax.Text = r[8];
                txt_oemail.Text = r[9];
                txt_ohomepage.Text = r[10];
                txt_oaddress1.Text = r[11];
                txt_oaddress2.Text = r[12];
                sp_limit.Value = to_decimal(r[13]);
                txt_ooption1.Text = r[14];
                txt_ooption2.Text = r[15];
                select_num(cmb_group, group_nums, r[16]);
                chk_tcate.Checked = r[17] == "1" || r[17] == "True";
                txt_opass.Text = r[18];
                txt_obank.Text = r[19];
                txt_obanknumber.Text = r[20];
                txt_obankowner.Text = r[21];
                txt_obacode.Text = r[22];
                memo_memos.Text = r[23];
                txt_zipcode.Text = r[24];
                txt_onamed.Text = r[25];
                // use_type '0' is in use (the search windows list only those); '1' is stopped.
                chk_use.Checked = r[26] == "1";
                sp_commision.Value = to_decimal(r[27]);
                cmb_price_sell.SelectedIndex = price_index(r[28]);
                cmb_price_buy.SelectedIndex = price_index(r[29]);
                Button_conadd.Visible = false;
                Text = "거래처 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private int price_index(string value)
        {
            int i;
            return int.TryParse(value, out i) && i >= 0 && i < cmb_price_sell.Properties.Items.Count ? i : 0;
        }

        private bool save_office()
        {
            // A name of only spaces counts as empty.
            if (txt_onames.Text.Trim() == "")
            {
                MessageBox.Show("상호(이름)는 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                txt_onames.Focus();
                return false;
            }
            if (!Dbconn.Db_office_input(txt_ocode.Text.Trim(), (cmb_otype.SelectedIndex + 1).ToString(), txt_ophone.Text.Trim(),
                txt_ocellphone.Text.Trim(), txt_ofax.Text.Trim(), txt_oemail.Text.Trim(), txt_ohomepage.Text.Trim(),
                txt_oaddress1.Text.Trim(), txt_oaddress2.Text.Trim(), txt_oname.Text.Trim(), txt_onames.Text.Trim(),
                txt_oserial.Text.Trim(), selected_num(cmb_user, user_nums), num_text(sp_limit.Value), num, "",
                txt_ooption1.Text.Trim(), txt_ooption2.Text.Trim(), selected_num(cmb_group, group_nums), txt_opass.Text,
                chk_tcate.Checked ? "1" : "0", txt_obank.Text.Trim(), txt_obanknumber.Text.Trim(), txt_obankowner.Text.Trim(),
                txt_obacode.Text.Trim(), memo_memos.Text, txt_zipcode.Text.Trim(),
                num == -1 && txt_onamed.Text.Trim() == "" ? txt_onames.Text.Trim() : txt_onamed.Text.Trim(),
                chk_use.Checked ? "1" : "0", num_text(sp_commision.Value),
                cmb_price_sell.SelectedIndex < 0 ? "0" : cmb_price_sell.SelectedIndex.ToString(),
                cmb_price_buy.SelectedIndex < 0 ? "0" : cmb_price_buy.SelectedIndex.ToString()))
                return false;
            saved = true;
            return true;
        }

        private void control_clear()
        {
            txt_ocode.Text = txt_onames.Text = txt_oname.Text = txt_oserial.Text = txt_ooption1.Text = txt_ooption2.Text = "";
            txt_ophone.Text = txt_ocellphone.Text = txt_ofax.Text = txt_oemail.Text = txt_zipcode.Text = txt_ohomepage.Text = "";
            txt_oaddress1.Text = txt_oaddress2.Text = txt_onamed.Text = txt_obank.Text = txt_obanknumber.Text = "";
            txt_obankowner.Text = txt_obacode.Text = txt_opass.Text = memo_memos.Text = "";
            cmb_otype.SelectedIndex = 1;
            if (cmb_user.Properties.Items.Count > 0) cmb_user.SelectedIndex = 0;
            if (cmb_group.Properties.Items.Count > 0) cmb_group.SelectedIndex = 0;
            cmb_price_sell.SelectedIndex = cmb_price_buy.SelectedIndex = 0;
            sp_limit.Value = sp_commision.Value = 0;
            chk_tcate.Checked = chk_use.Checked = false;
            txt_ocode.Focus();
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
            if (save_office())
                control_clear();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_office())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTOFFICE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUTOFFICE_KeyDown(object sender, KeyEventArgs e)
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
        private DevExpress.XtraEditors.LabelControl lbl_ocode;
        private DevExpress.XtraEditors.TextEdit txt_ocode;
        private DevExpress.XtraEditors.LabelControl lbl_otype;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_otype;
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
        private DevExpress.XtraEditors.LabelControl lbl_ophone;
        private DevExpress.XtraEditors.TextEdit txt_ophone;
        private DevExpress.XtraEditors.LabelControl lbl_ocellphone;
        private DevExpress.XtraEditors.TextEdit txt_ocellphone;
        private DevExpress.XtraEditors.LabelControl lbl_ofax;
        private DevExpress.XtraEditors.TextEdit txt_ofax;
        private DevExpress.XtraEditors.LabelControl lbl_oemail;
        private DevExpress.XtraEditors.TextEdit txt_oemail;
        private DevExpress.XtraEditors.LabelControl lbl_zipcode;
        private DevExpress.XtraEditors.TextEdit txt_zipcode;
        private DevExpress.XtraEditors.LabelControl lbl_ohomepage;
        private DevExpress.XtraEditors.TextEdit txt_ohomepage;
        private DevExpress.XtraEditors.LabelControl lbl_oaddress1;
        private DevExpress.XtraEditors.TextEdit txt_oaddress1;
        private DevExpress.XtraEditors.LabelControl lbl_oaddress2;
        private DevExpress.XtraEditors.TextEdit txt_oaddress2;
        private DevExpress.XtraEditors.LabelControl lbl_onamed;
        private DevExpress.XtraEditors.TextEdit txt_onamed;
        private DevExpress.XtraEditors.LabelControl lbl_user;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_user;
        private DevExpress.XtraEditors.LabelControl lbl_limit;
        private DevExpress.XtraEditors.SpinEdit sp_limit;
        private DevExpress.XtraEditors.LabelControl lbl_group;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_group;
        private DevExpress.XtraEditors.LabelControl lbl_price_sell;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_price_sell;
        private DevExpress.XtraEditors.LabelControl lbl_price_buy;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_price_buy;
        private DevExpress.XtraEditors.LabelControl lbl_obank;
        private DevExpress.XtraEditors.TextEdit txt_obank;
        private DevExpress.XtraEditors.LabelControl lbl_obanknumber;
        private DevExpress.XtraEditors.TextEdit txt_obanknumber;
        private DevExpress.XtraEditors.LabelControl lbl_obankowner;
        private DevExpress.XtraEditors.TextEdit txt_obankowner;
        private DevExpress.XtraEditors.LabelControl lbl_obacode;
        private DevExpress.XtraEditors.TextEdit txt_obacode;
        private DevExpress.XtraEditors.LabelControl lbl_commision;
        private DevExpress.XtraEditors.SpinEdit sp_commision;
        private DevExpress.XtraEditors.LabelControl lbl_opass;
        private DevExpress.XtraEditors.TextEdit txt_opass;
        private DevExpress.XtraEditors.CheckEdit chk_tcate;
        private DevExpress.XtraEditors.CheckEdit chk_use;
        private DevExpress.XtraEditors.LabelControl lbl_memos;
        private DevExpress.XtraEditors.MemoEdit memo_memos;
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
            this.lbl_ocode = new DevExpress.XtraEditors.LabelControl();
            this.txt_ocode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_otype = new DevExpress.XtraEditors.LabelControl();
            this.cmb_otype = new DevExpress.XtraEditors.ComboBoxEdit();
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
            this.lbl_ophone = new DevExpress.XtraEditors.LabelControl();
            this.txt_ophone = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ocellphone = new DevExpress.XtraEditors.LabelControl();
            this.txt_ocellphone = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ofax = new DevExpress.XtraEditors.LabelControl();
            this.txt_ofax = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oemail = new DevExpress.XtraEditors.LabelControl();
            this.txt_oemail = new DevExpress.XtraEditors.TextEdit();
            this.lbl_zipcode = new DevExpress.XtraEditors.LabelControl();
            this.txt_zipcode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ohomepage = new DevExpress.XtraEditors.LabelControl();
            this.txt_ohomepage = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oaddress1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_oaddress1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_oaddress2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_oaddress2 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_onamed = new DevExpress.XtraEditors.LabelControl();
            this.txt_onamed = new DevExpress.XtraEditors.TextEdit();
            this.lbl_user = new DevExpress.XtraEditors.LabelControl();
            this.cmb_user = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_limit = new DevExpress.XtraEditors.LabelControl();
            this.sp_limit = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_group = new DevExpress.XtraEditors.LabelControl();
            this.cmb_group = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_price_sell = new DevExpress.XtraEditors.LabelControl();
            this.cmb_price_sell = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_price_buy = new DevExpress.XtraEditors.LabelControl();
            this.cmb_price_buy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_obank = new DevExpress.XtraEditors.LabelControl();
            this.txt_obank = new DevExpress.XtraEditors.TextEdit();
            this.lbl_obanknumber = new DevExpress.XtraEditors.LabelControl();
            this.txt_obanknumber = new DevExpress.XtraEditors.TextEdit();
            this.lbl_obankowner = new DevExpress.XtraEditors.LabelControl();
            this.txt_obankowner = new DevExpress.XtraEditors.TextEdit();
            this.lbl_obacode = new DevExpress.XtraEditors.LabelControl();
            this.txt_obacode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_commision = new DevExpress.XtraEditors.LabelControl();
            this.sp_commision = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_opass = new DevExpress.XtraEditors.LabelControl();
            this.txt_opass = new DevExpress.XtraEditors.TextEdit();
            this.chk_tcate = new DevExpress.XtraEditors.CheckEdit();
            this.chk_use = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_memos = new DevExpress.XtraEditors.LabelControl();
            this.memo_memos = new DevExpress.XtraEditors.MemoEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_conadd = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_ocode
            // 
            this.lbl_ocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ocode.Location = new System.Drawing.Point(6, 9);
            this.lbl_ocode.Name = "lbl_ocode";
            this.lbl_ocode.Size = new System.Drawing.Size(68, 12);
            this.lbl_ocode.TabIndex = 101;
            this.lbl_ocode.Text = "거래처코드:";
            // 
            // txt_ocode
            // 
            this.txt_ocode.Location = new System.Drawing.Point(78, 6);
            this.txt_ocode.Name = "txt_ocode";
            this.txt_ocode.Properties.MaxLength = 20;
            this.txt_ocode.Size = new System.Drawing.Size(182, 20);
            this.txt_ocode.TabIndex = 0;
            // 
            // lbl_otype
            // 
            this.lbl_otype.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_otype.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_otype.Location = new System.Drawing.Point(266, 9);
            this.lbl_otype.Name = "lbl_otype";
            this.lbl_otype.Size = new System.Drawing.Size(68, 12);
            this.lbl_otype.TabIndex = 103;
            this.lbl_otype.Text = "거래처구분:";
            // 
            // cmb_otype
            // 
            this.cmb_otype.Location = new System.Drawing.Point(338, 6);
            this.cmb_otype.Name = "cmb_otype";
            this.cmb_otype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_otype.Properties.Items.AddRange(new object[] {
            "매입처",
            "매출처",
            "매입매출처",
            "고객"});
            this.cmb_otype.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_otype.Size = new System.Drawing.Size(182, 20);
            this.cmb_otype.TabIndex = 1;
            // 
            // lbl_onames
            // 
            this.lbl_onames.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lbl_onames.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_onames.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_onames.Location = new System.Drawing.Point(6, 33);
            this.lbl_onames.Name = "lbl_onames";
            this.lbl_onames.Size = new System.Drawing.Size(68, 12);
            this.lbl_onames.TabIndex = 105;
            this.lbl_onames.Text = "상호(이름):";
            // 
            // txt_onames
            // 
            this.txt_onames.Location = new System.Drawing.Point(78, 30);
            this.txt_onames.Name = "txt_onames";
            this.txt_onames.Properties.MaxLength = 100;
            this.txt_onames.Size = new System.Drawing.Size(442, 20);
            this.txt_onames.TabIndex = 2;
            // 
            // lbl_oname
            // 
            this.lbl_oname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oname.Location = new System.Drawing.Point(6, 57);
            this.lbl_oname.Name = "lbl_oname";
            this.lbl_oname.Size = new System.Drawing.Size(68, 12);
            this.lbl_oname.TabIndex = 107;
            this.lbl_oname.Text = "대표자:";
            // 
            // txt_oname
            // 
            this.txt_oname.Location = new System.Drawing.Point(78, 54);
            this.txt_oname.Name = "txt_oname";
            this.txt_oname.Properties.MaxLength = 50;
            this.txt_oname.Size = new System.Drawing.Size(182, 20);
            this.txt_oname.TabIndex = 3;
            // 
            // lbl_oserial
            // 
            this.lbl_oserial.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oserial.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oserial.Location = new System.Drawing.Point(266, 57);
            this.lbl_oserial.Name = "lbl_oserial";
            this.lbl_oserial.Size = new System.Drawing.Size(68, 12);
            this.lbl_oserial.TabIndex = 109;
            this.lbl_oserial.Text = "사업자번호:";
            // 
            // txt_oserial
            // 
            this.txt_oserial.Location = new System.Drawing.Point(338, 54);
            this.txt_oserial.Name = "txt_oserial";
            this.txt_oserial.Properties.MaxLength = 20;
            this.txt_oserial.Size = new System.Drawing.Size(182, 20);
            this.txt_oserial.TabIndex = 4;
            // 
            // lbl_ooption1
            // 
            this.lbl_ooption1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ooption1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ooption1.Location = new System.Drawing.Point(6, 81);
            this.lbl_ooption1.Name = "lbl_ooption1";
            this.lbl_ooption1.Size = new System.Drawing.Size(68, 12);
            this.lbl_ooption1.TabIndex = 111;
            this.lbl_ooption1.Text = "업태:";
            // 
            // txt_ooption1
            // 
            this.txt_ooption1.Location = new System.Drawing.Point(78, 78);
            this.txt_ooption1.Name = "txt_ooption1";
            this.txt_ooption1.Properties.MaxLength = 50;
            this.txt_ooption1.Size = new System.Drawing.Size(182, 20);
            this.txt_ooption1.TabIndex = 5;
            // 
            // lbl_ooption2
            // 
            this.lbl_ooption2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ooption2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ooption2.Location = new System.Drawing.Point(266, 81);
            this.lbl_ooption2.Name = "lbl_ooption2";
            this.lbl_ooption2.Size = new System.Drawing.Size(68, 12);
            this.lbl_ooption2.TabIndex = 113;
            this.lbl_ooption2.Text = "종목:";
            // 
            // txt_ooption2
            // 
            this.txt_ooption2.Location = new System.Drawing.Point(338, 78);
            this.txt_ooption2.Name = "txt_ooption2";
            this.txt_ooption2.Properties.MaxLength = 50;
            this.txt_ooption2.Size = new System.Drawing.Size(182, 20);
            this.txt_ooption2.TabIndex = 6;
            // 
            // lbl_ophone
            // 
            this.lbl_ophone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ophone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ophone.Location = new System.Drawing.Point(6, 105);
            this.lbl_ophone.Name = "lbl_ophone";
            this.lbl_ophone.Size = new System.Drawing.Size(68, 12);
            this.lbl_ophone.TabIndex = 115;
            this.lbl_ophone.Text = "전화:";
            // 
            // txt_ophone
            // 
            this.txt_ophone.Location = new System.Drawing.Point(78, 102);
            this.txt_ophone.Name = "txt_ophone";
            this.txt_ophone.Properties.MaxLength = 30;
            this.txt_ophone.Size = new System.Drawing.Size(182, 20);
            this.txt_ophone.TabIndex = 7;
            // 
            // lbl_ocellphone
            // 
            this.lbl_ocellphone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ocellphone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ocellphone.Location = new System.Drawing.Point(266, 105);
            this.lbl_ocellphone.Name = "lbl_ocellphone";
            this.lbl_ocellphone.Size = new System.Drawing.Size(68, 12);
            this.lbl_ocellphone.TabIndex = 117;
            this.lbl_ocellphone.Text = "핸드폰:";
            // 
            // txt_ocellphone
            // 
            this.txt_ocellphone.Location = new System.Drawing.Point(338, 102);
            this.txt_ocellphone.Name = "txt_ocellphone";
            this.txt_ocellphone.Properties.MaxLength = 30;
            this.txt_ocellphone.Size = new System.Drawing.Size(182, 20);
            this.txt_ocellphone.TabIndex = 8;
            // 
            // lbl_ofax
            // 
            this.lbl_ofax.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ofax.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ofax.Location = new System.Drawing.Point(6, 129);
            this.lbl_ofax.Name = "lbl_ofax";
            this.lbl_ofax.Size = new System.Drawing.Size(68, 12);
            this.lbl_ofax.TabIndex = 119;
            this.lbl_ofax.Text = "팩스:";
            // 
            // txt_ofax
            // 
            this.txt_ofax.Location = new System.Drawing.Point(78, 126);
            this.txt_ofax.Name = "txt_ofax";
            this.txt_ofax.Properties.MaxLength = 30;
            this.txt_ofax.Size = new System.Drawing.Size(182, 20);
            this.txt_ofax.TabIndex = 9;
            // 
            // lbl_oemail
            // 
            this.lbl_oemail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oemail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oemail.Location = new System.Drawing.Point(266, 129);
            this.lbl_oemail.Name = "lbl_oemail";
            this.lbl_oemail.Size = new System.Drawing.Size(68, 12);
            this.lbl_oemail.TabIndex = 121;
            this.lbl_oemail.Text = "이메일:";
            // 
            // txt_oemail
            // 
            this.txt_oemail.Location = new System.Drawing.Point(338, 126);
            this.txt_oemail.Name = "txt_oemail";
            this.txt_oemail.Properties.MaxLength = 100;
            this.txt_oemail.Size = new System.Drawing.Size(182, 20);
            this.txt_oemail.TabIndex = 10;
            // 
            // lbl_zipcode
            // 
            this.lbl_zipcode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_zipcode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_zipcode.Location = new System.Drawing.Point(6, 153);
            this.lbl_zipcode.Name = "lbl_zipcode";
            this.lbl_zipcode.Size = new System.Drawing.Size(68, 12);
            this.lbl_zipcode.TabIndex = 123;
            this.lbl_zipcode.Text = "우편번호:";
            // 
            // txt_zipcode
            // 
            this.txt_zipcode.Location = new System.Drawing.Point(78, 150);
            this.txt_zipcode.Name = "txt_zipcode";
            this.txt_zipcode.Properties.MaxLength = 8;
            this.txt_zipcode.Size = new System.Drawing.Size(182, 20);
            this.txt_zipcode.TabIndex = 11;
            // 
            // lbl_ohomepage
            // 
            this.lbl_ohomepage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_ohomepage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_ohomepage.Location = new System.Drawing.Point(266, 153);
            this.lbl_ohomepage.Name = "lbl_ohomepage";
            this.lbl_ohomepage.Size = new System.Drawing.Size(68, 12);
            this.lbl_ohomepage.TabIndex = 125;
            this.lbl_ohomepage.Text = "홈페이지:";
            // 
            // txt_ohomepage
            // 
            this.txt_ohomepage.Location = new System.Drawing.Point(338, 150);
            this.txt_ohomepage.Name = "txt_ohomepage";
            this.txt_ohomepage.Properties.MaxLength = 100;
            this.txt_ohomepage.Size = new System.Drawing.Size(182, 20);
            this.txt_ohomepage.TabIndex = 12;
            // 
            // lbl_oaddress1
            // 
            this.lbl_oaddress1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oaddress1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oaddress1.Location = new System.Drawing.Point(6, 177);
            this.lbl_oaddress1.Name = "lbl_oaddress1";
            this.lbl_oaddress1.Size = new System.Drawing.Size(68, 12);
            this.lbl_oaddress1.TabIndex = 127;
            this.lbl_oaddress1.Text = "주소:";
            // 
            // txt_oaddress1
            // 
            this.txt_oaddress1.Location = new System.Drawing.Point(78, 174);
            this.txt_oaddress1.Name = "txt_oaddress1";
            this.txt_oaddress1.Properties.MaxLength = 255;
            this.txt_oaddress1.Size = new System.Drawing.Size(442, 20);
            this.txt_oaddress1.TabIndex = 13;
            // 
            // lbl_oaddress2
            // 
            this.lbl_oaddress2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_oaddress2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_oaddress2.Location = new System.Drawing.Point(6, 201);
            this.lbl_oaddress2.Name = "lbl_oaddress2";
            this.lbl_oaddress2.Size = new System.Drawing.Size(68, 12);
            this.lbl_oaddress2.TabIndex = 129;
            this.lbl_oaddress2.Text = "상세주소:";
            // 
            // txt_oaddress2
            // 
            this.txt_oaddress2.Location = new System.Drawing.Point(78, 198);
            this.txt_oaddress2.Name = "txt_oaddress2";
            this.txt_oaddress2.Properties.MaxLength = 255;
            this.txt_oaddress2.Size = new System.Drawing.Size(442, 20);
            this.txt_oaddress2.TabIndex = 14;
            // 
            // lbl_onamed
            // 
            this.lbl_onamed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_onamed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_onamed.Location = new System.Drawing.Point(6, 225);
            this.lbl_onamed.Name = "lbl_onamed";
            this.lbl_onamed.Size = new System.Drawing.Size(68, 12);
            this.lbl_onamed.TabIndex = 131;
            this.lbl_onamed.Text = "등록상호:";
            // 
            // txt_onamed
            // 
            this.txt_onamed.Location = new System.Drawing.Point(78, 222);
            this.txt_onamed.Name = "txt_onamed";
            this.txt_onamed.Properties.MaxLength = 50;
            this.txt_onamed.Size = new System.Drawing.Size(182, 20);
            this.txt_onamed.TabIndex = 15;
            // 
            // lbl_user
            // 
            this.lbl_user.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_user.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_user.Location = new System.Drawing.Point(266, 225);
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Size = new System.Drawing.Size(68, 12);
            this.lbl_user.TabIndex = 133;
            this.lbl_user.Text = "담당사원:";
            // 
            // cmb_user
            // 
            this.cmb_user.Location = new System.Drawing.Point(338, 222);
            this.cmb_user.Name = "cmb_user";
            this.cmb_user.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_user.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_user.Size = new System.Drawing.Size(182, 20);
            this.cmb_user.TabIndex = 16;
            // 
            // lbl_limit
            // 
            this.lbl_limit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_limit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_limit.Location = new System.Drawing.Point(6, 249);
            this.lbl_limit.Name = "lbl_limit";
            this.lbl_limit.Size = new System.Drawing.Size(68, 12);
            this.lbl_limit.TabIndex = 135;
            this.lbl_limit.Text = "미수한도:";
            // 
            // sp_limit
            // 
            this.sp_limit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_limit.Location = new System.Drawing.Point(78, 246);
            this.sp_limit.Name = "sp_limit";
            this.sp_limit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_limit.Properties.DisplayFormat.FormatString = "n0";
            this.sp_limit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_limit.Properties.EditFormat.FormatString = "n0";
            this.sp_limit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_limit.Properties.Mask.EditMask = "n0";
            this.sp_limit.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.sp_limit.Size = new System.Drawing.Size(182, 20);
            this.sp_limit.TabIndex = 17;
            // 
            // lbl_group
            // 
            this.lbl_group.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_group.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_group.Location = new System.Drawing.Point(266, 249);
            this.lbl_group.Name = "lbl_group";
            this.lbl_group.Size = new System.Drawing.Size(68, 12);
            this.lbl_group.TabIndex = 137;
            this.lbl_group.Text = "마진율그룹:";
            // 
            // cmb_group
            // 
            this.cmb_group.Location = new System.Drawing.Point(338, 246);
            this.cmb_group.Name = "cmb_group";
            this.cmb_group.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_group.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_group.Size = new System.Drawing.Size(182, 20);
            this.cmb_group.TabIndex = 18;
            // 
            // lbl_price_sell
            // 
            this.lbl_price_sell.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_price_sell.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_price_sell.Location = new System.Drawing.Point(6, 273);
            this.lbl_price_sell.Name = "lbl_price_sell";
            this.lbl_price_sell.Size = new System.Drawing.Size(68, 12);
            this.lbl_price_sell.TabIndex = 139;
            this.lbl_price_sell.Text = "판매단가:";
            // 
            // cmb_price_sell
            // 
            this.cmb_price_sell.Location = new System.Drawing.Point(78, 270);
            this.cmb_price_sell.Name = "cmb_price_sell";
            this.cmb_price_sell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_price_sell.Properties.Items.AddRange(new object[] {
            "마진율적용단가",
            "입고가",
            "도매가",
            "소매가(소비자가)",
            "최종단가"});
            this.cmb_price_sell.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_price_sell.Size = new System.Drawing.Size(182, 20);
            this.cmb_price_sell.TabIndex = 19;
            // 
            // lbl_price_buy
            // 
            this.lbl_price_buy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_price_buy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_price_buy.Location = new System.Drawing.Point(266, 273);
            this.lbl_price_buy.Name = "lbl_price_buy";
            this.lbl_price_buy.Size = new System.Drawing.Size(68, 12);
            this.lbl_price_buy.TabIndex = 141;
            this.lbl_price_buy.Text = "구매단가:";
            // 
            // cmb_price_buy
            // 
            this.cmb_price_buy.Location = new System.Drawing.Point(338, 270);
            this.cmb_price_buy.Name = "cmb_price_buy";
            this.cmb_price_buy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_price_buy.Properties.Items.AddRange(new object[] {
            "마진율적용단가",
            "입고가",
            "도매가",
            "소매가(소비자가)",
            "최종단가"});
            this.cmb_price_buy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_price_buy.Size = new System.Drawing.Size(182, 20);
            this.cmb_price_buy.TabIndex = 20;
            // 
            // lbl_obank
            // 
            this.lbl_obank.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_obank.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_obank.Location = new System.Drawing.Point(6, 297);
            this.lbl_obank.Name = "lbl_obank";
            this.lbl_obank.Size = new System.Drawing.Size(68, 12);
            this.lbl_obank.TabIndex = 143;
            this.lbl_obank.Text = "거래은행:";
            // 
            // txt_obank
            // 
            this.txt_obank.Location = new System.Drawing.Point(78, 294);
            this.txt_obank.Name = "txt_obank";
            this.txt_obank.Properties.MaxLength = 50;
            this.txt_obank.Size = new System.Drawing.Size(182, 20);
            this.txt_obank.TabIndex = 21;
            // 
            // lbl_obanknumber
            // 
            this.lbl_obanknumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_obanknumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_obanknumber.Location = new System.Drawing.Point(266, 297);
            this.lbl_obanknumber.Name = "lbl_obanknumber";
            this.lbl_obanknumber.Size = new System.Drawing.Size(68, 12);
            this.lbl_obanknumber.TabIndex = 145;
            this.lbl_obanknumber.Text = "계좌번호:";
            // 
            // txt_obanknumber
            // 
            this.txt_obanknumber.Location = new System.Drawing.Point(338, 294);
            this.txt_obanknumber.Name = "txt_obanknumber";
            this.txt_obanknumber.Properties.MaxLength = 50;
            this.txt_obanknumber.Size = new System.Drawing.Size(182, 20);
            this.txt_obanknumber.TabIndex = 22;
            // 
            // lbl_obankowner
            // 
            this.lbl_obankowner.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_obankowner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_obankowner.Location = new System.Drawing.Point(6, 321);
            this.lbl_obankowner.Name = "lbl_obankowner";
            this.lbl_obankowner.Size = new System.Drawing.Size(68, 12);
            this.lbl_obankowner.TabIndex = 147;
            this.lbl_obankowner.Text = "예금주:";
            // 
            // txt_obankowner
            // 
            this.txt_obankowner.Location = new System.Drawing.Point(78, 318);
            this.txt_obankowner.Name = "txt_obankowner";
            this.txt_obankowner.Properties.MaxLength = 50;
            this.txt_obankowner.Size = new System.Drawing.Size(182, 20);
            this.txt_obankowner.TabIndex = 23;
            // 
            // lbl_obacode
            // 
            this.lbl_obacode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_obacode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_obacode.Location = new System.Drawing.Point(266, 321);
            this.lbl_obacode.Name = "lbl_obacode";
            this.lbl_obacode.Size = new System.Drawing.Size(68, 12);
            this.lbl_obacode.TabIndex = 149;
            this.lbl_obacode.Text = "바코드:";
            // 
            // txt_obacode
            // 
            this.txt_obacode.Location = new System.Drawing.Point(338, 318);
            this.txt_obacode.Name = "txt_obacode";
            this.txt_obacode.Properties.MaxLength = 50;
            this.txt_obacode.Size = new System.Drawing.Size(182, 20);
            this.txt_obacode.TabIndex = 24;
            // 
            // lbl_commision
            // 
            this.lbl_commision.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_commision.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_commision.Location = new System.Drawing.Point(6, 345);
            this.lbl_commision.Name = "lbl_commision";
            this.lbl_commision.Size = new System.Drawing.Size(68, 12);
            this.lbl_commision.TabIndex = 151;
            this.lbl_commision.Text = "수수료율(%):";
            // 
            // sp_commision
            // 
            this.sp_commision.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_commision.Location = new System.Drawing.Point(78, 342);
            this.sp_commision.Name = "sp_commision";
            this.sp_commision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_commision.Properties.DisplayFormat.FormatString = "n2";
            this.sp_commision.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_commision.Properties.EditFormat.FormatString = "n2";
            this.sp_commision.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_commision.Properties.Mask.EditMask = "n2";
            this.sp_commision.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sp_commision.Size = new System.Drawing.Size(182, 20);
            this.sp_commision.TabIndex = 25;
            // 
            // lbl_opass
            // 
            this.lbl_opass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_opass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_opass.Location = new System.Drawing.Point(266, 345);
            this.lbl_opass.Name = "lbl_opass";
            this.lbl_opass.Size = new System.Drawing.Size(68, 12);
            this.lbl_opass.TabIndex = 153;
            this.lbl_opass.Text = "비밀번호:";
            // 
            // txt_opass
            // 
            this.txt_opass.Location = new System.Drawing.Point(338, 342);
            this.txt_opass.Name = "txt_opass";
            this.txt_opass.Properties.MaxLength = 20;
            this.txt_opass.Properties.PasswordChar = '*';
            this.txt_opass.Size = new System.Drawing.Size(182, 20);
            this.txt_opass.TabIndex = 26;
            // 
            // chk_tcate
            // 
            this.chk_tcate.Location = new System.Drawing.Point(6, 366);
            this.chk_tcate.Name = "chk_tcate";
            this.chk_tcate.Properties.Caption = "테마별 마진율 사용";
            this.chk_tcate.Size = new System.Drawing.Size(254, 20);
            this.chk_tcate.TabIndex = 27;
            // 
            // chk_use
            // 
            this.chk_use.Location = new System.Drawing.Point(266, 366);
            this.chk_use.Name = "chk_use";
            this.chk_use.Properties.Caption = "거래중지";
            this.chk_use.Size = new System.Drawing.Size(254, 20);
            this.chk_use.TabIndex = 28;
            // 
            // lbl_memos
            // 
            this.lbl_memos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_memos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_memos.Location = new System.Drawing.Point(6, 393);
            this.lbl_memos.Name = "lbl_memos";
            this.lbl_memos.Size = new System.Drawing.Size(68, 12);
            this.lbl_memos.TabIndex = 157;
            this.lbl_memos.Text = "메모:";
            // 
            // memo_memos
            // 
            this.memo_memos.Location = new System.Drawing.Point(78, 390);
            this.memo_memos.Name = "memo_memos";
            this.memo_memos.Properties.MaxLength = 255;
            this.memo_memos.Size = new System.Drawing.Size(442, 44);
            this.memo_memos.TabIndex = 29;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "거래처정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_ocode);
            this.groupControl1.Controls.Add(this.txt_ocode);
            this.groupControl1.Controls.Add(this.lbl_otype);
            this.groupControl1.Controls.Add(this.cmb_otype);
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
            this.groupControl1.Controls.Add(this.lbl_ophone);
            this.groupControl1.Controls.Add(this.txt_ophone);
            this.groupControl1.Controls.Add(this.lbl_ocellphone);
            this.groupControl1.Controls.Add(this.txt_ocellphone);
            this.groupControl1.Controls.Add(this.lbl_ofax);
            this.groupControl1.Controls.Add(this.txt_ofax);
            this.groupControl1.Controls.Add(this.lbl_oemail);
            this.groupControl1.Controls.Add(this.txt_oemail);
            this.groupControl1.Controls.Add(this.lbl_zipcode);
            this.groupControl1.Controls.Add(this.txt_zipcode);
            this.groupControl1.Controls.Add(this.lbl_ohomepage);
            this.groupControl1.Controls.Add(this.txt_ohomepage);
            this.groupControl1.Controls.Add(this.lbl_oaddress1);
            this.groupControl1.Controls.Add(this.txt_oaddress1);
            this.groupControl1.Controls.Add(this.lbl_oaddress2);
            this.groupControl1.Controls.Add(this.txt_oaddress2);
            this.groupControl1.Controls.Add(this.lbl_onamed);
            this.groupControl1.Controls.Add(this.txt_onamed);
            this.groupControl1.Controls.Add(this.lbl_user);
            this.groupControl1.Controls.Add(this.cmb_user);
            this.groupControl1.Controls.Add(this.lbl_limit);
            this.groupControl1.Controls.Add(this.sp_limit);
            this.groupControl1.Controls.Add(this.lbl_group);
            this.groupControl1.Controls.Add(this.cmb_group);
            this.groupControl1.Controls.Add(this.lbl_price_sell);
            this.groupControl1.Controls.Add(this.cmb_price_sell);
            this.groupControl1.Controls.Add(this.lbl_price_buy);
            this.groupControl1.Controls.Add(this.cmb_price_buy);
            this.groupControl1.Controls.Add(this.lbl_obank);
            this.groupControl1.Controls.Add(this.txt_obank);
            this.groupControl1.Controls.Add(this.lbl_obanknumber);
            this.groupControl1.Controls.Add(this.txt_obanknumber);
            this.groupControl1.Controls.Add(this.lbl_obankowner);
            this.groupControl1.Controls.Add(this.txt_obankowner);
            this.groupControl1.Controls.Add(this.lbl_obacode);
            this.groupControl1.Controls.Add(this.txt_obacode);
            this.groupControl1.Controls.Add(this.lbl_commision);
            this.groupControl1.Controls.Add(this.sp_commision);
            this.groupControl1.Controls.Add(this.lbl_opass);
            this.groupControl1.Controls.Add(this.txt_opass);
            this.groupControl1.Controls.Add(this.chk_tcate);
            this.groupControl1.Controls.Add(this.chk_use);
            this.groupControl1.Controls.Add(this.lbl_memos);
            this.groupControl1.Controls.Add(this.memo_memos);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(526, 442);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_conadd
            // 
            this.Button_conadd.Location = new System.Drawing.Point(297, 474);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new System.Drawing.Size(75, 25);
            this.Button_conadd.TabIndex = 50;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new System.EventHandler(this.Button_conadd_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(378, 474);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(459, 474);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTOFFICE
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(542, 507);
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
            this.Name = "INPUTOFFICE";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "거래처 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTOFFICE_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTOFFICE_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
