/*
 * Manages the tax-invoice list form: it opens creation, edit and modified-invoice dialogs,
 * highlights error rows and prints checked rows. Button handlers pass their caption to
 * newTaxExecute, which opens NewTax2 or NewTaxModify2 for the sales ("매출") or purchase ("매입")
 * side. NewTaxMode, set from lookUpEdit2, decides whether NewTax2 gets key 0 or the focused row's
 * "num". Rows whose "checks" value is "2" are treated as selected, both by the load-time submit
 * path and by printing. AddModifyTax checks the focused invoice's issue state first, and it
 * reloads the grid with fill_data unless the dialog ends with Abort.
 */
#pragma warning disable 108
#pragma warning disable 114
namespace selvalin {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Diagnostics;
	using System.Linq;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using MySql.Data.MySqlClient;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	
	
	public partial class REGISTER_TAX : DevExpress.XtraEditors.XtraForm {
		
		/// <summary>
		/// When IsSend is set, the flag is cleared so this runs only once. The code then takes the
		/// first dt_data row whose strColumnName value equals regno and uses that same index i as
		/// the grid's focused row handle.
		/// </summary>
		private void REGISTER_TAX_Load(object sender, EventArgs e) {
			DevExpress.XtraGrid.Localization.GridLocalizer.Active = new MyGridLocalizer();
			gviewMain.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
			if (IsSend) {
				IsSend = false;
				for (int i = 0; (i < dt_data.Rows.Count); i = (i + 1)) {
					if ((dt_data.Rows[i][strColumnName].ToString() == regno)) {
						gridMain.Focus();
						gviewMain.FocusedRowHandle = i;
						if (((type == "매출세금계산서") 
									&& (dt_data.Rows[i]["stat_code"].ToString() != "00"))) {
							// "2" is the same checked marker the print path counts, so the row is
							// flagged before the submit handler is invoked directly.
							dt_data.Rows[i]["checks"] = "2";
							// The handler gets ItemClickEventArgs built with null item and link,
							// so it is called as if its bar button had been clicked.
							this.BarButtonEtaxSubmit_ItemClick(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
							// DoEvents lets pending window messages run before Load returns; the
							// loop then stops at this first match.
							System.Windows.Forms.Application.DoEvents();
						}
						
						return;
					}
				}
			}
		}

        public long NewTaxKey { get; set; }

        /// <summary>
        /// Backed by newTaxMode. lookUpEdit2's changing event writes it, and newTaxExecute reads it
        /// to choose between a new invoice and editing the focused one.
        /// </summary>
        public string NewTaxMode {
			get { return newTaxMode; }
			set { newTaxMode = value; }
		}
		
		/// <summary>
		/// cmdText is a button caption and is matched exactly. keys defaults to -1, and only the
		/// "수정" branch reads it. Any exception, including a FormatException from a non-numeric
		/// "num", is passed to Dbconn.exception as its message only.
		/// </summary>
		public void newTaxExecute(string cmdText, long keys=-1)
		{
            try
            {
                if (cmdText.Equals("작성(매출)"))
                {                    
                    // With no value chosen in lookUpEdit2, nothing opens and no message is shown.
                    if (this.lookUpEdit2.EditValue != null)
                    {
                        // Mode "1" opens an empty form with key 0. Any other mode needs a focused
                        // row: for example, mode "2" on a row with num 1532 calls NewTax2(Dbconn,
                        // this, "매출", "2", 1532).
                        if (newTaxMode.Equals("1"))
                        {
                            NewTax2 newTax = new NewTax2(Dbconn, this, "매출", NewTaxMode, 0);
                            newTax.ShowDialog();
                        }
                        else
                        {
                            if (gviewMain.GetFocusedDataSourceRowIndex() < 0)
                                MessageBox.Show("수정할 세금계산서를 선택해 주십시요.", "데이터 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                            {
                                NewTax2 newTax = new NewTax2(Dbconn, this, "매출", NewTaxMode, Convert.ToInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                                newTax.ShowDialog();
                            }
                        }
                    }                        
                }
                else if (cmdText.Equals("작성(매입)"))
                {                    
                    // Same logic as the sales branch, with "매입" passed as the side.
                    if (this.lookUpEdit2.EditValue != null)
                    {
                        if (newTaxMode.Equals("1"))
                        {
                            NewTax2 newTax = new NewTax2(Dbconn, this, "매입", NewTaxMode, 0);
                            newTax.ShowDialog();
                        }
                        else
                        {
                            if (gviewMain.GetFocusedDataSourceRowIndex() < 0)
                                MessageBox.Show("수정할 세금계산서를 선택해 주십시요.", "데이터 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                            {
                                NewTax2 newTax = new NewTax2(Dbconn, this, "매입", NewTaxMode, Convert.ToInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                                newTax.ShowDialog();
                            }
                        }
                    }                        
                }
                else if (cmdText.Equals("수정"))
                {
                    // Any supplied key, including 0, opens the form on the "매출" side whatever the
                    // form's type. Without a key, the form's type field and the focused row's
                    // "num" are used.
                    if (keys > -1)
                    {                        
                        NewTax2 newTax = new NewTax2(Dbconn, this, "매출", NewTaxMode, keys);
                        newTax.ShowDialog();
                    }
                    else
                    {
                        if (gviewMain.GetFocusedDataSourceRowIndex() < 0)
                            MessageBox.Show("수정할 세금계산서를 선택해 주십시요.", "데이터 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                        {
                            NewTax2 newTax = new NewTax2(Dbconn, this, type, NewTaxMode, Convert.ToInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                            newTax.ShowDialog();
                        }
                    }
                        
                }
                else if (cmdText.Equals("수정선택창")) {
                    // The key comes from the focused row's first column and the modify type from
                    // lookUpEdit1's value. An empty grid or no focused row returns without a
                    // message.
                    if (this.lookUpEdit1 != null) {
                        if (gviewMain.RowCount == 0)
                            return;
                        DataRow dr = gviewMain.GetFocusedDataRow();
                        if (dr == null)
                        {
                            return;
                        }
                        NewTaxModify2 newTaxModify = new NewTaxModify2(Dbconn, this, Convert.ToInt64(dr[0]), this.lookUpEdit1.EditValue.ToString()) ;
                        newTaxModify.ShowDialog();
                    }
                    
                }

            }		
            catch(Exception ex)
            {
                Dbconn.exception(ex.Message);
            }
      
		}
		
		/// <summary>
		/// The button's caption is the command, so changing a button's Text changes which branch of
		/// newTaxExecute runs.
		/// </summary>
		private void simpleButton1_Click(object sender, EventArgs e) {
			DevExpress.XtraEditors.SimpleButton button = sender as DevExpress.XtraEditors.SimpleButton;
			this.newTaxExecute(button.Text);
		}
		
		private void simpleButton2_Click(object sender, EventArgs e) {
			DevExpress.XtraEditors.SimpleButton button = sender as DevExpress.XtraEditors.SimpleButton;
			this.newTaxExecute(button.Text);
		}

		/// <summary>
		/// EditValueChanging fires before the new value is committed. A null new value keeps the
		/// previous mode.
		/// </summary>
		private void lookUpEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
			if (e.NewValue == null)
				return;
			this.NewTaxMode = e.NewValue.ToString();
		}

        private void simpleButton3_Click(object sender, EventArgs e) {
			DevExpress.XtraEditors.SimpleButton button = sender as DevExpress.XtraEditors.SimpleButton;
			this.newTaxExecute(button.Text);
		}

        /// <summary>
        /// Works only when type is one of the two invoice kinds and a row is focused. An empty
        /// issu_seqno (DBNull also gives "") means the invoice is not issued yet, and a
        /// tax_option_sub of "1" marks an invoice that is already a modified one. Both cases stop
        /// with a message.
        /// </summary>
        private void AddModifyTax(string ModifyType) {
            if ((type == "매출세금계산서") || (type == "매입세금계산서")) {
                if (gviewMain.GetFocusedDataSourceRowIndex() > -1) {
                    var row = gviewMain.GetFocusedDataRow();
                    if(row["issu_seqno"].ToString() == "")
                    {
                        MessageBox.Show("아직 발행되지 않은 세금계산서 입니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (row["tax_option_sub"].ToString() == "1")
                    {
                        MessageBox.Show("이미 발행된 수정세금계산서 입니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    DataRow dr = gviewMain.GetFocusedDataRow();
                    if (dr == null)
                    {
                        return;
                    }
                    NewTaxModify2 newTaxModify = new NewTaxModify2(Dbconn, this, Convert.ToInt64(dr[0]), ModifyType);
                    newTaxModify.ShowDialog();
                    // The grid is refetched for every dialog result except Abort, so OK and Cancel
                    // both reload it.
                    if (!(newTaxModify.DialogResult == DialogResult.Abort))
                        fill_data();
                }
            }
        }

		/// <summary>
		/// The item's Tag carries the modify type. Unlike the context-menu handler below, the Tag
		/// is not checked for null here.
		/// </summary>
		private void barButtonrtaxM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            AddModifyTax( e.Item.Tag.ToString());
		}

        /// <summary>
        /// Used by ToolStripMenuItem entries; a sender of another type or a null Tag does nothing.
        /// </summary>
        private void subButtonrtaxM_ItemClick(object sender, EventArgs e) {
            var item = sender as ToolStripMenuItem;
            if (item != null && item.Tag != null)
                AddModifyTax(item.Tag.ToString());
		}
		
		private void linkLbl_charge_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Opens explorer.exe with CallApiService.strHomeUrl followed by a fixed relative page
			// path.
			System.Diagnostics.Process.Start("explorer.exe", CallApiService.strHomeUrl + "board/bbs/program_point_link.php");
		}
		
		private void gridMain_LocationChanged(object sender, EventArgs e) {
			// Keeps the search button level with the grid's top edge when the grid moves.
			btnContextSearch.Location = new Point(btnContextSearch.Location.X, gridMain.Location.Y);
		}

        /// <summary>
        /// Negative handles (group and special rows) are skipped. A row is tinted when err_msg
        /// shows any text or stat_code displays "국세청오류"; this compares display text, not raw
        /// values.
        /// </summary>
        private void gviewMain_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e) {
			if (e.RowHandle >= 0) {
				try
				{
					if (((gviewMain.GetRowCellDisplayText(e.RowHandle, gviewMain.Columns["err_msg"]) != "")
						|| (gviewMain.GetRowCellDisplayText(e.RowHandle, gviewMain.Columns["stat_code"]) == "국세청오류"))) {
						e.Appearance.BackColor = Color.FromArgb(250, 230, 230);
					}
				}
				catch(Exception ex)
				{
					// Logs the full exception text, stack trace included.
					Dbconn.exception(ex.ToString());
				}	
			}
		}

        private void barButtonPreviewTran_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Commits any pending cell edit first, so a checkbox just toggled is counted in
			// dt_data.
			gridMain.EmbeddedNavigator.Buttons.DoClick(gridMain.EmbeddedNavigator.Buttons.EndEdit);
			int check_cnt = 0;
			foreach(DataRow dr in dt_data.Rows)
			{
				if(dr["checks"].ToString() == "2") check_cnt++;
			}
			if(check_cnt == 0)
			{
                MessageBox.Show("출력하고자 하는 거래명세서를 체크해 주십시요.");
			}
			else
			{
				DialogResult dr;
				dr = MessageBox.Show("총 "+check_cnt+"건의 거래명세서를 출력하시겠습니까?.", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if (dr == DialogResult.No)
					return ;
				PrintTran();
			}			
		}
		private void PrintTran()
		{
			// One INPUTTAX instance in mode 4 is reused for every checked row and disposed
			// afterwards. For each row it loads the office and product settings by "num", then
			// calls print_go(true).
			using(INPUTTAX input = new INPUTTAX(Dbconn,4, Main))
			{
                foreach (DataRow dr in dt_data.Rows)
				{
					if(dr["checks"].ToString() == "2")
					{	
						input.update_office_setting(Dbconn.ConvertInt64(dr["num"].ToString()));
						input.update_product_setting(Dbconn.ConvertInt64(dr["num"].ToString()));
						input.print_go(true);
					}
                }
			}
			// Setting TopMost on and off again brings this form back to the front after printing.
			this.TopMost = true;
			this.TopMost = false;			
		}
		
		private void Button_context_search_Click(object sender, EventArgs e) {  // 목록에서 찾기
			
		}
	}
}
