/*
 * Builds and starts the main ribbon window of a sales and inventory program. The constructor may
 * first hand control to an updater executable and end the process. Otherwise it moves a pending
 * update into place, reads the install state through SYSCHECK and opens the database through
 * DBCONN. It then resolves the current user from a LOGIN dialog, from the values passed in, or as
 * a fixed administrator, and fills the filter controls and status bar. set_vs runs after the
 * database object exists and decides the title prefix that set_title later shows, and collect_key
 * checks the stored serial key once the main setup block has finished. Most failures are passed to
 * an exception handler instead of stopping construction, but set_vs ends the process when it
 * fails.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Excel = Microsoft.Office.Interop.Excel;


using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using selvalin.CLASS;
using selvalin.DATASET;

using MySql.Data.MySqlClient;

namespace selvalin
{
	public partial class MAIN : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Database access object created once in the constructor and also stored in
		/// DBCONN_Helper.mdbconn. set_vs, set_title, CheckSHowDaily and collect_key all read it, so
		/// it must exist before any of them runs.
		/// </summary>
		private DBCONN Dbconn;
		private DBCONN_SCHEDULER Dbconn_scheduler;
		/// <summary>
		/// Holds the install state in sys.ins. In set_vs, 0 opens the serial dialog, -1 is turned
		/// into -2 and marks a first run after setup, -2 selects the s2 title, and any negative
		/// value shows the step panel.
		/// </summary>
		private SYSCHECK sys;
		private System.Data.DataSet ds;
		private System.Data.DataSet ds_scheduler;
		private System.Data.DataTable dt;
		private DevExpress.XtraEditors.LabelControl Label_count;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.LabelControl Label_help;

		private string serial;
		/// <summary>
		/// User name shown in the status bar. The constructor sets it from strUserName, or to the
		/// administrator name when login is disabled, and does not assign it on the LOGIN dialog
		/// path.
		/// </summary>
		public string id;
		public int imageindex;
		/// <summary>
		/// Starts as -1 while the user is being resolved, then becomes 0 when login is disabled or
		/// the number parsed from strUserNum. After the LOGIN dialog, a value of 0 turns
		/// Dbconn.login off. The final value is copied to Dbconn.user_num.
		/// </summary>
		public int user_num;
		/// <summary>
		/// Both flags are reset to false at the start of the constructor's main setup block.
		/// </summary>
		public bool close;
        public bool running;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel status;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit Textbox_quick;
        private DevExpress.XtraEditors.LabelControl label3;
        private ImageList i2;
        private ImageList imageList2;
        private DevExpress.XtraEditors.SimpleButton Button_reflash;
        private StatusBarPanel Bar_office;
        private StatusBarPanel Bar_user;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonMain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem MenuItemBank;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage pageDaily;
        private DevExpress.XtraTab.XtraTabPage pageSearch;
        private DevExpress.XtraTab.XtraTabPage pageInternet;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.WebBrowser Browser;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit Textbox_web;
        private DevExpress.XtraEditors.SimpleButton Button_web_home;
        private DevExpress.XtraEditors.SimpleButton Button_web_search;
        private DevExpress.XtraEditors.SimpleButton Button_web_reflash;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.SimpleButton Button_web_foward;
        private DevExpress.XtraEditors.SimpleButton Button_web_stop;
        private DevExpress.XtraEditors.SimpleButton Button_web_back;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn columnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn columnVender;
        private DevExpress.XtraGrid.Columns.GridColumn columnUser;
        private DevExpress.XtraGrid.Columns.GridColumn columnTrade;
        private DevExpress.XtraGrid.Columns.GridColumn columnPrice;
        private DevExpress.XtraGrid.Columns.GridColumn columnMemo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.PopupMenu menuGrid;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelMain;

        private bool bill = true;
		/// <summary>
		/// Still false when DBCONN is constructed, because set_vs runs afterwards. set_vs sets it
		/// to true after a successful serial entry or on a first run after setup, and that makes
		/// the constructor show the INPUTCONFIG dialog.
		/// </summary>
		private bool after_setup = false;
		public bool exit_now = false;
        public System.Collections.ArrayList handl = new ArrayList();
        /// <summary>
        /// Title prefix that stays empty until set_vs assigns s1 or s2. set_title joins it with the
        /// office title to form the window caption.
        /// </summary>
        private string stitle = "";
        /// <summary>
        /// set_vs uses s2 when sys.ins is -2 and s1 for every other value.
        /// </summary>
        private string s1 = "이지판매재고관리 10 프리미엄";
        private string s2 = "이지판매재고관리 10 프리미엄 체험판";
        private bool dataSave = false;
        private string cert_version = "10.0.0.0";

        /// <summary>
        /// Declares the Win32 SendMessage entry point from user32.dll, which sends a window message
        /// with two integer parameters to a window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr handle, uint message, int wParam, int lParam);

        /// <summary>
        /// Public date editor that the constructor sets to the current date and time.
        /// </summary>
        public DevExpress.XtraEditors.DateEdit Datetimepicker;
        private DevExpress.XtraEditors.SimpleButton Button_quick;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_type;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem2;
        private ContextMenuStrip conMenuGrid;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 상품판매매출ToolStripMenuItem;
        private ToolStripMenuItem 상품구매매입ToolStripMenuItem;
        private ToolStripMenuItem 외상대수금ToolStripMenuItem;
        private ToolStripMenuItem 외상대지급ToolStripMenuItem;
        private ToolStripMenuItem 기타입출금ToolStripMenuItem;
        private ToolStripMenuItem 상품조립생산ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private DevExpress.XtraBars.BarButtonItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem barSubItem7;
        private DevExpress.XtraBars.BarButtonItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem barSubItem9;
        private DevExpress.XtraBars.BarButtonItem barSubItem10;
        private DevExpress.XtraBars.BarButtonItem barSubItem11;
        private DevExpress.XtraBars.BarButtonItem barSubItem12;
        private DevExpress.XtraBars.BarButtonItem barSubItem13;
        private DevExpress.XtraBars.BarButtonItem barSubItem14;
        private DevExpress.XtraBars.BarButtonItem barSubItem15;
        private DevExpress.XtraBars.BarButtonItem barSubItem16;
        private DevExpress.XtraBars.BarButtonItem barSubItem17;
        private DevExpress.XtraBars.BarButtonItem barSubItem18;
        private DevExpress.XtraBars.BarButtonItem barSubItem19;
        private DevExpress.XtraBars.BarButtonItem barSubItem20;
        private DevExpress.XtraBars.PopupMenu menuBank;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarSubItem barItemShop;
        private DevExpress.XtraPrinting.PrintingSystem printProduct;
        private DevExpress.XtraPrinting.PrintableComponentLink printLinkProduct;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraTab.XtraTabPage pageDiary;
        private DevExpress.XtraEditors.SimpleButton button_Diary_Show;
        private DevExpress.XtraEditors.SimpleButton button_Diary_Delete;
        private DevExpress.XtraEditors.SimpleButton button_Diary_Modify;
        private DevExpress.XtraEditors.SimpleButton button_Diary_Add;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraScheduler.SchedulerControl scheduler;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private ContextMenuStrip conMenuDiaryShow;
        private ToolStripMenuItem MenuItemDiaryShowMonth;
        private ToolStripMenuItem MenuItemDiaryShowWeek;
        private ToolStripMenuItem MenuItemDiaryShowDay;
        private ToolStripMenuItem MenuItemDiaryShowTime;
        private ContextMenuStrip conMenuDiary;
        private ToolStripMenuItem MenuItemDiaryAdd;
        private ToolStripMenuItem MenuItemDiaryModify;
        private ToolStripMenuItem MenuItemDiaryDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemDiaryGoToday;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MenuItemDiaryView;
        private ToolStripMenuItem MenuItemDiaryViewMonth;
        private ToolStripMenuItem MenuItemDiaryViewWeek;
        private ToolStripMenuItem MenuItemDiaryViewDay;
        private ToolStripMenuItem MenuItemDiaryViewTime;
        private System.Windows.Forms.Timer timerAlert;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup groupTotal;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem4;
        private DevExpress.XtraNavBar.NavBarItem navBarItem5;
        private DevExpress.XtraNavBar.NavBarItem navBarItem93;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        private DevExpress.XtraNavBar.NavBarItem navBarItem7;
        private DevExpress.XtraNavBar.NavBarItem navBarItem8;
        private DevExpress.XtraNavBar.NavBarItem navBarItem9;
        private DevExpress.XtraNavBar.NavBarItem navBarItem10;
        private DevExpress.XtraNavBar.NavBarItem navBarItem11;
        private DevExpress.XtraNavBar.NavBarItem navBarItem12;
        private DevExpress.XtraNavBar.NavBarItem navBarItem13;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem14;
        private DevExpress.XtraNavBar.NavBarItem navBarItem15;
        private DevExpress.XtraNavBar.NavBarItem navBarItem16;
        private DevExpress.XtraNavBar.NavBarItem navBarItem17;
        private DevExpress.XtraNavBar.NavBarItem navBarItem18;
        private DevExpress.XtraNavBar.NavBarItem navBarItem19;
        private DevExpress.XtraNavBar.NavBarItem navBarItem20;
        private DevExpress.XtraNavBar.NavBarItem navBarItem21;
        private DevExpress.XtraNavBar.NavBarItem navBarItem22;
        private DevExpress.XtraNavBar.NavBarItem navBarItem23;
        private DevExpress.XtraNavBar.NavBarItem navBarItem24;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private DevExpress.XtraNavBar.NavBarItem navBarItem25;
        private DevExpress.XtraNavBar.NavBarItem navBarItem26;
        private DevExpress.XtraNavBar.NavBarItem navBarItem27;
        private DevExpress.XtraNavBar.NavBarItem navBarItem28;
        private DevExpress.XtraNavBar.NavBarItem navBarItem29;
        private DevExpress.XtraNavBar.NavBarItem navBarItem30;
        private DevExpress.XtraNavBar.NavBarItem navBarItem31;
        private DevExpress.XtraNavBar.NavBarItem navBarItem32;
        private DevExpress.XtraNavBar.NavBarItem navBarItem33;
        private DevExpress.XtraNavBar.NavBarItem navBarItem34;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup5;
        private DevExpress.XtraNavBar.NavBarItem navBarItem35;
        private DevExpress.XtraNavBar.NavBarItem navBarItem36;
        private DevExpress.XtraNavBar.NavBarItem navBarItem37;
        private DevExpress.XtraNavBar.NavBarItem navBarItem38;
        private DevExpress.XtraNavBar.NavBarItem navBarItem39;
        private DevExpress.XtraNavBar.NavBarItem navBarItem40;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup7;
        private DevExpress.XtraNavBar.NavBarItem navBarItem41;
        private DevExpress.XtraNavBar.NavBarItem navBarItem42;
        private DevExpress.XtraNavBar.NavBarItem navBarItem43;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup8;
        private DevExpress.XtraNavBar.NavBarItem navBarItem44;
        private DevExpress.XtraNavBar.NavBarItem navBarItem45;
        private DevExpress.XtraNavBar.NavBarItem navBarItem46;
        private DevExpress.XtraNavBar.NavBarItem navBarItem47;
        private DevExpress.XtraNavBar.NavBarItem navBarItem48;
        private DevExpress.XtraNavBar.NavBarItem navBarItem49;
        private DevExpress.XtraNavBar.NavBarItem navBarItem50;
        private DevExpress.XtraNavBar.NavBarItem navBarItem51;
        private DevExpress.XtraNavBar.NavBarItem navBarItem52;
        private DevExpress.XtraNavBar.NavBarItem navBarItem53;
        private DevExpress.XtraNavBar.NavBarItem navBarItem54;
        private DevExpress.XtraNavBar.NavBarItem navBarItem55;
        private DevExpress.XtraNavBar.NavBarItem navBarItem56;
        private DevExpress.XtraNavBar.NavBarItem navBarItem57;
        private DevExpress.XtraNavBar.NavBarItem navBarItem58;
        private DevExpress.XtraNavBar.NavBarItem navBarItem59;
        private DevExpress.XtraNavBar.NavBarItem navBarItem60;
        private DevExpress.XtraNavBar.NavBarItem navBarItem61;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup15;
        private DevExpress.XtraNavBar.NavBarItem navBarItem62;
        private DevExpress.XtraNavBar.NavBarItem navBarItem63;
        private DevExpress.XtraNavBar.NavBarItem navBarItem64;
        private DevExpress.XtraNavBar.NavBarItem navBarItem65;
        private DevExpress.XtraNavBar.NavBarItem navBarItem66;
        private DevExpress.XtraNavBar.NavBarItem navBarItem67;
        private DevExpress.XtraNavBar.NavBarItem navBarItem68;
        private DevExpress.XtraNavBar.NavBarItem navBarItem90;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup16;
        private DevExpress.XtraNavBar.NavBarItem navBarItem81;
        private DevExpress.XtraNavBar.NavBarItem navBarItem70;
        private DevExpress.XtraNavBar.NavBarItem navBarItem69;
        private DevExpress.XtraNavBar.NavBarItem navBarItem74;
        private DevExpress.XtraNavBar.NavBarItem navBarItem73;
        private DevExpress.XtraNavBar.NavBarItem navBarItem72;
        private DevExpress.XtraNavBar.NavBarItem navBarItem71;
        private DevExpress.XtraNavBar.NavBarItem navBarItem75;
        private DevExpress.XtraNavBar.NavBarItem navBarItem76;
        private DevExpress.XtraNavBar.NavBarItem navBarItem77;
        private DevExpress.XtraNavBar.NavBarItem navBarItem78;
        private DevExpress.XtraNavBar.NavBarItem navBarItem79;
        private DevExpress.XtraNavBar.NavBarItem navBarItem80;
        private DevExpress.XtraNavBar.NavBarItem navBarItem83;
        private DevExpress.XtraNavBar.NavBarItem navBarItem82;
        private DevExpress.XtraNavBar.NavBarItem navBarItem84;
        private DevExpress.XtraNavBar.NavBarItem navBarItem85;
        private DevExpress.XtraNavBar.NavBarItem navBarItem86;
        private DevExpress.XtraNavBar.NavBarItem navBarItem87;
        private DevExpress.XtraNavBar.NavBarItem navBarItem88;
        private DevExpress.XtraNavBar.NavBarItem navBarItem89;
        private DevExpress.XtraNavBar.NavBarItem navBarItem91;
        private DevExpress.XtraNavBar.NavBarItem navBarItem92;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraNavBar.NavBarItem navBarItem94;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraNavBar.NavBarItem navBarItem95;
        private DevExpress.XtraNavBar.NavBarItem navBarItem96;
        private DevExpress.XtraNavBar.NavBarItem navBarItem97;
        private DevExpress.XtraNavBar.NavBarItem navBarItem98;
        private System.Windows.Forms.StatusBarPanel status_database;
        private DevExpress.XtraNavBar.NavBarItem navBarItem99;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private TextEdit Textbox_help;
        private SimpleButton Button_help_search;
        private DevExpress.XtraBars.PopupMenu menuOffice;
        private DevExpress.XtraEditors.CheckEdit checkNewPage;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonRegestry;
        private Ds_Order ds_Order1;
        private SimpleButton btnBestFit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.ButtonEdit searchControl1;
        private PictureBox pop_link;
        private DevExpress.XtraNavBar.NavBarGroup navbSearch;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private Button button1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private Button button2;
        private DevExpress.Utils.ImageCollection imgTop32;
        private DevExpress.Utils.ImageCollection imageLeft16;
        private SimpleButton btnSlipCopy;
        private SimpleButton button_Diary_Print;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemCopy;



        private static string homlink_chk_value;

        private DevExpress.XtraNavBar.NavBarItem navBarItem100;
        private DevExpress.XtraGrid.Columns.GridColumn columnTaxCreate;
        private DevExpress.XtraGrid.Columns.GridColumn columnTaxSend;
        private DevExpress.XtraGrid.Columns.GridColumn columnTranCreate;
        private DevExpress.XtraGrid.Columns.GridColumn columnTranSend;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositItemChkTaxCreate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositItemChkTaxSend;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositItemChkTranCreate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositItemChkTranSend;
        private DevExpress.XtraBars.BarSubItem barSubItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonProgramFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonDataFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonRestore;
        private System.Windows.Forms.Panel lblStep4;
        private System.Windows.Forms.Panel lblStep5;
        private System.Windows.Forms.Panel lblStepExit;
        private System.Windows.Forms.Panel lblStep3;
        private System.Windows.Forms.Panel lblStep2;
        private System.Windows.Forms.Panel lblStep1;
        private System.Windows.Forms.StatusBarPanel Bar_mobile;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// run asks for a hand-off to update.exe. isOldUpdate chooses the LOGIN dialog over the
		/// passed-in strUserNum and strUserName, and it only matters when the database reports that
		/// login is enabled.
		/// </summary>
		public MAIN(bool run, bool isOldUpdate,string strUserNum,string strUserName)
		{
			// Double buffering with all painting in WM_PAINT and user painting reduces flicker
			// when the skinned form redraws.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

            try
            {
                // The FireWall object is created with the program folder, and any exception it
                // throws is ignored so startup continues.
                new FireWall(System.Windows.Forms.Application.StartupPath);
            } catch { };

            // Form skins are enabled before InitializeComponent so the form is built with skinning
            // already on.
            DevExpress.Skins.SkinManager.EnableFormSkins();

            // When run is true and update.exe is missing, isOldUpdate is forced to true so the
            // LOGIN dialog is used. When the file exists, the updater is started with the
            // ApplicationRun argument.
            if (run)
            {
                FileInfo f = new FileInfo(Application.StartupPath + "\\update.exe");
                if (!f.Exists)
                {
                    isOldUpdate = true;
                }
                else
                {
                    Process.Start(Application.StartupPath + "\\update.exe", "ApplicationRun");
                    // Environment.Exit ends the whole process here, so InitializeComponent and
                    // everything after it never runs on this path.
                    Environment.Exit(0);
                }
            }

			// Controls are built only after the possible exit above, and they must exist before
			// style, set_vs and set_title touch them.
			InitializeComponent();

            try
            {
                // If update1.exe is present, it is copied over update.exe with overwrite and then
                // deleted. The two one-second sleeps block this thread for about two seconds. Any
                // error is reported through exception and startup goes on.
                if (new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + "\\update1.exe").Exists)
                {
                    System.Threading.Thread.Sleep(1000);
                    System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + "\\update1.exe", System.Windows.Forms.Application.StartupPath + "\\update.exe", true);
                    System.Threading.Thread.Sleep(1000);
                    System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\update1.exe");
                }
            }
            catch (System.Exception e) { exception(e.ToString()); }
            
            sys = new SYSCHECK();
            // check_version must fill sys.ins before set_vs reads it further down.
            sys.ins = sys.check_version();
            sys.SetBrowserEmulationVersion();

			try
			{
				close = false;
				running = false;

				style(this);
				imageindex = 0;

				// The connection object is shared through DBCONN_Helper.mdbconn so other classes
				// reach this same instance.
				Dbconn = new DBCONN(after_setup);
				DBCONN_Helper.mdbconn = Dbconn;
				user_num = -1;
                // A failed database version check only shows the version number in a message box.
                // Startup then goes on to the config version check.
                if(!Dbconn.ChecK_db_version())
                    MessageBox.Show(Dbconn.version.ToString());
                Dbconn.Check_config_version();

			    // set_vs must follow DBCONN creation because it may call Update_init_data or
			    // Delete_init_data. It must precede the after_setup test because it is the only
			    // code shown that sets after_setup to true.
			    set_vs();

                if (after_setup) 
                { 
                    // The office name typed in the config dialog becomes Dbconn.office_title
                    // before set_title puts it into the caption and status bar.
                    using (INPUTCONFIG input = new INPUTCONFIG(Dbconn, 2, 0, this))
                    {
                        input.ShowDialog(this);
                        Dbconn.office_title = input.Textbox_office_names.Text;
                        input.Dispose();
                    }
				}

				// Three paths resolve the user: the LOGIN dialog, the values passed from the
				// caller, or a fixed administrator identity when the database has login turned
				// off.
				if (Dbconn.login)
				{
                    if (isOldUpdate)
					{
                        using (LOGIN aa = new LOGIN(this, Dbconn))
                        {
                            aa.ShowDialog(this);

                            // Any dialog result other than OK, including closing the window, ends
                            // the process.
                            if (!(aa.DialogResult == DialogResult.OK))
                            {
                                Environment.Exit(0);
                            }

                            // A user number of 0 after login switches login off for the session.
                            // CheckSHowDaily then lists all six trade kinds in the status bar.
                            if (user_num == 0) Dbconn.login = false;
                        }
					}
					else
					{
                        id = strUserName;
                        // Convert.ToInt32 returns 0 for a null string but throws for non-numeric
                        // text. In that case the catch below skips the title, the fax web ID and
                        // SelvaLin_Common.main.
                        user_num = Convert.ToInt32(strUserNum);
					}
				}
				else
				{
					// With login disabled, the user is number 0 and is named as the administrator.
					user_num = 0;
					id = "관리자";
				}

                // Copied only after all three paths, so the database layer sees the resolved
                // number and not the initial -1.
                Dbconn.user_num = user_num;
                Datetimepicker.DateTime = DateTime.Now;
                // Index 0 is the all-trades entry, followed by purchase, sales, collection,
                // payment and cash expense. Index 0 is selected so the filter starts unrestricted.
                Combobox_type.Properties.Items.Add("모든 거래");
                Combobox_type.Properties.Items.Add("매입");
                Combobox_type.Properties.Items.Add("매출");
                Combobox_type.Properties.Items.Add("수금");
                Combobox_type.Properties.Items.Add("지급");
                Combobox_type.Properties.Items.Add("입출금 경비");
                Combobox_type.SelectedIndex = 0;

                // Runs after id and the office title are known, because set_title shows both in
                // the caption and status bar.
                set_title();
                // The second element of the admin serial array, at index 1, is taken as the fax
                // web ID.
                clsEasyFax.WebID = Dbconn.Db_load_admin_serial()[1];

                // Publishes this form through the shared SelvaLin_Common.main reference.
                SelvaLin_Common.main = this;

                CrossCertDllCheck(2);

			}
			catch (Exception e)
			{
			    // The first exception stops the rest of this block, for example the title or web
			    // ID setup. It is then reported, and construction still finishes.
			    exception(e.ToString());
			}

            // collect_key sits outside the block above, so the key check runs even if that setup
            // failed. An exception from GetAdminData is swallowed.
            try
            {
                collect_key(Dbconn.GetAdminData());
            }
            catch { };
		}

        /// <summary>
        /// Builds a Serial_Key_Collect from the admin table. When checkCdKeyUserDB returns false,
        /// it shows frmCertAlart, with isShowWebId passed in. Only a DialogResult of Abort counts
        /// as registration: the entered web ID is saved with Db_admin_input_web_id, passed to
        /// collect_webid_update and confirmed by a message. Every other result leaves things
        /// unchanged. Exceptions go to Dbconn.exception.
        /// </summary>
        private void collect_key(DataTable dtAdmin)
        {
            try
            {
                CLASS.DB_CLASS.Serial_Key_Collect info = new CLASS.DB_CLASS.Serial_Key_Collect(dtAdmin);

                if (!info.checkCdKeyUserDB())
                {
                    frmCertAlart frmCertAlart = new frmCertAlart(info.isShowWebId);
                    if (frmCertAlart.ShowDialog() == DialogResult.Abort)
                    {
                        Dbconn.Db_admin_input_web_id(frmCertAlart.strWebId);
                        info.collect_webid_update(frmCertAlart.strWebId);
                        MessageBox.Show("웹아이디가 등록되었습니다.");
                    }
                }
            }
            catch (Exception er)
            {
                Dbconn.exception(er.ToString());
            }
        }

        /// <summary>
        /// Reloads the XML settings and menus, then sets the caption to stitle, a dash and the
        /// office title, and copies the caption into the status panel. The database panel shows
        /// mdbpoint followed by the version in parentheses, for example a path D:\shop.mdb with
        /// version 12 gives "D:\shop.mdb(12)". It finishes by refreshing the user panel through
        /// CheckSHowDaily and repainting the status bar.
        /// </summary>
        private void set_title()
        {
            if (Dbconn != null) Dbconn.xml_setting();
            menu_setting();
            Text = stitle + "-" + Dbconn.office_title;
            status.Text = Text;
            Text = stitle + "-" + Dbconn.office_title;
            status_database.Text = Dbconn.mdbpoint + "(" + Dbconn.version + ")";
            Bar_office.Text = "사업장명 : " + Dbconn.office_title;
            CheckSHowDaily();
            statusBar1.Refresh();
        }

        /// <summary>
        /// Collects, as a comma list, each of the six trade kinds that can_open refuses for the
        /// current user. If only purchase and collection are refused, temp becomes "매입,수금,". The
        /// last comma is cut and the list is wrapped as "(매입,수금)", which is appended after the user
        /// name. When nothing is refused, temp stays empty and no parentheses are added. When login
        /// is off, the full six-kind list replaces whatever can_open returned.
        /// </summary>
        public void CheckSHowDaily()
        {
            string temp = "";
            temp += !Dbconn.can_open("", "", "매입") ? "매입," : "";
            temp += !Dbconn.can_open("", "", "매출") ? "매출," : "";
            temp += !Dbconn.can_open("", "", "수금") ? "수금," : "";
            temp += !Dbconn.can_open("", "", "지급") ? "지급," : "";
            temp += !Dbconn.can_open("", "", "입출금") ? "입출금," : "";
            temp += !Dbconn.can_open("", "", "조립") ? "조립," : "";
            if (!Dbconn.login) temp = "(매입,매출,수금,지급,입출금,조립)";
            if (temp != "") temp = "(" + temp.Substring(0, temp.Length - 1) + ")";
            Bar_user.Text = Bar_user.Text = "사용자 : " + id + temp;
        }

		/// <summary>
		/// Decides the install state and title prefix. If sys.ins is -1, after_setup becomes true
		/// and sys.ins becomes -2. If sys.ins is 0, INPUTSERIAL is shown. On OK, after_setup is
		/// set, the version is checked again, and the initial data is updated when the result is -2
		/// or deleted otherwise. Any other result ends the process. Finally, -2 selects s2, and any
		/// negative value shows the step panel.
		/// </summary>
		private void set_vs()
		{
			try
			{
				if (sys.ins != 0)
				{
					if (sys.ins == -1)
					{
						after_setup = true;
						sys.ins = -2;
					}
				}
				else
				{
					// The serial dialog appears only when check_version returned 0. Its result
					// decides whether startup continues at all.
					using (INPUTSERIAL input = new INPUTSERIAL())
					{
						if (input.ShowDialog(this) == DialogResult.OK)
						{
							sys.ins = input.ins;
							after_setup = true;
							sys.ins = sys.check_version();
							// The second check_version call decides which initial-data routine
							// runs: -2 updates the initial data, and every other result deletes
							// it.
							if (sys.ins == -2)
							{
								Dbconn.Update_init_data();
							}
							else
							{
								Dbconn.Delete_init_data();
							}
						}
						else
						{
							Environment.Exit(0);
						}
					}
				}
				// Example: a first run after setup starts with ins -1, which set_vs turns into -2.
				// That selects the s2 title, shows the step panel, and makes the constructor open
				// INPUTCONFIG afterwards.
				if (sys.ins == -2)
				{
					stitle = s2;
                    barButtonRegestry.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				}
				else
				{
					stitle = s1;
                    barButtonRegestry.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				}

                // The step panel is shown for every negative state, which covers -2 and any other
                // negative value check_version returns.
                if (sys.ins < 0)
                {
                    panelStepShow(true);
                }

			}
			catch (Exception e)
			{
				// Unlike the constructor's own handler, a failure here shows the full exception
				// text and ends the process, so the window never opens without a decided install
				// state.
				MessageBox.Show(e.ToString());
				Environment.Exit(0);
			}
		
		}

	}
}
