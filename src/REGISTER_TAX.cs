/*
 * A list form that manages one kind of business document, chosen by the type string given to the
 * constructor: sales or purchase tax invoices, transaction statements, quotes, purchase orders, or
 * the list of sales not yet issued. The constructor reads display settings from probe.xml and
 * saved window placement from config.xml. It then sets toolbar, panel and grid visibility for the
 * chosen type, fills the list and the data, and wires the list-box events. Fields set here, such
 * as type, xml_type, o_type, Dbconn, Dbbill and strWebId, are the shared state for the form's
 * later handlers.
 */
using System;
using System.Xml;
using System.Web;
using Microsoft.Win32;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;


namespace selvalin
{
    public partial class REGISTER_TAX : DevExpress.XtraEditors.XtraForm
    {
        #region 변수선언
        /// <summary>
        /// Database helper supplied by the caller; every catch block in this form also sends
        /// exception text to it through Dbconn.exception.
        /// </summary>
        DBCONN Dbconn;                              // DB함수
        /// <summary>
        /// The caller's main form cast to MAIN; the cast sits outside any try, so passing a form of
        /// another class throws out of the constructor.
        /// </summary>
        MAIN Main;
        /// <summary>
        /// Created only for the 매출세금계산서, 매입세금계산서 and 거래명세서관리 types, and stays null for the others,
        /// so code that uses it must run only for those types.
        /// </summary>
        DBBILL_mysql Dbbill;
        public String serial;                       //사용자일련번호
        /// <summary>
        /// Document kind chosen by the caller; each type-specific branch in the constructor
        /// compares against this exact string.
        /// </summary>
        private string type;                          //관리종류
        /// <summary>
        /// Key matched against the "name" column of config.xml's form table; it equals type except
        /// "미발행 매출리스트", which becomes "미발행_매출리스트" with the space replaced.
        /// </summary>
        private string xml_type;                      //관리종류
        private string id;                          //사용자 아이디
        private string group;
        private DataTable dt_type;
        private DataTable dt_tax;
        private DataTable dt_tran;
        private DataTable dt_state;
        private DataSet ds;
        private DataSet final_ds;
        private DataTable dt_data;
        private int[] quick_num;                    //거래처빠른검색키
        /// <summary>
        /// Value of the preview element in probe.xml; it stays false if that element is absent.
        /// </summary>
        private Boolean preview;
        /// <summary>
        /// u_num, u_pro, p_num and p_pro come from dot_unit, dot_process_unit, dot_price and
        /// dot_process_price in probe.xml, and stay 0 when an element is missing or blank.
        /// </summary>
        private int u_num = 0;
        private int u_pro = 0;
        private int p_num = 0;
        private int p_pro = 0;
        private string o_num = "";
        /// <summary>
        /// Set by the constructor to "매출" for the sales-side types and "매입" for purchase invoices
        /// and purchase orders.
        /// </summary>
        private string o_type = "";
        /// <summary>
        /// Resource name handed to Set_Form_Icon at the end of setup.
        /// </summary>
        private string formIcon;
        /// <summary>
        /// Read from the taxtool2 element; it stays true when that element is blank or its text
        /// does not parse as a boolean.
        /// </summary>
        private Boolean tax_form = true;
        private int width = 0;
        private int height = 0;
        private int top = 0;
        private int left = 0;
        private Boolean click = false;
        /// <summary>
        /// Set true for both tax-invoice types and for the unissued sales list.
        /// </summary>
        private Boolean ColumnSort = false;
        private bool IsSend = false;
        private int intLeftCount = 0;
        /// <summary>
        /// Second entry of Db_load_admin_serial's result; an empty string makes the web-id
        /// registration button visible.
        /// </summary>
        private string strWebId = "";
        private string strColumnName = "";
        private string regno = "";
        private string newTaxMode = "1";

        #endregion

        #region 컨트롤
        private DevExpress.XtraEditors.DateEdit Datetime_end;
        private DevExpress.XtraEditors.SimpleButton Button_ok;
        private DevExpress.XtraEditors.DateEdit Datetime_start;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.PanelControl panelSearch;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton Button_31;
        private DevExpress.XtraEditors.TextEdit Textbox_01;
        private DevExpress.XtraEditors.SimpleButton Button_quick;
        private DevExpress.XtraEditors.PanelControl Panel_wait;
        private System.Windows.Forms.ImageList imageList3;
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
        private MyGridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn columCheck;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar Toolbar3;
        private DevExpress.XtraBars.BarButtonItem BarButtonAdd;
        private DevExpress.XtraBars.BarButtonItem BarButtonModify;
        private DevExpress.XtraBars.BarButtonItem BarButtonDelete;
        private DevExpress.XtraBars.BarButtonItem BarButtonPreview;
        private DevExpress.XtraBars.BarButtonItem BarButtonReflash;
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
        private DevExpress.XtraEditors.SimpleButton btnRegisterWebid;
        private DevExpress.XtraBars.PopupMenu popupPreview;
        private DevExpress.XtraBars.BarButtonItem barButtonPreviewList;
        private DevExpress.XtraBars.BarButtonItem barButtonPreviewTax;
        private DevExpress.XtraBars.PopupMenu popupAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxAdd;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.Panel panel_test;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxM1;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxM2;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxM3;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxM4;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxM5;
        private DevExpress.XtraBars.BarButtonItem barButtonrtaxM6;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private System.Windows.Forms.ToolStripMenuItem 계약의해제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 기재사항착오정정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 공급가액변동ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 재화의환입ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 내국신용장등사후개설ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 착오에의한이중발급ToolStripMenuItem;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private System.Windows.Forms.LinkLabel linkLbl_charge;
        private DevExpress.XtraBars.BarButtonItem BarButtonWidth;
        private DevExpress.XtraBars.BarButtonItem barButtonPreview2;
        private DevExpress.XtraBars.BarButtonItem barButtonPreviewTran;
        private DevExpress.XtraBars.PopupMenu popupPreviewTran;
        private DevExpress.XtraEditors.CheckButton btnContextSearch;
        private System.ComponentModel.IContainer components;
        #endregion

        #region 메세지 펌프(리스트뷰 그리드선)
        /// <summary>
        /// Win32 imports: SetWindowPos moves or sizes a window by handle, and SendMessage posts a
        /// raw message to a control handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd,
        int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr handle, uint message, int wParam, int lParam);
        #endregion

        /// <summary>
        /// Win32 shell import that opens a file or URL with its associated program; the window
        /// handle is declared as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern int ShellExecute(
                int hwnd,
                string lpOperation,
                string lpFile,
                string lpParameters,
                string lpDirectory,
                int nShowcmd
                );

        #region REGISTER_TAX()
        /// <summary>
        /// The order is fixed: controls must exist before they are configured, and read_xml runs
        /// outside any try, so a missing or malformed probe.xml throws out of the constructor.
        /// </summary>
        public REGISTER_TAX(string type, System.Windows.Forms.Form mainform, string id, DBCONN Dbconn)
        {
            InitializeComponent();

            this.type = type;
            Main = (MAIN)mainform;
            this.Dbconn = Dbconn;

            read_xml();

            // Setup shared by both tax-invoice types; only the sales type also gets the reissue
            // menu item and the visible check column.
            if (type == "매출세금계산서" || type == "매입세금계산서")
            {

                if (type == "매출세금계산서")
                {
                    Menuitem_insertRe.Visible = true;
                    columCheck.Visible = true;
                    ColumnSort = true;
                }
                MenuSeparator.Visible = Menuitem_CheckAll.Visible = true;

                // The check column stores its states as the strings "2", "1" and "0", so the bound
                // data must use these same strings for a row to show as checked, grayed or
                // unchecked.
                repositoryItemCheckEdit1.ValueChecked = "2";
                repositoryItemCheckEdit1.ValueGrayed = "1";
                repositoryItemCheckEdit1.ValueUnchecked = "0";

                // setting_lookup is called again at the end of the constructor; it only assigns
                // the same popup control, so repeating it leaves the same state.
                setting_lookup();

            }

            if (type == "매입세금계산서")
            {
                ColumnSort = true;
            }

            // The unissued sales list is read-only here, so add, modify and delete are hidden from
            // the toolbar.
            if (type == "미발행 매출리스트")
            {
                BarButtonAdd.Visibility = BarButtonModify.Visibility = BarButtonDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                ColumnSort = true;
            }

            // ToString("u") yields "yyyy-MM-dd HH:mm:ssZ"; taking the first 10 characters and
            // converting back gives today at midnight, so both pickers start on today and the
            // default search covers a single day.
            Datetime_start.DateTime = Convert.ToDateTime(System.DateTime.Now.ToString("u").Substring(0, 10));
            Datetime_end.DateTime = Datetime_start.DateTime;

            // ReadXml builds one table per repeated element; the placement loop below expects a
            // "form" table whose rows have name, x, y, width, height and state columns.
            ds = new DataSet("config");
            try
            {
                // If config.xml cannot be read, the form closes once it loads; the
                // code below still runs, and ds has no "form" table, so the window-size loop
                // throws and lands in the outer catch.
                ds.ReadXml(Application.StartupPath.ToString() + @"\config.xml");
            }
            catch
            {
                MessageBox.Show("환경설정 파일을 읽을수 없습니다.");
                // Close is deferred to the Load event, so the form closes once it is loaded rather
                // than from inside the constructor.
                this.Load += delegate { this.Close(); };
            }

            // All type-specific setup shares one try, so any exception skips the remaining steps,
            // including fill_data and the icon, logs the error, and continues at setting_lookup
            // below.
            try
            {
                Datetime_start.Focus();

                this.xml_type = type;
                if (type == "미발행 매출리스트") this.xml_type = "미발행_매출리스트";
                this.id = id;
                this.group = "발행관리";

                this.Dbconn = Dbconn;

                style(this);
                final_ds = new DataSet();

                Fill_listview();

                if (type == "매출세금계산서" || type == "매입세금계산서")
                {
                    panelSearch.Height = 110;

                    // Index 1 of the returned array is taken as the web id; a shorter array throws
                    // into the outer catch.
                    strWebId = Dbconn.Db_load_admin_serial()[1];
                    Dbbill = new DBBILL_mysql(Dbconn);
                    Dbbill.strWebId = strWebId;

                    // With no stored web id, the button that lets the user register one is shown.
                    if (strWebId == "") btnRegisterWebid.Visible = true;

                    point_reflash(-1);

                }

                if (type == "매출세금계산서")
                {
                    o_type = "매출";
                    BarButtonEtaxSubmit.Visibility = BarButtonEtaxWeb.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    labeltax1.Visible = popupTax.Visible = popupTran.Visible = popupState.Visible = popupType.Visible = true;
                    linkLbl_charge.Visible = ucTitleLbl1.Visible = groupEtax.Visible = true;
                    // Only the sales tax-invoice grid gets the custom row-style handler.
                    this.gviewMain.RowStyle += new RowStyleEventHandler(gviewMain_RowStyle);
                    formIcon = "세금계산서";

                    Main.CrossCertDllCheck(1);
                }
                else if (type == "거래명세서관리")
                {
                    o_type = "매출";
                    columCheck.Visible = true;

                    strWebId = Dbconn.Db_load_admin_serial()[1];
                    Dbbill = new DBBILL_mysql(Dbconn);
                    Dbbill.strWebId = strWebId;

                    point_reflash(-1);

                    repositoryItemCheckEdit1.ValueChecked = "2";
                    repositoryItemCheckEdit1.ValueGrayed = "1";
                    repositoryItemCheckEdit1.ValueUnchecked = "0";
                    BarButtonTranSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    BarButtonEtaxWeb.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    MenuSeparator.Visible = Menuitem_CheckAll.Visible = groupEtax.Visible = ucTitleLbl1.Visible = true;

                    BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    // Search panel heights per type: 110 for the two tax-invoice types, 75 here,
                    // and 62 for the rest; the OK button is moved to y = 34 to fit the shorter
                    // panel.
                    panelSearch.Height = 75;
                    Button_ok.Location = new System.Drawing.Point(Button_ok.Location.X, 34);

                    // Clearing the drop-down turns Add into a plain button that raises ItemClick,
                    // which goes to item_insert_Click; the sales tax-invoice type keeps its
                    // drop-down instead.
                    this.BarButtonAdd.DropDownControl = null;
                    this.BarButtonAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_insert_Click);

                    // Preview for transaction statements opens its own preview menu instead of a
                    // click handler.
                    this.BarButtonPreview.DropDownControl = popupPreviewTran;
                    groupEtax.Text = "거래명세서";
                    formIcon = "거래명세서";
                }
                else if (type == "매입세금계산서")
                {
                    o_type = "매입";
                    BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    panelSearch.Height = 62;
                    Button_ok.Location = new System.Drawing.Point(Button_ok.Location.X, 34);

                    this.BarButtonAdd.DropDownControl = null;
                    this.BarButtonAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_insert_Click);
                    formIcon = "세금계산서";
                }
                else if (type == "견적서관리")
                {
                    o_type = "매출";
                    BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    panelSearch.Height = 62;
                    Button_ok.Location = new System.Drawing.Point(Button_ok.Location.X, 34);

                    this.BarButtonAdd.DropDownControl = null;
                    this.BarButtonAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_insert_Click);

                    // For quotes and purchase orders, Preview becomes a plain button handled by
                    // item_preview_Click.
                    this.BarButtonPreview.DropDownControl = null;
                    this.BarButtonPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_preview_Click);
                    formIcon = "견적서";
                    columCheck.Visible = false;
                }
                else if (type == "발주서관리")
                {
                    o_type = "매입";
                    BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    panelSearch.Height = 62;
                    Button_ok.Location = new System.Drawing.Point(Button_ok.Location.X, 34);

                    this.BarButtonAdd.DropDownControl = null;
                    this.BarButtonAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_insert_Click);

                    this.BarButtonPreview.DropDownControl = null;
                    this.BarButtonPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_preview_Click);
                    formIcon = "발주서";
                    columCheck.Visible = false;
                }
                else if (type == "미발행 매출리스트")
                {
                    o_type = "매출";
                    BarButtonEtaxSubmit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    panelSearch.Height = 62;
                    Button_ok.Location = new System.Drawing.Point(Button_ok.Location.X, 34);

                    this.BarButtonPreview.DropDownControl = null;
                    this.BarButtonPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(item_preview_Click);
                    formIcon = "미발행매출리스트";
                    columCheck.Visible = false;
                    ColumnSort = true;
                }
                //폼사이즈
                for (int x = 0; x < ds.Tables["form"].Rows.Count; x++)
                {
                    if (ds.Tables["form"].Rows[x]["name"].ToString() == xml_type)
                    {
                        try { this.Left = Convert.ToInt32(ds.Tables["form"].Rows[x]["x"].ToString()); }
                        catch (Exception s) { Dbconn.exception(s.ToString()); }
                        try { this.Top = Convert.ToInt32(ds.Tables["form"].Rows[x]["y"].ToString()); }
                        catch (Exception s) { Dbconn.exception(s.ToString()); }
                        try { this.Width = Convert.ToInt32(ds.Tables["form"].Rows[x]["width"].ToString()); }
                        catch (Exception s) { Dbconn.exception(s.ToString()); }
                        try { this.Height = Convert.ToInt32(ds.Tables["form"].Rows[x]["height"].ToString()); }
                        catch (Exception s) { Dbconn.exception(s.ToString()); }
                        try
                        {
                            // Only "Max" and "Mini" change the window state; any other text leaves
                            // the default.
                            if (ds.Tables["form"].Rows[x]["state"].ToString() == "Max") this.WindowState = FormWindowState.Maximized;
                            else if (ds.Tables["form"].Rows[x]["state"].ToString() == "Mini") this.WindowState = FormWindowState.Minimized;
                        }
                        catch (Exception s) { Dbconn.exception(s.ToString()); }
                        break;
                    }
                }
                // Data is loaded after the type-specific flags and the window placement are set.
                fill_data();

                SelvaLin_Common.Set_Form_Icon(this, formIcon);
            }
            catch (Exception s) { Dbconn.exception(s.ToString()); }

            // These two calls are outside the try, so the lookup binding and the list-box events
            // are wired even when setup above failed.
            setting_lookup();
            event_01();
        }
        #endregion

        #region 이벤트
        /// <summary>
        /// Wires the quick-search list box and text box handlers; each call adds another
        /// subscription, so it should run once per form.
        /// </summary>
        private void event_01()
        {
            //listview event
            Listbox_01.KeyUp += new KeyEventHandler(Listbox_01_KeyUp);
            Listbox_01.SelectedValueChanged += new EventHandler(Listbox_01_SelectedValueChanged);
            Listbox_01.MouseUp += new MouseEventHandler(Listbox_01_MouseUp);
            Listbox_01.Leave += new EventHandler(Listbox_01_Leave);
            Textbox_01.Leave += new EventHandler(Textbox_01_Leave);
        }
        #endregion

        #region icon_set(string icon)
        //아이콘
        private void icon_set(string icon)
        {
            // Loads the icon as an embedded resource named "icons.<icon>.ico", scoped to the
            // namespace of the form's runtime type; a missing resource is logged and the current
            // icon stays.
            try { this.Icon = new Icon(this.GetType(), "icons." + icon + ".ico"); }
            catch (Exception s) { Dbconn.exception(s.ToString()); }
        }
        #endregion

        #region 환경설정파일 읽기(read_xml())
        //환경설정파일(preview)을 읽는다
        private void read_xml()
        {
            // Reads probe.xml forward-only with no external resolver, so references in the file
            // are not fetched. Settings outside the known element names are ignored.
            XmlTextReader xtr = new XmlTextReader(Application.StartupPath.ToString() + @"\probe.xml");
            xtr.XmlResolver = null;

            while (xtr.Read())
            {
                if (xtr.NodeType == XmlNodeType.Element)
                {
                    if (xtr.Name == "preview")
                    {
                        // Read advances to the element's text node; for an empty element it
                        // reaches the end tag, whose Value is "".
                        xtr.Read();
                        // preview has no blank check, unlike the numeric settings, so an empty or
                        // non-boolean value throws out of read_xml and, since the constructor
                        // calls it outside any try, out of the constructor.
                        preview = Convert.ToBoolean(xtr.Value);
                    }
                    else if (xtr.Name == "dot_unit")
                    {
                        xtr.Read();
                        // Blank values keep the default 0; non-numeric text makes Convert.ToInt32
                        // throw a FormatException out of read_xml.
                        if (xtr.Value.ToString().Trim() != "") u_num = Convert.ToInt32(xtr.Value.ToString());
                    }
                    else if (xtr.Name == "dot_price")
                    {
                        xtr.Read();
                        if (xtr.Value.ToString().Trim() != "") p_num = Convert.ToInt32(xtr.Value.ToString());
                    }
                    else if (xtr.Name == "dot_process_unit")
                    {
                        xtr.Read();
                        if (xtr.Value.ToString().Trim() != "") u_pro = Convert.ToInt32(xtr.Value.ToString());
                    }
                    else if (xtr.Name == "dot_process_price")
                    {
                        xtr.Read();
                        if (xtr.Value.ToString().Trim() != "")
                        {
                            p_pro = Convert.ToInt32(xtr.Value.ToString());
                        }
                    }
                    else if (xtr.Name == "taxtool2")
                    {
                        xtr.Read();
                        if (xtr.Value.Trim() != "")
                        {
                            try
                            {
                                // Bad text here is swallowed, so tax_form keeps its previous
                                // value, true by default.
                                tax_form = Convert.ToBoolean(xtr.Value);
                            }
                            catch { }
                        }
                    }

                }
            }

            xtr.Close();

        }
        #endregion

        #region setting_lookup()
        /// <summary>
        /// Binds only the type filter to its popup container; the tax, state and transaction popups
        /// keep whatever the designer set.
        /// </summary>
        private void setting_lookup()
        {
            popupType.Properties.PopupControl = popupContainerType;
        }
        #endregion

        #region AddTable(DataTable dts)
        /// <summary>
        /// Adds three string columns to the given table and returns that same instance, ready for
        /// AddRow; calling it twice on one table throws a DuplicateNameException because "checked"
        /// already exists.
        /// </summary>
        private DataTable AddTable(DataTable dts)
        {
            // Create Column
            dts.Columns.Add("checked");
            dts.Columns.Add("names");
            dts.Columns.Add("counts");
            return dts;
        }
        #endregion
        #region AddRow(DataRow drs, String names)
        /// <summary>
        /// Fills a row made from a table prepared by AddTable, with checked and counts set to "0"
        /// and the given name, and returns the same row; the caller must still add it to the
        /// table's Rows.
        /// </summary>
        private DataRow AddRow(DataRow drs, String names)
        {
            drs["checked"] = "0";
            drs["names"] = names;
            drs["counts"] = "0";
            return drs;

        }
        #endregion

        #region Dispose(bool disposing)
        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest, including when called from the finalizer with false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
