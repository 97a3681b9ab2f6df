/*
 * Adds or edits either an attribute definition or a single item for the recv or deduct group, with
 * the mode chosen by strType. The constructor lays out the controls for that mode through init_ui.
 * On Load, LOAD_LIST fills the attribute lookup from dbconn. Update modes then fetch the edited
 * row with LOAD_DATA and copy it into the controls, while item insert modes prefill from the
 * selected attribute through FormSetting. save() sends attribute modes to the database through
 * dbconn, but item modes only add or change rows of the caller's tTable and then call
 * AcceptChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using System.Drawing;
using System.Drawing.Printing;
using ExcelObj = Microsoft.Office.Interop.Excel;


using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraScheduler;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace selvalin
{
    public partial class INPUTEmpAttr : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Mode string. The code handles eight values: recv_ or deduct_ followed by insert, update,
        /// attr_insert or attr_update. Any other value gets no layout changes, loads no row, and
        /// makes save() return false.
        /// </summary>
        readonly string strType;
        /// <summary>
        /// First three letters of strType, so "rec" or "ded". It is passed to dbconn to pick the
        /// attribute group and chooses the per-group branches. Example: "deduct_attr_update" gives
        /// "ded".
        /// </summary>
        readonly string group;

        private DBCONN dbconn;

        /// <summary>
        /// Item table owned by the caller. insert_item and update_item add or change rows here, and
        /// LOAD_DATA looks for the edited row here when this field is set.
        /// </summary>
        public DataTable tTable;

        /// <summary>
        /// Attribute definitions for the current group, rebuilt by LOAD_LIST and bound as the
        /// attr_name lookup source. Rows are matched by their num column.
        /// </summary>
        DataTable EmpAttrList = new DataTable();

        /// <summary>
        /// Row being edited in update modes, as found by LOAD_DATA. It stays null in insert modes,
        /// and several handlers use that null to decide to read from EmpAttrList instead.
        /// update_item changes this row in place.
        /// </summary>
        DataRow currentData;

        /// <summary>
        /// Attribute number of the row being edited, or -1 when none was given. It is also sent to
        /// Db_EmpAttrDistinct and Db_updateEmpAttr.
        /// </summary>
        int attr_num = -1;
        int list_num = -1;

        /// <summary>
        /// Base amount set by the caller. amount_EditValueChanging divides it by the entered amount
        /// to fill price in recv item modes.
        /// </summary>
        public long price_basic = 0;

        /// <summary>
        /// Year and month, written into new or updated item rows.
        /// </summary>
        string yy;
        string mm;

        /// <summary>
        /// Only passed on to the nested dialog opened from the popup menu.
        /// </summary>
        MAIN main;

        /// <summary>
        /// Employee number read by LOAD_INFO. It must be assigned after construction and before the
        /// form loads.
        /// </summary>
        public int user_num = -1;

        /// <summary>
        /// strType recv, deduct
        /// </summary>
        public INPUTEmpAttr(MAIN main, DBCONN dbconn, string strType, int attr_num, int list_num, string yy, string mm)
        {
            this.InitializeComponent();
            this.dbconn = dbconn;
            this.strType = strType;
            // Substring(0, 3) needs strType to have at least three characters.
            this.group = this.strType.Substring(0, 3);
            this.attr_num = attr_num;
            this.list_num = list_num;
            this.yy = yy;
            this.mm = mm;

            this.main = main;

            // Layout runs in the constructor, before any data is loaded. It subtracts panel_info's
            // height from the form, so running it a second time would shrink the form twice.
            init_ui();

            // Data loading waits for Load, so fields the caller assigns after construction, such
            // as tTable and user_num, are already in place.
            this.Load += INPUTEmpATTR_s_Load;
        }


        void INPUTEmpATTR_s_Load(object sender, EventArgs e)
        {
            // The lookup list must exist first, because LOAD_DATA may search it and FormSetting
            // reads its rows.
            LOAD_LIST();

            if ((strType == "recv_update") || (strType == "deduct_update") || (strType == "recv_attr_update") || (strType == "deduct_attr_update"))
            {
                // LOAD_DATA fills currentData, which FormUpdateSetting then copies into the
                // controls.
                LOAD_DATA();
                FormUpdateSetting();
                // The family count is shown only for item modes; attribute updates skip it.
                if (!strType.Contains("attr"))
                {
                    LOAD_INFO();
                }
            }
            else if ((strType == "recv_insert") || (strType == "deduct_insert"))
            {
                // Attribute insert modes match neither branch and keep the control values set by
                // the designer and init_ui.
                FormSetting();
                if (!strType.Contains("attr"))
                {
                    LOAD_INFO();
                }

            }
        }

        void init_ui()
        {
            // Attribute modes show the free-text insert_attr_name for typing a name, and item
            // modes show the attr_name lookup at the same spot. Every mode except deduct_insert
            // and deduct_update hides panel_info, moves the buttons into its place and shortens
            // the form by its height.
            switch (this.strType)
            {
                case "recv_attr_insert":
                    this.Text = "수당 항목 추가";
                    this.insert_attr_name.Visible = true;
                    this.attr_name.Visible = false;
                    this.lbl_attr.Text = "수당 항목명 : ";
                    this.lbl_apply.Text = "기본금액 : ";
                    this.apply_recv.Visible = true;
                    this.apply_deduct.Visible = false;
                    this.panel_amount.Visible = false;
                    this.btn_context_menu.Visible = false;
                    this.btn_saveNinsert.Visible = true;    
                    this.btn_insert.Text = "추가";
                    this.btn_saveNinsert.Text = "저장 후 추가";
                    this.panel_info.Visible = false;
                    this.panel_button.Location = this.panel_info.Location;
                    this.Height -= this.panel_info.Height;
                    break;
                case "recv_attr_update":
                    this.Text = "수당 항목 수정";
                    this.insert_attr_name.Visible = true;
                    this.attr_name.Visible = false;
                    this.lbl_attr.Text = "수당 항목명 : ";
                    this.lbl_apply.Text = "기본금액 : ";
                    this.panel_amount.Visible = false;
                    this.apply_recv.Visible = true;
                    this.apply_deduct.Visible = false;
                    this.btn_insert.Text = "변경";
                    this.btn_saveNinsert.Visible = false;
                    this.btn_context_menu.Visible = false;
                    this.panel_info.Visible = false;
                    this.panel_button.Location = this.panel_info.Location;
                    this.Height -= this.panel_info.Height;
                    break;
                case "deduct_attr_insert":
                    this.Text = "공제 항목 추가";
                    this.insert_attr_name.Visible = true;
                    this.attr_name.Visible = false;
                    this.lbl_attr.Text = "공제 항목명 : ";
                    this.lbl_apply.Text = "기본금액 : ";
                    this.apply_recv.Visible = false;
                    this.apply_deduct.Visible = true;
                    // Setting Checked here runs apply_deduct_CheckedChanged before Load. At that
                    // point EmpAttrList has no rows and currentData is null, so the handler only
                    // switches visibility and rewrites lbl_apply.
                    this.apply_deduct.Checked = true;
                    this.btn_insert.Text = "추가";
                    this.btn_saveNinsert.Text = "저장 후 추가";
                    this.btn_context_menu.Visible = false;
                    this.panel_info.Visible = false;
                    this.panel_button.Location = this.panel_info.Location;
                    this.Height -= this.panel_info.Height;
                    break;
                case "deduct_attr_update":
                    this.Text = "공제 항목 수정";
                    this.insert_attr_name.Visible = true;
                    this.attr_name.Visible = false;
                    this.lbl_attr.Text = "공제 항목명 : ";
                    this.lbl_apply.Text = "기본금액 : ";
                    this.apply_recv.Visible = false;
                    this.apply_deduct.Visible = true;
                    this.apply_deduct.Checked = true;
                    this.btn_context_menu.Visible = false;
                    this.btn_saveNinsert.Visible = false;
                    this.btn_insert.Visible = true;
                    this.btn_insert.Text = "변경";
                    this.panel_info.Visible = false;
                    this.panel_button.Location = this.panel_info.Location;
                    this.Height -= this.panel_info.Height;
                   break;

                case "recv_insert":
                    this.Text = "수당 추가";
                    this.insert_attr_name.Visible = false;
                    this.attr_name.Visible = true;
                    this.lbl_attr.Text = "수당명 : ";
                    this.lbl_apply.Text = "수당금액 : ";
                    // panel_amount is moved to apply_deduct's spot, which recv modes leave hidden.
                    this.panel_amount.Location = apply_deduct.Location;
                    this.apply_recv.Visible = true;
                    this.apply_deduct.Visible = false;
                    this.btn_saveNinsert.Text = "저장 후 추가";
                    this.btn_insert.Text = "추가";
                    this.panel_info.Visible = false;
                    this.panel_button.Location = this.panel_info.Location;
                    this.btn_context_menu.Visible = true;
                    this.Height -= this.panel_info.Height;
                    break;
                case "recv_update":
                    this.Text = "수당 수정";
                    this.insert_attr_name.Visible = false;
                    this.attr_name.Visible = true;
                    this.lbl_attr.Text = "수당명 : ";
                    this.lbl_apply.Text = "수당금액 : ";
                    this.panel_amount.Location = apply_deduct.Location;
                    this.apply_recv.Visible = true;
                    this.apply_deduct.Visible = false;
                    this.btn_saveNinsert.Visible = false;
                    this.btn_insert.Text = "변경";
                    this.btn_context_menu.Visible = true;
                    this.panel_info.Visible = false;
                    this.panel_button.Location = this.panel_info.Location;
                    this.Height -= this.panel_info.Height;
                    break;
                case "deduct_insert":
                    this.Text = "공제 추가";
                    this.insert_attr_name.Visible = false;
                    this.attr_name.Visible = true;
                    this.lbl_attr.Text = "공제명 : ";
                    this.lbl_apply.Text = "공제금액 : ";
                    this.apply_recv.Visible = false;
                    this.apply_deduct.Visible = true;
                    this.panel_amount.Visible = false;
                    this.btn_context_menu.Visible = true;
                    this.btn_saveNinsert.Text = "저장 후 추가";
                    this.btn_insert.Text = "추가";
                    this.panel_info.Visible = true;
                    break;
                case "deduct_update":
                    this.Text = "공제 수정";
                    this.insert_attr_name.Visible = false;
                    this.attr_name.Visible = true;
                    this.lbl_attr.Text = "공제명 : ";
                    this.lbl_apply.Text = "공제금액 : ";
                    this.panel_amount.Visible = false;
                    this.apply_recv.Visible = false;
                    this.apply_deduct.Visible = true;
                    this.btn_context_menu.Visible = true;
                    this.btn_saveNinsert.Visible = false;
                    this.btn_insert.Text = "변경";
                    this.panel_info.Visible = true;
                    break;

            }

        }

        /// <summary>
        /// Resets the inputs after a save-and-add so the next entry starts blank. The attr_name
        /// selection is kept.
        /// </summary>
        void clear_form()
        {
            this.insert_attr_name.Text = "";
            this.price.EditValue = 0;
            this.amount.EditValue = 0;
            this.apply_deduct.Checked = false;
            this.apply_recv.Checked = false;
        }

        void FormSetting()
        {
            // With nothing selected, choosing the first row's num raises EditValueChanged, which
            // runs this method again with a value. The return stops the rest from running twice.
            if (this.attr_name.EditValue==null)
            {
                if (EmpAttrList.Rows.Count > 0)
                {
                    this.attr_name.EditValue = Convert.ToInt32(EmpAttrList.Rows[0]["num"].ToString());
                    return;
                }
                
            }

            // Convert.ToInt64 turns a null EditValue into 0, so an empty list with no selection
            // reaches the reset branch below.
            long aat = Convert.ToInt64(this.attr_name.EditValue);

            if ((aat < 0)||(EmpAttrList.Rows.Count<1))
            {
                this.price.EditValue = 0;
                this.amount.EditValue = 0;
                this.apply_deduct.Checked = false;
                this.apply_recv.Checked = false;
                return;
            }

            try
            {
                // Select returns an empty array when no row has this num, and [0] then throws. The
                // catch below only handles NullReferenceException, such as reading a null
                // currentData.
                DataRow DRtmp = EmpAttrList.Select("num=" + aat)[0];

                this.price.EditValue = DRtmp["price"];
                this.amount.EditValue = DRtmp["apply_amount"];

                // recv_insert and deduct_insert take the apply flag from the chosen attribute row;
                // other modes read the flag stored on currentData. For rec the dropdown shows
                // apply_s and hides apply_amount; for ded it hides apply_s.
                switch (group)
                {
                    case "rec":
                        if (strType == "recv_insert")
                        {
                            this.apply_recv.Checked = (DRtmp["apply"].ToString() == "0") ? false : true;
                        }
                        else
                        {
                            this.apply_recv.Checked = (this.currentData["apply_values"].ToString() == "0") ? false : true;
                        }
                        attr_name.Properties.Columns["apply_s"].Visible = true;
                        attr_name.Properties.Columns["apply_amount"].Visible = false;
                        break;
                    case "ded":
                        if (strType == "deduct_insert")
                        {
                            // For deductions the checkbox follows apply_amount: any text other
                            // than "0" counts as checked.
                            this.apply_deduct.Checked = (DRtmp["apply_amount"].ToString() == "0") ? false : true;
                        }
                        else
                        {
                            this.apply_deduct.Checked = (this.currentData["apply_amount"].ToString() == "0") ? false : true;
                        }
                        attr_name.Properties.Columns["apply_s"].Visible = false;
                        break;
                }
            }
            catch (NullReferenceException)
            {
                
            }

            
        }

        /// <summary>
        /// Copies currentData into the controls for the four update modes. LOAD_DATA must have run
        /// first.
        /// </summary>
        void FormUpdateSetting()
        {

            if (strType == "recv_update" || strType=="deduct_update")
            {
                // The handler is detached while the selection is set, so FormSetting cannot
                // replace the stored values with the attribute's defaults. It is attached again
                // right after.
                attr_name.EditValueChanged -= new EventHandler(attr_name_EditValueChanged);
                this.attr_name.EditValue = Convert.ToInt32(this.attr_num);
                attr_name.EditValueChanged += new EventHandler(attr_name_EditValueChanged);    
                 
                switch (group.Substring(0, 3))
                {
                    case "rec":
                        this.apply_recv.Checked = (this.currentData["apply_values"].ToString() == "0") ? false : true;
                        attr_name.Properties.Columns["apply_amount"].Visible = false;

                        this.price.EditValue = Convert.ToInt64(this.currentData["price"]);
                        break;
                    case "ded":
                        this.apply_deduct.Checked = (this.currentData["apply_amount"].ToString() == "0") ? false : true;

                        this.price.EditValue = Convert.ToInt64(this.currentData["price"]);
                        break;
                }
                
                               
            }

            if (strType == "recv_attr_update" || strType == "deduct_attr_update")
            {
                this.insert_attr_name.Text = this.currentData["attr_name"].ToString();

                switch (group.Substring(0, 3))
                {
                    case "rec":
                        this.apply_recv.Checked = (currentData["apply"].ToString() == "0") ? false : true;
                        break;
                    case "ded":
                        this.apply_deduct.Checked = (currentData["apply"].ToString() == "0") ? false : true;
                        break;
                }

                
            }

            // These two assignments run in every update mode, so price and amount end at
            // currentData's values whatever the branches above set.
            this.price.EditValue = currentData["price"];
            this.amount.EditValue = currentData["apply_amount"];

        }

        /// <summary>
        /// 기초항목 LIST 불러옴
        /// </summary>
        void LOAD_LIST()
        {
            // Runs on Load and again after a nested attribute dialog closes. apply_s is a display
            // column derived from apply: "0" gives one caption and any other value gives the
            // other.
            EmpAttrList = dbconn.Db_EmpAttrList(group, "", true);
            EmpAttrList.Columns.Add("apply_s", typeof(string));
            foreach (DataRow DR_tmp in EmpAttrList.Rows)
            {
                if (DR_tmp["apply"].ToString() == "0")
                {
                    DR_tmp["apply_s"] = "미적용";
                }
                else
                {
                    DR_tmp["apply_s"] = "적용";
                }
            }

            // The lookup shows attr_name but holds num as its EditValue.
            attr_name.Properties.DataSource = this.EmpAttrList;
            attr_name.Properties.DisplayMember = "attr_name";
            attr_name.Properties.ValueMember = "num";
           
        }

        /// <summary>
        /// 기초항목 정보 불러옴
        /// </summary>
        void LOAD_DATA()
        {
            // With tTable set, the edited row is looked up there by attr_num; otherwise it is
            // looked up in EmpAttrList by num. When no row matches, indexing throws, the inner
            // catch swallows it, and currentData stays null.
            try
            {
                if (this.tTable != null)
                {
                    try
                    {
                        currentData = tTable.Select("attr_num=" + attr_num)[0];
                    }
                    catch 
                    { }                    
                }
                else
                {
                    try
                    {
                        currentData = EmpAttrList.Select("num=" + attr_num)[0];
                    }
                    catch 
                    { }
                }
                

            }
            catch (Exception e)
            {
                dbconn.exception(e.ToString());                
            }
        }

        /// <summary>
        /// Fills lbl_family_count from element 21 of the array that Db_user_load returns for
        /// user_num.
        /// </summary>
        void LOAD_INFO()
        {
            string[] strTemp = dbconn.Db_user_load(user_num);
            lbl_family_count.Text = string.Format("부양가족수 : {0}명", strTemp[21]);            
        }

        /// <summary>
        /// Checked switches to percentage entry: panel_amount replaces price, and price is reloaded
        /// from currentData or the selected list row. Unchecked does the reverse and refreshes
        /// amount the same way. The list lookups run only when EmpAttrList has rows and something
        /// is selected.
        /// </summary>
        private void apply_deduct_CheckedChanged(object sender, EventArgs e)
        {
            if (this.apply_deduct.Checked)
            {
                panel_amount.Visible = true;
                price.Visible = false;
                if (currentData==null)
                {
                    try
                    {
                        if (EmpAttrList.Rows.Count>0)
                        {
                            if (this.attr_name.EditValue!=null)
                            {
                                price.EditValue = EmpAttrList.Select("num=" + this.attr_name.EditValue)[0]["price"];
                            }
                        }
                        
                        
                    }
                    catch
                    { }
                    
                }
                else
                {
                    price.EditValue = currentData["price"];
                }
                lbl_apply.Text = "과세율 : ";

            }
            else
            {
                panel_amount.Visible = false;
                price.Visible = true;

                if(currentData==null)
                {
                    if (EmpAttrList.Rows.Count > 0)
                    {
                        if (this.attr_name.EditValue != null)
                        {
                            amount.EditValue = EmpAttrList.Select("num=" + this.attr_name.EditValue)[0]["apply_amount"];
                        }                        
                    }
                    
                }
                else
                {
                    amount.EditValue = currentData["apply_amount"];
                }

                if (strType.Contains("attr"))
                {
                    lbl_apply.Text = "기본금액 : ";
                }
                else
                {
                    lbl_apply.Text = "금액 : ";
                }                
            }
        }

        #region events

        private void attr_name_EditValueChanged(object sender, EventArgs e)
        {
            // Refills the controls from the newly chosen attribute. FormUpdateSetting detaches
            // this handler while it sets the selection itself.
            FormSetting();                        
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_insert_Click(object sender, EventArgs e)
        {
            // The form closes with OK only after a successful save. A failed save leaves it open
            // with its message shown.
            if (save())
            {
                this.DialogResult = DialogResult.OK;                
                this.Close();
            }               
        }

        private void btn_saveNinsert_Click(object sender, EventArgs e)
        {
            // Keeps the form open for another entry. init_ui hides this button in update modes.
            if (save())
            {
                clear_form();
            }
        }

        private void btn_context_menu_Click(object sender, EventArgs e)
        {
            // The popup opens below the button area. X stays at the form's left edge, and Y is the
            // form's top plus the panel and button offsets plus 50 pixels.
            Point popupContext = this.DesktopLocation;
            popupContext.Y = popupContext.Y + this.panel_button.Location.Y + this.btn_context_menu.Location.Y + 50;
            popupContainer.ShowPopup(popupContext);
        }

        private void pbtn_addNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The nested dialog adds a new attribute to the same group. Its -1 attr_num goes to
            // Db_EmpAttrDistinct; the list number, year and month are not read in that mode. The
            // FormClosed handler reloads the lookup so the new attribute can be picked.
            INPUTEmpAttr ATTRadd = new INPUTEmpAttr(main, dbconn, group == "rec" ? "recv_attr_insert" : "deduct_attr_insert", -1, -1, "", "");
            ATTRadd.FormClosed += new FormClosedEventHandler(attradd_FormClosed);
            ATTRadd.ShowDialog();
        }

        private void attradd_FormClosed(object sender, FormClosedEventArgs e)
        {
            LOAD_LIST();
        }

        private void INPUTEmpAttr_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 27 is Escape. Setting DialogResult on a modal form closes it, here with OK
            // as the result.
            if (e.KeyChar == 27)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion


        /// <summary>
        /// insert, update 여부를 판단하고, 저장 함수 실행
        /// </summary>
        bool save()
        {
            // Routes a save click to one of four paths by mode. Each path returns true only when
            // its data was stored.
            switch (strType)
            {
                case "deduct_attr_insert":
                case "recv_attr_insert":
                    return insert_attr();
                case "recv_attr_update":
                case "deduct_attr_update":
                    return update_attr();
                    
                case "recv_insert":
                case "deduct_insert":
                    return insert_item();                    
                case "recv_update":
                case "deduct_update":
                    return update_item();
                default:
                    return false;
                    
            }

            
        }

        bool update_item()
        {
            // A null or negative EditValue means no attribute is chosen.
            if (attr_name.EditValue == null || Convert.ToInt32(attr_name.EditValue) < 0)
            {
                XtraMessageBox.Show("항목을 읽을 수 없습니다.");
                return false;
            }


            // tTable must be set here. currentData must be one of its rows for the self-skip below
            // to work, which holds when LOAD_DATA found it in tTable.
            DataRow[] DRTemp = tTable.Select("attr_num=" + this.attr_name.EditValue);

            // 이미 등록되 항목 여부판단
            foreach (DataRow DR_tmp in DRTemp)
            {
                // Any other row with the same attr_num counts as a duplicate. The edited row
                // itself is skipped, so keeping the same attribute passes.
                if (DR_tmp == currentData)
                    continue;
                else
                {
                    XtraMessageBox.Show("이미 선택한 항목이 추가되어 있습니다.");
                    return false;
                }
            }                

                
            try
            {                    
                // Throws when the chosen num is missing from EmpAttrList; the catch then logs the
                // error and returns false.
                DataRow attrRow = EmpAttrList.Select("num=" + this.attr_name.EditValue)[0];
                DataRow rowUpdate = this.currentData;

                // num keeps the stored row's own value.
                rowUpdate["num"] = Convert.ToInt32(this.currentData["num"]);
                rowUpdate["list_num"] = list_num;
                rowUpdate["yy"] = string.Format("{0:d4}", yy);
                rowUpdate["mm"] = string.Format("{0:d2}", mm);
                // attr_num and attr_name both follow the item chosen in attr_name.
                rowUpdate["attr_num"] = Convert.ToInt32(this.attr_name.EditValue);
                rowUpdate["attr_name"] = this.attr_name.Text;
                rowUpdate["price"] = Convert.ToInt64(this.price.EditValue);

                switch (strType)
                {
                    case "recv_update":
                        // recv rows store the flag twice, as apply_values "1"/"0" and as the
                        // display text in apply, and their apply_amount is zeroed. deduct rows
                        // store the percentage in apply_amount, or 0 when the box is unchecked.
                        rowUpdate["apply_amount"] = 0;
                        rowUpdate["apply_values"] = (this.apply_recv.Checked) ? "1" : "0";
                        rowUpdate["apply"] = (this.apply_recv.Checked) ? "적용" : "미적용";
                        break;
                    case "deduct_update":
                        rowUpdate["apply_amount"] = (this.apply_deduct.Checked) ? Convert.ToDecimal(this.amount.EditValue) : 0;
                        break;
                }

                // AcceptChanges marks the row Unchanged, so tTable's row states do not record this
                // edit.
                tTable.AcceptChanges();
                return true;
            }
            catch (Exception e)
            {
                dbconn.exception("EmpRecv 의 Column :" + e.Message);
                return false;
            }

            
        }


        /// <summary>
        /// 수당/공제 항목 하나 등록
        /// </summary>
        bool insert_item()
        {

            if (attr_name.EditValue == null || Convert.ToInt32(attr_name.EditValue) < 0)
            {
                XtraMessageBox.Show("항목을 읽을 수 없습니다.");
                return false;
            }
                
            // Unlike update_item, any existing row with the same attr_num blocks the insert.
            DataRow[] DRTemp = tTable.Select("attr_num=" + this.attr_name.EditValue);

            // 이미 등록되 항목 여부판단
            if (DRTemp.Length > 0)
            {
                XtraMessageBox.Show("해당 항목이 이미 있습니다.");
                return false;
            }
                           
            try
            {                    
                DataRow attrRow = EmpAttrList.Select("num=" + this.attr_name.EditValue)[0];

                DataRow newRow = tTable.NewRow();

                // New rows always get num -1.
                newRow["num"] = -1;
                newRow["list_num"] = this.list_num;
                newRow["yy"] = string.Format("{0:d4}", yy);
                newRow["mm"] = string.Format("{0:d2}", mm);
                newRow["attr_num"] = Convert.ToInt32(this.attr_name.EditValue);
                newRow["attr_name"] = this.attr_name.Text;
                newRow["price"] = Convert.ToInt64(this.price.EditValue);

                switch (strType)
                {
                    case "recv_insert":
                        newRow["apply_amount"] = 0;
                        newRow["apply_values"] = (this.apply_recv.Checked) ? "1" : "0";
                        newRow["apply"] = (this.apply_recv.Checked) ? "적용" : "미적용";
                        break;
                    case "deduct_insert":
                        newRow["apply_amount"] = (this.apply_deduct.Checked) ? Convert.ToDecimal(this.amount.EditValue) : 0;
                        break;
                }
                tTable.Rows.Add(newRow);
                tTable.AcceptChanges();
                return true;
            }
            catch (Exception e)
            {
                dbconn.exception("EmpRecv 의 Column :" + e.Message);
                return false;                
            }            
        }


        bool update_attr()
        {
            // Db_EmpAttrDistinct is asked whether another attribute in this group already has the
            // trimmed name, with attr_num passed along. A count above 0 rejects the save. This
            // check runs before the empty-name check below.
            if (dbconn.Db_EmpAttrDistinct(attr_num, this.group, this.insert_attr_name.Text.Trim()) > 0)
            {
                XtraMessageBox.Show("["+this.insert_attr_name.Text.Trim()+"] 은 이미 있습니다.");
                return false;
            }
                        
            string strName = "";
            decimal apply_amount = 0;
            char apply = '0';
            long price = 0;
                       
                       
            strName = this.insert_attr_name.Text.Trim();

            if (strName.Length == 0)
            {
                XtraMessageBox.Show("항목명이 입력되지 않았습니다.");
                return false;
            }

            price = Convert.ToInt64(this.price.EditValue);

            // apply is sent as the character '1' or '0'. recv attributes leave apply_amount at 0,
            // and deduct attributes also send the amount field.
            switch (strType)
            {
                case "recv_attr_update":
                    apply = (apply_recv.Checked) ? '1' : '0';
                    break;
                case "deduct_attr_update":
                    apply = (apply_deduct.Checked) ? '1' : '0';
                    apply_amount = Convert.ToDecimal(this.amount.EditValue);
                    break;
            }

            // A positive count from Db_updateEmpAttr counts as success; anything else shows the
            // failure message and returns false.
            if (dbconn.Db_updateEmpAttr(attr_num, apply, price, apply_amount, strName) > 0)
            {
                XtraMessageBox.Show("저장되었습니다.");
                return true;
            }
            else
            {
                XtraMessageBox.Show("저장하지 못했습니다.");
                return false;
            }            
        }

        bool insert_attr()
        {
            // Uses the same name checks and flag rules as update_attr, but creates the attribute
            // under this group through Db_insertEmpAttr.
            if (dbconn.Db_EmpAttrDistinct(attr_num, this.group, this.insert_attr_name.Text.Trim()) > 0)
            {
                XtraMessageBox.Show("["+this.insert_attr_name.Text.Trim()+"] 은 이미 있습니다.");
                return false;
            }
            
            
            string strName="";
            decimal apply_amount = 0;
            char apply = '0';
            long price = 0;
            

            strName = this.insert_attr_name.Text.Trim();

            if (strName.Length==0)
            {
                XtraMessageBox.Show("항목명을 입력하지 않으셨습니다.");
                return false;
            }

            price = Convert.ToInt64(this.price.EditValue);

            switch (strType)
            {
                case "recv_attr_insert":
                    apply = (apply_recv.Checked) ? '1' : '0';
                    break;
                case "deduct_attr_insert":
                    apply = (apply_deduct.Checked) ? '1' : '0';
                    apply_amount = Convert.ToDecimal(this.amount.EditValue);
                    break;
            }

            // As with the update, a positive count is success, and only then does the caller close
            // or clear the form.
            if (dbconn.Db_insertEmpAttr(strName, this.group, apply_amount, apply, price) > 0)
            {
                XtraMessageBox.Show("저장되었습니다.");
                return true;
            }
            else
            {
                XtraMessageBox.Show("저장하지 못했습니다.");
                return false;
            }
        }

        private void attr_name_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {

        }

        /// <summary>
        /// In recv item modes, entering an amount recomputes price as price_basic divided by the
        /// new amount. Example: price_basic 300,000 and an amount of 4 give a price of 75,000.
        /// Amounts of 0 or below leave price unchanged, so there is no division by zero.
        /// </summary>
        private void amount_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if ((this.strType == "recv_insert") || (this.strType == "recv_update"))
            {
                if (Convert.ToDecimal(e.NewValue) > 0)
                {
                    price.EditValue = (decimal)price_basic / Convert.ToDecimal(e.NewValue);
                }
            }
        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which holds the popup menu and the bar manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_attr = new DevExpress.XtraEditors.LabelControl();
            this.attr_name = new DevExpress.XtraEditors.LookUpEdit();
            this.insert_attr_name = new DevExpress.XtraEditors.TextEdit();
            this.price = new DevExpress.XtraEditors.SpinEdit();
            this.amount = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_apply = new DevExpress.XtraEditors.LabelControl();
            this.apply_recv = new DevExpress.XtraEditors.CheckEdit();
            this.panel_button = new DevExpress.XtraEditors.PanelControl();
            this.btn_insert = new DevExpress.XtraEditors.SimpleButton();
            this.btn_context_menu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_saveNinsert = new DevExpress.XtraEditors.SimpleButton();
            this.apply_deduct = new DevExpress.XtraEditors.CheckEdit();
            this.panel_info = new DevExpress.XtraEditors.PanelControl();
            this.lbl_family_count = new DevExpress.XtraEditors.LabelControl();
            this.popupContainer = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pbtn_addNew = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panel_amount = new DevExpress.XtraEditors.PanelControl();
            this.lbl_percen = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.attr_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insert_attr_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apply_recv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_button)).BeginInit();
            this.panel_button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apply_deduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_info)).BeginInit();
            this.panel_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_amount)).BeginInit();
            this.panel_amount.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_attr
            // 
            this.lbl_attr.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_attr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_attr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_attr.Location = new System.Drawing.Point(28, 23);
            this.lbl_attr.Name = "lbl_attr";
            this.lbl_attr.Size = new System.Drawing.Size(92, 15);
            this.lbl_attr.TabIndex = 0;
            this.lbl_attr.Text = "항목명 : ";
            // 
            // attr_name
            // 
            this.attr_name.Location = new System.Drawing.Point(126, 21);
            this.attr_name.Name = "attr_name";
            this.attr_name.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.attr_name.Properties.Appearance.Options.UseFont = true;
            this.attr_name.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 9F);
            this.attr_name.Properties.AppearanceDropDown.Options.UseFont = true;
            this.attr_name.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.attr_name.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.attr_name.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.attr_name.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("attr_name", "항목명", 120, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("apply_s", "적용여부", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Center),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("apply_amount", "적용률", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Center),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("price", "기준금액", 100, DevExpress.Utils.FormatType.Custom, "n0", true, DevExpress.Utils.HorzAlignment.Near)});
            this.attr_name.Properties.NullText = "";
            this.attr_name.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.attr_name.Size = new System.Drawing.Size(150, 18);
            this.attr_name.TabIndex = 2;
            this.attr_name.EditValueChanged += new System.EventHandler(this.attr_name_EditValueChanged);
            // 
            // insert_attr_name
            // 
            this.insert_attr_name.EditValue = "";
            this.insert_attr_name.Location = new System.Drawing.Point(126, 21);
            this.insert_attr_name.Name = "insert_attr_name";
            this.insert_attr_name.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.insert_attr_name.Properties.Appearance.Options.UseFont = true;
            this.insert_attr_name.Properties.MaxLength = 10;
            this.insert_attr_name.Size = new System.Drawing.Size(150, 18);
            this.insert_attr_name.TabIndex = 1;
            // 
            // price
            // 
            this.price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.price.Location = new System.Drawing.Point(127, 53);
            this.price.Name = "price";
            this.price.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.price.Properties.Appearance.Options.UseFont = true;
            this.price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.price.Properties.DisplayFormat.FormatString = "n0";
            this.price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.price.Properties.EditFormat.FormatString = "n0";
            this.price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.price.Properties.Mask.EditMask = "n0";
            this.price.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.price.Size = new System.Drawing.Size(104, 18);
            this.price.TabIndex = 4;
            // 
            // amount
            // 
            this.amount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.amount.Location = new System.Drawing.Point(0, 0);
            this.amount.Name = "amount";
            this.amount.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.amount.Properties.Appearance.Options.UseFont = true;
            this.amount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.amount.Properties.DisplayFormat.FormatString = "n3";
            this.amount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.amount.Properties.EditFormat.FormatString = "n3";
            this.amount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.amount.Properties.Mask.EditMask = "n3";
            this.amount.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            196608});
            this.amount.Size = new System.Drawing.Size(80, 18);
            this.amount.TabIndex = 3;
            this.amount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.amount_EditValueChanging);
            // 
            // lbl_apply
            // 
            this.lbl_apply.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_apply.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_apply.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_apply.Location = new System.Drawing.Point(28, 55);
            this.lbl_apply.Name = "lbl_apply";
            this.lbl_apply.Size = new System.Drawing.Size(92, 15);
            this.lbl_apply.TabIndex = 7;
            this.lbl_apply.Text = "적용률 / 금액 : ";
            // 
            // apply_recv
            // 
            this.apply_recv.Location = new System.Drawing.Point(105, 75);
            this.apply_recv.Name = "apply_recv";
            this.apply_recv.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.apply_recv.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(67)))), ((int)(((byte)(209)))));
            this.apply_recv.Properties.Appearance.Options.UseFont = true;
            this.apply_recv.Properties.Appearance.Options.UseForeColor = true;
            this.apply_recv.Properties.Caption = "공제대상에 포함";
            this.apply_recv.Size = new System.Drawing.Size(145, 19);
            this.apply_recv.TabIndex = 5;
            // 
            // panel_button
            // 
            this.panel_button.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_button.Controls.Add(this.btn_insert);
            this.panel_button.Controls.Add(this.btn_context_menu);
            this.panel_button.Controls.Add(this.btn_close);
            this.panel_button.Controls.Add(this.btn_saveNinsert);
            this.panel_button.Location = new System.Drawing.Point(6, 194);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(378, 35);
            this.panel_button.TabIndex = 9;
            // 
            // btn_insert
            // 
            this.btn_insert.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_insert.Appearance.Options.UseFont = true;
            this.btn_insert.Location = new System.Drawing.Point(211, 5);
            this.btn_insert.Name = "btn_insert";
            this.btn_insert.Size = new System.Drawing.Size(75, 23);
            this.btn_insert.TabIndex = 8;
            this.btn_insert.Tag = "stop";
            this.btn_insert.Text = "저장";
            this.btn_insert.Click += new System.EventHandler(this.btn_insert_Click);
            // 
            // btn_context_menu
            // 
            this.btn_context_menu.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_context_menu.Appearance.Options.UseFont = true;
            this.btn_context_menu.Location = new System.Drawing.Point(6, 5);
            this.btn_context_menu.Name = "btn_context_menu";
            this.btn_context_menu.Size = new System.Drawing.Size(75, 23);
            this.btn_context_menu.TabIndex = 10;
            this.btn_context_menu.Text = "관련항목>>";
            this.btn_context_menu.Visible = false;
            this.btn_context_menu.Click += new System.EventHandler(this.btn_context_menu_Click);
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(292, 5);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 9;
            this.btn_close.Text = "취소";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_saveNinsert
            // 
            this.btn_saveNinsert.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_saveNinsert.Appearance.Options.UseFont = true;
            this.btn_saveNinsert.Location = new System.Drawing.Point(106, 5);
            this.btn_saveNinsert.Name = "btn_saveNinsert";
            this.btn_saveNinsert.Size = new System.Drawing.Size(99, 23);
            this.btn_saveNinsert.TabIndex = 7;
            this.btn_saveNinsert.Tag = "continue";
            this.btn_saveNinsert.Text = "저장 후 추가";
            this.btn_saveNinsert.Click += new System.EventHandler(this.btn_saveNinsert_Click);
            // 
            // apply_deduct
            // 
            this.apply_deduct.Location = new System.Drawing.Point(246, 53);
            this.apply_deduct.Name = "apply_deduct";
            this.apply_deduct.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.apply_deduct.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(67)))), ((int)(((byte)(209)))));
            this.apply_deduct.Properties.Appearance.Options.UseFont = true;
            this.apply_deduct.Properties.Appearance.Options.UseForeColor = true;
            this.apply_deduct.Properties.Caption = "공제율 적용";
            this.apply_deduct.Size = new System.Drawing.Size(145, 19);
            this.apply_deduct.TabIndex = 6;
            this.apply_deduct.CheckedChanged += new System.EventHandler(this.apply_deduct_CheckedChanged);
            // 
            // panel_info
            // 
            this.panel_info.Controls.Add(this.lbl_family_count);
            this.panel_info.Location = new System.Drawing.Point(6, 100);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new System.Drawing.Size(378, 86);
            this.panel_info.TabIndex = 11;
            // 
            // lbl_family_count
            // 
            this.lbl_family_count.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_family_count.Location = new System.Drawing.Point(22, 16);
            this.lbl_family_count.Name = "lbl_family_count";
            this.lbl_family_count.Size = new System.Drawing.Size(90, 12);
            this.lbl_family_count.TabIndex = 0;
            this.lbl_family_count.Text = "부양가족수 : 0명";
            // 
            // popupContainer
            // 
            this.popupContainer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.pbtn_addNew)});
            this.popupContainer.Manager = this.barManager;
            this.popupContainer.Name = "popupContainer";
            // 
            // pbtn_addNew
            // 
            this.pbtn_addNew.Caption = "새 항목 추가";
            this.pbtn_addNew.Id = 2;
            this.pbtn_addNew.Name = "pbtn_addNew";
            this.pbtn_addNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pbtn_addNew_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.pbtn_addNew});
            this.barManager.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(390, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 239);
            this.barDockControlBottom.Size = new System.Drawing.Size(390, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 239);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(390, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 239);
            // 
            // panel_amount
            // 
            this.panel_amount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_amount.Controls.Add(this.lbl_percen);
            this.panel_amount.Controls.Add(this.amount);
            this.panel_amount.Location = new System.Drawing.Point(127, 53);
            this.panel_amount.Name = "panel_amount";
            this.panel_amount.Size = new System.Drawing.Size(104, 18);
            this.panel_amount.TabIndex = 16;
            // 
            // lbl_percen
            // 
            this.lbl_percen.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_percen.Location = new System.Drawing.Point(81, 3);
            this.lbl_percen.Name = "lbl_percen";
            this.lbl_percen.Size = new System.Drawing.Size(10, 12);
            this.lbl_percen.TabIndex = 4;
            this.lbl_percen.Text = "%";
            // 
            // INPUTEmpAttr
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 239);
            this.Controls.Add(this.panel_amount);
            this.Controls.Add(this.panel_info);
            this.Controls.Add(this.apply_deduct);
            this.Controls.Add(this.panel_button);
            this.Controls.Add(this.apply_recv);
            this.Controls.Add(this.lbl_apply);
            this.Controls.Add(this.price);
            this.Controls.Add(this.insert_attr_name);
            this.Controls.Add(this.attr_name);
            this.Controls.Add(this.lbl_attr);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTEmpAttr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "기초항목";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INPUTEmpAttr_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.attr_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insert_attr_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.price.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apply_recv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_button)).EndInit();
            this.panel_button.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apply_deduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_info)).EndInit();
            this.panel_info.ResumeLayout(false);
            this.panel_info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_amount)).EndInit();
            this.panel_amount.ResumeLayout(false);
            this.panel_amount.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        DevExpress.XtraEditors.LabelControl lbl_attr;
        /// <summary>
        /// attr_name and insert_attr_name share one position, and init_ui shows only one of them in
        /// each mode.
        /// </summary>
        DevExpress.XtraEditors.LookUpEdit attr_name;
        DevExpress.XtraEditors.TextEdit insert_attr_name;
        /// <summary>
        /// price and panel_amount, which holds amount, start at the same position.
        /// apply_deduct_CheckedChanged shows one of them at a time.
        /// </summary>
        DevExpress.XtraEditors.SpinEdit price;
        DevExpress.XtraEditors.SpinEdit amount;
        DevExpress.XtraEditors.LabelControl lbl_apply;
        DevExpress.XtraEditors.CheckEdit apply_recv;
        DevExpress.XtraEditors.PanelControl panel_button;
        DevExpress.XtraEditors.CheckEdit apply_deduct;
        DevExpress.XtraEditors.SimpleButton btn_insert;
        DevExpress.XtraEditors.SimpleButton btn_context_menu;
        DevExpress.XtraEditors.SimpleButton btn_close;
        DevExpress.XtraEditors.SimpleButton btn_saveNinsert;
        DevExpress.XtraEditors.PanelControl panel_info;
        DevExpress.XtraBars.PopupMenu popupContainer;
        DevExpress.XtraBars.BarLargeButtonItem pbtn_addNew;
        DevExpress.XtraBars.BarManager barManager;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;

        DevExpress.XtraEditors.LabelControl lbl_family_count;

        DevExpress.XtraEditors.PanelControl panel_amount;
        DevExpress.XtraEditors.LabelControl lbl_percen;

        
     
    }

}
