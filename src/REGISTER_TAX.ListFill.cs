/*
 * Loads a date-ranged list of documents for the form's type into a DevExpress grid, builds the
 * grid columns and a column-visibility context menu from a per-type layout table, and narrows the
 * rows with groups of filter checkboxes. fill_data drives a refresh: xml_load picks a loader by
 * type, tax and transaction lists are checked against statuses from a remote API with changed
 * statuses written back through Dbconn, then grid columns are mapped by position to the loaded
 * table's columns and their visibility is restored from the layout table. fill_tax turns the
 * checkbox state into a filter expression for the grid, and new_print_fill builds a DataSet from
 * the focused record and passes it to a print form. Most methods send exceptions to
 * Dbconn.exception instead of letting them propagate.
 */
namespace selvalin
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class REGISTER_TAX : XtraForm
    {
        /// <summary>
        /// Walks the control tree and sets system flat style on buttons other than five named ones
        /// and on labels whose names do not start with "el". It also checks every CheckEdit. The
        /// recursive call runs for every child whatever its type, so controls inside nested
        /// containers are covered.
        /// </summary>
        private void style(Control parent)
        {
            try
            {
                foreach (Control control in parent.Controls)
                {
                    Button button = control as Button;
                    GroupBox box = control as GroupBox;
                    Label label = control as Label;
                    CheckEdit edit = control as CheckEdit;
                    if (button != null)
                    {
                        if ((button.Name != "Button_search_office") && (button.Name != "Button_search_user") && (button.Name != "button2") && (button.Name != "button3") && (button.Name != "button1"))
                        {
                            button.FlatStyle = FlatStyle.System;
                        }
                    }
                    else if (label != null)
                    {
                        // A label name shorter than two characters makes Substring throw, and the
                        // catch below then ends the whole walk, including any siblings not yet
                        // visited.
                        if (label.Name.Substring(0, 2) != "el")
                        {
                            label.FlatStyle = FlatStyle.System;
                        }
                    }
                    else if (edit != null)
                    {
                        // Every CheckEdit found anywhere under parent ends up checked, so all
                        // filter groups start fully selected.
                        edit.Checked = true;
                    }
                    this.style(control);
                }
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
        }

        /// <summary>
        /// A true result from Dbconn.can_open counts as a denial: the message is shown and false is
        /// returned. If the check throws, the exception is logged and the method still returns
        /// true.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (this.Dbconn.can_open(this.id, this.group, this.type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the grid columns and the context menu from the layout table
        /// ds.Tables[xml_type], with one layout row per data column.
        /// </summary>
        private void Fill_listview()
        {
            int num = 0;
            try
            {
                // The loop stops before index 0, so the first column is always kept, and any later
                // column whose field is "checks" also survives the removal.
                for (num = this.gviewMain.Columns.Count - 1; num > 0; num--)
                {
                    if (this.gviewMain.Columns[num].FieldName != "checks")
                    {
                        this.gviewMain.Columns.RemoveAt(num);
                    }
                }
                DataTable table = this.ds.Tables[this.xml_type];
                for (num = 0; num < table.Rows.Count; num++)
                {
                    // Check items are appended only while the menu's link count differs from the
                    // layout row count. If the menu already holds one link per row, for example 8
                    // links for 8 rows, no item is added, so calling this again does not duplicate
                    // the menu.
                    if ((this.ds.Tables[this.xml_type].Rows.Count != this.Context_view.LinksPersistInfo.Count) && (table.Rows.Count != this.Context_view.LinksPersistInfo.Count))
                    {
                        BarCheckItem barItem = new BarCheckItem(this.barManager1);
                        // A visible value of "-1" marks a hidden column and leaves its menu item
                        // unchecked. Any other value checks it.
                        if (table.Rows[num]["visible"].ToString() == "-1")
                        {
                            barItem.Checked = false;
                        }
                        else
                        {
                            barItem.Checked = true;
                        }
                        barItem.Caption = table.Rows[num]["item"].ToString();
                        barItem.ItemClick += new ItemClickEventHandler(this.showitem_Click);
                        this.Context_view.LinksPersistInfo.Add(new LinkPersistInfo(barItem));
                    }
                    // Columns are named column_0, column_1 and so on, and get no FieldName here;
                    // fill_data binds them to data columns later by position. A width that does
                    // not parse as an integer throws, and the catch then stops the remaining
                    // columns from being added.
                    this.gviewMain.Columns.Add(this.AddColumn("column_" + num, table.Rows[num]["item"].ToString(), Convert.ToInt32(table.Rows[num]["width"].ToString()), table.Rows[num]["align"].ToString(), table.Rows[num]["visible"].ToString(), this.ColumnSort, table.Rows[num]["viewer"].ToString()));
                }
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Builds a read-only column that takes no focus and allows no filtering. Its ToolTip
        /// carries the layout's viewer value, and its font and colour are fixed.
        /// </summary>
        private GridColumn AddColumn(string strName, string strCaption, int intWidth, string strAlign, string visible, bool sort, string strType)
        {
            GridColumn column = new GridColumn();
            column.ToolTip = strType;
            column.AppearanceCell.Font = new Font("굴림", 9f);
            column.AppearanceCell.ForeColor = Color.FromArgb(27, 0x29, 0x3e);
            column.AppearanceHeader.Font = new Font("굴림", 9f);
            column.AppearanceHeader.ForeColor = Color.FromArgb(27, 0x29, 0x3e);
            column.AppearanceCell.Options.UseFont = column.AppearanceCell.Options.UseTextOptions = column.AppearanceCell.Options.UseForeColor = column.AppearanceHeader.Options.UseFont = column.AppearanceHeader.Options.UseTextOptions = column.AppearanceHeader.Options.UseForeColor = true;
            column.OptionsColumn.AllowFocus = column.OptionsColumn.AllowEdit = column.OptionsFilter.AllowAutoFilter = column.OptionsFilter.AllowFilter = false;
            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            // An alignment value other than these three leaves the cell alignment at the default.
            switch (strAlign)
            {
                case "left":
                    column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                    break;
                case "right":
                    // Only right-aligned columns get numeric formatting with thousands separators,
                    // so 1234567 is shown as 1,234,567.
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.DisplayFormat.FormatString = "{0:#,##0}";
                    column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    break;
                case "center":
                    column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                    break;
            }
            column.Caption = strCaption;
            column.Name = strName;
            column.Width = intWidth;
            if (sort)
            {
                // With Custom sort mode, DevExpress orders the column through the view's
                // CustomColumnSort event instead of comparing values directly.
                column.SortMode = ColumnSortMode.Custom;
                column.OptionsColumn.AllowSort = DefaultBoolean.True;
            }
            else
            {
                column.OptionsColumn.AllowSort = DefaultBoolean.False;
            }
            // The layout's visible value becomes the column position directly: "-1" hides the
            // column, "0" places it first, and a non-numeric value throws.
            column.VisibleIndex = Convert.ToInt32(visible);
            return column;
        }

        private void chkState_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to a filter checkbox reapplies the filter from the current state of all
            // the boxes.
            this.fill_tax(true);
        }

        /// <summary>
        /// Returns null, not an empty table, when no rows are given. The schema comes from the
        /// first row's table only, so all rows must fit it. Copying ItemArray gives new rows that
        /// are not tied to the source table.
        /// </summary>
        private DataTable ConvertToDataTable(DataRow[] dRows)
        {
            if (dRows.Length == 0) return null;
            DataTable rtbl;
            rtbl = dRows[0].Table.Clone();
            foreach (DataRow dr in dRows)
            {
                DataRow newDr = rtbl.NewRow();
                newDr.ItemArray = (object[])dr.ItemArray.Clone();
                rtbl.Rows.Add(newDr);
            }
            return rtbl;
        }

        /// <summary>
        /// Each checkbox group adds one parenthesised block of OR-ed conditions to "1=1 ". The
        /// first checked box in a group opens the block with " AND (" and later boxes add " OR ". A
        /// group with no box checked adds nothing, so it places no limit on the rows. When
        /// IsFillter is false, the filter stays "1=1 ".
        /// </summary>
        private void fill_tax(bool IsFillter = false)
        {
            try
            {
                string filter = "1=1 ";
                string tmp = "";
                string par = tmp;
                string seq = tmp;
                string state = tmp;
                string office = tmp;
                if (IsFillter)
                {
                    #region Type
                    // This first condition is not wrapped in its own parentheses. Because AND
                    // binds tighter than OR, checking Nor and Zero gives "( [tax_option]<>3 AND
                    // [tax_option_sub]=0 OR ([tax_option]=3 AND [tax_option_sub]=0) )" and each
                    // pair is still evaluated as a unit.
                    if (chkTypeNor.Checked) { par = par + " AND ( [tax_option]<>3 AND [tax_option_sub]=0 "; }
                    if (chkTypeNorRe.Checked)
                    {
                        par = par + ((par == "") ? " AND (" : " OR ");
                        par = par + " ([tax_option]<>3 AND [tax_option_sub]=1) ";
                    }
                    if (chkTypeZero.Checked)
                    {
                        par = par + ((par == "") ? " AND (" : " OR ");
                        par = par + " ([tax_option]=3 AND [tax_option_sub]=0) ";
                    }
                    if (chkTypeZeroRe.Checked)
                    {
                        par = par + ((par == "") ? " AND (" : " OR ");
                        par = par + " ([tax_option]=3 AND [tax_option_sub]=1) ";
                    }
                    // The closing parenthesis is added only when the group produced text, which
                    // keeps the parentheses balanced.
                    filter += ((par == "") ? "" : par + ") ");
                    #endregion
                    #region Tax
                    if (chkTaxNormal.Checked) { seq = seq + " AND ( [tax_option]<>4 "; }
                    if (chkTaxSmall.Checked)
                    {
                        seq = seq + ((seq == "") ? " AND (" : " OR ");
                        seq = seq + " [tax_option]=4 ";
                    }
                    filter += ((seq == "") ? "" : seq + ") ");
                    #endregion
                    #region State
                    if (chkStateNo.Checked) { state = state + " AND ( [issu_seqno] is null "; }
                    if (chkStateProcess.Checked)
                    {
                        state = state + ((state == "") ? " AND (" : " OR ");
                        state = state + " [stat_code] in ('01','02', 06, '07') ";
                    }
                    if (chkStateSend.Checked)
                    {
                        state = state + ((state == "") ? " AND (" : " OR ");
                        state = state + " [stat_code] = '00' ";
                    }
                    if (chkStateError.Checked)
                    {
                        state = state + ((state == "") ? " AND (" : " OR ");
                        state = state + " [stat_code] in ('03', '04', '05', '88', '99') ";
                    }
                    filter += ((state == "") ? "" : state + ") ");
                    #endregion
                    #region Office
                    if (chkOfficeNo.Checked) { office = office + " AND ( [company_state]=0 "; }
                    if (chkOfficeOpen.Checked)
                    {
                        office = office + ((office == "") ? " AND (" : " OR ");
                        office = office + " [company_state]=1 ";
                    }
                    filter += ((office == "") ? "" : office + ") ");
                    #endregion

                }
                // The data source is set again and the old filter is cleared first, so filters
                // from earlier calls do not pile up.
                gridMain.DataSource = dt_data;
                gviewMain.ActiveFilter.Clear();
                ColumnView aa = gviewMain;
                // The whole expression, which names several fields, is passed as the filter string
                // of the "num" column's filter entry.
                if (filter != "1=1") aa.ActiveFilter.Add(aa.Columns["num"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo(filter, ""));
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }


        /// <summary>
        /// Menu link i matches layout row i and grid column i + 1, because column 0 is the one kept
        /// by Fill_listview. Each column's position is copied back from the layout, so the layout
        /// needs at least as many rows as the menu has links.
        /// </summary>
        private void ColumnGetVisible()
        {
            for (int i = 0; i < this.Context_view.LinksPersistInfo.Count; i++)
            {
                BarCheckItem item = this.Context_view.LinksPersistInfo[i].Item as BarCheckItem;
                this.gviewMain.Columns[i + 1].VisibleIndex = Convert.ToInt32(this.ds.Tables[this.xml_type].Rows[i]["visible"].ToString());
            }
        }

        /// <summary>
        /// Writes the menu state into the layout table. A checked item stores the VisibleIndex of
        /// grid column i plus one, so a column at position 2 is saved as 3. An unchecked item
        /// stores -1, which Fill_listview and AddColumn read as hidden.
        /// </summary>
        private void ColumnSetVisible()
        {
            for (int i = 0; i < this.ds.Tables[this.xml_type].Rows.Count; i++)
            {
                BarCheckItem item = this.Context_view.LinksPersistInfo[i].Item as BarCheckItem;
                if (item.Checked)
                {
                    this.ds.Tables[this.xml_type].Rows[i]["visible"] = this.gviewMain.Columns[i].VisibleIndex + 1;
                }
                else
                {
                    this.ds.Tables[this.xml_type].Rows[i]["visible"] = -1;
                }
            }
        }
        private void check_tax_state()
        {
            // The document kind sent is "1" when type starts with "매출" and "2" otherwise. The date
            // range is sent as yyyyMMdd strings taken from the two date pickers.
            ReturnTaxStatus[] taxStatus = CallApiService.GetTaxStatus(this.Dbbill.strWebId, (this.type.Substring(0, 2) == "매출") ? "1" : "2", this.Datetime_start.DateTime.ToString("yyyyMMdd"), this.Datetime_end.DateTime.ToString("yyyyMMdd"));
            // A null result leaves every row as loaded.
            if (taxStatus == null) return;
            foreach (ReturnTaxStatus ret in taxStatus)
            {
                foreach (DataRow row in this.dt_data.Rows)
                {
                    // Rows are matched on a non-empty ISSU_ID. An error code that is set and is
                    // not "000000" is stored as "message(code)" in err_msg.
                    if (row["ISSU_ID"].ToString() != "" && row["ISSU_ID"].ToString() == ret.IssuId)
                    {
                        if (!string.IsNullOrEmpty(ret.ErrCode) && ret.ErrCode != "000000")
                        {
                            row["err_msg"] = ret.ErrMsg + "(" + ret.ErrCode + ")";
                        }

                        // Because the first test is only that StatCode is non-null, any status
                        // that is returned leads to a database update. The break stops scanning
                        // rows for this status after the first updated match.
                        if ((ret.StatCode != null || (row["stat_code"].ToString() != ret.StatCode)) || (ret.RcvViewYn == "Y" && row["company_state"].ToString() == "0"))
                        {
                            // An empty status keeps the row's current stat_code, and that value is
                            // what gets written back together with the viewed flag.
                            if (ret.StatCode != "") row["stat_code"] = ret.StatCode;
                            Dbconn.new_tax_state_update(row["issu_seqno"].ToString(), row["stat_code"].ToString(), ret.RcvViewYn);
                            break;
                        }
                    }
                }
            }
        }
        private void check_tran_state()
        {
            // Gets transaction statuses for the same date range. This call sends no document-kind
            // argument.
            ReturnTranStatus[] taxStatus = CallApiService.GetTranStatus(this.strWebId, this.Datetime_start.DateTime.ToString("yyyyMMdd"), this.Datetime_end.DateTime.ToString("yyyyMMdd"));
            foreach (ReturnTranStatus ret in taxStatus)
            {
                foreach (DataRow row in this.dt_data.Rows)
                {
                    // Rows are first matched on issu_seqno against ErpSeq. A row that has no
                    // issu_id yet gets the returned sequence saved in the database only, and its
                    // in-memory issu_id stays empty, so the second match below does not catch it
                    // in this pass.
                    if (row["issu_seqno"].ToString() == ret.ErpSeq && ret.TransStatSeq != "")
                    {
                        if (row["issu_id"].ToString() == "") Dbconn.new_tran_seq_id_update(row["issu_seqno"].ToString(), ret.TransStatSeq);
                    }
                    // The second match links issu_id to TransStatSeq for error and status
                    // handling.
                    if (row["issu_id"].ToString() != "" && row["issu_id"].ToString() == ret.TransStatSeq)
                    {
                        if (ret.ErrCode != "" && ret.ErrCode != "000000")
                        {
                            row["err_msg"] = ret.ErrMsg + "(" + ret.ErrCode + ")";
                        }

                        // An update is written only when the status changed, or when the recipient
                        // has viewed the document ("Y") and company_state is still "0". After the
                        // first update the scan moves on to the next status.
                        if ((row["stat_code"].ToString() != ret.StatCode) || (ret.RcvViewYn == "Y" && row["company_state"].ToString() == "0"))
                        {
                            if (ret.StatCode != "") row["stat_code"] = ret.StatCode;
                            Dbconn.new_tran_state_update(row["issu_id"].ToString(), row["stat_code"].ToString(), ret.RcvViewYn);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads dt_data with the loader for the current type. Dates are passed as the yyyy-MM-dd
        /// part of the "u" sortable format. A type that matches none of the branches leaves dt_data
        /// as it was.
        /// </summary>
        private void xml_load()
        {
            try
            {
                if (type == "매출세금계산서" || type == "매입세금계산서")
                {
                    if (type == "매출세금계산서") dt_data = Dbconn.new_tax_load_list(this.Datetime_start.DateTime.ToString("u").Substring(0, 10), this.Datetime_end.DateTime.ToString("u").Substring(0, 10), "매출", o_num);
                    else dt_data = Dbconn.new_tax_load_list(this.Datetime_start.DateTime.ToString("u").Substring(0, 10), this.Datetime_end.DateTime.ToString("u").Substring(0, 10), "매입", o_num);

                    // Status reconciliation runs before the counts below, so the counts reflect
                    // the API statuses.
                    check_tax_state();

                    // Each checkbox caption becomes its tooltip plus the row count for its
                    // condition, formatted through com_clong. These conditions match the ones
                    // fill_tax uses, so a caption shows how many rows that box lets through.
                    this.chkTypeNor.Text = this.chkTypeNor.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option<>3 AND tax_option_sub=0").Length.ToString(), true) + ")";
                    this.chkTypeNorRe.Text = this.chkTypeNorRe.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option<>3 AND tax_option_sub=1").Length.ToString(), true) + ")";
                    this.chkTypeZero.Text = this.chkTypeZero.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option=3 AND tax_option_sub=0").Length.ToString(), true) + ")";
                    this.chkTypeZeroRe.Text = this.chkTypeZeroRe.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option=3 AND tax_option_sub=1").Length.ToString(), true) + ")";
                    this.chkTaxNormal.Text = this.chkTaxNormal.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option<>4").Length.ToString(), true) + ")";
                    this.chkTaxSmall.Text = this.chkTaxSmall.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("tax_option=4").Length.ToString(), true) + ")";
                    this.chkStateNo.Text = this.chkStateNo.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("issu_seqno is null").Length.ToString(), true) + ")";
                    this.chkStateProcess.Text = this.chkStateProcess.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("stat_code in ('01','02', 06, '07')").Length.ToString(), true) + ")";
                    this.chkStateSend.Text = this.chkStateSend.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("stat_code='00'").Length.ToString(), true) + ")";
                    this.chkStateError.Text = this.chkStateError.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("stat_code in ('03', '04', '05', '88', '99')").Length.ToString(), true) + ")";
                    this.chkOfficeNo.Text = this.chkOfficeNo.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("company_state=0").Length.ToString(), true) + ")";
                    this.chkOfficeOpen.Text = this.chkOfficeOpen.ToolTip + "(" + Dbconn.com_clong(dt_data.Select("company_state=1").Length.ToString(), true) + ")";
                }
                else if (type == "거래명세서관리")
                {
                    dt_data = Dbconn.tran_load_list(this.Datetime_start.DateTime.ToString("u").Substring(0, 10), this.Datetime_end.DateTime.ToString("u").Substring(0, 10), o_num);
                    // Only tax invoices and transaction statements are checked against the remote
                    // API. The order and unpublished lists are shown as loaded.
                    check_tran_state();
                }
                else if (type == "견적서관리")
                    dt_data = Dbconn.ord_load_list(this.Datetime_start.DateTime.ToString("u").Substring(0, 10), this.Datetime_end.DateTime.ToString("u").Substring(0, 10), 1, o_num);
                else if (type == "발주서관리")
                    dt_data = Dbconn.ord_load_list(this.Datetime_start.DateTime.ToString("u").Substring(0, 10), this.Datetime_end.DateTime.ToString("u").Substring(0, 10), 2, o_num);
                else if (type == "미발행 매출리스트")
                    dt_data = Dbconn.new_tax_notpublish_list(this.Datetime_start.DateTime.ToString("u").Substring(0, 10), this.Datetime_end.DateTime.ToString("u").Substring(0, 10), o_num);
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // Reloads the data before point_reflash runs, so point_reflash works on the new rows.
            this.fill_data();
            this.point_reflash(-1);
        }

        public void fill_data()
        {
            try
            {
                // show_wait runs before loading. The wait panel and the Main.running flag are
                // reset after the try block, so they are cleared even when loading fails.
                this.show_wait();
                xml_load();
                for (int i = 0; i < this.ds.Tables[this.xml_type].Rows.Count; i++)
                {
                    // Grid column i + 1 is bound by position. The two order types use data column
                    // i, while other types skip data column 0, so the data table must have at
                    // least one more column than the layout has rows.
                    if (this.xml_type == "견적서관리" || this.xml_type == "발주서관리")
                        this.gviewMain.Columns[i + 1].FieldName = dt_data.Columns[i].ColumnName;
                    else
                        this.gviewMain.Columns[i + 1].FieldName = dt_data.Columns[i + 1].ColumnName;
                }
                this.gridMain.DataSource = this.dt_data;
                // Visibility is restored after binding, because column positions are reapplied
                // from the layout each time.
                this.ColumnGetVisible();
                if (this.type == "매출세금계산서" || this.type == "매입세금계산서")
                {
                    // Tax invoice lists are sorted ascending by tax_number when that column
                    // exists.
                    if (this.gviewMain.Columns.ColumnByFieldName("tax_number") != null)
                        this.gviewMain.SortInfo.Add(this.gviewMain.Columns.ColumnByFieldName("tax_number"), DevExpress.Data.ColumnSortOrder.Ascending);
                }
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
            this.Panel_wait.Visible = false;
            this.Main.running = false;
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Nothing happens unless a grid row has focus.
        /// </summary>
        private void new_print_fill()
        {
            if (gviewMain.GetFocusedDataSourceRowIndex() < 0) return;
            try
            {
                // The using block disposes the print form once its dialog has closed.
                using (Print_tax tax = new Print_tax(this.Main))
                {
                    this.show_wait();
                    DataSet dataSet = null;
                    dataSet = new DataSet("print");
                    DataTable table = new DataTable("other");
                    DataTable table2 = new DataTable("datas");
                    DataTable table3 = new DataTable("checklist");
                    DataTable table4 = new DataTable("users");
                    DataTable table5 = new DataTable("users2");
                    DataTable table6 = new DataTable("datas1");
                    DataRow row = this.gviewMain.GetFocusedDataRow();
                    // The full record is loaded by the integer in the focused row's first cell.
                    // The member data comes from its "num" field.
                    DataTable table7 = this.Dbconn.Db_tax_load(Convert.ToInt32(row[0].ToString()));
                    table4 = this.Dbconn.Crystal_member_new(Convert.ToInt32((this.gviewMain.GetFocusedDataRow())["num"].ToString()));
                    table.Columns.Add("year");
                    table.Columns.Add("month");
                    table.Columns.Add("day");
                    table.Columns.Add("tran_number");
                    DataRow row3 = table.NewRow();
                    // pdate is reduced to a date only, and the substrings that follow assume
                    // yyyy-MM-dd text: characters 0–3 are the year, 5–6 the month and 8–9 the day.
                    table7.Rows[0]["pdate"] = new MySql.Data.Types.MySqlDateTime(Convert.ToDateTime(table7.Rows[0]["pdate"].ToString()).ToString("u").Substring(0, 10));
                    row3["year"] = table7.Rows[0]["pdate"].ToString().Substring(0, 4);
                    row3["month"] = table7.Rows[0]["pdate"].ToString().Substring(5, 2);
                    row3["day"] = table7.Rows[0]["pdate"].ToString().Substring(8, 2);
                    row3["tran_number"] = table7.Rows[0]["tax_number"].ToString();
                    table.Rows.Add(row3);
                    // Make_datas supplies the report's data row. Its row 0 is filled with totals,
                    // a payment label and four item lines numbered 0 to 3.
                    table6 = this.Dbconn.Make_datas();
                    table6.Rows[0]["sum_supply"] = table7.Rows[0]["supply_price"];
                    table6.Rows[0]["sum_tex"] = com_clong(table7.Rows[0]["tax_price"].ToString(), false);
                    table6.Rows[0]["tex_total"] = com_clong(table7.Rows[0]["total_price"].ToString(), true);
                    // A pay_type of "1" prints "영수". Any other value prints "청구".
                    if (table7.Rows[0]["pay_type"].ToString() == "1")
                        table6.Rows[0]["etc"] = "영수";
                    else
                        table6.Rows[0]["etc"] = "청구";
                    table6.Rows[0]["memos"] = table7.Rows[0]["memos"];
                    table6.Rows[0]["month_0"] = table7.Rows[0]["month_0"];
                    table6.Rows[0]["day_0"] = table7.Rows[0]["day_0"];
                    table6.Rows[0]["product_0"] = table7.Rows[0]["product_0"];
                    table6.Rows[0]["unit_0"] = com(table7.Rows[0]["unit_0"].ToString(), true, "unit");
                    table6.Rows[0]["price_0"] = com(table7.Rows[0]["price_0"].ToString(), true, "price");
                    table6.Rows[0]["supply_0"] = com_clong(table7.Rows[0]["supply_0"].ToString(), true);
                    table6.Rows[0]["tax_0"] = com_clong(table7.Rows[0]["tax_0"].ToString(), true);
                    table6.Rows[0]["month_1"] = table7.Rows[0]["month_1"];
                    table6.Rows[0]["day_1"] = table7.Rows[0]["day_1"];
                    table6.Rows[0]["product_1"] = table7.Rows[0]["product_1"];
                    table6.Rows[0]["unit_1"] = com(table7.Rows[0]["unit_1"].ToString(), true, "unit");
                    table6.Rows[0]["price_1"] = com(table7.Rows[0]["price_1"].ToString(), true, "price");
                    table6.Rows[0]["supply_1"] = com_clong(table7.Rows[0]["supply_1"].ToString(), true);
                    table6.Rows[0]["tax_1"] = com_clong(table7.Rows[0]["tax_1"].ToString(), true);
                    table6.Rows[0]["month_2"] = table7.Rows[0]["month_2"];
                    table6.Rows[0]["day_2"] = table7.Rows[0]["day_2"];
                    table6.Rows[0]["product_2"] = table7.Rows[0]["product_2"];
                    table6.Rows[0]["unit_2"] = com(table7.Rows[0]["unit_2"].ToString(), true, "unit");
                    table6.Rows[0]["price_2"] = com(table7.Rows[0]["price_2"].ToString(), true, "price");
                    table6.Rows[0]["supply_2"] = com_clong(table7.Rows[0]["supply_2"].ToString(), true);
                    table6.Rows[0]["tax_2"] = com_clong(table7.Rows[0]["tax_2"].ToString(), true);
                    table6.Rows[0]["month_3"] = table7.Rows[0]["month_3"];
                    table6.Rows[0]["day_3"] = table7.Rows[0]["day_3"];
                    table6.Rows[0]["product_3"] = table7.Rows[0]["product_3"];
                    table6.Rows[0]["unit_3"] = com(table7.Rows[0]["unit_3"].ToString(), true, "unit");
                    table6.Rows[0]["price_3"] = com(table7.Rows[0]["price_3"].ToString(), true, "price");
                    table6.Rows[0]["supply_3"] = com_clong(table7.Rows[0]["supply_3"].ToString(), true);
                    table6.Rows[0]["tax_3"] = com_clong(table7.Rows[0]["tax_3"].ToString(), true);
                    // Only these four tables go into the print DataSet that the report receives.
                    dataSet.Tables.Add(table);
                    dataSet.Tables.Add(table3);
                    dataSet.Tables.Add(table4);
                    dataSet.Tables.Add(table6);
                    // A tax_option of "3" chooses report variant 3 or 2 depending on tax_form. Any
                    // other option uses the base report. The suffix is the first two characters of
                    // type.
                    if (table7.Rows[0]["tax_option"].ToString() == "3")
                    {
                        if (this.tax_form)
                        {
                            tax.setting_basic("세금계산서3_" + this.type.Substring(0, 2), dataSet);
                        }
                        else
                        {
                            tax.setting_basic("세금계산서2_" + this.type.Substring(0, 2), dataSet);
                        }
                    }
                    else
                    {
                        tax.setting_basic("세금계산서_" + this.type.Substring(0, 2), dataSet);
                    }
                    tax.ShowDialog();
                    dataSet = null;
                }
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
            // These resets run whether or not printing failed.
            this.Main.running = false;
            this.Panel_wait.Visible = false;
        }


        private void REGISTER_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Datetime_start_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the start date moves focus to the end date.
            if (e.KeyChar == '\r')
            {
                this.Datetime_end.Focus();
            }
        }

        private void Datetime_end_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Pressing Enter in the end date moves focus to the OK button, so the keyboard
                // path is start date, end date, then OK.
                this.Button_ok.Focus();
            }
        }

        private void REGISTER_Resize(object sender, EventArgs e)
        {
            try
            {
                // Bounds are stored only in the Normal state, so maximising or minimising does not
                // overwrite the stored size and position.
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.width = base.Width;
                    this.height = base.Height;
                    this.top = base.Top;
                    this.left = base.Left;
                }
            }
            catch (Exception exception)
            {
                this.Dbconn.exception(exception.ToString());
            }
        }

        private void toolBar2_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Only the toolbar button with image index 0 starts printing.
            if (e.Button.ImageIndex == 0)
            {
                this.new_print_fill();
            }
        }
    }
}
