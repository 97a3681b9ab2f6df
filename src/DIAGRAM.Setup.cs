using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {
        #region 컨트롤
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton Button_1_search;
        private DevExpress.XtraEditors.PanelControl Panel_21;
        private DevExpress.XtraEditors.SimpleButton Button_22;
        private DevExpress.XtraEditors.TextEdit Textbox_22;
        private DevExpress.XtraEditors.SimpleButton Button_21;
        private DevExpress.XtraEditors.TextEdit Textbox_21;
        private DevExpress.XtraEditors.LabelControl Label_21;
        private DevExpress.XtraEditors.LabelControl Label_2;
        private DevExpress.XtraEditors.PanelControl Panel_22;
        private DevExpress.XtraEditors.LabelControl Label_22;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_2;
        private DevExpress.XtraEditors.PanelControl Panel_41;
        private DevExpress.XtraEditors.SimpleButton Button_42;
        private DevExpress.XtraEditors.TextEdit Textbox_42;
        private DevExpress.XtraEditors.SimpleButton Button_41;
        private DevExpress.XtraEditors.TextEdit Textbox_41;
        private DevExpress.XtraEditors.LabelControl Label_41;
        private DevExpress.XtraEditors.LabelControl Label_4;
        private DevExpress.XtraEditors.PanelControl Panel_31;
        private DevExpress.XtraEditors.SimpleButton Button_32;
        private DevExpress.XtraEditors.TextEdit Textbox_32;
        private DevExpress.XtraEditors.SimpleButton Button_31;
        private DevExpress.XtraEditors.TextEdit Textbox_31;
        private DevExpress.XtraEditors.LabelControl Label_31;
        private DevExpress.XtraEditors.LabelControl Label_3;
        private DevExpress.XtraEditors.PanelControl Panel_42;
        private DevExpress.XtraEditors.LabelControl Label_42;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_4;
        private DevExpress.XtraEditors.PanelControl Panel_32;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_3;
        private DevExpress.XtraEditors.LabelControl Label_32;
        private DevExpress.XtraEditors.PanelControl Panel_11;
        private DevExpress.XtraEditors.SimpleButton Button_12;
        private DevExpress.XtraEditors.TextEdit Textbox_12;
        private DevExpress.XtraEditors.SimpleButton Button_11;
        private DevExpress.XtraEditors.TextEdit Textbox_11;
        private DevExpress.XtraEditors.LabelControl Label_11;
        private DevExpress.XtraEditors.LabelControl Label_1;
        private DevExpress.XtraEditors.PanelControl Panel_12;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_1;
        private DevExpress.XtraEditors.LabelControl Label_12;
        private DevExpress.XtraEditors.PanelControl Panel_01;
        private DevExpress.XtraEditors.LabelControl Label_0;
        private DevExpress.XtraEditors.SimpleButton Button_02;
        private DevExpress.XtraEditors.TextEdit Textbox_02;
        private DevExpress.XtraEditors.SimpleButton Button_01;
        private DevExpress.XtraEditors.TextEdit Textbox_01;
        private DevExpress.XtraEditors.LabelControl Label_01;
        private DevExpress.XtraEditors.PanelControl Panel_02;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_0;
        private DevExpress.XtraEditors.LabelControl Label_02;
        private DevExpress.XtraEditors.PanelControl Panel_03;
        private DevExpress.XtraEditors.DateEdit Datetime_start;
        private DevExpress.XtraEditors.DateEdit Datetime_end;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl Label_03;
        private System.Windows.Forms.ListBox Listbox_01;
        private System.Windows.Forms.ListBox Listbox_11;
        private System.Windows.Forms.ListBox Listbox_21;
        private System.Windows.Forms.ListBox Listbox_31;
        private System.Windows.Forms.ListBox Listbox_41;
        private DevExpress.XtraEditors.PanelControl panel1;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.SimpleButton Button_quick;
        private DevExpress.XtraEditors.PanelControl Panel_atype;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ListBox Listbox_42;
        private System.Windows.Forms.ListBox Listbox_32;
        private System.Windows.Forms.ListBox Listbox_22;
        private System.Windows.Forms.ListBox Listbox_12;
        private System.Windows.Forms.ListBox Listbox_02;
        private MyGridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraPrinting.PrintingSystem printProduct;
        private DevExpress.XtraPrinting.PrintableComponentLink printLink;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem BarButtonPreview;
        private DevExpress.XtraBars.BarButtonItem BarButtonReflash;
        private DevExpress.XtraBars.BarButtonItem BarButtonTrace;
        private DevExpress.XtraBars.BarButtonItem BarButtonView;
        private DevExpress.XtraBars.PopupMenu popupView;
        private DevExpress.XtraBars.BarButtonItem barButtonWidth;
        private DevExpress.XtraBars.BarSubItem Context_view;
        private DevExpress.XtraBars.BarSubItem Context_sum;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private System.Windows.Forms.ImageList imageListToolbar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.PanelControl Panel_wait;
        private DevExpress.XtraEditors.PanelControl panelStackPrice;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckButton btnContextSearch;
        #endregion

        #region 변수
        private MAIN Main;
        private DBCONN Dbconn;
        // The report data layer, on the same connection as Dbconn.
        private DBCONN2 Dbconn2;
        private DBCONN5 Dbconn5;
        private string id;
        // The report name as opened; type_sub is its part before the first comma.
        private string type;
        private string type_sub = "";
        private string group = "";
        private string icon = "";
        private bool link;
        // Link mode: date, shown text and stored "code,name" value handed over by the opener.
        public string date = "";
        public string text = "";
        public string data = "";
        public string serial = "";
        // Filter ranges in pairs: [0]/[1] row 0, [2]/[3] row 1 ... [8]/[9] row 4.
        private string[] data1;
        private string[] where_name = new string[] { "", "", "", "", "" };
        private int where_count = 0;
        private int[] quick_num;
        private string[] quick_code;
        private string[] quick_name;
        // config.xml (columns and window bounds) and config_sum.xml (subtotal rows).
        private DataSet ds;
        private DataSet dsss;
        // The rows shown in the grid, and the header/footer lines for printing.
        private DataTable dt;
        private DataSet Ds_print;
        private string[] check;
        private bool preview = true;
        // The first Load runs the search once; a linked open has already filled the grid.
        private bool first = true;
        // 1: a row opens its slip (keyindex), 5: a summary row opens its ledger (hidden).
        private int linker = 0;
        private int width, height, left, top;
        private bool ColumnSort = true;
        // Set while ColumnGetVisible moves columns, so ColumnSetVisible does not write back halfway.
        private bool column_setting = false;
        #endregion

        public DIAGRAM(string type, MAIN mainform, string id, DBCONN Dbconn, bool link)
        {
            InitializeComponent();
            try
            {
                this.Main = mainform;
                this.type = type;
                this.id = id;
                this.Dbconn = Dbconn;
                this.link = link;
                this.first = !link;
                if (this.Dbconn.Oledb_run())
                    this.Dbconn.Oledb_Open();
                this.data1 = new string[] { "", "", "", "", "", "", "", "", "", "" };
                this.ds = new DataSet("config");
                // As INPUTBASIC: an unreadable or empty config.xml is restored from config_bak.xml.
                try
                {
                    this.ds.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
                    if (this.ds.Tables.Count == 0) throw new IOException();
                }
                catch
                {
                    MessageBox.Show("환경설정 파일을 읽을수 없습니다. 환경설정 파일을 복원하였습니다.");
                    this.ds = new DataSet("config");
                    new FileInfo(Application.StartupPath.ToString() + "\\config_bak.xml").CopyTo(Application.StartupPath.ToString() + "\\config.xml", true);
                    this.ds.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
                }
                this.Dbconn2 = new DBCONN2(this.Dbconn.Oledbconn);
                this.Dbconn5 = new DBCONN5(this.Dbconn.Oledbconn);
                this.style(this);
                this.xml_load();
                foreach (ListBox box in new ListBox[] { Listbox_01, Listbox_02, Listbox_11, Listbox_12, Listbox_21, Listbox_22, Listbox_31, Listbox_32, Listbox_41, Listbox_42 })
                    box.Visible = false;
                this.Datetime_start.DateTime = Convert.ToDateTime(DateTime.Now.ToString("u").Substring(0, 10));
                this.Datetime_end.DateTime = Convert.ToDateTime(DateTime.Now.ToString("u").Substring(0, 10));
                this.Setting_form();
            }
            catch (Exception e)
            {
                this.exception(e.ToString());
            }
        }

        /// <summary>
        /// Runs the setup routine of the report named by type (the part before the first comma),
        /// then applies the stored column order and the report's icon.
        /// </summary>
        public void setting_document()
        {
            try
            {
                switch (this.type.Split(new char[] { ',' })[0])
                {
                    case "어음만기현황": this.bill_period(this.type); break;
                    case "현금출납장": this.cash_diagram(this.type); break;
                    case "비용수익명세서": this.earning_diagram(this.type); break;
                    case "비용수익현황": this.earning_result_diagram(this.type); break;
                    case "수금명세서": this.right_diagram(this.type); break;
                    case "수금현황": this.right_result_diagram(this.type); break;
                    case "매출명세서": this.sell_diagram(this.type); break;
                    case "매출처원장_A":
                    case "매출처원장_B": this.sell_office_diagram(this.type); break;
                    case "매입명세서": this.buy_diagram(this.type); break;
                    case "매입처원장": this.buy_office_diagram(this.type); break;
                    case "지급명세서": this.give_price_diagram(this.type); break;
                    case "지급현황": this.give_result_diagram(this.type); break;
                    case "상품단가표":
                    case "상품별업체단가표": this.products_price_diagram(this.type); break;
                    case "업체별상품단가표":
                        // The same layout as the product price table, but the filter row picks a
                        // partner of either kind, as the opener's link value ("code,name") does.
                        this.products_price_diagram(this.type);
                        this.where_name[0] = "거래처입출";
                        this.Setting_where("10000");
                        break;
                    default:
                        // The reports without a routine of their own in DIAGRAM.cs (DIAGRAM.OtherReports.cs);
                        // a name that is none of them opens an empty window.
                        this.other_diagram(this.type.Split(new char[] { ',' })[0]);
                        break;
                }
                this.ColumnGetVisible();
                this.set_icon();
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        private void DIAGRAM_Closing(object sender, FormClosingEventArgs e)
        {
            this.save_form();
            if (this.Main != null) this.Main.form_close(this.Handle);
        }

        /// <summary>
        /// Writes the window bounds and this report's column order and widths into config.xml,
        /// reread first so other windows' changes stay, and the subtotal choices into
        /// config_sum.xml.
        /// </summary>
        private void save_form()
        {
            try
            {
                DataSet config = new DataSet("config");
                config.ReadXml(Application.StartupPath + "\\config.xml");
                for (int i = 0; i < config.Tables["form"].Rows.Count; i++)
                {
                    // width stays 0 when the window was never laid out from or to a stored row.
                    if (this.width > 0 && config.Tables["form"].Rows[i]["name"].ToString() == this.type_sub)
                    {
                        config.Tables["form"].Rows[i]["width"] = this.width.ToString();
                        config.Tables["form"].Rows[i]["height"] = this.height.ToString();
                        config.Tables["form"].Rows[i]["x"] = this.left.ToString();
                        config.Tables["form"].Rows[i]["y"] = this.top.ToString();
                        if (this.WindowState == FormWindowState.Maximized) config.Tables["form"].Rows[i]["state"] = "Max";
                        else if (this.WindowState == FormWindowState.Minimized) config.Tables["form"].Rows[i]["state"] = "Mini";
                        else config.Tables["form"].Rows[i]["state"] = "Normal";
                        break;
                    }
                }
                if (config.Tables.Contains(this.type_sub))
                {
                    DataTable table = config.Tables[this.type_sub];
                    for (int i = 0; i < table.Rows.Count && i < this.gviewMain.Columns.Count; i++)
                    {
                        table.Rows[i]["visible"] = this.gviewMain.Columns[i].Visible ? this.gviewMain.Columns[i].VisibleIndex.ToString() : "-1";
                        table.Rows[i]["width"] = this.gviewMain.Columns[i].Width.ToString();
                    }
                }
                config.WriteXml(Application.StartupPath + "\\config.xml", XmlWriteMode.WriteSchema);
                if (this.dsss != null && this.dsss.Tables.Contains(this.type_sub))
                    this.dsss.WriteXml(Application.StartupPath + "\\config_sum.xml", XmlWriteMode.WriteSchema);
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        #region 컬럼
        private DevExpress.XtraGrid.Columns.GridColumn AddColumn(string strName, string strText, string strCaption, int intWidth, string strAlign, string visible, bool sort, string priceType)
        {
            DevExpress.XtraGrid.Columns.GridColumn Column = new DevExpress.XtraGrid.Columns.GridColumn();
            // The viewer ("unit", "units", "price", ...) rides in ToolTip for gviewMain_CustomDrawCell;
            // Tag keeps the configured item name.
            Column.ToolTip = priceType;
            Column.Tag = strText;
            Column.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            Column.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            Column.AppearanceCell.Options.UseFont = Column.AppearanceCell.Options.UseTextOptions = true;
            Column.AppearanceHeader.Options.UseFont = Column.AppearanceHeader.Options.UseTextOptions = true;
            Column.OptionsColumn.AllowFocus = Column.OptionsColumn.AllowEdit = false;
            Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            switch (strAlign)
            {
                case "left":
                    Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "right":
                    Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    break;
                case "center":
                    Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    break;
            }
            Column.Caption = strCaption;
            Column.Name = strName;
            Column.Width = intWidth;
            if (sort)
            {
                // gviewMain_CustomColumnSort keeps subtotal rows last and sorts right-aligned columns as numbers.
                Column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
                Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            }
            else
                Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // Shown columns are added in table order; ColumnGetVisible then puts them in their stored order.
            Column.Visible = visible != "-1";
            return Column;
        }

        /// <summary>
        /// Shows the grid columns in the order their "visible" values give (ties keep table order) and
        /// hides those at -1. Grid columns and config rows pair by position, as Fill_listview builds them.
        /// </summary>
        private void ColumnGetVisible()
        {
            if (!this.ds.Tables.Contains(this.type_sub)) return;
            DataTable table = this.ds.Tables[this.type_sub];
            List<int> order = new List<int>();
            this.column_setting = true;
            try
            {
                for (int i = 0; i < table.Rows.Count && i < this.gviewMain.Columns.Count; i++)
                {
                    if (table.Rows[i]["visible"].ToString() == "-1")
                        this.gviewMain.Columns[i].Visible = false;
                    else
                        order.Add(i);
                }
                order.Sort(delegate (int a, int b)
                {
                    int c = Convert.ToInt32(table.Rows[a]["visible"].ToString()).CompareTo(Convert.ToInt32(table.Rows[b]["visible"].ToString()));
                    return c != 0 ? c : a.CompareTo(b);
                });
                for (int k = 0; k < order.Count; k++)
                    this.gviewMain.Columns[order[k]].VisibleIndex = k;
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
            finally
            {
                this.column_setting = false;
            }
        }

        /// <summary>Records the columns' current display positions (-1 when hidden) in the settings table.</summary>
        private void ColumnSetVisible()
        {
            if (this.column_setting || this.ds == null || !this.ds.Tables.Contains(this.type_sub)) return;
            DataTable table = this.ds.Tables[this.type_sub];
            for (int i = 0; i < table.Rows.Count && i < this.gviewMain.Columns.Count; i++)
                table.Rows[i]["visible"] = this.gviewMain.Columns[i].Visible ? this.gviewMain.Columns[i].VisibleIndex.ToString() : "-1";
        }
        #endregion

        #region 검색창
        /// <summary>
        /// Opens MULTISEARCH for a filter kind ("거래처매출", "상품", "사원", "비용수익그룹,0", ...)
        /// and returns { num, code, name, rest } of the pick, all "" when nothing was picked.
        /// </summary>
        private string[] Search_button(string cause, string keyword)
        {
            string[] result = new string[] { "", "", "", "" };
            try
            {
                MULTISEARCH search = new MULTISEARCH(cause, keyword, this.Dbconn);
                search.ShowDialog(this);
                if (search.DialogResult == DialogResult.OK)
                {
                    result[0] = search.select_num ?? "";
                    result[1] = search.selectcode ?? "";
                    result[2] = search.selectname ?? "";
                    result[3] = search.selectinto ?? "";
                }
                search.Dispose();
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
            return result;
        }

        /// <summary>
        /// The search button of filter row `row`: the pick goes to the start (data1[row*2]) or end
        /// (data1[row*2+1]) slot and box, and an empty other end takes the same value. Products are
        /// stored as "code,name,standard,detail", groups as the bare name, the rest as "code,name".
        /// </summary>
        private void search_range(int row, bool start)
        {
            try
            {
                TextEdit[] boxes = new TextEdit[] { Textbox_01, Textbox_02, Textbox_11, Textbox_12, Textbox_21, Textbox_22, Textbox_31, Textbox_32, Textbox_41, Textbox_42 };
                string cause = this.where_name[row];
                if (cause == "비용수익그룹") cause += "," + this.Combobox_1.SelectedIndex;
                string[] data = this.Search_button(cause, "");
                if (data[0] == "" && data[2] == "") return;
                string value;
                if (this.where_name[row] == "상품") value = data[1] + "," + data[2] + "," + data[3];
                else if (this.where_name[row] == "채권채무그룹" || this.where_name[row] == "비용수익그룹") value = data[2];
                else value = data[1] + "," + data[2];
                int mine = row * 2 + (start ? 0 : 1);
                int other = row * 2 + (start ? 1 : 0);
                boxes[mine].Text = data[2];
                this.data1[mine] = value;
                if (this.data1[other] == "")
                {
                    boxes[other].Text = data[2];
                    this.data1[other] = value;
                }
                // As a pick from the quick list, a pick in the partner row allows the search.
                if (row == 1 && !this.Button_1_search.Enabled)
                {
                    this.Button_1_search.Enabled = true;
                    this.Button_quick.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        private void Button_01_Click(object sender, EventArgs e) { this.search_range(0, true); }
        private void Button_02_Click(object sender, EventArgs e) { this.search_range(0, false); }
        private void Button_11_Click(object sender, EventArgs e) { this.search_range(1, true); }
        private void Button_12_Click(object sender, EventArgs e) { this.search_range(1, false); }
        private void Button_21_Click(object sender, EventArgs e) { this.search_range(2, true); }
        private void Button_31_Click(object sender, EventArgs e) { this.search_range(3, true); }
        private void Button_41_Click(object sender, EventArgs e) { this.search_range(4, true); }
        #endregion
    }
}
