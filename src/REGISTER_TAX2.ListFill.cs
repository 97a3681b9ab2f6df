/*
 * Fills and refreshes the form's document grid for the chosen type, then filters, reconciles and
 * prints what it shows. Columns and matching check items in the Context_view popup menu are built
 * from the rows of ds.Tables[xml_type], and each row supplies a caption, width, alignment and
 * visibility. fill_data calls xml_load to fetch dt_data from Dbconn for the date range and type,
 * updates statuses from Dbbill results, binds each grid column to a dt_data column and restores
 * visibility. fill_tax turns the checkbox groups into one filter expression on the grid.
 * Fill_listview must run before fill_data, because fill_data sets FieldName on columns it expects
 * at index i+1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Net.Sockets;

using System.Management;

using System.Security.Cryptography.X509Certificates;



using System.Xml.Xsl;


using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;


namespace selvalin
{
    public partial class REGISTER_TAX2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region 기본 function
        /// <summary>
        /// Walks every control under parent, depth first. Buttons get FlatStyle.System unless their
        /// name is one of the listed exceptions, labels get it unless their name starts with "el",
        /// and every CheckEdit is set checked. Any exception is passed to Dbconn.exception and ends
        /// the whole walk, including a label name shorter than two characters, where Substring
        /// throws.
        /// </summary>
        private void style(Control parent)
        {
            try
            {
                foreach (Control cont in parent.Controls)
                {
                    Button btn = cont as Button;
                    GroupBox grp = cont as GroupBox;
                    Label lab = cont as Label;
                    DevExpress.XtraEditors.CheckEdit chk = cont as DevExpress.XtraEditors.CheckEdit;

                    if (btn != null)
                    {
                        if (btn.Name == "Button_search_office")
                        {
                        }
                        else if (btn.Name == "Button_search_user" || btn.Name == "button2" || btn.Name == "button3" || btn.Name == "button1")
                        {
                        }
                        else
                            btn.FlatStyle = FlatStyle.System;
                    }

                    else if (lab != null)
                    {
                        if (lab.Name.Substring(0, 2) != "el")
                            lab.FlatStyle = FlatStyle.System;
                    }
                    else if (chk != null)
                        chk.Checked = true;
                    // Recurses into every control, not only group boxes, so controls nested in any
                    // container are reached.
                    style(cont);
                }
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
        }

        /// <summary>
        /// Returns false when Dbconn.can_open(id, group, type) returns true (after showing the
        /// message box), and also when that call throws. Returns true only when it returns false.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, group, type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한",
                        MessageBoxButtons.OK,MessageBoxIcon.Information);
                    return false;
                }

            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
                return false;
            }
            return true;
        }
        #endregion

        #region ListView 정의
        /// <summary>
        /// Rebuilds the grid columns from the rows of ds.Tables[xml_type], one "column_" + i per
        /// row. It adds a menu check item per row only until the menu holds as many links as the
        /// table has rows. An exception, such as a non-numeric width, is reported, and the columns
        /// added before it stay in place.
        /// </summary>
        private void Fill_listview()
        {
            int i = 0;
            try
            {
                // Runs from the last index down to 2, so RemoveAt never shifts a column that is
                // still to be visited. Columns 0 and 1, and any column bound to "checks", are
                // kept.
                for (int m = gviewMain.Columns.Count - 1; m > 1; m--)
                {
                    if (gviewMain.Columns[m].FieldName != "checks") gviewMain.Columns.RemoveAt(m);
                }
                DataTable dt = ds.Tables[xml_type];

              

                for (i = 0; i < dt.Rows.Count; i++)
                {

                    // Both tests compare the link count with the same table's row count. With 5
                    // rows and an empty menu, iterations 0 to 4 each add one item and the count
                    // reaches 5; a second call then adds none, so the menu gets no duplicates.
                    if (ds.Tables[xml_type].Rows.Count != Context_view.LinksPersistInfo.Count)
                    {
                        if (dt.Rows.Count != Context_view.LinksPersistInfo.Count)
                        {
                            DevExpress.XtraBars.BarCheckItem item = new BarCheckItem(barManager1);


                            // A stored visible of "-1" starts the item unchecked, and any other
                            // value starts it checked.
                            if (dt.Rows[i]["visible"].ToString() == "-1") item.Checked = false;
                            else item.Checked = true;

                            item.Caption = dt.Rows[i]["item"].ToString();
                            item.ItemClick += new ItemClickEventHandler(showitem_Click);

                            Context_view.LinksPersistInfo.Add(new LinkPersistInfo(item));
                        }
                    }



                    // The visible string becomes the column's VisibleIndex in AddColumn, so "-1"
                    // adds the column hidden.
                    gviewMain.Columns.Add( AddColumn("column_" + i, dt.Rows[i]["item"].ToString(), Convert.ToInt32(dt.Rows[i]["width"].ToString()), dt.Rows[i]["align"].ToString(), dt.Rows[i]["visible"].ToString(), ColumnSort));

                }

            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
        }
       

        /// <summary>
        /// Builds a column that cannot be edited, focused or filtered, with a centered header. Cell
        /// alignment follows strAlign, and any value other than "left", "right" or "center" leaves
        /// the grid's default. A non-numeric visible makes Convert.ToInt32 throw, which the
        /// caller's catch reports.
        /// </summary>
        private GridColumn AddColumn(string strName, string strCaption, int intWidth, string strAlign, string visible, bool sort)
        {
            GridColumn column = new GridColumn();

            column.AppearanceCell.Font = new Font("굴림", 9, FontStyle.Regular);
            column.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);

            // The chained assignment sets all four Use flags to true. Without them the fonts and
            // text options set here would not be applied.
            column.AppearanceHeader.Options.UseTextOptions = column.AppearanceCell.Options.UseTextOptions = column.AppearanceHeader.Options.UseFont = column.AppearanceCell.Options.UseFont = true;

            column.OptionsColumn.AllowEdit = column.OptionsColumn.AllowFocus = column.OptionsFilter.AllowAutoFilter = column.OptionsFilter.AllowFilter = false;


            column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            switch (strAlign)
            {
                case "left":
                    column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "right":
                    // Right-aligned columns are also shown as grouped integers: a value of 1234567
                    // displays as "1,234,567".
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    column.DisplayFormat.FormatString = "{0:#,##0}";
                    column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    break;
                case "center":
                    column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    break;
            }
            column.Caption = strCaption;
            column.Name = strName;
            column.Width = intWidth;
            // Custom mode leaves the ordering to the grid's custom-sort handling instead of plain
            // value comparison.
            if (sort) { column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom; column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True; }
            else { column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False; }
            column.VisibleIndex = Convert.ToInt32(visible);

            return column;
        }

        #endregion

       

        private void chkState_CheckedChanged(object sender, EventArgs e)
        {
            // Any state checkbox change reapplies the filter with the checkbox groups taken into
            // account.
            fill_tax(true);
        }

        /// <summary>
        /// Copies the given rows into a new table with the schema of the first row's table. Each
        /// row gets a cloned ItemArray, so the new rows do not share the source's value array. An
        /// empty array returns null, not an empty table.
        /// </summary>
        private DataTable ConvertToDataTable( DataRow[] dRows)
        {
            DataTable dTable;
            if (dRows.Length > 0)
            {
                dTable = dRows[0].Table.Clone();
            }
            else return null;
            foreach (DataRow dr in dRows)
            {
                DataRow tRow = dTable.NewRow();
                tRow.ItemArray = (object[])dr.ItemArray.Clone();
                dTable.Rows.Add(tRow);
            }
            return dTable;
        }

        /// <summary>
        /// Builds a DataColumn-style expression from four checkbox groups. Checked boxes in the
        /// same group are joined with OR, and the groups are joined with AND. A group with no
        /// checked box adds nothing and so does not restrict the rows. With IsFillter false, the
        /// groups are skipped and only the base expression is used.
        /// </summary>
        private void fill_tax(bool IsFillter = false)
        {
            try
            {
                string filter = "1=1 ";
                string filter1 = "";
                string filter10 = "";
                string filter11 = "";
                string filter12 = "";


                if (IsFillter)
                {
                    if (chkTypeNor.Checked)
                    {
                        // The first term of a group opens " AND (" and later terms are prefixed
                        // with " OR ". The first term carries no inner parentheses, but AND binds
                        // tighter than OR, so the grouping holds.
                        filter10 += " AND ( [tax_option]<>3 AND [tax_option_sub]=0 ";
                    }

                    if (chkTypeNorRe.Checked)
                    {
                        filter10 += filter10 == "" ? " AND (" : " OR ";
                        filter10 += " ([tax_option]<>3 AND [tax_option_sub]=1) ";
                    }

                    if (chkTypeZero.Checked)
                    {
                        filter10 += filter10 == "" ? " AND (" : " OR ";
                        filter10 += " ([tax_option]=3 AND [tax_option_sub]=0) ";
                    }

                    if (chkTypeZeroRe.Checked)
                    {
                        filter10 += filter10 == "" ? " AND (" : " OR ";
                        filter10 += " ([tax_option]=3 AND [tax_option_sub]=1) ";
                    }



                    // The closing parenthesis is appended only when the group produced a term.
                    // With Nor and Zero checked, this gives "AND ( [tax_option]<>3 AND
                    // [tax_option_sub]=0 OR ([tax_option]=3 AND [tax_option_sub]=0) )".
                    filter += filter10 == "" ? "" : filter10 + ") ";


                    if (chkTaxNormal.Checked)
                    {
                        filter11 += " AND ( [tax_option]<>4 ";
                    }

                    if (chkTaxSmall.Checked)
                    {
                        filter11 += filter11 == "" ? " AND (" : " OR ";
                        filter11 += " [tax_option]=4 ";
                    }


                    filter += filter11 == "" ? "" : filter11 + ") ";

                    if (chkStateNo.Checked)
                    {
                        filter12 += " AND ( [issu_seqno] is null ";
                    }

                    if (chkStateProcess.Checked)
                    {
                        filter12 += filter12 == "" ? " AND (" : " OR ";
                        filter12 += " [stat_code] in ('01','02', 06, '07') ";
                    }
                    if (chkStateSend.Checked)
                    {
                        filter12 += filter12 == "" ? " AND (" : " OR ";
                        filter12 += " [stat_code] = '00' ";
                    }
                    if (chkStateError.Checked)
                    {
                        filter12 += filter12 == "" ? " AND (" : " OR ";
                        filter12 += " [stat_code] in ('03', '04', '05', '88', '99') ";
                    }


                    filter += filter12 == "" ? "" : filter12 + ") ";


                    if (chkOfficeNo.Checked)
                    {
                        filter1 += " AND ( [company_state]=0 ";
                    }
                    if (chkOfficeOpen.Checked)
                    {
                        filter1 += filter1 == "" ? " AND (" : " OR ";
                        filter1 += " [company_state]=1 ";
                    }


                    filter += filter1 == "" ? "" : filter1 + ") ";

                   
                }

                gridMain.DataSource = dt_data;
                // Clears the previous filter first, so conditions from an earlier call do not
                // stack with the new one.
                gviewMain.ActiveFilter.Clear();
                GridView view = gviewMain as GridView;
                // The whole expression is attached as a custom filter string on the "num" column,
                // so it filters all rows, not just that column.
                if(filter!="1=1")view.ActiveFilter.Add(view.Columns["num"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo(filter, ""));

             
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
        }

        #region ColumnSet
        /// <summary>
        /// Applies the stored visibility from row i to grid column i + 1 for each menu link. The
        /// offset is there because column 0 is not one of the table-driven columns.
        /// </summary>
        private void ColumnGetVisible()
        {
            DevExpress.XtraBars.BarCheckItem item;
            for (int i = 0; i < Context_view.LinksPersistInfo.Count; i++)
            {
                item = Context_view.LinksPersistInfo[i].Item as BarCheckItem;
                gviewMain.Columns[i + 1].VisibleIndex = Convert.ToInt32(ds.Tables[xml_type].Rows[i]["visible"].ToString());
            }
        }
        /// <summary>
        /// Writes visibility back into the table. A checked item stores the column's VisibleIndex +
        /// 1 and an unchecked one stores -1, which Fill_listview later reads as unchecked.
        /// </summary>
        private void ColumnSetVisible()
        {
            DevExpress.XtraBars.BarCheckItem item;
            for (int i = 0; i < ds.Tables[xml_type].Rows.Count; i++)
            {
                item = Context_view.LinksPersistInfo[i].Item as BarCheckItem;
                if (item.Checked) ds.Tables[xml_type].Rows[i]["visible"] = gviewMain.Columns[i].VisibleIndex + 1;
                else ds.Tables[xml_type].Rows[i]["visible"] = -1;
            }

        }
        #endregion
      

        #region 자료 msg조회
        /// <summary>
        /// Fetches remote statuses for the date range as yyyyMMdd, passing "1" when type begins
        /// with "매출" and "2" otherwise. Each remote row is matched to dt_data rows by a non-empty
        /// ISSU_ID.
        /// </summary>
        private void check_tax_state()
        {


            DataTable dt = Dbbill.FillTaxState(Datetime_start.DateTime.ToString("yyyyMMdd"), Datetime_end.DateTime.ToString("yyyyMMdd"), type.Substring(0, 2) == "매출" ? "1" : "2");
            foreach (DataRow drv in dt.Rows)
            {

                foreach (DataRow dri in dt_data.Rows)
                {
                  

                    if (dri["ISSU_ID"].ToString() != "" && dri["ISSU_ID"].ToString() == drv["ISSU_ID"].ToString())
                    {

                        // Any error code other than empty or "000000" is stored as "message(code)"
                        // in err_msg.
                        if (drv["ERR_CD"].ToString() != "" && drv["ERR_CD"].ToString() != "000000")
                        {
                            dri["err_msg"] = drv["ERR_MSG"] + "(" + drv["ERR_CD"] + ")";
                        }

                        // Persists the row when the status differs, or when RCV_VIEW_YN is "Y"
                        // while company_state is still "0". An empty remote STAT_CODE keeps the
                        // local code but still triggers the update call. The break then stops
                        // scanning dt_data for this remote row.
                        if (dri["stat_code"].ToString() != drv["STAT_CODE"].ToString() || ((drv["RCV_VIEW_YN"].ToString() == "Y") && dri["company_state"].ToString() == "0"))
                        {
                            if (drv["STAT_CODE"].ToString() != "") dri["stat_code"] = drv["STAT_CODE"];
                            Dbconn.new_tax_state_update(dri["issu_seqno"].ToString(), dri["stat_code"].ToString(), drv["RCV_VIEW_YN"].ToString());
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same reconciliation for the other document type, with one extra step. Before matching, a
        /// dt_data row whose issu_seqno equals the remote ERP_SEQ and whose issu_id is empty gets
        /// TRANS_STAT_SEQ saved through Dbconn.
        /// </summary>
        private void check_tran_state()
        {


            DataTable dt = Dbbill.FillTranState(Datetime_start.DateTime.ToString("yyyyMMdd"), Datetime_end.DateTime.ToString("yyyyMMdd"));
            foreach (DataRow drv in dt.Rows)
            {

                foreach (DataRow dri in dt_data.Rows)
                {
                    if (dri["issu_seqno"].ToString() == drv["ERP_SEQ"].ToString() && drv["TRANS_STAT_SEQ"].ToString() != "")
                    {
                        // Only the database is updated here; the in-memory issu_id stays empty.
                        // The status check below therefore skips this row until the list is loaded
                        // again.
                        if (dri["issu_id"].ToString() == "") Dbconn.new_tran_seq_id_update(dri["issu_seqno"].ToString(), drv["TRANS_STAT_SEQ"].ToString());
                    }


                    if (dri["issu_id"].ToString() != "" && dri["issu_id"].ToString() == drv["TRANS_STAT_SEQ"].ToString())
                    {

                        if (drv["ERR_CD"].ToString() != "" && drv["ERR_CD"].ToString() != "000000")
                        {
                            dri["err_msg"] = drv["ERR_MSG"] + "(" + drv["ERR_CD"] + ")";
                        }

                        if (dri["stat_code"].ToString() != drv["STAT_CODE"].ToString() || ((drv["RCV_VIEW_YN"].ToString() == "Y") && dri["company_state"].ToString() == "0"))
                        {
                            if (drv["STAT_CODE"].ToString() != "") dri["stat_code"] = drv["STAT_CODE"];
                            Dbconn.new_tran_state_update(dri["issu_id"].ToString(), dri["stat_code"].ToString(), drv["RCV_VIEW_YN"].ToString());
                            break;
                        }
                    }
                }
            }

        }
        #endregion

        #region 전역변수
        /// <summary>
        /// Loads dt_data for the current type and date range. The dates are formatted with "u" and
        /// cut to their first 10 characters, which gives "yyyy-MM-dd". A type not listed here
        /// leaves dt_data as it was.
        /// </summary>
        private void xml_load()
        {
            try
            {
                if (type == "매출세금계산서" || type == "매입세금계산서")
                {
                    if (type == "매출세금계산서") dt_data = Dbconn.new_tax_load_list(Datetime_start.DateTime.ToString("u").Substring(0, 10), Datetime_end.DateTime.ToString("u").Substring(0, 10), "매출", o_num);
                    else dt_data = Dbconn.new_tax_load_list(Datetime_start.DateTime.ToString("u").Substring(0, 10), Datetime_end.DateTime.ToString("u").Substring(0, 10), "매입", o_num);

                    // Status reconciliation runs before the counts below, so the captions reflect
                    // any stat_code values it changed.
                    check_tax_state();
                    // Each checkbox caption becomes its ToolTip followed by the number of dt_data
                    // rows matching the same predicate fill_tax uses for that box.
                    chkTypeNor.Text = chkTypeNor.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option<>3 AND tax_option_sub=0").Length.ToString(), true) + ")";
                    chkTypeNorRe.Text = chkTypeNorRe.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option<>3 AND tax_option_sub=1").Length.ToString(), true) + ")";
                    chkTypeZero.Text = chkTypeZero.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option=3 AND tax_option_sub=0").Length.ToString(), true) + ")";
                    chkTypeZeroRe.Text = chkTypeZeroRe.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option=3 AND tax_option_sub=1").Length.ToString(), true) + ")";
                    chkTaxNormal.Text = chkTaxNormal.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option<>4").Length.ToString(), true) + ")";
                    chkTaxSmall.Text = chkTaxSmall.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option=4").Length.ToString(), true) + ")";
                    chkStateNo.Text = chkStateNo.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("issu_seqno is null").Length.ToString(), true) + ")";
                    chkStateProcess.Text = chkStateProcess.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("stat_code in ('01','02', 06, '07')").Length.ToString(), true) + ")";
                    chkStateSend.Text = chkStateSend.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("stat_code='00'").Length.ToString(), true) + ")";
                    chkStateError.Text = chkStateError.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("stat_code in ('03', '04', '05', '88', '99')").Length.ToString(), true) + ")";
                    chkOfficeNo.Text = chkOfficeNo.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("company_state=0").Length.ToString(), true) + ")";
                    chkOfficeOpen.Text = chkOfficeOpen.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("company_state=1").Length.ToString(), true) + ")";
                }
                else if (type == "거래명세서관리")
                {
                    dt_data = Dbconn.tran_load_list(Datetime_start.DateTime.ToString("u").Substring(0, 10), Datetime_end.DateTime.ToString("u").Substring(0, 10), Textbox_01.Text);

                    check_tran_state();
                }
                else if (type == "견적서관리")
                {
                    dt_data = Dbconn.ord_load_list(Datetime_start.DateTime.ToString("u").Substring(0, 10), Datetime_end.DateTime.ToString("u").Substring(0, 10), 1, o_num);
                }
                else if (type == "발주서관리")
                {
                    dt_data = Dbconn.ord_load_list(Datetime_start.DateTime.ToString("u").Substring(0, 10), Datetime_end.DateTime.ToString("u").Substring(0, 10), 2, o_num);
                }
                else if (type == "미발행 매출리스트")
                {
                    dt_data = Dbconn.new_tax_notpublish_list(Datetime_start.DateTime.ToString("u").Substring(0, 10), Datetime_end.DateTime.ToString("u").Substring(0, 10), o_num);
                }


            }

            catch (Exception e)
            {
                Dbconn.exception(e.ToString());

            }
        }
        #endregion

        #region 데이터보기/출력/발행

        /// <summary>
        /// Reloads the data, then calls point_reflash with -1.
        /// </summary>
        private void Button_ok_Click(object sender, System.EventArgs e)
        {
            fill_data();
            point_reflash(-1);
        }

        /// <summary>
        /// Updates the account id and remaining-count labels and intLeftCount from Dbbill. It
        /// returns false when fewer than 1 send remains (with a message only if ShowMessage), when
        /// the call throws (silently), or for any other type. For "매출세금계산서", element 0 is the id
        /// and element 3 the remaining count; a cnt[3] of "0" shows "0건" and returns false.
        /// </summary>
        public bool check_count(bool ShowMessage) // 월별건수 체크
        {
            if (type == "매출세금계산서")
            {
                try
                {
                    string[] cnt = Dbbill.checkCount();

                    lblEtaxId.Text = cnt[0];
                    intLeftCount = Convert.ToInt32(cnt[3]);
                    lblEtaxCount.ToolTip = cnt[3];
                    lblEtaxCount.Text = cnt[3] + "건";

                    if (intLeftCount < 1)
                    {
                        if (ShowMessage) MessageBox.Show("충전된 전송량을 모두 사용하셨거나 기간이 만료되었습니다. 다시 충전후 시도해 주시기 바랍니다.");
                        return false;
                    }

                    return true;
                }
                catch 
                {
                    return false; 
                }
            }
            else if (type == "거래명세서관리")
            {
                try
                {
                    int lft_count = Dbbill.TrancheckCount(strWebId);

                    lblEtaxId.Text = strWebId;
                    intLeftCount = lft_count;
                    lblEtaxCount.ToolTip = lft_count.ToString();
                    lblEtaxCount.Text = lft_count.ToString() + "건";

                    if (intLeftCount < 1)
                    {
                        if (ShowMessage) MessageBox.Show("충전된 전송량을 모두 사용하셨거나 기간이 만료되었습니다. 다시 충전후 시도해 주시기 바랍니다.");
                        return false;
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
        //데이터 전달
        public void fill_data()
        {
            try
            {
                // The wait panel is hidden and Main.running is reset after the try block, so this
                // also happens when loading fails.
                show_wait();
                xml_load();


                // Binds grid column i + 1 for each configured row. For "견적서관리" and "발주서관리" it
                // takes dt_data column i, and for other types dt_data column i + 1, which skips
                // dt_data's first column. A dt_data with too few columns throws, and the exception
                // is reported.
                for (int i = 0; i < ds.Tables[xml_type].Rows.Count; i++)
                {
                    if (xml_type == "견적서관리" || xml_type == "발주서관리")
                        gviewMain.Columns[i + 1].FieldName = dt_data.Columns[i].ColumnName;
                    else
                        gviewMain.Columns[i + 1].FieldName = dt_data.Columns[i + 1].ColumnName;
                   
                }
                gridMain.DataSource = dt_data;
                // Visibility is restored after binding, because Fill_listview created the columns
                // and FieldName was only set above.
                ColumnGetVisible();
               
            }

            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
            Panel_wait.Visible=false;

            Main.running = false;
        }

        private void Button_cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        private void new_print_fill()
        {
            // Does nothing when no row is focused.
            if (gviewMain.GetFocusedDataSourceRowIndex() == -1) return;
            try
            {
                using (Print_tax print_dlg = new Print_tax(Main))
                {
                    show_wait();

                    // This local ds shadows the field of the same name, so the column-definition
                    // tables are not touched.
                    DataSet ds = null;

                    ds = new DataSet("print");

                    DataTable dt_other = new DataTable("other");
                    DataTable dt_data = new DataTable("datas");
                    DataTable dt_line = new DataTable("checklist");
                    DataTable dt_user = new DataTable("users");

                    DataTable dt_user2 = new DataTable("users2");
                    DataTable dt_data2 = new DataTable("datas1");

                    DataRow dr = gviewMain.GetFocusedDataRow();




                    // The focused row's first column must parse as an integer. Row 0 of the result
                    // is used throughout, so an empty result throws, and the exception is
                    // reported.
                    DataTable bil_temp = Dbconn.Db_tax_load(Convert.ToInt32(dr[0].ToString()));


                    dt_user = Dbconn.Crystal_member_new(Convert.ToInt32(gviewMain.GetFocusedDataRow()["num"].ToString()));





                    // 세금계산서 출력
                    dt_other.Columns.Add("year");
                    dt_other.Columns.Add("month");
                    dt_other.Columns.Add("day");
                    dt_other.Columns.Add("tran_number");


                    DataRow add1 = dt_other.NewRow();

                    // Normalizes pdate to "yyyy-MM-dd" so that the fixed slices (0,4), (5,2) and
                    // (8,2) below give year, month and day.
                    bil_temp.Rows[0]["pdate"] = (Convert.ToDateTime(bil_temp.Rows[0]["pdate"].ToString())).ToString("u").Substring(0, 10);

                    add1["year"] = bil_temp.Rows[0]["pdate"].ToString().Substring(0, 4);
                    add1["month"] = bil_temp.Rows[0]["pdate"].ToString().Substring(5, 2);
                    add1["day"] = bil_temp.Rows[0]["pdate"].ToString().Substring(8, 2);
                    add1["tran_number"] = bil_temp.Rows[0]["tax_number"].ToString();

                    dt_other.Rows.Add(add1);



                    // 출력 수불내용란 저장
                    dt_data2 = Dbconn.Make_datas();

                    // Row 0 of the table from Make_datas is filled, so that table must already
                    // contain a row.
                    dt_data2.Rows[0]["sum_supply"] = bil_temp.Rows[0]["supply_price"];
                    dt_data2.Rows[0]["sum_tex"] = com_clong(bil_temp.Rows[0]["tax_price"].ToString(), false);
                    dt_data2.Rows[0]["tex_total"] = com_clong(bil_temp.Rows[0]["total_price"].ToString(), true);

                    // A pay_type of "1" prints "영수", and any other value prints "청구".
                    if (bil_temp.Rows[0]["pay_type"].ToString() == "1") dt_data2.Rows[0]["etc"] = "영수"; else dt_data2.Rows[0]["etc"] = "청구";



                    dt_data2.Rows[0]["memos"] = bil_temp.Rows[0]["memos"];
                    // Four item lines, suffixes 0 to 3, are copied field by field with the same
                    // formatting; a fifth line would need its own block.
                    dt_data2.Rows[0]["month_0"] = bil_temp.Rows[0]["month_0"];
                    dt_data2.Rows[0]["day_0"] = bil_temp.Rows[0]["day_0"];
                    dt_data2.Rows[0]["product_0"] = bil_temp.Rows[0]["product_0"];
                    dt_data2.Rows[0]["unit_0"] = com(bil_temp.Rows[0]["unit_0"].ToString(), true, "unit");
                    dt_data2.Rows[0]["price_0"] = com(bil_temp.Rows[0]["price_0"].ToString(), true, "price");
                    dt_data2.Rows[0]["supply_0"] = com_clong(bil_temp.Rows[0]["supply_0"].ToString(), true);
                    dt_data2.Rows[0]["tax_0"] = com_clong(bil_temp.Rows[0]["tax_0"].ToString(), true);

                    dt_data2.Rows[0]["month_1"] = bil_temp.Rows[0]["month_1"];
                    dt_data2.Rows[0]["day_1"] = bil_temp.Rows[0]["day_1"];
                    dt_data2.Rows[0]["product_1"] = bil_temp.Rows[0]["product_1"];
                    dt_data2.Rows[0]["unit_1"] = com(bil_temp.Rows[0]["unit_1"].ToString(), true, "unit");
                    dt_data2.Rows[0]["price_1"] = com(bil_temp.Rows[0]["price_1"].ToString(), true, "price");
                    dt_data2.Rows[0]["supply_1"] = com_clong(bil_temp.Rows[0]["supply_1"].ToString(), true);
                    dt_data2.Rows[0]["tax_1"] = com_clong(bil_temp.Rows[0]["tax_1"].ToString(), true);

                    dt_data2.Rows[0]["month_2"] = bil_temp.Rows[0]["month_2"];
                    dt_data2.Rows[0]["day_2"] = bil_temp.Rows[0]["day_2"];
                    dt_data2.Rows[0]["product_2"] = bil_temp.Rows[0]["product_2"];
                    dt_data2.Rows[0]["unit_2"] = com(bil_temp.Rows[0]["unit_2"].ToString(), true, "unit");
                    dt_data2.Rows[0]["price_2"] = com(bil_temp.Rows[0]["price_2"].ToString(), true, "price");
                    dt_data2.Rows[0]["supply_2"] = com_clong(bil_temp.Rows[0]["supply_2"].ToString(), true);
                    dt_data2.Rows[0]["tax_2"] = com_clong(bil_temp.Rows[0]["tax_2"].ToString(), true);

                    dt_data2.Rows[0]["month_3"] = bil_temp.Rows[0]["month_3"];
                    dt_data2.Rows[0]["day_3"] = bil_temp.Rows[0]["day_3"];
                    dt_data2.Rows[0]["product_3"] = bil_temp.Rows[0]["product_3"];
                    dt_data2.Rows[0]["unit_3"] = com(bil_temp.Rows[0]["unit_3"].ToString(), true, "unit");
                    dt_data2.Rows[0]["price_3"] = com(bil_temp.Rows[0]["price_3"].ToString(), true, "price");
                    dt_data2.Rows[0]["supply_3"] = com_clong(bil_temp.Rows[0]["supply_3"].ToString(), true);
                    dt_data2.Rows[0]["tax_3"] = com_clong(bil_temp.Rows[0]["tax_3"].ToString(), true);


                    ds.Tables.Add(dt_other);
                    // The "checklist" table is added empty, with no columns or rows.
                    ds.Tables.Add(dt_line);
                    ds.Tables.Add(dt_user);
                    ds.Tables.Add(dt_data2);

                    // A tax_option of "3" selects "세금계산서3" or "세금계산서2" depending on tax_form;
                    // every other value selects "세금계산서".
                    if (bil_temp.Rows[0]["tax_option"].ToString() == "3")
                    {
                        if (tax_form)
                        {
                            print_dlg.setting_basic("세금계산서3", ds);
                        }
                        else
                        {
                            print_dlg.setting_basic("세금계산서2", ds);
                        }
                    }
                    else
                    {
                        print_dlg.setting_basic("세금계산서", ds);
                    }
                    // The dialog is modal, and the using block disposes it after it closes.
                    print_dlg.ShowDialog();

                    ds = null;
                }
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
            // Runs after the try block, so the flag and wait panel are reset even when printing
            // fails.
            Main.running = false;
        Panel_wait.Visible = false;
        }


        #endregion


    
        #region checkbox Event


        private void REGISTER_KeyUp(object sender, KeyEventArgs e)
        {


        }


        private void Datetime_start_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus from the start date to the end date, and from there
            // to Button_ok.
            if (e.KeyChar == 13)
            {

                Datetime_end.Focus();
            }
        }

        private void Datetime_end_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Button_ok.Focus();
            }
        }
        #endregion



        #region
        private void REGISTER_Resize(object sender, EventArgs e)
        {
            try
            {

                // Bounds are recorded only in the Normal state, so maximized or minimized sizes do
                // not overwrite the remembered size and position.
                if (WindowState == FormWindowState.Normal)
                {
                    width = Width;
                    height = Height;
                    top = Top;
                    left = Left;
                }
            }
            catch (Exception e1)
            {
                Dbconn.exception(e1.ToString());
            }
        }


        private void toolBar2_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Only the button with image index 0 prints; the others do nothing here.
            if (e.Button.ImageIndex == 0)
            {
                new_print_fill();
            }
        }
        #endregion


    }
}
