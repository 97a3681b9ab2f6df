/*
 * Handles the salary register form's events: toolbar buttons, popup-menu items, keys and grid
 * events all lead into a few helpers that read the grid, change rows and then rerun the search so
 * the grid reloads. Marking rows paid or unpaid, sending emails and creating deposit/withdrawal
 * slips each start from gridMain_DatTable(true), filter that table on a status column, and act
 * only on the filtered copy. Window size and position go to config.xml through save_form.
 * probe.xml holds the print settings, which xml_load reads into check and preview, and the grid's
 * column-fix choice, which xml_write stores and xml_loading reads back. Most helpers catch
 * exceptions and pass the text to DBCONN_Helper.mdbconn.exception.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing.Printing;
using System.Data.OleDb ;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;


namespace selvalin
{
    public partial class frmSalary : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Marks every row from gridMain_DatTable(true) whose payment_yn is not exactly "지급" (paid)
        /// as paid, after the user confirms, then reruns the search whether or not they confirmed.
        /// </summary>
        private void Add_Payment()
        {
            DataTable dt_grid = gridMain_DatTable(true);
            // Clone copies only the schema, so dt_pay_new starts empty and gets just the rows that
            // pass the filter below.
            DataTable dt_pay_new = dt_grid.Clone();

            // 필터링
            if ((dt_grid != null) && (dt_grid.Rows.Count > 0))
            {
                foreach (DataRow dr in dt_grid.Rows)
                {
                    if (dr["payment_yn"].ToString() == "지급")
                    {

                    }
                    else
                    {
                        // ImportRow adds a copy, so the update below acts on the copy and the grid
                        // shows the change only after btn_search reloads it.
                        dt_pay_new.ImportRow(dr);
                    }
                }
            }

            // No candidate rows means nothing selected was unpaid, so the user is told to pick
            // unpaid rows first.
            if (dt_pay_new.Rows.Count == 0)
            {
                MessageBox.Show("지급여부가 '미지급'인 사원의 급여정보를 선택 후 지급처리를 클릭 하십시오.", "확인");
            }
            else
            {
                if (MessageBox.Show("지급을 하시겠습니까?", "지급처리", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    foreach (DataRow dr in dt_pay_new.Rows)
                    {
                        dr["payment_yn"] = "지급";
                        // Each row is saved on its own; a failing Update does not stop the
                        // remaining rows from being tried.
                        DB_SALARY_LIST.Update(dr);
                    }
                }
                btn_search.PerformClick();
            }
        }

        /// <summary>
        /// The reverse of Add_Payment: rows whose payment_yn is anything other than exactly "미지급"
        /// (unpaid) are set back to unpaid. Here the search is rerun only when the user confirms.
        /// </summary>
        private void Cancel_Payment()
        {
            DataTable dt_grid = gridMain_DatTable(true);
            DataTable dt_pay_new = dt_grid.Clone();

            // 필터링
            if ((dt_grid != null) && (dt_grid.Rows.Count > 0))
            {
                foreach (DataRow dr in dt_grid.Rows)
                {
                    if (dr["payment_yn"].ToString() == "미지급")
                    {
                    }
                    else
                    {
                        dt_pay_new.ImportRow(dr);
                    }
                }
            }

            if (dt_pay_new.Rows.Count == 0)
            {
                MessageBox.Show("지급여부가 '지급'인 사원의 급여정보를 선택 후 지급취소를 클릭 하십시오..", "확인");
            }
            else
            {
                if (MessageBox.Show("지급을 취소하시겠습니까?", "지급취소", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (dt_pay_new.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt_pay_new.Rows)
                        {
                            dr["payment_yn"] = "미지급";
                            DB_SALARY_LIST.Update(dr);
                        }
                    }
                    btn_search.PerformClick();
                }
            }
        }     

        /// <summary>
        /// Returns false and shows a no-permission message when mdbconn.can_open("", "", type)
        /// returns true, and returns true otherwise. A thrown exception is reported and the method
        /// also returns true.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (DBCONN_Helper.mdbconn.can_open("", "", type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Prints the main grid, or previews it when the preview flag from probe.xml is set, but
        /// only when the grid has a focused data row. The wait panel is shown first and hidden at
        /// the end, also after a caught exception.
        /// </summary>
        private void print_fill()
        {
            try
            {
                show_wait();
                // A focused data-source index below zero means the grid has no focused row, which
                // covers an empty grid, so nothing is printed.
                if (!(gridMainView.GetFocusedDataSourceRowIndex() < 0))
                {
                    // The window geometry is saved to config.xml before a modal print dialog
                    // opens.
                    save_form();
                    // The old document is cleared and the grid is bound again, so each print shows
                    // the grid's current rows.
                    printLink.ClearDocument();
                    printLink.Component = gridMain;
                    if (preview)
                    {
                        new Print_diagram(printSalary, type, false).ShowDialog(this);
                    }
                    else
                    {
                        printSalary.PrintDlg();
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
            Panel_wait.Visible = false;
        }

        /// <summary>
        /// Reads probe.xml and fills check[0..4] from the first, second, third, force and fifth
        /// elements, and preview from the preview element.
        /// </summary>
        private void xml_load()
        {
            try
            {
                // check is recreated on every call, so any slot whose element is missing stays
                // null.
                check = new string[5];
                System.Xml.XmlTextReader oXmlReader = new System.Xml.XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                oXmlReader.XmlResolver = null;
                while (oXmlReader.Read())
                {
                    if (oXmlReader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (oXmlReader.Name == "first")
                        {
                            // After an element start tag, Read() moves to its text node, and that
                            // node's Value is the setting. An empty element yields the following
                            // node's value, usually empty.
                            oXmlReader.Read();
                            check[0] = oXmlReader.Value;
                        }
                        if (oXmlReader.Name == "second")
                        {
                            oXmlReader.Read();
                            check[1] = oXmlReader.Value;
                        }
                        if (oXmlReader.Name == "third")
                        {
                            oXmlReader.Read();
                            check[2] = oXmlReader.Value;
                        }
                        if (oXmlReader.Name == "force")
                        {
                            oXmlReader.Read();
                            check[3] = oXmlReader.Value;
                        }
                        if (oXmlReader.Name == "fifth")
                        {
                            oXmlReader.Read();
                            check[4] = oXmlReader.Value;
                        }
                        if (oXmlReader.Name == "preview")
                        {
                            oXmlReader.Read();
                            // Convert.ToBoolean accepts only "True" or "False" in any letter case.
                            // Any other text throws, and the catch then skips every element after
                            // this one.
                            preview = Convert.ToBoolean(oXmlReader.Value);
                        }
                    }
                }
                oXmlReader.Close();
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Writes this form's width, height, left, top and window state into the first "form" row
        /// of config.xml whose name equals type, then saves the whole file with its schema.
        /// </summary>
        private void save_form()
        {
            try
            {
                DataSet dstemp = new DataSet();
                dstemp.Clear();
                dstemp.ReadXml(Application.StartupPath + "\\config.xml");
                // A config.xml without a "form" table makes Tables["form"] null, and the exception
                // that follows is reported by the catch.
                for (int i = 0; i < dstemp.Tables["form"].Rows.Count; i++)
                {
                    if (dstemp.Tables["form"].Rows[i]["name"].ToString() == type)
                    {
                        dstemp.Tables["form"].Rows[i]["width"] = this.Width;
                        dstemp.Tables["form"].Rows[i]["height"] = this.Height;
                        dstemp.Tables["form"].Rows[i]["x"] = this.Left;
                        dstemp.Tables["form"].Rows[i]["y"] = this.Top;
                        // The state is saved as the text "Normal", "Max" or "Mini", one for each
                        // FormWindowState value.
                        if (this.WindowState == FormWindowState.Normal)
                        {
                            dstemp.Tables["form"].Rows[i]["state"] = "Normal";
                        }
                        else if (this.WindowState == FormWindowState.Maximized)
                            dstemp.Tables["form"].Rows[i]["state"] = "Max";
                        else if (this.WindowState == FormWindowState.Minimized)
                            dstemp.Tables["form"].Rows[i]["state"] = "Mini";
                        // Only the first matching row is updated. If no row matches, the file is
                        // written back unchanged.
                        break;
                    }
                }
                dstemp.WriteXml(Application.StartupPath + "\\config.xml", XmlWriteMode.WriteSchema);
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the selected index of radioGridBandFix in every salary/column_fix element
        /// directly under probe.xml's root.
        /// </summary>
        private void xml_write()
        {
            try
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(Application.StartupPath.ToString() + "\\probe.xml");
                System.Xml.XmlNode root = xmldoc.DocumentElement;

                bool cb_check = false;


                // Only direct children of the root named "salary" are searched, and inside them
                // only direct children named "column_fix".
                foreach (System.Xml.XmlNode cd in root.ChildNodes)
                {
                    if (cd.LocalName.Equals("salary"))
                    {

                        foreach (System.Xml.XmlNode cd1 in cd.ChildNodes)
                        {
                            if (cd1.LocalName.Equals("column_fix"))
                            {

                                cd1.InnerXml = this.radioGridBandFix.SelectedIndex.ToString();

                                cb_check = true;
                            }
                        }
                    }
                }

                // When no salary/column_fix pair exists, one is appended with the value "2", not
                // with the current selection.
                if (!cb_check)
                {
                    System.Xml.XmlNode aroot = xmldoc.CreateElement("salary");
                    root.AppendChild(aroot);

                    System.Xml.XmlNode aroot1 = xmldoc.CreateElement("column_fix");
                    aroot1.InnerXml = "2";
                    aroot.AppendChild(aroot1);

                }

                xmldoc.Save(Application.StartupPath.ToString() + "\\probe.xml");
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Sets radioGridBandFix from the first column_fix element anywhere in probe.xml.
        /// Non-numeric text throws in Convert.ToInt32, and the catch reports it.
        /// </summary>
        private void xml_loading()
        {
            try
            {
                System.Xml.XmlTextReader oXmlReader = new System.Xml.XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                oXmlReader.XmlResolver = null;
                while (oXmlReader.Read())
                {
                    if (oXmlReader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (oXmlReader.Name == "column_fix")
                        {
                            oXmlReader.Read();
                            radioGridBandFix.SelectedIndex = Convert.ToInt32(oXmlReader.Value);
                            // The break stops reading after the first column_fix, so any later
                            // ones are ignored.
                            break;
                        }
                    }
                }
                oXmlReader.Close();
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Centres the wait panel horizontally with an offset of 280. For example, a width of 1000
        /// gives x = (1000 - 280) / 2 = 360. Forms narrower than 280 use x = 10 so the result never
        /// goes negative.
        /// </summary>
        private void show_wait()
        {
            if (this.Size.Width < 280)
                Panel_wait.Location = new Point(10, Panel_wait.Location.Y);
            else Panel_wait.Location = new Point((this.Size.Width - 280) / 2, Panel_wait.Location.Y);
            Panel_wait.Show();
            // Refresh paints the panel at once, so it is visible before the blocking work that
            // follows runs on the UI thread.
            Panel_wait.Refresh();
        }


        #region 그리드 클릭
        private void gridMainView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Only a double click, or any click with more than one count, opens the edit screen. A
            // single click just selects the row.
            if (e.Clicks > 1)
            {
                Modi_Data();
            }
        }
        #endregion

        #region gridMain_DataSourceChanged
        /// <summary>
        /// Shows the tax-free columns COST1..COST5 to match the active "TaxFree" codes and captions
        /// them with code_nm1. The order of the codes follows sort.
        /// </summary>
        private void gridMain_DataSourceChanged(object sender, EventArgs e)
        {
            DataTable dt_tax = DB_Comcode.Select("where group_code_id = 'TaxFree' and useyn = 'Y' order by sort");

            // tax_free_count keeps how many tax-free items are active.
            tax_free_count = dt_tax.Rows.Count;

            foreach (BandedGridColumn gc in gridMainView.Columns)
            {
                // A null caption becomes "", so later caption comparisons, such as the ○/◎ checks
                // in gridMainView_Click, work on a string.
                if (string.IsNullOrEmpty(gc.Caption))
                {
                    gc.Caption = "";
                }

                // With 3 active codes, COST1, COST2 and COST3 become visible and get the 1st, 2nd
                // and 3rd code names.
                for (int i = 0; i < dt_tax.Rows.Count; i++)
                {
                    if (gc.FieldName == "COST" + (i + 1).ToString())
                    {
                        gc.Visible = true;
                        gc.Caption = dt_tax.Rows[i]["code_nm1"].ToString();
                    }
                }

                // The same 3 codes give i = 3 and 4 here, which hide COST4 and COST5. With 5 or
                // more codes, this loop hides nothing.
                for (int i = dt_tax.Rows.Count; i < 5; i++)
                {
                    if (gc.FieldName == "COST" + (i + 1).ToString())
                    {
                        gc.Visible = false;
                    }
                }
                
            }  
            
            // TITLE is narrowed by 55 for each hidden COST column. With 3 codes, 1224 - 55 * 2 =
            // 1114.
            gridMidView.Columns["TITLE"].Width = 1224 - 55 * (5 - dt_tax.Rows.Count);
                   
        }
        #endregion

        #region 그리드 소수점 뷰
        private void gridMainView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // For every column except the check, code, name and status columns, a value whose text
            // is exactly "0" is shown as blank.
            if (e.Column.FieldName != "CHECK" && e.Column.FieldName != "UCODE" && e.Column.FieldName != "UNAME" && e.Column.FieldName != "USTATUS")
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()) && e.Value.ToString() == "0")
                {
                    e.DisplayText = "";
                }
            }
        }
        #endregion

        #region gridMid_DataSourceChanged
        /// <summary>
        /// Puts the grand total into the SUM_TOTAL footer of the middle grid. That total is the
        /// main grid's TOTAL_PAY summary plus the first middle row's SUM_TOTAL.
        /// </summary>
        private void gridMid_DataSourceChanged(object sender, EventArgs e)
        {
            if (gridMidView.RowCount > 0)
            {
                // For example, 3,000,000 + 500,000 gives "3,500,000". With "#,###", a total of 0
                // gives an empty string.
                gridMidView.Columns["SUM_TOTAL"].SummaryItem.DisplayFormat = (Convert.ToInt64(gridMainView.Columns["TOTAL_PAY"].SummaryItem.SummaryValue) + Convert.ToInt64 (gridMidView.GetRowCellValue (0, "SUM_TOTAL"))).ToString ("#,###");
                // With the Custom summary type the grid does not compute this footer itself, so it
                // shows the text set above.
                gridMidView.Columns["SUM_TOTAL"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            }
        }
        #endregion

        #region 그리드 소수점 뷰
        private void gridMidView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // In the middle grid every column but TITLE shows a "0" value as blank.
            if (e.Column.FieldName != "TITLE")
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()) && e.Value.ToString() == "0")
                {
                    e.DisplayText = "";
                }
            }
        }
        #endregion

        #region 그리드헤더 전체체크
        /// <summary>
        /// The CHECK column's caption records its state: ○ means not all checked and ◎ means all
        /// checked. Clicking the header flips every row and the caption together. Clicking a cell
        /// in that column toggles only that row.
        /// </summary>
        private void gridMainView_Click(object sender, EventArgs e)
        {
            GridHitInfo hitInfo;
            Point pt = gridMainView.GridControl.PointToClient(Control.MousePosition);
            hitInfo = gridMainView.CalcHitInfo(pt);

            // A negative RowHandle means the click did not land on a data row, for example on the
            // column header.
            if (hitInfo.Column != null && hitInfo.RowHandle < 0)
            {
                if (hitInfo.Column.Caption == "○")
                {
                    for (int i = 0; i < gridMainView.RowCount; i++)
                    {
                        gridMainView.SetRowCellValue(i, gridMainView.Columns["CHECK"], true);
                    }
                    hitInfo.Column.Caption = "◎";
                }
                else if (hitInfo.Column.Caption == "◎")
                {
                    for (int i = 0; i < gridMainView.RowCount; i++)
                    {
                        gridMainView.SetRowCellValue(i, gridMainView.Columns["CHECK"], false);
                    }
                    hitInfo.Column.Caption = "○";
                }
            }
            else if (hitInfo.Column != null && (hitInfo.Column.Caption == "○" || hitInfo.Column.Caption == "◎"))
            {
                // The cell value is compared with a boxed true. A null or DBNull value counts as
                // unchecked and becomes true.
                if ((gridMainView.GetRowCellValue(hitInfo.RowHandle, gridMainView.Columns["CHECK"])).Equals(true))
                    gridMainView.SetRowCellValue(hitInfo.RowHandle, gridMainView.Columns["CHECK"], false);
                else
                    gridMainView.SetRowCellValue(hitInfo.RowHandle, gridMainView.Columns["CHECK"], true);
            }
        }
        #endregion

        #region 바버튼 클릭
        private void barbtn_input_salry_user_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Show_INPUTUSER();
        }

        private void barbtn_input_salry_personal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Modi_Data();
        }
        /// <summary>
        /// Reloads the grid and then refreshes the point information.
        /// </summary>
        private void BarButtonReflash_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btn_search.PerformClick();
            Get_Point_Info(false);
        }

        private void BarButtonPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            print_fill();
        }

        /// <summary>
        /// Emails pay slips for the selected rows through Send_Mail_API, after checking points, the
        /// company email and each employee's email. When some rows were already sent, the user
        /// chooses whether to include them.
        /// </summary>
        private void BarButtonSendEmail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DataTable dt_mail_old = new DataTable();
                DataTable dt_grid = gridMain_DatTable(true);
                DataTable dt_new = dt_grid.Clone();

                // The API returns -1 for the point balance when no web ID is registered. In that
                // case the registration button is clicked instead of sending.
                int point = Convert.ToInt32(CallApiService.LoadUserPoint(clsEasyFax.WebID).MemberPoint);

                if (point == -1)
                {
                    btnRegisterWebid.PerformClick();
                    return;
                }
                else if (point < 50)
                {
                    MessageBox.Show("충전된 포인트를 모두 사용하셨습니다. '충전하기'를 눌러 충전 후 사용해주십시오.", "확인");
                    return;
                }


                // The company's own email from the Admin table must be set before anything is
                // sent.
                string member_email = DB_Admin.Value("select email from Admin");

                if (string.IsNullOrEmpty(member_email))
                {
                    MessageBox.Show("자사의 이메일을 등록 후 전송 하십시오.\r\n(기초자료 -> 자사정보등록)", "이메일 미등록");
                    return;
                }

                bool any_sent = false;


                if (dt_grid.Rows.Count == 0)
                {
                    MessageBox.Show("메일전송하실 사원을 선택 후 클릭하십시오.\r\n(등록된 사원이 없다면, 기초자료 -> 부서별사원등록 에서 사원을 등록하십시오.)", "확인");
                    return;
                }

                // 이메일이 있는 경우만 전송
                foreach (DataRow dr in dt_grid.Rows)
                {
                    // Element 23 of the employee record is used as the email. Rows whose email is
                    // blank or has no "@" are left out without a message.
                    string email = DBCONN_Helper.mdbconn.Db_user_load(Convert.ToInt32(dr["USERS_NUM"]))[23];
                    if (string.IsNullOrEmpty(email.Trim()) || (!email.Contains ("@")))
                    {
                    }
                    else
                    {
                        dt_new.ImportRow(dr);
                    }
                }

                // 재전송할 데이터가 있는지
                foreach (DataRow dr in dt_new.Rows)
                {
                    // A row whose MAIL_SEND_YN is "전송" (sent) means this send would charge points
                    // again for that employee.
                    if (dr["MAIL_SEND_YN"].ToString() == "전송") any_sent = true;
                }

                if (dt_new.Rows.Count == 0)
                {
                    MessageBox.Show("메일전송이 가능한 사원이 없습니다.\r\n전송하실 사원의 이메일을 확인하십시오.", "확인");
                    return;
                }

                if (any_sent)
                {
                    DialogResult dlg_result = MessageBox.Show(
                        "※전송된 사원이 포함되어 있습니다.\r\n\r\n"
                        + "'예(Y)' 를 클릭 시 전송된 사원도 포함되며 포인트가 다시 차감됩니다.\r\n"
                        + "'아니오(No)' 를 클릭 시 미전송된 사원만 전송됩니다.\r\n"
                        + "'취소' 를 클릭 시 전송을 취소합니다.\r\n"
                        + "\r\n" + date_search.DateTime.ToString("yyyy년 MM월") + " 급여명세서를 메일로 전송하시겠습니까?(건당 50포인트)\r\n※메일이 입력되어 있지 않은 사원은 전송되지 않습니다."
                        , "메일전송", MessageBoxButtons.YesNoCancel);

                    // Yes sends every row that has an email, including rows already sent. No sends
                    // only rows not yet sent. Cancel sends nothing.
                    if (dlg_result == DialogResult.Yes)
                    {                        
                        Send_Mail_API(dt_new);
                    }
                    else if (dlg_result == DialogResult.No)
                    {
                        // Only unsent rows go into dt_mail_old. If all chosen rows were already
                        // sent, the user is told and nothing is sent.
                        dt_mail_old = dt_new.Clone();

                        // 필터링
                        foreach (DataRow dr in dt_new.Rows)
                        {
                            if (dr["MAIL_SEND_YN"].ToString() == "전송")
                            {
                                
                            }
                            else
                            {
                                dt_mail_old.ImportRow(dr);
                            }
                        }

                        if (dt_mail_old.Rows.Count == 0)
                        {
                            MessageBox.Show("메일전송이 가능한 사원이 없습니다.\r\n미전송 사원을 선택하였는지 확인하십시오.", "확인");
                            return;
                        }
                        
                        Send_Mail_API(dt_mail_old);
                    }
                    else return;
                }
                else
                {
                    if (MessageBox.Show(
                       date_search.DateTime.ToString("yyyy년 MM월") + " 급여명세서를 메일로 전송하시겠습니까?(건당 50포인트)\r\n※메일이 입력되어 있지 않은 사원은 전송되지 않습니다."
                       , "메일전송", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Send_Mail_API(dt_new);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }

        }

        private void BarButtonPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Add_Payment();
        }

        private void BarButtonPaymentCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cancel_Payment();
        }

        private void BarButtonRateModi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the rate settings dialog and then shows the A rates from the first Admin row
            // as percentage labels. The labels are reloaded even when the dialog was cancelled.
            using (INPUTCONFIG config = new INPUTCONFIG(DBCONN_Helper.mdbconn, 10, 0, SelvaLin_Common.main))
            {
                config.ShowDialog(this);
                DBCONN_Helper.mdbconn.office_title = "급여설정";
                config.Dispose();

                DataTable dt_conf = DB_Admin.Select();

                if (dt_conf != null && dt_conf.Rows.Count > 0)
                {
                    lbl_rate_pension.Text = dt_conf.Rows[0]["rate_pension_A"].ToString()+"%";
                    lbl_rate_health.Text = dt_conf.Rows[0]["rate_health_A"].ToString() + "%";
                    lbl_rate_employ.Text = dt_conf.Rows[0]["rate_employ_A"].ToString() + "%";
                    lbl_rate_long.Text = dt_conf.Rows[0]["rate_long_A"].ToString() + "%";
                    lbl_rate_accident.Text = dt_conf.Rows[0]["rate_accident_A"].ToString() + "%";
                    lbl_rate_employ2.Text = dt_conf.Rows[0]["rate_employ2_A"].ToString() + "%";
                }

                // The salary list is searched again only when the dialog returned OK, so new rates
                // take effect in the grid.
                if (config.DialogResult == DialogResult.OK) btn_search.PerformClick();
            }
        }

        #endregion

        #region 팝업 메뉴 클릭
        /// <summary>
        /// Clears every CHECK and then checks the rows that match the menu item's name: unpaid,
        /// paid or all.
        /// </summary>
        private void ToolStrip_Menuitem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            DataTable dt_result = gridMain_DatTable(false);

            // 선택제거
            foreach (DataRow dr in dt_result.Rows)
            {
                dr["CHECK"] = false;
            }

            // "미지급" contains "지급", so the unpaid test has to come before the paid test; otherwise
            // unpaid items would take the paid branch.
            if (tsmi.Name.Contains("미지급"))
            {
                foreach (DataRow dr in dt_result.Rows)
                {
                    if (dr["payment_yn"].ToString() == "미지급")
                        dr["CHECK"] = true;
                }
            }

            else if (tsmi.Name.Contains("지급"))
            {
                foreach (DataRow dr in dt_result.Rows)
                {
                    if (dr["payment_yn"].ToString() == "지급")
                        dr["CHECK"] = true;
                }
            }
            else if (tsmi.Name.Contains("전체"))
            {
                foreach (DataRow dr in dt_result.Rows)
                {
                    dr["CHECK"] = true;
                }
                // Only the select-all branch sets the header to ◎. The other branches leave the
                // caption as it was.
                gridMainView.Columns["CHECK"].Caption = "◎";
            }
        }

        private void Menuitem_allcheck_cancel_Click(object sender, EventArgs e)
        {
            DataTable dt_result = gridMain_DatTable(false);

            foreach (DataRow dr in dt_result.Rows)
            {
                dr["CHECK"] = false;
            }
            // Puts the header back to ○ so the next header click selects all again.
            gridMainView.Columns["CHECK"].Caption = "○";
        }

        private void Menuitem_fix_Click(object sender, EventArgs e)
        {
            Modi_Data();
        }

        private void Menuitem_usersalary_fix_Click(object sender, EventArgs e)
        {
            Show_INPUTUSER();
        }

        private void Menuitem_payment_Click(object sender, EventArgs e)
        {
            Add_Payment();
        }

        private void Menuitem_payment_cancel_Click(object sender, EventArgs e)
        {
            Cancel_Payment();
        }
        #endregion

        #region 급여대장 조회
        /// <summary>
        /// Loads the chosen month unless it is more than two months ahead within the current year.
        /// If no loaded row has a non-zero BASE_PAY, the user is sent to enter base salary data.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {   
            // In March (month 3), choosing June gives 6 > 5, so it is rejected and the date goes
            // back to today, while May is allowed. Only a date in the current year is checked this
            // way.
            if (date_search.DateTime.Year == DateTime.Now.Year && date_search.DateTime.Month > DateTime.Now.Month + 2)
            {
                date_search.DateTime = DateTime.Now;
                MessageBox.Show("오늘로부터 두달이후 까지만 선택 가능합니다.", "확인");
            }
            else
            {
                Fill_Data();

                bool record = false;

                DataTable dt_data = gridMain_DatTable(false);
                foreach (DataRow dr in dt_data.Rows)
                {
                    // A single row with a non-zero BASE_PAY is enough. An empty grid leaves record
                    // false and also opens the input screen.
                    if (!Convert.ToInt64(dr["BASE_PAY"]).Equals(0L)) record = true;
                }

                if (!record)
                {
                    MessageBox.Show("급여정보가 등록된 사원이 존재하지 않습니다.\r\n사원의 급여정보를 등록하시려면 '기초정보등록' 버튼을 눌러주세요.\r\n(또는 오른쪽 마우스 클릭 -> '사원급여정보수정' 클릭)", "급여정보 미등록");
                    Show_INPUTUSER();
                }
            }
        }
        #endregion

        #region 입출금 전표 생성
        /// <summary>
        /// Creates deposit/withdrawal slips for the selected rows. A payment account must be chosen
        /// first, and Insert_InOuts decides which rows get slips and reports success as a bool.
        /// </summary>
        private void btn_inouts_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_pay_bank.Text.Trim()))
            {
                MessageBox.Show("상단의 지급계좌정보를 선택 후 입출금전표생성을 클릭하십시오.", "확인");
            }
            else
            {
                DataTable dt_grid = gridMain_DatTable(true);

                if (dt_grid.Rows.Count == 0)
                {
                    MessageBox.Show("항목을 선택 후 클릭하십시오.", "확인");
                }
                else
                {
                    if (MessageBox.Show("입출금전표를 생성하시겠습니까?\r\n※입출금전표는 선택된 목록 중 지급완료된 사원별로 생성합니다.", "입출금전표생성", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (Insert_InOuts(dt_grid))
                            MessageBox.Show("입출금 전표를 저장하였습니다. \r\n\r\n미지급인 경우는 입출금 전표를 생성하지 않습니다.", "확인");
                        else
                            MessageBox.Show("입출금 전표를 생성하지 못하였습니다.", "확인");
                    }
                }
            }
        }
        #endregion

        #region 비고, 제목, 내용 저장
        /// <summary>
        /// Saves the note, mail subject and mail body into the first row that Select_Oth returns
        /// for the chosen month. The confirmation is shown only when Update returns true.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            DataRow dr = DB_SALARY_LIST.Select_Oth(date_search.DateTime).Rows[0];
            dr["bigo"] = memo_bigo.EditValue.ToString ();
            dr["mail_subject"]  = memo_mail_subject.EditValue.ToString ();
            dr["mail_message"] = memo_mail_content.EditValue.ToString();
            if(DB_SALARY_LIST.Update(dr))
                MessageBox.Show(date_search.DateTime.ToString("yyyy년 MM월") + "급여대장의 내용이 저장되었습니다.", "확인");            
        }
        #endregion

        #region 포인트 확인
        private void btn_point_reflash_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 지급계좌선택
        /// <summary>
        /// Lets the user pick the account that salaries are paid from and saves its number in
        /// Admin.salary_bank_num. Nothing happens while main.running is set.
        /// </summary>
        private void btn_payment_bank_Click(object sender, EventArgs e)
        {
            string[] retValue = {"", "", "", ""};
            if (SelvaLin_Common.main.running)
            { }
            else
            {
                try
                {
                    MULTISEARCH dialog = new MULTISEARCH("계좌", "", DBCONN_Helper.mdbconn);
                    dialog.ShowDialog(this);
                    if (dialog.DialogResult == DialogResult.OK)
                    {                                                                                                                
                        retValue[0] = dialog.select_num;
                        retValue[1] = dialog.selectcode;
                        retValue[2] = dialog.selectname;
                        retValue[3] = dialog.selectinto;


                        // The text box shows the name and the extra detail joined together. The
                        // number is kept in Tag.
                        txt_pay_bank.Text = retValue[2] + retValue[3];
                        txt_pay_bank.Tag = retValue[0];

                        DataTable dt_admin = DB_Admin.Select();

                        if (dt_admin != null && dt_admin.Rows.Count > 0)
                        {
                            // Saving the number in the Admin row keeps the choice for later
                            // sessions.
                            dt_admin.Rows[0]["salary_bank_num"] = retValue[0];
                            DB_Admin.Update(dt_admin.Rows[0]);
                        }
                    }
                    dialog.Dispose();
                }
                catch (System.Exception ex)
                {
                    DBCONN_Helper.mdbconn.exception(ex.ToString());
                }
            }
        }
        #endregion

        #region 자사정보등록 이동
        /// <summary>
        /// Opens the company information menu. If a web ID exists afterwards, the button is hidden
        /// and the point information is refreshed.
        /// </summary>
        private void btnRegisterWebid_Click(object sender, EventArgs e)
        {
            SelvaLin_Common.main.Menu_click("자사정보등록");

            if (string.IsNullOrEmpty(clsEasyFax.WebID))
                btnRegisterWebid.Visible = true;
            else
            {
                btnRegisterWebid.Visible = false;
                Get_Point_Info(false);
            }
        }
        #endregion

        #region 폼 닫기 이벤트
        /// <summary>
        /// Saves the window geometry before the main form is told that this form is closing.
        /// </summary>
        private void frmSalary_FormClosing(object sender, FormClosingEventArgs e)
        {
            save_form();
            SelvaLin_Common.main.form_close(this.Handle);
        }
        #endregion

        /// <summary>
        /// Ctrl+P prints, Ctrl+R edits the focused row and Ctrl+F searches. Escape closes the form
        /// only when neither Ctrl nor Alt is held.
        /// </summary>
        private void frmSalary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.P)
                {
                    print_fill();
                }
                else if (e.KeyCode == Keys.R)
                {
                    Menuitem_fix_Click(sender, e);
                }
                else if (e.KeyCode == Keys.F)
                {
                    btn_search_Click(sender, e);
                }
            }
            else if (!e.Alt)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs the first search as soon as the form is shown, and then loads the point information
        /// with true; other calls pass false.
        /// </summary>
        private void frmSalary_Shown(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Enabled = true;
            btn_search.PerformClick();

            Get_Point_Info(true);
        }

        /// <summary>
        /// Draws the two-line loading message 18 pixels apart, at y = 10 and y = 28, 50 pixels in
        /// from the panel's left edge.
        /// </summary>
        private void Panel_wait_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Brush pincel = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            e.Graphics.DrawString("자료를 불러오는 중입니다.", this.Font, pincel, 50, 10);
            e.Graphics.DrawString("잠시만 기다려 주십시요...", this.Font, pincel, 50, 28);
        }
    }
}
