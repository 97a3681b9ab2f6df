/*
 * Builds a DevExpress ribbon window that lists tax invoices, transaction statements, quotes or
 * purchase orders, and sets its toolbar, filters and icon from the type string given to the
 * constructor. The constructor runs in a fixed order: it reads probe.xml settings, applies the
 * per-type visibility, restores the saved window position from config.xml, loads the data, then
 * binds the type lookup and wires the listbox events. For both tax-invoice types and the
 * transaction-statement type it also opens a DBBILL_mysql connection keyed by a web id read
 * through DBCONN. Most errors raised during construction are passed to Dbconn.exception, and
 * construction carries on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Columns;

namespace selvalin
{
    public partial class REGISTER_TAX2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shared database helper passed in by the caller; it also receives every caught exception
        /// through its exception method.
        /// </summary>
        private DBCONN Dbconn;
        private MAIN Main;

        /// <summary>
        /// Created and connected only for the sales tax invoice, purchase tax invoice and
        /// transaction-statement types, so it stays null for quotes, purchase orders and the
        /// unissued sales list.
        /// </summary>
        private DBBILL_mysql Dbbill;
        
        /// <summary>
        /// Win32 SetWindowPos from user32, declared for direct control of window position, size and
        /// z-order.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SetWindowPos")]
        public static extern bool SetWindowPos(System.IntPtr hWnd, int hWndInsertAfter, int X,
            int Y, int cx, int cy, int uFlags);
        /// <summary>
        /// Win32 SendMessage from user32, for posting raw window messages to a control handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr handle, uint message, int wParam, int lParam);

        private bool click = false;
        /// <summary>
        /// Set from the taxtool2 element of probe.xml; it stays true when that element is blank or
        /// not a valid boolean.
        /// </summary>
        private bool tax_form = true;

        public string serial;
        /// <summary>
        /// The type is the form's mode string, such as "매출세금계산서" or "견적서관리". xml_type is the same
        /// text, except that the unissued sales list uses an underscore in place of the space,
        /// matching the name stored in config.xml.
        /// </summary>
        private string type;
        private string xml_type;
        private string id;
        private string group;

        /// <summary>
        /// ds holds config.xml as read in the constructor. final_ds starts out as an empty DataSet.
        /// </summary>
        private DataSet ds, final_ds;
        private DataTable dt_data, dt_type, dt_tax, dt_tran, dt_state;

        /// <summary>
        /// Digit settings from the probe.xml elements dot_unit, dot_process_unit, dot_price and
        /// dot_process_price. Each stays 0 when its element is missing or blank.
        /// </summary>
        private int u_num =0 ;
        private int u_pro =0 ;
        private int p_num =0 ;
        private int p_pro =0;

        /// <summary>
        /// Set to "매출" (sales) or "매입" (purchase) by the constructor's type branches; it stays ""
        /// only for a type string that none of them match.
        /// </summary>
        private string o_num = "";
        private string o_type = "";

        /// <summary>
        /// Read from the preview element of probe.xml.
        /// </summary>
        private bool preview = false;
        private int width = 0;
        private int height = 0;
        private int top = 0;
        private int left = 0;

        private int[] quick_num;

        /// <summary>
        /// Turned on for the sales tax invoice, purchase tax invoice and unissued sales list types.
        /// </summary>
        private bool ColumnSort = false;

        private int intLeftCount = 0;

        /// <summary>
        /// The web id is element [1] of Db_load_admin_serial(), and it is copied into Dbbill. An
        /// empty value makes btnRegisterWebid visible.
        /// </summary>
        private string strWebId = "" ;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit Datetime_end;
        private DevExpress.XtraEditors.SimpleButton Button_ok;
        private DevExpress.XtraEditors.DateEdit Datetime_start;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.PanelControl panelSearch;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton Button_31;
        private DevExpress.XtraEditors.TextEdit Textbox_01;
        private DevExpress.XtraEditors.SimpleButton Button_quick;
        private DevExpress.XtraEditors.PanelControl Panel_wait;
        private DevExpress.XtraEditors.CheckEdit chkStateError;
        private DevExpress.XtraEditors.CheckEdit chkStateSend;
        private DevExpress.XtraEditors.CheckEdit chkOfficeOpen;
        private DevExpress.XtraEditors.CheckEdit chkOfficeNo;
        private DevExpress.XtraEditors.LabelControl labeltax1;
        private DevExpress.XtraEditors.CheckEdit chkTypeZeroRe;
        private DevExpress.XtraEditors.CheckEdit chkTypeZero;
        private DevExpress.XtraEditors.CheckEdit chkTypeNorRe;
        private DevExpress.XtraEditors.CheckEdit chkTypeNor;
        private DevExpress.XtraEditors.CheckEdit chkTaxSmall;
        private DevExpress.XtraEditors.CheckEdit chkTaxNormal;
        private DevExpress.XtraEditors.CheckEdit chkStateNo;
        private DevExpress.XtraEditors.CheckEdit chkStateProcess;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupEtax;
        private DevExpress.XtraEditors.LabelControl lblEtaxCount;
        private DevExpress.XtraEditors.LabelControl lblEtaxId;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn columCheck;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem BarButtonAdd;
        private DevExpress.XtraBars.BarButtonItem BarButtonPreview;
        private DevExpress.XtraBars.BarButtonItem BarButtonView;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnSame;
        private DevExpress.XtraBars.BarButtonItem BarButtonEtaxSubmit;
        private DevExpress.XtraBars.BarButtonItem BarButtonEtaxWeb;
        private DevExpress.XtraBars.PopupMenu popupView;
        private DevExpress.XtraBars.BarSubItem Context_view;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.ContextMenuStrip SubMenu;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_insert;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_fix;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_del;
        private System.Windows.Forms.ToolStripSeparator MenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_insertRe;
        private DevExpress.XtraPrinting.PrintingSystem printProduct;
        private DevExpress.XtraPrinting.PrintableComponentLink printLink;
        private DevExpress.XtraBars.BarButtonItem BarButtonTranSubmit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem BarButtonWidth;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraEditors.PopupContainerEdit popupType;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerType;
        private DevExpress.XtraEditors.PopupContainerEdit popupState;
        private DevExpress.XtraEditors.PopupContainerEdit popupTran;
        private DevExpress.XtraEditors.PopupContainerEdit popupTax;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerTax;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerState;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerTran;
        private System.Windows.Forms.ListBox Listbox_01;
        private DevExpress.XtraBars.BarButtonItem BarButtonCharger;
        private DevExpress.XtraEditors.SimpleButton btnRegisterWebid;
        private DevExpress.XtraBars.PopupMenu popupAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.PopupMenu popupPreview;
        private DevExpress.XtraBars.BarButtonItem barButtonPreviewList;
        private DevExpress.XtraBars.BarButtonItem barButtonPreviewTax;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonMain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

        /// <summary>
        /// Win32 ShellExecute from shell32, for opening a file or URL through the shell.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowcmd);

        /// <summary>
        /// mainform must actually be a MAIN instance, because the cast below throws
        /// InvalidCastException for any other Form.
        /// </summary>
        public REGISTER_TAX2(string type, Form mainform, string id, DBCONN Dbconn)
        { 
            InitializeComponent();

            this.type = type;
            this.Main = (MAIN)mainform;
            this.Dbconn = Dbconn;

            // probe.xml is read before anything else, so the preview, digit and tax_form settings
            // are in place before the data load further down.
            read_xml();

            // 전자계산서일때
            if (type == "매출세금계산서" || type == "매입세금계산서")
            {                
                // Inside the tax-invoice branch, only the sales type gets the reissue insert menu
                // item, the check column and sorting. The purchase type gets sorting separately
                // below.
                if (type == "매출세금계산서" ) 
                {
                    Menuitem_insertRe.Visible = true;
                    columCheck.Visible = true;
                    ColumnSort = true;
                }

                // The e-tax group box and the check-all menu entry (with its separator) are shared
                // by both tax-invoice types.
                this.groupEtax.Visible = MenuSeparator.Visible = Menuitem_CheckAll.Visible = true;

                // The check column is mapped onto string cell values so it can show three states.
                // "2" is checked, "1" is grayed and "0" is unchecked, and AddRow's initial "0" is
                // unchecked.
                repositoryItemCheckEdit1.ValueChecked = "2";
                repositoryItemCheckEdit1.ValueGrayed = "1";
                repositoryItemCheckEdit1.ValueUnchecked = "0";

                setting_lookup();
            }

            if (type == "매입세금계산서")ColumnSort = true;
            if (type == "미발행 매출리스트")ColumnSort = true;

            // Formatting with "u" and keeping the first 10 characters gives the local date as
            // yyyy-MM-dd. Parsing that back yields today at midnight, so both date pickers start
            // on a whole-day range.
            this.Datetime_start.DateTime = Convert.ToDateTime(DateTime.Now.ToString("u").Substring(0, 10));
            this.Datetime_end.DateTime = Datetime_start.DateTime;

            // The DataSet is named "config", and the saved layouts are then expected in its "form"
            // table, one row per window with name, x, y, width, height and state columns.
            ds = new DataSet("config");

            try
            {
                // The saved window layout is read from config.xml in the startup folder; if it
                // fails, the form closes once it loads but the constructor keeps running, so later lookups on
                // ds.Tables["form"] can throw and end in the catch below.
                ds.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
            }
            catch
            {
                MessageBox.Show("환경설정 파일을 읽을수 없습니다.");
                this.Load += delegate { this.Close(); };
            }

            try
            {
                this.Datetime_start.Focus();

                this.xml_type = type;
                // The unissued sales list is looked up in config.xml under its underscored name.
                if (type == "미발행 매출리스트") xml_type = "미발행_매출리스트";

                this.id = id;
                this.group = "발행관리";

                this.Dbconn = Dbconn;

                style(this);

                final_ds = new DataSet();
                
                Fill_listview();

                if (type == "매출세금계산서" || type == "매입세금계산서")
                {
                    // The tax-invoice types get the tall 125-pixel search panel with all their
                    // filter checkboxes. The transaction-statement type below uses 63 pixels.
                    panelSearch.Height = 125;        

                    // The connection setup is repeated in the transaction-statement branch. The
                    // order matters: connect() runs before strWebId is copied into Dbbill, and
                    // point_reflash(-1) comes after.
                    strWebId = Dbconn.Db_load_admin_serial()[1] ;
                    Dbbill = new DBBILL_mysql(Dbconn);
                    Dbbill.connect();
                    Dbbill.strWebId = strWebId ;

                    // Without a web id, the register button is shown so one can be entered.
                    if( strWebId == "" ) btnRegisterWebid.Visible =true  ;


                    point_reflash(-1);

                }
                
                // The tax-invoice types are handled in the first branch, but the sales type is
                // listed here before the transaction-statement branch. This keeps each type's
                // o_type, toolbar buttons and icon in one else-if chain.
                if (type == "매출세금계산서")
                {
                    o_type = "매출";

                    BarButtonEtaxSubmit.Visibility = BarButtonEtaxWeb.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                    icon_set("080");
                
                }
                else if( type  =="거래명세서관리")
                {
                    // The transaction-statement type reuses the e-tax group box under its own
                    // caption. It shows the transaction submit button and hides the e-tax submit
                    // and web buttons.
                    panelSearch.Height = 63;        
                    o_type = "매출";
                    columCheck.Visible = true;

                    strWebId = Dbconn.Db_load_admin_serial()[1] ;
                    Dbbill = new DBBILL_mysql(Dbconn);
                    Dbbill.connect();
                    Dbbill.strWebId = strWebId ;

                    point_reflash(-1);

                    repositoryItemCheckEdit1.ValueChecked = "2";
                    repositoryItemCheckEdit1.ValueGrayed = "1";
                    repositoryItemCheckEdit1.ValueUnchecked = "0";

                    this.BarButtonTranSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    this.BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    this.BarButtonEtaxWeb.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    // Moves Button_ok up to y = 34 while keeping its x, so it stays inside the
                    // shorter 63-pixel search panel.
                    this.Button_ok.Location  = new Point( this.Button_ok.Location.X , 34 );

                    this.groupEtax.Visible = MenuSeparator.Visible = Menuitem_CheckAll.Visible = true;
                    this.groupEtax.Text = "거래명세서";

                    icon_set("083");
                }

                else if (type == "매입세금계산서")
                {
                    o_type = "매입";

                    icon_set("080");

                }
                else if (type == "견적서관리")
                {
                    o_type = "매출";

                    icon_set("081");

                    // Quotes, purchase orders and the unissued sales list hide the check column.
                    // The tax-invoice and transaction-statement types show it.
                    columCheck.Visible = false;

                }
                else if (type == "발주서관리")
                {
                    o_type = "매입";

                    icon_set("082");

                    columCheck.Visible = false;
                }
                else if (type == "미발행 매출리스트")
                {
                    o_type = "매출";

                    icon_set("080");

                    columCheck.Visible = false;

                    ColumnSort = true;
                }

                // Looks for the saved layout whose name equals xml_type. Each value is applied
                // inside its own try, so a missing or non-numeric x does not stop y, width, height
                // or state from being restored.
                for (int i = 0; i < ds.Tables["form"].Rows.Count; i++)
                {
                    if (ds.Tables["form"].Rows[i]["name"].ToString() == this.xml_type)
                    {
                        try
                        {
                            this.Left = Convert.ToInt32(ds.Tables["form"].Rows[i]["x"].ToString());
                        }
                        catch (Exception e)
                        {
                            this.Dbconn.exception(e.ToString());
                        }

                        try
                        {
                            this.Top = Convert.ToInt32(ds.Tables["form"].Rows[i]["y"].ToString());
                        }
                        catch (Exception e)
                        {
                            this.Dbconn.exception(e.ToString());
                        }

                        try
                        {
                            this.Width = Convert.ToInt32(ds.Tables["form"].Rows[i]["width"].ToString());
                        }
                        catch (Exception e)
                        {
                            this.Dbconn.exception(e.ToString());
                        }

                        try
                        {
                            this.Height = Convert.ToInt32(ds.Tables["form"].Rows[i]["height"].ToString());
                        }
                        catch (Exception e)
                        {
                            this.Dbconn.exception(e.ToString());
                        }

                        try
                        {
                            // A state of "Max" or "Mini" sets the window state. Any other value
                            // leaves the default Normal state with the restored bounds.
                            if (ds.Tables["form"].Rows[i]["state"].ToString() == "Max")
                            {
                                this.WindowState = FormWindowState.Maximized;
                            }
                            else if (ds.Tables["form"].Rows[i]["state"].ToString() == "Mini")
                            {
                                this.WindowState = FormWindowState.Minimized;
                            }
                        }
                        catch (Exception e)
                        {
                            this.Dbconn.exception(e.ToString());
                        }
                        
                        // Only the first matching row is applied, so a duplicate name later in
                        // config.xml is ignored.
                        break;
                    }
                }

                // Data is loaded after the window bounds are set. A failure inside it lands in the
                // catch below and does not escape the constructor.
                fill_data();

            }
            catch (Exception e)
            {
                // Failures in the layout loop, such as ds having no "form" table after a failed
                // config.xml read, also end here. Construction then continues with setting_lookup
                // and event_01.
                this.Dbconn.exception(e.ToString());
            }

            setting_lookup();
            // Event handlers are attached last, so nothing done earlier in the constructor can
            // raise them.
            event_01();
        }

        /// <summary>
        /// Hooks key, selection, mouse and focus-loss handlers onto Listbox_01, and a focus-loss
        /// handler onto Textbox_01.
        /// </summary>
        private void event_01()
        {
            this.Listbox_01.KeyUp += new KeyEventHandler(Listbox_01_KeyUp);
            this.Listbox_01.SelectedValueChanged += new EventHandler(Listbox_01_SelectedValueChanged);
            this.Listbox_01.MouseUp += new MouseEventHandler(Listbox_01_MouseUp);
            this.Listbox_01.Leave += new EventHandler(Listbox_01_Leave);
            this.Textbox_01.Leave += new EventHandler(Textbox_01_Leave);
        }

        /// <summary>
        /// Builds the icon from a manifest resource named icons.&lt;code&gt;.ico, resolved relative
        /// to this type's namespace. For example, "080" looks up selvalin.icons.080.ico. If the
        /// resource is missing, the error is logged and the form keeps its existing icon.
        /// </summary>
        private void icon_set(string icon)
        {
            try
            {
                this.Icon = new Icon(this.GetType(), "icons." + icon + ".ico");
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
        }

        private void read_xml() // 환경설정 파일을 읽어드림..
        {
            // probe.xml is streamed node by node rather than loaded whole. Only the elements named
            // below are read, and any other element is skipped.
            using (XmlTextReader reader = new XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml"))
            {
            // Setting a null resolver stops the reader from fetching external DTDs or entities
            // referenced by the file.
            reader.XmlResolver = null;

            while (reader.Read())
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (reader.Name == "preview")
                    {
                        // After an element start, Read() moves to its text node, and Value holds
                        // the setting. For an empty element the next node is not text, and Value
                        // is "".
                        reader.Read();
                        this.preview = Convert.ToBoolean(reader.Value);
                    }
                    else if (reader.Name == "dot_unit")
                    {
                        reader.Read();
                        // The dot_* settings are guarded against blank text, so an empty element
                        // leaves the default 0. Non-numeric text still throws from
                        // Convert.ToInt32.
                        if (reader.Value.ToString().Trim() != "") this.u_num = Convert.ToInt32(reader.Value.ToString());

                    }
                    else if (reader.Name == "dot_price")
                    {
                        reader.Read();
                        if (reader.Value.ToString().Trim() != "") this.p_num = Convert.ToInt32(reader.Value.ToString());

                    }
                    else if (reader.Name == "dot_process_unit")
                    {
                        reader.Read();
                        if (reader.Value.ToString().Trim() != "") this.u_pro = Convert.ToInt32(reader.Value.ToString());

                    }
                    else if (reader.Name == "dot_process_price")
                    {
                        reader.Read();
                        if (reader.Value.ToString().Trim() != "")
                        {
                            this.p_pro = Convert.ToInt32(reader.Value.ToString());
                        }
                    }
                    else if (reader.Name == "taxtool2")
                    {
                        reader.Read();
                        if (reader.Value.Trim() != "")
                        {
                            // A value that is not a boolean is swallowed, and tax_form keeps its
                            // current value.
                            try
                            {
                                tax_form = Convert.ToBoolean(reader.Value);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            }
        }

        /// <summary>
        /// Connects popupType's dropdown to popupContainerType. The assignment gives the same
        /// result however often it runs, so the constructor calling it twice has no extra effect.
        /// </summary>
        private void setting_lookup()
        {
            this.popupType.Properties.PopupControl = this.popupContainerType;

        }

        /// <summary>
        /// Adds untyped checked, names and counts columns to the given table and returns the same
        /// instance. It modifies the caller's table in place and does not create a copy.
        /// </summary>
        private DataTable AddTable( DataTable dts )
        {

            dts.Columns.Add("checked");
            dts.Columns.Add("names");
            dts.Columns.Add("counts");

            return dts;
        }

        /// <summary>
        /// Fills a row that has the AddTable schema, with checked and counts set to "0". The row is
        /// only returned, so the caller must still add it to the table's Rows.
        /// </summary>
        private DataRow AddRow(DataRow drs, string names)
        {
            drs["checked"] = "0";
            drs["names"] = names;
            drs["counts"] = "0";

            return drs;
        }

        /// <summary>
        /// Disposes the designer container and the components it tracks before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
