/*
 * Edits one tax-free code row of the common code table, new or existing, which the caller supplies
 * as a DataRow. The constructor copies the row into the editors, and saving copies the editors
 * back into that same row. The row is then inserted when its num column is null, or updated
 * otherwise. Save-and-add keeps the dialog open, clears it and proposes the next sort order and
 * code id from the table. On closing, the continues flag and DialogResult together decide whether
 * the caller sees OK or Cancel.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using selvalin.UC;

#endregion

namespace selvalin
{
    public class ADDTAXFREE : XtraForm
    {
        /// <summary>
        /// Set once a save-and-add succeeds, so that a later close still reports OK because rows
        /// were written.
        /// </summary>
        private bool continues;

        private IContainer components = null;

        private TextEdit txt_sort;
        private TextEdit txt_code_nm1;
        private SimpleButton Button_add;
        private SimpleButton Button_exit;
        private SimpleButton Button_conadd;
        private TextEdit txt_code_id;
        private LabelControl labelControl5;
        private LabelControl labelControl2;
        private LabelControl labelControl8;
        private LabelControl labelControl4;
        private ComboBoxEdit cmbYN;
        private ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DataRow salaryDR = null;

        public ADDTAXFREE(DataRow salaryDR)
        {
            try
            {
                InitializeComponent();
                this.salaryDR = salaryDR;
                // Starts as Cancel so that closing without a successful save reports Cancel.
                DialogResult = DialogResult.Cancel;

                txt_code_id.Text = salaryDR["code_id"].ToString();
                txt_code_nm1.Text = salaryDR["code_nm1"].ToString();
                txt_sort.Text = salaryDR["sort"].ToString();
                cmbYN.SelectedItem = salaryDR["useyn"].ToString();

                txt_code_id.Focus();
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void control_clear()
        {
            txt_code_id.Text = string.Empty;
            txt_code_nm1.Text = string.Empty;
            txt_sort.Text = string.Empty;
            cmbYN.SelectedIndex = 0;

            // The next sort order is the group's highest sort plus one: a max of 4 gives 5, and an
            // empty group gives 1.
            object resultValue = DB_Comcode.Value(
                    "select iif(isnull(max(sort)), 0, max(sort))+1 from com_code where group_code_id = 'TaxFree'");
            if (!(resultValue is DBNull))
                txt_sort.Text = Convert.ToString(resultValue);

            object resultValue1 = DB_Comcode.Value(
                "select iif(isnull(max(code_id)), 0, max(code_id)) from com_code where group_code_id = 'TaxFree'");

            // The next code is the highest existing code plus one, padded to three digits: a max
            // of "7" gives "008". A stored code that is not numeric leaves the field empty.
            long maxCodeId;
            if (!(resultValue1 is DBNull) && long.TryParse(Convert.ToString(resultValue1), out maxCodeId))
                txt_code_id.Text = (maxCodeId + 1).ToString().PadLeft(3, '0');

            txt_code_id.Focus();
        }

        private bool save_comcode()
        {
            try
            {
                // Only the name is checked; code id and sort are saved as typed or proposed.
                if (string.IsNullOrEmpty(txt_code_nm1.Text))
                {
                    MessageBox.Show("비과세명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                    txt_code_nm1.Focus();
                    return false;
                }

                // The editor values are written into the caller's row itself, so the caller's row
                // holds them even if the database call later fails.
                salaryDR["group_code_id"] = "TaxFree";
                salaryDR["group_code_nm"] = "비과세";
                salaryDR["code_id"] = txt_code_id.Text;
                salaryDR["code_nm1"] = txt_code_nm1.Text;
                salaryDR["sort"] = txt_sort.Text;
                salaryDR["useyn"] = cmbYN.SelectedItem.ToString();

                // A null num marks a row not yet stored, which is the only case that goes through
                // the item limit check.
                if (Convert.IsDBNull(salaryDR["num"]))
                {
                    if (check_taxfree_count())
                    {
                        // Closes the dialog once the limit is reached; because this returns false,
                        // neither button handler changes the result.
                        Close();
                        return false;
                    }
                    DB_Comcode.Insert(salaryDR);
                    return true;
                }
                DB_Comcode.Update(salaryDR);
                // Clearing num makes the next save-and-add on this row an insert rather than
                // another update of the same record.
                salaryDR["num"] = DBNull.Value;

                return true;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }

            return false;
        }

        private bool check_taxfree_count()
        {
            DataTable dt = DB_Comcode.Select("where group_code_id = 'TaxFree'");
            // Warns and blocks only when the group holds exactly five rows.
            if (dt.Rows.Count == 5)
            {
                MessageBox.Show("비과세 항목은 최대 5항목만 입력 가능합니다.\n추가하실 경우 다른 항목을 삭제 해주세요.", "경고");
                return true;
            }
            return false;
        }

        private void Button_conadd_Click(object sender, EventArgs e)
        {
            if (save_comcode())
            {
                continues = true;
                control_clear();
            }
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            continues = false;
            if (save_comcode())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void ADDTAXFREE_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!continues && DialogResult != DialogResult.OK)
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Enter moves focus along the entry order: code id, name, use flag, sort, then the
        /// save-and-add button.
        /// </summary>
        private void txt_code_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                txt_code_nm1.Focus();
        }

        private void txt_code_nm1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                cmbYN.Focus();
        }

        private void cmbYN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                txt_sort.Focus();
        }

        private void txt_sort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                Button_conadd.Focus();
        }

        #region 단축키

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused editor; Escape without Alt closes
        /// as a cancel.
        /// </summary>
        private void ADDTAXFREE_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txt_sort = new DevExpress.XtraEditors.TextEdit();
            this.txt_code_nm1 = new DevExpress.XtraEditors.TextEdit();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.cmbYN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_code_id = new DevExpress.XtraEditors.TextEdit();
            this.Button_conadd = new DevExpress.XtraEditors.SimpleButton();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((ISupportInitialize)(this.txt_sort.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_code_nm1.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbYN.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_code_id.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_sort
            // 
            this.txt_sort.Location = new Point(238, 28);
            this.txt_sort.Name = "txt_sort";
            this.txt_sort.Properties.Appearance.BackColor = Color.White;
            this.txt_sort.Properties.Appearance.Font = new Font("굴림", 9F);
            this.txt_sort.Properties.Appearance.Options.UseBackColor = true;
            this.txt_sort.Properties.Appearance.Options.UseFont = true;
            this.txt_sort.Properties.ReadOnly = true;
            this.txt_sort.Size = new Size(100, 18);
            this.txt_sort.TabIndex = 3;
            this.txt_sort.KeyPress += new KeyPressEventHandler(this.txt_sort_KeyPress);
            // 
            // txt_code_nm1
            // 
            this.txt_code_nm1.EditValue = "";
            this.txt_code_nm1.Location = new Point(238, 6);
            this.txt_code_nm1.Name = "txt_code_nm1";
            this.txt_code_nm1.Properties.Appearance.BackColor = Color.White;
            this.txt_code_nm1.Properties.Appearance.Font = new Font("굴림", 9F);
            this.txt_code_nm1.Properties.Appearance.Options.UseBackColor = true;
            this.txt_code_nm1.Properties.Appearance.Options.UseFont = true;
            this.txt_code_nm1.Properties.MaxLength = 20;
            this.txt_code_nm1.Size = new Size(100, 18);
            this.txt_code_nm1.TabIndex = 1;
            this.txt_code_nm1.KeyPress += new KeyPressEventHandler(this.txt_code_nm1_KeyPress);
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Location = new Point(196, 92);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(75, 25);
            this.Button_add.TabIndex = 5;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Appearance.Font = new Font("굴림", 9F);
            this.Button_exit.Appearance.Options.UseFont = true;
            this.Button_exit.Location = new Point(277, 92);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new Size(75, 25);
            this.Button_exit.TabIndex = 6;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new EventHandler(this.Button_exit_Click);
            // 
            // cmbYN
            // 
            this.cmbYN.EditValue = "Y";
            this.cmbYN.EnterMoveNextControl = true;
            this.cmbYN.Location = new Point(69, 28);
            this.cmbYN.Name = "cmbYN";
            this.cmbYN.Properties.Appearance.Font = new Font("굴림", 9F);
            this.cmbYN.Properties.Appearance.Options.UseFont = true;
            this.cmbYN.Properties.AppearanceDropDown.Font = new Font("굴림", 9F);
            this.cmbYN.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbYN.Properties.AppearanceFocused.Font = new Font("굴림", 9F);
            this.cmbYN.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbYN.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cmbYN.Properties.DropDownRows = 3;
            this.cmbYN.Properties.Items.AddRange(new object[] {
                "Y",
                "N"});
            this.cmbYN.Size = new Size(100, 18);
            this.cmbYN.TabIndex = 2;
            this.cmbYN.KeyPress += new KeyPressEventHandler(this.cmbYN_KeyPress);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new Font("굴림", 9F);
            this.labelControl8.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl8.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl8.Location = new Point(175, 31);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(60, 12);
            this.labelControl8.TabIndex = 145;
            this.labelControl8.Text = "정렬순서:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new Font("굴림", 9F);
            this.labelControl4.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.labelControl4.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl4.Location = new Point(175, 9);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(60, 12);
            this.labelControl4.TabIndex = 144;
            this.labelControl4.Text = "비과세명:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new Font("굴림", 9F);
            this.labelControl5.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl5.Location = new Point(6, 31);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(60, 12);
            this.labelControl5.TabIndex = 140;
            this.labelControl5.Text = "사용유무:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("굴림", 9F);
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.Location = new Point(6, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(60, 12);
            this.labelControl2.TabIndex = 139;
            this.labelControl2.Text = "코드ID:";
            // 
            // txt_code_id
            // 
            this.txt_code_id.Location = new Point(69, 6);
            this.txt_code_id.Name = "txt_code_id";
            this.txt_code_id.Properties.Appearance.BackColor = Color.White;
            this.txt_code_id.Properties.Appearance.Font = new Font("굴림", 9F);
            this.txt_code_id.Properties.Appearance.Options.UseBackColor = true;
            this.txt_code_id.Properties.Appearance.Options.UseFont = true;
            this.txt_code_id.Size = new Size(100, 18);
            this.txt_code_id.TabIndex = 0;
            this.txt_code_id.KeyPress += new KeyPressEventHandler(this.txt_code_id_KeyPress);
            // 
            // Button_conadd
            // 
            this.Button_conadd.Appearance.Font = new Font("굴림", 9F);
            this.Button_conadd.Appearance.Options.UseFont = true;
            this.Button_conadd.Location = new Point(115, 92);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new Size(75, 25);
            this.Button_conadd.TabIndex = 4;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new EventHandler(this.Button_conadd_Click);
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Appearance.BackColor = Color.FromArgb(188, 199, 216);
            this.ucTitleLbl1.Appearance.Options.UseBackColor = true;
            this.ucTitleLbl1.Bind_Text = "항목";
            this.ucTitleLbl1.Location = new Point(8, 8);
            this.ucTitleLbl1.LookAndFeel.SkinName = "VS2010";
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new Size(200, 12);
            this.ucTitleLbl1.TabIndex = 7;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cmbYN);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.txt_code_nm1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.txt_sort);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.txt_code_id);
            this.groupControl1.Location = new Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new Size(344, 52);
            this.groupControl1.TabIndex = 8;
            // 
            // ADDTAXFREE
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleBaseSize = new Size(6, 14);
            this.ClientSize = new Size(360, 124);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_conadd);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ADDTAXFREE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "비과세 항목 등록";
            this.FormClosing += new FormClosingEventHandler(this.ADDTAXFREE_FormClosing);
            this.KeyDown += new KeyEventHandler(this.ADDTAXFREE_KeyDown);
            ((ISupportInitialize)(this.txt_sort.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_code_nm1.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbYN.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_code_id.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
