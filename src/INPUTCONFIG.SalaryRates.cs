/*
 * Loads the salary settings from the first admin row into rate editors, writes the editors back to
 * that row on save, and manages a grid of tax-free items read from the common-code table under
 * group 'TaxFree'. The add and modify buttons pass a row to an ADDTAXFREE dialog. An OK result
 * sets check_addtaxfree and rebinds the grid, and that flag later makes FormClosing end the form
 * with DialogResult.OK. Enter-key handlers move focus through the rate fields toward the tax-free
 * add button. Other handlers show positioned tooltips or cursor coordinates, and check a web id
 * against the data backup service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;


using myconn = MySql.Data.MySqlClient;
using DevExpress.XtraTab;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

namespace selvalin
{
	public partial class INPUTCONFIG : DevExpress.XtraEditors.XtraForm
	{
		#region 툴팁
		/// <summary>
		/// Each tooltip entry whose FormName matches this form's caption and whose TabGubun matches
		/// the tab found by Search_Tab is activated and shows its Memo_kor text at its stored X,Y
		/// point relative to the form.
		/// </summary>
		private void ShowAllToolTips(string page)
		{
			tip = new List<System.Windows.Forms.ToolTip>();

			Point point;
			string Tab = Search_Tab(this);

			foreach (ToolTip_Ctl tipinfo in clsToolTip.tip_ctl)
			{
				if (tipinfo.FormName == this.Text && tipinfo.TabGubun == Tab)
				{
					//툴팁 위치
					point = new Point();
					point.X = tipinfo.X;
					point.Y = tipinfo.Y;

					tipinfo.tool_tip.Active = true;
					tipinfo.tool_tip.Show(tipinfo.Memo_kor, this, point);
				}
			}
		}
		private void HideAllToolTips()
		{
			mouseTip.Active = false;
		}
		private void ShowMousePoint()
		{
			Point screenMousePoint = new Point();
			screenMousePoint = this.Location;

			// Subtracting the form's screen location from the cursor's screen position gives an
			// offset from the form's outer corner. For example, a cursor at (500,300) on a form at
			// (100,50) gives (400,250), which is both the text shown and the tooltip position.
			screenMousePoint.X = Cursor.Position.X - this.Location.X;
			screenMousePoint.Y = Cursor.Position.Y - this.Location.Y;
			mouseTip.Active = true;
			mouseTip.Show("x좌표 : " + screenMousePoint.X + ", Y좌표 : " + screenMousePoint.Y, this, screenMousePoint);
		}
		#endregion

		private void INPUTCONFIG_KeyUp(object sender, KeyEventArgs e)
		{

		}

		private void btnMobile_Payment_Click(object sender, EventArgs e)
		{
			Process.Start("explorer.exe", "https://www.sollerex.com/html/03/10.php");
		}
		#region 급여등록 보험요율

		#region 함수

		/// <summary>
		/// Only the first admin row is read. If there is none, the editors keep their current text,
		/// but the tax-free grid is still bound.
		/// </summary>
		private void init_Salary()
		{
			DataTable dt = DB_Admin.Select();

			if (dt != null && dt.Rows.Count > 0)
			{
				//급여 기본설정
				txt_salary_date.Text = dt.Rows[0]["salary_date"].ToString();
				txt_pension_A.Text = dt.Rows[0]["rate_pension_A"].ToString();
				txt_pension_B.Text = dt.Rows[0]["rate_pension_B"].ToString();

				txt_health_A.Text = dt.Rows[0]["rate_health_A"].ToString();
				txt_health_B.Text = dt.Rows[0]["rate_health_B"].ToString();

				txt_employ_A.Text = dt.Rows[0]["rate_employ_A"].ToString();
				txt_employ_B.Text = dt.Rows[0]["rate_employ_B"].ToString();

				txt_long_A.Text = dt.Rows[0]["rate_long_A"].ToString();
				txt_long_B.Text = dt.Rows[0]["rate_long_B"].ToString();

				txt_accident_A.Text = dt.Rows[0]["rate_accident_A"].ToString();
				txt_accident_B.Text = dt.Rows[0]["rate_accident_B"].ToString();

				txt_employ2_A.Text = dt.Rows[0]["rate_employ2_A"].ToString();
			}
			//급여 비과세 항목
			bind_Comcode();
		}

		private void bind_Comcode()
		{
			// Each call binds a freshly selected table, so rows saved by the ADDTAXFREE dialog
			// show up after a rebind.
			gridSalary.DataSource = DB_Comcode.Select("where group_code_id = 'TaxFree'");
		}


		/// <summary>
		/// The admin row is read again and every rate column is overwritten from the editors before
		/// the single row is passed to Update.
		/// </summary>
		private void save_admin_salary()
		{
			DataTable dt = DB_Admin.Select();

			if (dt != null && dt.Rows.Count > 0)
			{
				// An empty editor is stored as 0. Salary date goes through Int16, so a value
				// outside -32768..32767 throws OverflowException, and non-numeric text throws
				// FormatException.
				dt.Rows[0]["salary_date"] = Convert.ToInt16(
					txt_salary_date.EditValue.Equals("") ? 0 : txt_salary_date.EditValue);

				dt.Rows[0]["rate_pension_A"] = Convert.ToDecimal(
					txt_pension_A.EditValue.Equals("") ? 0 : txt_pension_A.EditValue);
				dt.Rows[0]["rate_pension_B"] = Convert.ToDecimal(
					txt_pension_B.EditValue.Equals("") ? 0 : txt_pension_B.EditValue);

				dt.Rows[0]["rate_health_A"] = Convert.ToDecimal(
					txt_health_A.EditValue.Equals("") ? 0 : txt_health_A.EditValue);
				dt.Rows[0]["rate_health_B"] = Convert.ToDecimal(
					txt_health_B.EditValue.Equals("") ? 0 : txt_health_B.EditValue);

				dt.Rows[0]["rate_employ_A"] = Convert.ToDecimal(
					txt_employ_A.EditValue.Equals("") ? 0 : txt_employ_A.EditValue);
				dt.Rows[0]["rate_employ_B"] = Convert.ToDecimal(
					txt_employ_B.EditValue.Equals("") ? 0 : txt_employ_B.EditValue);

				dt.Rows[0]["rate_long_A"] = Convert.ToDecimal(
					txt_long_A.EditValue.Equals("") ? 0 : txt_long_A.EditValue);
				dt.Rows[0]["rate_long_B"] = Convert.ToDecimal(
					txt_long_B.EditValue.Equals("") ? 0 : txt_long_B.EditValue);

				dt.Rows[0]["rate_accident_A"] = Convert.ToDecimal(
					txt_accident_A.EditValue.Equals("") ? 0 : txt_accident_A.EditValue);
				dt.Rows[0]["rate_accident_B"] = Convert.ToDecimal(
					txt_accident_B.EditValue.Equals("") ? 0 : txt_accident_B.EditValue);

				dt.Rows[0]["rate_employ2_A"] = Convert.ToDecimal(
					txt_employ2_A.EditValue.Equals("") ? 0 : txt_employ2_A.EditValue);


				DB_Admin.Update(dt.Rows[0]);
			}
		}
		#endregion

		#region 버튼
		private void btn_taxfree_mod_Click(object sender, EventArgs e)
		{
			// Returns -1 when no data row is focused, and then the button does nothing.
			if (gviewSalary.GetFocusedDataSourceRowIndex() > -1)
			{
				DataRow dr = gviewSalary.GetFocusedDataRow();
				ADDTAXFREE taxfree = new ADDTAXFREE(dr);

				taxfree.ShowDialog();
				if (taxfree.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					check_addtaxfree = true;
					bind_Comcode();
				}
			}
		}

		private void btn_taxfree_add_Click(object sender, EventArgs e)
		{
			DataTable dt = gridSalary.DataSource as DataTable;

			// With five rows already in the grid (Count > 4), a warning is shown and nothing is
			// added, so this button never grows the list past five items.
			if (dt.Rows.Count > 4)
			{
				MessageBox.Show("비과세 항목은 최대 5항목만 입력 가능합니다.\n" +
								"추가하실 경우 다른 항목을 삭제 해주세요.", "경고");
				return;
			}

			if (dt != null)
			{
				DataRow dr = dt.Copy().Rows.Add();
				
				// The SQL turns a missing maximum into 0 before adding one. For example, existing
				// sorts 1, 2 and 3 give 4, and an empty group gives 1.
				object obj = DB_Comcode.Value("select iif(isnull(max(sort)), 0, max(sort))+1 from com_code where group_code_id = 'TaxFree'");
				if (!Convert.IsDBNull(obj))
					dr["sort"] = Convert.ToInt64(obj);

				// The highest code_id is parsed as a number, incremented and left-padded to three
				// digits. For example, "004" becomes "005" and an empty group gives "001". If
				// parsing fails, code_id stays unset.
				object obj2 = DB_Comcode.Value("select iif(isnull(max(code_id)), 0, max(code_id)) from com_code where group_code_id = 'TaxFree'");
				long maxCodeId;
				if (!Convert.IsDBNull(obj2) && long.TryParse(Convert.ToString(obj2), out maxCodeId))
					dr["code_id"] = (maxCodeId + 1).ToString().PadLeft(3, '0');
				// New tax-free items start out enabled.
				dr["useyn"] = "Y";

				ADDTAXFREE taxfree = new ADDTAXFREE(dr);

				taxfree.ShowDialog();
				if (taxfree.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					check_addtaxfree = true;
					bind_Comcode();
				}
			}
		}

		private void btn_taxfree_del_Click(object sender, EventArgs e)
		{
			if (gviewSalary.GetFocusedDataSourceRowIndex() > -1)
			{
				// The row is deleted by its "num" key without confirmation, and the grid is
				// rebound whether or not a row was focused.
				DB_Comcode.Delete(Convert.ToInt64(gviewSalary.GetFocusedDataRow()["num"]));
			}
			bind_Comcode();
		}
		#endregion

		#region 엔터
		private void txt_salary_date_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves through the A column as salary date, health, pension, long, employ,
			// employ2, accident, then the add button.
			if (e.KeyChar == '\r')
				txt_health_A.Focus();
		}
		private void txt_health_A_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_pension_A.Focus();
		}

		private void txt_pension_A_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_long_A.Focus();
		}

		private void txt_long_A_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_employ_A.Focus();
		}

		private void txt_employ_A_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_employ2_A.Focus();
		}

		private void txt_employ2_A_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_accident_A.Focus();
		}

		private void txt_accident_A_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				btn_taxfree_add.Focus();
		}


		/// <summary>
		/// The B fields do not form their own chain. Enter from a B field jumps into the A chain or
		/// to the add button.
		/// </summary>
		private void txt_pension_B_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_health_A.Focus();
		}

		private void txt_health_B_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_employ_A.Focus();
		}

		private void txt_employ_B_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_long_A.Focus();
		}

		private void txt_long_B_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				txt_accident_A.Focus();
		}

		private void txt_accident_B_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				btn_taxfree_add.Focus();
		}
		#endregion

		#endregion

		private void ucSalaryAccount_EditValueChanged(object sender, EventArgs e)
		{

		}

		private void Tabcontrol_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Selecting the salary page puts the cursor on the salary date so typing and the Enter
			// chain start there.
			if (Tabcontrol.SelectedTabPage == Page_salary)
			{
				txt_salary_date.Focus();

			}
		}

		private void INPUTCONFIG_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The flag is set only when a tax-free dialog returned OK, so the form closes with OK
			// whenever tax-free items were confirmed, however it was closed.
			if (check_addtaxfree)
				DialogResult = DialogResult.OK;
		}


		private void ChkDataSaveInfo_CheckedChanged(object sender, EventArgs e)
		{
			if (this.ChkDataSaveInfo.Checked) {
				// This check runs only when the box becomes checked. With no web id, a message is
				// shown and focus goes to the id box, while the box stays checked.
				if (Textbox_office_web_id.Text.Trim() == "") {
					MessageBox.Show(string.Format("이지판매재고관리 홈페이지 회원가입시 2000포인트를 증정합니다.\r\n\r\n회원가입시 입력하신 아이디를 웹아이디에 입력하세요.\r\n\r\n * 포인트사용 : 전자세금계산서 발송, 거래명세서 이메일 전송, 팩스, 문자전송"), "웹아이디를 입력해 주세요");
					Textbox_office_web_id.Focus();
				}
				else
				{
					try
					{
						DBBILL_mysql _DBBILL_mysql = new DBBILL_mysql(Dbconn);
						// A null result means the id has no current backup service period, and the
						// user is offered the signup page in the browser.
						var myinfo = _DBBILL_mysql.GetDatabackupServicePeriod(Textbox_office_web_id.Text);
						if (myinfo == null)
						{
							if (MessageBox.Show("현재 데이터보관 서비스에 가입중인 아이디가 아닙니다.\n가입하시겠습니까?", "서비스 가입 필요", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
								Process.Start("explorer.exe", "https://www.sollerex.com/html/03/05_back.php");
						}
					}
					catch{ }
				}
			}
		}

		private void btnDataSaveInfo_Click(object sender, EventArgs e)
		{
			// Opens the backup service page by handing the web address to explorer.exe.
			Process.Start("explorer.exe", "https://www.sollerex.com/html/03/05_back.php");
		}
	}
}
