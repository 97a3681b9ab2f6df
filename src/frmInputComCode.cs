/*
 * Edits one common-code row. The DataRow passed in is both the form's input and its output: Load
 * copies its fields into the controls, and saving writes them back into the same row before
 * calling DB_Comcode.Insert or Update. Typing a code fills a suggestion list from
 * DB_Comcode.Get_CodeID, and picking an entry copies it back into the code box. Load must run
 * before any save, because it sets the group name that saving writes. The continues flag and
 * DialogResult together decide what the caller sees when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace selvalin
{
    public partial class frmInputComCode : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 입력창에서 저장 후 추가 버튼을 누르면 true가 되고 일반적인 저장 버튼을 누르면 false가 된다.
        /// </summary>
        private bool continues; 
        /// <summary>
        /// Set on Load from DB_Comcode.group_code_nm(). It is used in the title, the labels and the
        /// warning text, and is saved into the row's group_code_nm column.
        /// </summary>
        private string strGroupCodeNm;
        /// <summary>
        /// The caller's row, changed in place on each save. Its num column chooses between insert
        /// and update.
        /// </summary>
        private DataRow updateDR;

        public frmInputComCode(DataRow updateDR)
        {
            try
            {                
                InitializeComponent();

                this.updateDR = updateDR;
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void frmInputComCode_Load(object sender, EventArgs e)
        {
            Init_Control();
            Init_Control_Name();
        }

        #region 초기 컨트롤 그리기 (Init_Control)

        private void Init_Control()
        {
            txt_code_id.Text = updateDR["code_id"].ToString();
            txt_code_nm1.Text = updateDR["code_nm1"].ToString();
            try
            {
            // An empty sort becomes 0. A value that cannot be converted, or lies outside
            // num_sort's 0..99 range, throws when assigned; the empty catch swallows it and leaves
            // the control at its default.
            num_sort.Value = updateDR["sort"].ToString()==""?0:Convert.ToDecimal(updateDR["sort"].ToString());
            }
            catch { }
            txt_code_id.Focus();
            listbox_code_id.Hide();
        }

        #endregion

        /// <summary>
        /// 그룹코드명 찾기
        /// </summary>
        private void Init_Control_Name()
        {
            strGroupCodeNm = DB_Comcode.group_code_nm();
            this.Text = strGroupCodeNm + " 등록";
            lbl_code.Text = strGroupCodeNm + "코드:";
            lbl_name.Text = strGroupCodeNm + "명:";
        }

        #region 입력값 지우기 (Control_Clear)

        /// <summary>
        /// num_sort is not reset here, so the next entry keeps the previous sort order.
        /// </summary>
        private void Control_Clear()
        {
            txt_code_id.Text = string.Empty;
            txt_code_nm1.Text = string.Empty;
            txt_code_id.Focus();
            listbox_code_id.Hide();
        }

        #endregion

        #region e_comcode 테이블에 저장 (Save_Comcode)

        private bool Save_Comcode()
        {
            try
            {               
                if (string.IsNullOrEmpty(txt_code_nm1.Text))
                {
                    MessageBox.Show(strGroupCodeNm + "명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                    txt_code_nm1.Focus();
                    return false;
                }

                updateDR["group_code_id"] = DB_Comcode.group_code_id;
                updateDR["group_code_nm"] = strGroupCodeNm;
                updateDR["code_id"] = txt_code_id.Text;
                updateDR["code_nm1"] = txt_code_nm1.Text;
                updateDR["sort"] = num_sort.Value;

                // A DBNull num means a new record, so it is inserted. After an update num is set
                // back to DBNull, so a later save-and-add from this form inserts a new record
                // instead of updating the same one again.
                if (Convert.IsDBNull(updateDR["num"]))
                {
                    DB_Comcode.Insert(updateDR);
                    return true;
                }
                else
                {
                    DB_Comcode.Update(updateDR);
                    updateDR["num"] = DBNull.Value;
                    return true;
                }
            }
            catch (Exception ex)
            {                
                // An exception is logged and falls through to false, so the click handlers neither
                // clear the inputs nor close the form.
                SelvaLin_Common.exception(ex.ToString());
            }

            return false;
        }

        #endregion

        #region 문자열이 숫자인지 확인 (Check_int)
        /// <summary>
        /// Returns true when every character passes char.IsNumber, so "007" is true and "7a" is
        /// false. An empty string is also true, because the loop never runs.
        /// </summary>
        private bool Check_int(string str)
        {
            try
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (char.IsNumber(str, i) == false)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
            return true;
        }
        #endregion

        private void btn_conadd_Click(object sender, EventArgs e)
        {
            if (this.Save_Comcode())
            {
                // This is set only after a successful save and is reset only by btn_add_Click.
                // Once a save-and-add succeeds, closing by cancel or Esc still reports OK.
                continues = true;
                Control_Clear();
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            continues = false;
            if (this.Save_Comcode())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            try
            {                
                this.Close();
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void frmInputComCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The result is OK if either a save-and-add or btn_add succeeded, and Cancel
            // otherwise. This tells the caller whether anything was written.
            if (!continues && DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;
            else this.DialogResult = DialogResult.OK;
        }

        private void txt_code_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus from code to name to sort, and then to the save-and-add button.
            if (e.KeyChar == (char)13) txt_code_nm1.Focus();
        }

        private void txt_code_nm1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) num_sort.Focus();
        }

        private void num_sort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) btn_conadd.Focus();
        }
      
        /// <summary>
        /// Rebuilds the suggestion list on every edit. Item 0 is always a status line. Each
        /// returned code that equals the typed text, ignoring case, turns item 0 into the "exists"
        /// message; other codes add a next-number suggestion.
        /// </summary>
        private void txt_code_id_TextChanged(object sender, EventArgs e)
        {

            int int_count = 0;
            int int_num = 0;
            string str_temp;
            listbox_code_id.Items.Clear();
            listbox_code_id.Hide();
            // Height 20 shows only the status line; it grows to 50 when codes are returned.
            listbox_code_id.Height = 20;

            if (txt_code_id.Text.Trim() != "")
            {
                try
                {                    
                    listbox_code_id.Items.Insert(0, "(입력가능한 코드입니다.)");

                    DataTable Comcodedt = DB_Comcode.Get_CodeID(txt_code_id.Text.Trim());

                    if (Comcodedt.Rows.Count != 0)
                    {
                        listbox_code_id.Height = 50;
                        for (int i = 0; i < Comcodedt.Rows.Count; i++)
                        {
                            if (txt_code_id.Text.ToLower() == Comcodedt.Rows[i][0].ToString().ToLower())
                            {
                                listbox_code_id.Items[0] = "(존재하는 코드입니다.)";
                            }
                            else
                            {
                                // Everything after the typed text must be digits for the code to
                                // yield a suggestion.
                                if (Check_int(Comcodedt.Rows[i][0].ToString().Substring(txt_code_id.Text.Length)))
                                {
                                    // The suffix is incremented and left-padded with zeros to its
                                    // old width. For example, typed "A" with code "A009" gives
                                    // suffix "009", width 3, value 10, one zero added, suggesting
                                    // "A010". A suffix of "99" becomes "A100" with no padding.
                                    int_count = Comcodedt.Rows[i][0].ToString().Substring(txt_code_id.Text.Length).Length;
                                    int_num = Convert.ToInt32(Comcodedt.Rows[i][0].ToString().Substring(txt_code_id.Text.Length)) + 1;
                                    str_temp = int_num.ToString();
                                    int_num = str_temp.Length;
                                    for (int j = 0; j < (int_count - int_num); j++)
                                    {
                                        str_temp = "0" + str_temp;
                                    }
                                    listbox_code_id.Items.Add(txt_code_id.Text + str_temp);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    DBCONN_Helper.mdbconn.exception(ex.ToString());
                }
                listbox_code_id.Show();
            }
        }

        private void listbox_code_id_MouseUp(object sender, MouseEventArgs e)
        {
            // Index 0 is the status line, so only the other items are copied. Assigning Text fires
            // txt_code_id_TextChanged, which shows the list again, so the list has to be hidden
            // after the assignment.
            if (listbox_code_id.SelectedIndex != 0)
            {
                txt_code_id.Text = listbox_code_id.SelectedItem.ToString();

                listbox_code_id.Visible = false;
                txt_code_nm1.Focus();
            }
            else
            {
                listbox_code_id.Visible = false;
                txt_code_nm1.Focus();
            }
        }

        private void listbox_code_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press copies the selected suggestion and returns focus to the code box. The
            // rebuild triggered by the new text leaves the list visible.
            if (listbox_code_id.SelectedIndex != 0)
            {
                txt_code_id.Text = listbox_code_id.SelectedItem.ToString();
                txt_code_id.Focus();
            }
            else
            {
                txt_code_id.Focus();
            }
        }

        private void txt_code_id_Leave(object sender, EventArgs e)
        {
            // The list is kept when focus moved into it, so that a click on a suggestion can still
            // be handled.
            if (!listbox_code_id.Focused)
            {
                listbox_code_id.Hide();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any child control.
        /// </summary>
        private void frmInputComCode_KeyUp(object sender, KeyEventArgs e)
        {
            //Esc버튼을 누르면 종료
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
