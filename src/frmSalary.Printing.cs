/*
 * Handles the salary form's secondary events: cell tooltips on the summary grid gridMid that show
 * a figure next to the text of its formula, a month-only picker for date_search, printing of the
 * salary list and the personal payslip, a help link, band freezing on the main grid, and disposal.
 * The salary-list print copies the main and summary grid tables into one DataSet and dates the
 * report on the day number from DB_Admin.Select_Salary_Date within the searched month. The month
 * picker needs two handlers in order: date_search_Popup switches the calendar to its year view and
 * hooks MouseUp, then Calendar_MouseUp writes the clicked month back and closes the popup.
 */
#region 사용모듈
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using System.Web;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Controls;
using MySql.Data.MySqlClient;
using System.Dynamic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Globalization;
#endregion
namespace selvalin
{
    public partial class frmSalary : DevExpress.XtraEditors.XtraForm
    {
        //컬럼체크
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Any error while building the tip is logged through DBCONN_Helper.mdbconn.exception
            // instead of leaving the tooltip event.
            try
            {
                // Only gridMid gets tips here; other controls under this controller fall through
                // with no tooltip.
                if (e.SelectedControl != gridMid)
                    return;

                GridHitInfo info = gridMidView.CalcHitInfo(e.ControlMousePosition);


                // Hits on headers or empty space have no row or column, so no tip is shown.
                if (!info.InRow || info.Column == null)
                    return;
                SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
                args.Title.Text = "팁";
                DataRow drv = gridMidView.GetDataRow(info.RowHandle);
                // GetDataRow gives null for handles with no DataRow behind them, and those cells
                // get no tip.
                if (drv == null) return;

                // Cells are picked by fixed row handle plus caption or column handle, so
                // reordering gridMid's rows or columns changes which cells get tips; for row 0 the
                // figure is always field 7, whatever the hovered column's own index.
                if (info.RowHandle == 0 && info.Column.Caption =="산재보험")         
                {
                   
                    string Test = string.Format("산재보험 : {0:n0}\r\n계산법 : {1}", drv[7], "TRUNC(과세총액합계*산재보험요율/100,-1)");
                    args.Contents.Text = Test;
                }
                else if (info.RowHandle == 1 && info.Column.Caption == "고용보험")
                {
                  
                    string Test = string.Format("고용안정화 : {0:n0}\r\n계산법 : {1}", drv[6], "과세총액합계*고용안정화요율/100");
                    args.Contents.Text = Test;
                }
                else if (info.RowHandle == 3)
                {
                    // Example: on row 3, column handle 4 with caption A shows "A : " plus field 4,
                    // and the formula "A합계+A회사부담분"; {0:n0} adds thousands separators and drops
                    // decimals, so 1234567 shows as 1,234,567.
                    if (info.Column.ColumnHandle == 3 || info.Column.ColumnHandle == 4 || info.Column.ColumnHandle == 5 || info.Column.ColumnHandle == 7)
                    {
                        string Test = string.Format("{2} : {0:n0}\r\n계산법 : {1}", drv[info.Column.ColumnHandle], info.Column.Caption + "합계+"+info.Column.Caption+ "회사부담분", info.Column.Caption);
                        args.Contents.Text = Test;
                    }
                    else if (info.Column.ColumnHandle == 6)
                    {
                        // Handle 6 has a three-part formula, so it cannot use the generic two-part
                        // text above.
                        string Test = string.Format("고용보험 : {0:n0}\r\n계산법 : {1}", drv[6], "고용보험합계+고용보험회사부담분+고용안정화회사부담분");
                        args.Contents.Text = Test;
                    }
                    else return;
                }
                else if (info.RowHandle == 4)
                {
                    if (info.Column.ColumnHandle == 1 || info.Column.ColumnHandle == 2)
                    {
                        string Test = string.Format("{2} : {0:n0}\r\n계산법 : {1}", drv[info.Column.ColumnHandle], info.Column.Caption + "합계", info.Column.Caption);
                        args.Contents.Text = Test;
                    }
                    else return;
                }
                else
                {
                    // Every other cell returns before e.Info is set, which leaves the cell without
                    // a tooltip.
                    return;
                }
                e.Info = new DevExpress.Utils.ToolTipControlInfo();
                // The object key combines hit test, row handle and column handle, so the tooltip is
                // rebuilt when the mouse moves to another cell but is reused within the same cell.
                e.Info.Object = info.HitTest.ToString() + info.RowHandle.ToString() + ":" + info.Column.ColumnHandle.ToString();
                e.Info.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;

                // A new SuperToolTip is built on each call and filled from args, which holds the
                // title and the contents chosen above.
                e.Info.SuperTip = new SuperToolTip();

                e.Info.SuperTip.Setup(args);
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
         }
        private void date_search_Popup(object sender, EventArgs e)
        {
            // The popup window exists only once the popup opens, which is why the calendar is
            // reached here and not at form load.
            DateEdit de = sender as DateEdit;
            PopupDateEditForm pdef = (de as IPopupControl).PopupWindow as PopupDateEditForm;
            // The year view lists months, so the user picks a month rather than a day.
            pdef.Calendar.View = DevExpress.XtraEditors.Controls.DateEditCalendarViewType.YearInfo;
            // MouseUp is hooked on this calendar so that a click on a month can be caught in
            // Calendar_MouseUp.
            pdef.Calendar.MouseUp += Calendar_MouseUp;
        }
       
        void Calendar_MouseUp(object sender, MouseEventArgs e)
        {

            // Reads date_search's popup directly rather than using sender, so this handler serves
            // only that editor.
            PopupDateEditForm edit = (this.date_search as IPopupControl).PopupWindow as PopupDateEditForm;

            if (edit != null)
            {

                // Outside the year view the click is left to the calendar's normal handling.
                if (edit.Calendar.View == DevExpress.XtraEditors.Controls.DateEditCalendarViewType.YearInfo)
                {

                    CalendarHitInfo info = edit.Calendar.GetHitInfo(e);

                    // Only a click on a month cell sets the value: HitDate is that month's date,
                    // and closing the popup at once stops the calendar from drilling down to days.
                    if (info.InfoType == CalendarHitInfoType.MonthNumber)
                    {

                        DayNumberCellInfo cell = info.HitObject as
                          DayNumberCellInfo;

                        DateTime today = DateTime.Now;

                        date_search.EditValue = info.HitDate;


                        edit.ClosePopup();
                    }
                }
            }

        }
        #region 출력물 & 리포트
        private void PopBtnSalaryPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataSet ds = new DataSet();
            DataTable dtMain = gridMain_DatTable(false);
            DataTable dtThree = gridMid.DataSource as DataTable;
            
            try
            {
                // With no rows in the main grid, a message is shown and no report is built.
                if (dtMain.Rows.Count == 0)
                {
                    MessageBox.Show("인쇄할 항목을 추가 후 클릭하십시오.\r\n기초자료-부서별사원등록에서 사원을 등록하십시오.", "확인");
                    return;
                }
                // Merge copies rows into freshly added tables; a DataTable can belong to only one
                // DataSet, so copying avoids taking the grid tables away from their owners, and
                // the report sees them under these two names.
                ds.Tables.Add("salary_personal");

                ds.Tables["salary_personal"].Merge(dtMain);
                ds.Tables.Add("salary_sum");
                ds.Tables["salary_sum"].Merge(dtThree);



                int paydate =DB_Admin.Select_Salary_Date();

                // Clamps the day to the searched month's length, for example 31 in a 30-day month
                // becomes 30, so the DateTime constructor below does not throw
                // ArgumentOutOfRangeException.
                if (DateTime.DaysInMonth(date_search.DateTime.Year, date_search.DateTime.Month) < paydate)
                {
                    paydate = DateTime.DaysInMonth(date_search.DateTime.Year, date_search.DateTime.Month);

                }
              
                DateTime Date = new DateTime(date_search.DateTime.Year, date_search.DateTime.Month, paydate);
              
                rptSalaryList report = new rptSalaryList(Date);
                // When chkBigo is unchecked, the report's xrTableBigo is hidden.
                if (chkBigo.Checked == false) report.xrTableBigo.Visible = false;
                report.DataSource = ds;


                // The using block disposes the print dialog after the modal ShowDialog returns.
                using (Print_diagram p = new Print_diagram(report, "급여대장", false))
                {
                    p.ShowDialog(this);
                }
            }
            catch (Exception erry)
            {
                // Errors from building or showing the report are logged through
                // SelvaLin_Common.exception.
                SelvaLin_Common.exception(erry.ToString());
            }
        }
        private void PopBtnSalaryPersonalPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A null report is treated as nothing selected, and the user is told to select first.
            XtraReport report = Get_rptSalary_Personal();
            if (report == null)
            {
                MessageBox.Show("인쇄할 항목을 선택 후 클릭하십시오.", "확인");
                return;
            }
            using (Print_diagram p = new Print_diagram(report, "급여명세서", false))
            {
                p.ShowDialog(this);
            }

        }
        #endregion

        #region 기타
        private void linkLbl_charge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The page path is appended to CallApiService.strHomeUrl and handed to explorer.exe to
            // open.
            Process.Start("explorer.exe", CallApiService.strHomeUrl + "/board/bbs/program_point_link.php");
        }
        private void radioGridBandFix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index fixes the bands from gridBand1 up to a further band: 0 fixes bands 1 to
            // 6, 1 fixes 1 to 7, 2 fixes all eight; any other index leaves the bands as they are.
            if (radioGridBandFix.SelectedIndex == 0)
            {
                this.gridBand1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand5.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand6.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand7.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
                this.gridBand8.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
            }
            if (radioGridBandFix.SelectedIndex == 1)
            {
                this.gridBand1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand5.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand6.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand7.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand8.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
            }
            if (radioGridBandFix.SelectedIndex == 2)
            {
                this.gridBand1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand5.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand6.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand7.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.gridBand8.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
            // Sets the horizontal scroll offset to 1 after the fixed set changes.
            gridMainView.LeftCoord = 1;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only when disposing is true, meaning a call
            // from Dispose rather than from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
