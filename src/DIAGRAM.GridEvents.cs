/*
 * Handles events for a DevExpress grid form and adds a customized find panel for grid views. Grid
 * events turn stored codes into display labels, sort rows with a row error to one end, and color
 * cells red for negative or low values; lookups read the form's `dt` table by data-source row
 * index. Keyboard shortcuts route to the search, help, close and menu actions. Failures in the key
 * handler go to a local routine that shows the message and appends it to an XML log file. The grid
 * view subclasses replace the default find panel, and the localizer overrides two captions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Shows the message first, then appends it to err.log next to the executable. The log is a
        /// DataSet serialized as XML, so the whole file is read, extended by one row and rewritten
        /// on each call. Any failure in showing or logging is swallowed.
        /// </summary>
        void exception(string ee)
        {
            try
            {

                MessageBox.Show(ee);
                System.Data.DataSet logset = new System.Data.DataSet();
                // The file is loaded only if it exists, so the first call starts from an empty
                // DataSet.
                if (new System.IO.FileInfo(Application.StartupPath + "\\err.log").Exists) logset.ReadXml(Application.StartupPath + "\\err.log");
                // The table and column are created when missing, so an empty or differently shaped
                // log file still accepts the new row.
                if (!logset.Tables.Contains("log")) logset.Tables.Add("log");
                if (!logset.Tables["log"].Columns.Contains("list")) logset.Tables["log"].Columns.Add("list");
                DataRow dr = logset.Tables["log"].NewRow();
                // Each entry is the current local time, a newline, then the message text.
                dr["list"] = System.DateTime.Now.ToString() + "\n" + ee;
                logset.Tables["log"].Rows.Add(dr);
                logset.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch { }
        }

        private void gviewMain_ColumnPositionChanged(object sender, EventArgs e)
        {
            ColumnSetVisible();
        }

        /// <summary>
        /// Replaces raw stored codes with readable labels for display only; the underlying values
        /// and sorting still use the codes.
        /// </summary>
        private void gviewMain_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {

            switch (e.Column.FieldName)
            {
                case "stat_code":
                    // Codes not listed, including an empty value, fall to the default label.
                    switch (e.Value.ToString())
                    {
                        case "01":
                            e.DisplayText = "접수대기";
                            break;
                        case "02":
                            // Code "02" depends on the row's tax_option: when it is "3", the same
                            // label as code "00" is shown. The row is read from `dt` by
                            // data-source index, and negative indexes are skipped.
                            if (e.ListSourceRowIndex >= 0 && dt.Rows[e.ListSourceRowIndex]["tax_option"].ToString() == "3")
                                e.DisplayText = "발행완료";
                            else
                                e.DisplayText = "국세청전송대기(접수확인)";
                            break;
                        case "03":
                            e.DisplayText = "접수거절";
                            break;
                        case "04":
                            e.DisplayText = "삭제";
                            break;
                        case "05":
                            e.DisplayText = "발행취소(예약발행취소)";
                            break;
                        case "06":
                            e.DisplayText = "결재대기";
                            break;
                        case "07":
                            e.DisplayText = "국세청처리중";
                            break;
                        case "08":
                            e.DisplayText = "역발행등록";
                            break;
                        case "09":
                            e.DisplayText = "임시저장";
                            break;
                        case "99":
                            e.DisplayText = "국세청오류";
                            break;
                        case "00":
                            e.DisplayText = "발행완료";
                            break;
                        case "66":
                            e.DisplayText = "예약발행";
                            break;
                        case "88":
                            e.DisplayText = "삭제";
                            break;
                        default:
                            e.DisplayText = "전송전";
                            break;
                    }
                    break;

                case "tax_option":

                    // The label comes from two fields. tax_option "3" picks one document kind and
                    // any other value picks the other. tax_option_sub "1" selects the amended
                    // variant of either kind.
                    if (e.Value.ToString()=="3")
                    {
                        if (e.ListSourceRowIndex >= 0 && dt.Rows[e.ListSourceRowIndex]["tax_option_sub"].ToString() == "1")
                        {
                            e.DisplayText = "수정계산서";
                        }
                        else
                        {
                            e.DisplayText = "계산서";
                        }
                    }
                    else
                    {
                        if (e.ListSourceRowIndex >= 0 && dt.Rows[e.ListSourceRowIndex]["tax_option_sub"].ToString() == "1")
                            e.DisplayText = "수정세금계산서";
                        else
                            e.DisplayText = "세금계산서";
                    }

                    break;

                case "sbill":

                    if (e.Value.ToString() == "0")
                        e.DisplayText = "전송전";
                    else
                        e.DisplayText = "전송완료";

                    break;

                case "company_state":

                    if (e.Value.ToString() == "0")
                        e.DisplayText = "미개봉";
                    else
                        e.DisplayText = "개봉완료";

                    break;

                case "pdate":

                    break;


            }

        }

        /// <summary>
        /// Rows whose DataRow has a non-empty RowError are compared specially. The result's sign is
        /// flipped with the sort order so that these rows keep their place at one end of the list
        /// whichever way the column is sorted. Other pairs are compared by content.
        /// </summary>
        private void gviewMain_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            try
            {
                if (gviewMain.GetDataRow(e.ListSourceRowIndex1) != null && gviewMain.GetDataRow(e.ListSourceRowIndex1).RowError != "")
                {
                    if (e.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                        e.Result = 1;
                    else
                        e.Result = -1;
                }
                else if (gviewMain.GetDataRow(e.ListSourceRowIndex2) != null && gviewMain.GetDataRow(e.ListSourceRowIndex2).RowError != "")
                {
                    if (e.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                        e.Result = -1;
                    else
                        e.Result = 1;
                }
                else
                {
                    // Right-aligned columns are treated as numeric. For example, "10" vs "9"
                    // compares as 10 > 9 numerically, whereas a string comparison would put "10"
                    // first.
                    if (e.Column.AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Far)
                        e.Result = Convert.ToDouble(e.Value1).CompareTo(Convert.ToDouble(e.Value2));
                    else
                        e.Result = e.Value1.ToString().CompareTo(e.Value2.ToString());
                }
                // Handled is set only when no exception occurred; if a conversion throws, the
                // grid's default comparison is used for that pair.
                e.Handled = true;
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        private void BarButtonView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            ((BarButtonItemLink)e.Link).ShowPopup();

        }

        private void BarButtonWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            gviewMain.BestFitColumns();
        }

        private void gviewMain_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Columns tagged with ToolTip "unit" turn red when the value, passed through
            // Dbconn.decom and converted to a double, is negative. Empty cells are skipped before
            // the conversion.
            if (e.Column.ToolTip == "unit" && e.CellValue.ToString() != "" && Convert.ToDouble(Dbconn.decom(e.CellValue.ToString())) < 0)
            {
                e.Appearance.ForeColor = Color.Red;
            }
            else if (type_sub == "재고현황" && e.Column.ToolTip == "units")
            {
                try
                {
                    // The data-source index is needed because RowHandle follows the sorted,
                    // filtered view, while `dt` is indexed in source order.
                    int srcIndex = gviewMain.GetDataSourceRowIndex(e.RowHandle);
                    // In this report mode, a "units" cell turns red when the row's remain value is
                    // below pright_unit. Rows with an empty pright_unit are left uncolored, and
                    // conversion errors are ignored by the catch below.
                    if (dt.Rows[srcIndex]["pright_unit"].ToString() != "" && Convert.ToDouble(Dbconn.decom(dt.Rows[srcIndex]["remain"].ToString())) < Convert.ToDouble(Dbconn.decom(dt.Rows[srcIndex]["pright_unit"].ToString())))
                        e.Appearance.ForeColor = Color.Red;
                }
                catch { }
            }
        }

        private void DIAGRAM_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+F runs the search. Other keys act only when neither Ctrl nor Alt is held,
                // so Alt combinations are never handled here.
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.F)
                    {
                        Button_1_search_Click(sender, e);
                    }
                }
                else if (e.Alt == false)
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", System.Windows.Forms.HelpNavigator.KeywordIndex, "보고서");

                    }
                    else if (e.KeyCode == Keys.Escape)//닫기
                    {
                        Close();
                    }
                    else if (e.KeyCode == Keys.F5)
                        Main.Menu_click("매출전표");
                    else if (e.KeyCode == Keys.F6)
                        Main.Menu_click("매입전표");
                    else if (e.KeyCode == Keys.F7)
                        Main.Menu_click("지급전표");
                    else if (e.KeyCode == Keys.F8)
                        Main.Menu_click("수금전표");
                    else if (e.KeyCode == Keys.F9)
                        Main.Menu_click("입출금전표");
                    else if (e.KeyCode == Keys.F2)
                    {
                        // F2 acts only while the quick button is visible, so the shortcut can't
                        // reach a hidden action.
                        if (Button_quick.Visible)
                            Button_quick_Click(sender, e);
                    }
                    else if (e.KeyCode == Keys.F3)//자동폭맟춤
                        BarButtonWidth_ItemClick(sender, new ItemClickEventArgs(null, null));
                }
            }catch(Exception ex){
                exception(ex.ToString());
            }
        }

        private void DIAGRAM_Load(object sender, EventArgs e)
        {
            
            // GridLocalizer.Active is a static setting, so it applies to every DevExpress grid in
            // the application, not just this form.
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new MyGridLocalizer();
            gviewMain.OptionsFind.FindMode = FindMode.Always;
            // The first flag makes the automatic search run only on the first Load. It also runs
            // only if the search button is enabled at that time.
            if (first)
            {
                first = false;
                if (Button_1_search.Enabled)
                {
                    Button_1_search_Click(sender, e);
                }
            }
        }

        private void Button_context_search_Click(object sender, EventArgs e)
        {
            // Checked takes the panel's visibility as read before the toggle below.
            btnContextSearch.Checked = gviewMain.IsFindPanelVisible;
            if (gviewMain.IsFindPanelVisible)
                gviewMain.HideFindPanel();
            else
                gviewMain.ShowFindPanel();
        }
        private void gridMain_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the button's top edge aligned with the grid's top; its horizontal position is
            // unchanged.
            btnContextSearch.Location = new System.Drawing.Point(btnContextSearch.Location.X, gridMain.Location.Y);
        }
    }

    /// <summary>
    /// Overrides the text for two numeric string ids and defers every other id to the base
    /// localizer. It takes effect once assigned to GridLocalizer.Active.
    /// </summary>
    public class MyGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId id)
        {
            if ((int)id == 168)
                return "검색";
            else if ((int)id == 169)
                return "초기화";
            else
                return base.GetLocalizedString(id);
        }
    }


    /// <summary>
    /// Gives the find panel a visible label and hides its close and clear buttons. With
    /// FindMode.Always, the panel then offers only the search box and its label.
    /// </summary>
    public class MyFindControl : FindControl
    {
        public MyFindControl(ColumnView view, object findPanelProperties) : base(view, findPanelProperties)
        {
            lciFind.Text = "     검색어:";
            lciFind.TextVisible = true;
            lciCloseButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciClearButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

    }


    /// <summary>
    /// Overriding CreateFindPanel is how the grid is made to build the customized find control
    /// instead of the default one; the banded view below does the same.
    /// </summary>
    public class MyGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        protected override DevExpress.XtraGrid.Controls.FindControl CreateFindPanel(object findPanelProperties)
        {
            return new MyFindControl(this, findPanelProperties);
        }
    }

    public class MyBandedGridView : DevExpress.XtraGrid.Views.BandedGrid.BandedGridView
    {
        protected override DevExpress.XtraGrid.Controls.FindControl CreateFindPanel(object findPanelProperties)
        {
            return new MyFindControl(this, findPanelProperties);
        }
    }
}
