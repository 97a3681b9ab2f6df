using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace selvalin
{
    public partial class MAIN
    {
        /// <summary>
        /// The full menu: one entry per ribbon page and navigation group, "#name" starts a group of
        /// the page, "caption|name" shows the caption and hands the name to Menu_click. Every name
        /// that Menu_click handles and every report that falls through to DIAGRAM is here once.
        /// </summary>
        private static readonly string[][] menu_pages = new string[][]
        {
            new string[] { "거래입력",
                "#판매/구매", "상품판매(매출)", "상품구매(매입)", "상품조립(생산)",
                "#수금/지급", "외상대 수금", "외상대 지급", "기타 입출금",
                "#견적/발주", "견적서관리", "발주서관리", "재고조정" },
            new string[] { "기초정보",
                "#거래처/상품", "거래처등록", "상품등록", "분류등록", "테마등록",
                "#자금", "자사은행계좌등록", "신용카드등록", "입출금항목등록",
                "#사원", "부서등록", "부서별사원등록",
                "#마진", "마진율그룹정보", "상품분류별마진정보", "테마분류별마진정보" },
            new string[] { "이월/마감",
                "#이월", "현금잔고이월", "어음이월", "채권채무이월", "상품재고이월", "미수미지급금이월", "은행잔고이월",
                "#마감", "상품원가재계산", "사업장마감",
                "#사업장", "새사업장구성", "사업장구성관리" },
            new string[] { "영업현황",
                "#일계표", "일계표", "일계표(상세)|일계표_상세",
                "#분석", "종합손익현황", "기간별통계분석", "월별현황차트",
                "#전표현황", "종합전표현황", "매입매출명세서", "매입매출원장",
                "일별 매입매출장|매입매출장_일별", "거래처별 매입매출장|매입매출장_거래처별" },
            new string[] { "매출/매입",
                "#매출", "매출명세서", "매출처원장|매출처원장_A", "매출처원장(B형)|매출처원장_B",
                "업체별매출집계표", "업체별매출집계표(상세)|업체별매출집계표_상세",
                "상품별매출집계표", "상품별매출집계표(상세)|상품별매출집계표_상세",
                "매출카드명세서", "담당별업체매출수금현황",
                "#매입", "매입명세서", "매입처원장",
                "업체별매입집계표", "업체별매입집계표(상세)|업체별매입집계표_상세",
                "상품별매입집계표", "상품별매입집계표(상세)|상품별매입집계표_상세" },
            new string[] { "채권/채무",
                "#수금/지급", "수금명세서", "수금현황", "지급명세서", "지급현황",
                "#거래처", "거래처원장", "거래처원장(상세)|거래처원장_상세", "거래처별미수미지급현황",
                "미수미지급집계표", "채권채무명세서", "채권채무현황" },
            new string[] { "재고/자금",
                "#재고", "재고현황", "입출고명세서", "입고명세서", "출고명세서", "입고현황", "출고현황",
                "#단가", "상품단가표", "업체별상품단가표", "상품별업체단가표",
                "#자금", "현금출납장", "은행계좌명세서", "은행계좌잔고현황", "어음만기현황", "비용수익명세서", "비용수익현황" },
            new string[] { "세금계산서",
                "#세금계산서", "매출세금계산서", "매입세금계산서", "세금계산서합계표",
                "#거래명세서", "거래명세서관리", "미발행 매출리스트" },
            new string[] { "급여",
                "#급여", "급여관리", "급여대장", "급여지급현황", "급여항목별현황",
                "#항목", "수당항목등록", "공제항목등록" },
            new string[] { "부가서비스",
                "#부가서비스", "문자발송", "팩스전송", "고객관리", "바코드/DM 출력" },
            new string[] { "환경설정",
                "#설정", "환경설정", "자사정보등록", "자동문자설정", "인쇄설정", "명세서위치초기화",
                "#정품", "정품등록" },
            new string[] { "도움말",
                "#도움말", "도움말", "계산기", "프로그램 정보", "종료" },
        };

        /// <summary>The banks of the internet banking menu, in the order Menu_bank_list_Click lists them.</summary>
        private static readonly string[] bank_names = new string[]
        {
            "국민은행", "우리은행", "농협", "신한은행", "하나은행", "기업은행", "외환은행", "제일은행", "대구은행", "씨티은행",
            "우체국", "부산은행", "새마을금고", "광주은행", "경남은행", "전북은행", "수협", "산업은행", "HSBC"
        };

        /// <summary>A ribbon/menu button whose click goes to Menu_click ("caption|name" as in menu_pages).</summary>
        private DevExpress.XtraBars.BarButtonItem new_menu_item(string entry)
        {
            string[] part = entry.Split('|');
            DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
            item.Caption = part[0];
            if (part.Length > 1) item.Tag = part[1];
            item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_Click);
            return item;
        }

        /// <summary>A navigation bar link whose click goes to Menu_click ("caption|name" as in menu_pages).</summary>
        private DevExpress.XtraNavBar.NavBarItem new_nav_item(string entry)
        {
            string[] part = entry.Split('|');
            DevExpress.XtraNavBar.NavBarItem item = new DevExpress.XtraNavBar.NavBarItem(part[0]);
            if (part.Length > 1) item.Tag = part[1];
            item.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            return item;
        }

        private DevExpress.XtraBars.BarButtonItem new_bank_item(string bank)
        {
            DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
            item.Caption = bank;
            item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Menu_bank_list_Click);
            return item;
        }

        private static DevExpress.XtraBars.LinkPersistInfo[] links(params DevExpress.XtraBars.BarItem[] items)
        {
            DevExpress.XtraBars.LinkPersistInfo[] result = new DevExpress.XtraBars.LinkPersistInfo[items.Length];
            for (int i = 0; i < items.Length; i++) result[i] = new DevExpress.XtraBars.LinkPersistInfo(items[i]);
            return result;
        }

        /// <summary>One step of the start guide: a panel with its caption, both opening the step.</summary>
        private void new_step(System.Windows.Forms.Panel step, string text, EventHandler click)
        {
            System.Windows.Forms.Label caption = new System.Windows.Forms.Label();
            caption.Dock = DockStyle.Fill;
            caption.Text = text;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.ForeColor = Color.White;
            caption.Cursor = Cursors.Hand;
            caption.Click += click;
            step.Controls.Add(caption);
            step.BackColor = Color.FromArgb(27, 41, 62);
            step.Size = new Size(140, 26);
            step.Margin = new Padding(2);
            step.Cursor = Cursors.Hand;
            step.Visible = false;
            step.Click += click;
        }

        private void new_button(Control parent, Control button, string text, int x, int y, int width, EventHandler click)
        {
            button.Text = text;
            button.Location = new Point(x, y);
            button.Size = new Size(width, 24);
            if (click != null) button.Click += click;
            parent.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            #region construct
            this.ribbonMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage("홈");
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("전표입력");
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("기초정보");
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("현황");
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("세금계산서");
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("부가서비스");
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("프로그램");
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.menuGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuOffice = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuBank = new DevExpress.XtraBars.PopupMenu(this.components);

            this.barButtonItem1 = new_menu_item("상품판매(매출)");
            this.barButtonItem2 = new_menu_item("상품구매(매입)");
            this.barButtonItem3 = new_menu_item("외상대 수금");
            this.barButtonItem4 = new_menu_item("외상대 지급");
            this.barButtonItem5 = new_menu_item("기타 입출금");
            this.barButtonItem6 = new_menu_item("상품조립(생산)");
            this.barButtonItem7 = new_menu_item("거래처등록");
            this.barButtonItem8 = new_menu_item("상품등록");
            this.barButtonItem9 = new_menu_item("자사은행계좌등록");
            this.barButtonItem10 = new_menu_item("부서별사원등록");
            this.barButtonItem11 = new_menu_item("일계표");
            this.barButtonItem12 = new_menu_item("종합손익현황");
            this.barButtonItem13 = new_menu_item("기간별통계분석");
            this.barButtonItem14 = new_menu_item("재고현황");
            this.barButtonItem15 = new_menu_item("매출세금계산서");
            this.barButtonItem16 = new_menu_item("매입세금계산서");
            this.barButtonItem17 = new_menu_item("거래명세서관리");
            this.barButtonItem18 = new_menu_item("미발행 매출리스트");
            this.barButtonItem20 = new_menu_item("문자발송");
            this.barButtonItem21 = new_menu_item("팩스전송");
            this.barButtonItem23 = new_menu_item("환경설정");
            this.barButtonItem24 = new_menu_item("도움말");
            this.barButtonItem26 = new_menu_item("재고조정");
            this.barButtonItem27 = new_menu_item("일계표(상세)|일계표_상세");
            this.barButtonItem28 = new_menu_item("월별현황차트");
            this.barButtonItem34 = new_menu_item("견적서관리");
            this.barButtonItem35 = new_menu_item("발주서관리");
            this.barButtonItem38 = new_menu_item("상품판매(매출)");
            this.barButtonItem39 = new_menu_item("상품구매(매입)");
            this.barButtonItem40 = new_menu_item("외상대 수금");
            this.barButtonItem41 = new_menu_item("외상대 지급");
            this.barButtonItem42 = new_menu_item("기타 입출금");
            this.barButtonRegestry = new_menu_item("정품등록");
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.MenuItemBank = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonProgramFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDataFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRestore = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem21 = new DevExpress.XtraBars.BarSubItem();
            this.barItemShop = new DevExpress.XtraBars.BarSubItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barLinkContainerItem2 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barSubItem1 = new_bank_item(bank_names[0]);
            this.barSubItem3 = new_bank_item(bank_names[1]);
            this.barSubItem4 = new_bank_item(bank_names[2]);
            this.barSubItem5 = new_bank_item(bank_names[3]);
            this.barSubItem6 = new_bank_item(bank_names[4]);
            this.barSubItem7 = new_bank_item(bank_names[5]);
            this.barSubItem8 = new_bank_item(bank_names[6]);
            this.barSubItem9 = new_bank_item(bank_names[7]);
            this.barSubItem10 = new_bank_item(bank_names[8]);
            this.barSubItem11 = new_bank_item(bank_names[9]);
            this.barSubItem12 = new_bank_item(bank_names[10]);
            this.barSubItem13 = new_bank_item(bank_names[11]);
            this.barSubItem14 = new_bank_item(bank_names[12]);
            this.barSubItem15 = new_bank_item(bank_names[13]);
            this.barSubItem16 = new_bank_item(bank_names[14]);
            this.barSubItem17 = new_bank_item(bank_names[15]);
            this.barSubItem18 = new_bank_item(bank_names[16]);
            this.barSubItem19 = new_bank_item(bank_names[17]);
            this.barSubItem20 = new_bank_item(bank_names[18]);

            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navbSearch = new DevExpress.XtraNavBar.NavBarGroup("메뉴 검색 결과");
            this.navBarGroup6 = new DevExpress.XtraNavBar.NavBarGroup("문자발송");
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.searchControl1 = new DevExpress.XtraEditors.ButtonEdit();
            this.pop_link = new System.Windows.Forms.PictureBox();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.lblStep1 = new System.Windows.Forms.Panel();
            this.lblStep2 = new System.Windows.Forms.Panel();
            this.lblStep3 = new System.Windows.Forms.Panel();
            this.lblStep4 = new System.Windows.Forms.Panel();
            this.lblStep5 = new System.Windows.Forms.Panel();
            this.lblStepExit = new System.Windows.Forms.Panel();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.pageDaily = new DevExpress.XtraTab.XtraTabPage("일별종합현황");
            this.pageSearch = new DevExpress.XtraTab.XtraTabPage("빠른검색(F11)");
            this.pageInternet = new DevExpress.XtraTab.XtraTabPage("인터넷");
            this.pageDiary = new DevExpress.XtraTab.XtraTabPage("일정관리");

            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Datetimepicker = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.Combobox_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Button_reflash = new DevExpress.XtraEditors.SimpleButton();
            this.btnSlipCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnBestFit = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnVender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTrade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTaxCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTaxSend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTranCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnTranSend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositItemChkTaxCreate = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositItemChkTaxSend = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositItemChkTranCreate = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositItemChkTranSend = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();

            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_quick = new DevExpress.XtraEditors.TextEdit();
            this.Button_quick = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();

            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.Button_web_back = new DevExpress.XtraEditors.SimpleButton();
            this.Button_web_foward = new DevExpress.XtraEditors.SimpleButton();
            this.Button_web_stop = new DevExpress.XtraEditors.SimpleButton();
            this.Button_web_reflash = new DevExpress.XtraEditors.SimpleButton();
            this.Button_web_home = new DevExpress.XtraEditors.SimpleButton();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_web = new DevExpress.XtraEditors.TextEdit();
            this.Button_web_search = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_help = new DevExpress.XtraEditors.TextEdit();
            this.Button_help_search = new DevExpress.XtraEditors.SimpleButton();
            this.checkNewPage = new DevExpress.XtraEditors.CheckEdit();
            this.Browser = new System.Windows.Forms.WebBrowser();
            // Under Mono a browser without an engine asks once whether it was created, and answers no for good when
            // another browser was disposed before (the first-run company page's); Refresh, which Mono runs on every
            // change of Enabled (ShowDialog's), then throws. Asked here, at once, it answers yes.
            this.Browser.Stop();

            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.button_Diary_Add = new DevExpress.XtraEditors.SimpleButton();
            this.button_Diary_Modify = new DevExpress.XtraEditors.SimpleButton();
            this.button_Diary_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.button_Diary_Show = new DevExpress.XtraEditors.SimpleButton();
            this.button_Diary_Print = new DevExpress.XtraEditors.SimpleButton();
            this.scheduler = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);

            this.conMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.상품판매매출ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.상품구매매입ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.외상대수금ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.외상대지급ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.기타입출금ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.상품조립생산ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.conMenuDiaryShow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDiaryShowMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryShowWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryShowDay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryShowTime = new System.Windows.Forms.ToolStripMenuItem();
            this.conMenuDiary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDiaryAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryModify = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDiaryGoToday = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDiaryView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryViewMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryViewWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryViewDay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiaryViewTime = new System.Windows.Forms.ToolStripMenuItem();

            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.status = new System.Windows.Forms.StatusBarPanel();
            this.Bar_office = new System.Windows.Forms.StatusBarPanel();
            this.Bar_user = new System.Windows.Forms.StatusBarPanel();
            this.status_database = new System.Windows.Forms.StatusBarPanel();
            this.Bar_mobile = new System.Windows.Forms.StatusBarPanel();

            this.timerAlert = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.i2 = new System.Windows.Forms.ImageList(this.components);
            this.imgTop32 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageLeft16 = new DevExpress.Utils.ImageCollection(this.components);
            this.printProduct = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printLinkProduct = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.ds_Order1 = new selvalin.DATASET.Ds_Order();
            #endregion

            ((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gviewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_link)).BeginInit();
            this.SuspendLayout();

            #region ribbon: home page
            // The home page holds the everyday commands; the pages after it (menu_pages) hold the
            // whole menu.
            this.barButtonItem33.Caption = "새 전표";
            this.barButtonItem33.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem33.ActAsDropDown = true;
            this.barButtonItem33.DropDownControl = this.menuGrid;
            this.menuGrid.Name = "menuGrid";
            this.menuGrid.LinksPersistInfo.AddRange(links(this.barButtonItem38, this.barButtonItem39, this.barButtonItem40,
                this.barButtonItem41, this.barButtonItem42));
            this.barSubItem2.Caption = "견적/발주";
            this.barSubItem2.LinksPersistInfo.AddRange(links(this.barButtonItem34, this.barButtonItem35, this.barButtonItem26));
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem33);
            foreach (DevExpress.XtraBars.BarItem item in new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2,
                this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, this.barSubItem2 })
                this.ribbonPageGroup1.ItemLinks.Add(item);

            foreach (DevExpress.XtraBars.BarItem item in new DevExpress.XtraBars.BarItem[] { this.barButtonItem7, this.barButtonItem8,
                this.barButtonItem9, this.barButtonItem10 })
                this.ribbonPageGroup2.ItemLinks.Add(item);

            this.barButtonGroup1.Caption = "일계표";
            this.barButtonGroup1.LinksPersistInfo.AddRange(links(this.barButtonItem11, this.barButtonItem27));
            foreach (DevExpress.XtraBars.BarItem item in new DevExpress.XtraBars.BarItem[] { this.barButtonGroup1, this.barButtonItem12,
                this.barButtonItem13, this.barButtonItem28, this.barButtonItem14 })
                this.ribbonPageGroup3.ItemLinks.Add(item);

            this.barLinkContainerItem1.Caption = "거래명세서";
            this.barLinkContainerItem1.LinksPersistInfo.AddRange(links(this.barButtonItem17, this.barButtonItem18));
            foreach (DevExpress.XtraBars.BarItem item in new DevExpress.XtraBars.BarItem[] { this.barButtonItem15, this.barButtonItem16,
                this.barLinkContainerItem1 })
                this.ribbonPageGroup4.ItemLinks.Add(item);

            // The internet banking button itself is the empty "bank_list" branch; its drop-down
            // holds the banks.
            this.MenuItemBank.Caption = "인터넷뱅킹";
            this.MenuItemBank.Tag = "bank_list";
            this.MenuItemBank.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.MenuItemBank.DropDownControl = this.menuBank;
            this.MenuItemBank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_Click);
            this.menuBank.Name = "menuBank";
            this.menuBank.LinksPersistInfo.AddRange(links(this.barSubItem1, this.barSubItem3, this.barSubItem4, this.barSubItem5,
                this.barSubItem6, this.barSubItem7, this.barSubItem8, this.barSubItem9, this.barSubItem10, this.barSubItem11,
                this.barSubItem12, this.barSubItem13, this.barSubItem14, this.barSubItem15, this.barSubItem16, this.barSubItem17,
                this.barSubItem18, this.barSubItem19, this.barSubItem20));
            this.barButtonItem22.Caption = "홈페이지 연결";
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem_Click);
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem22_ItemClick);
            this.barButtonItem25.Caption = "소모품 구매";
            this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem25_ItemClick);
            foreach (DevExpress.XtraBars.BarItem item in new DevExpress.XtraBars.BarItem[] { this.barButtonItem20, this.barButtonItem21,
                this.MenuItemBank, this.barButtonItem22, this.barButtonItem25 })
                this.ribbonPageGroup5.ItemLinks.Add(item);

            // 파일: the application menu.
            this.barLinkContainerItem2.Caption = "설정";
            this.barLinkContainerItem2.LinksPersistInfo.AddRange(links(this.barButtonItem23, new_menu_item("자사정보등록"),
                new_menu_item("자동문자설정"), new_menu_item("인쇄설정"), new_menu_item("명세서위치초기화")));
            this.appMenu.Name = "appMenu";
            this.appMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem2));
            this.appMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem21, true));
            this.appMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(new_menu_item("프로그램 정보"), true));
            this.appMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19, true));
            this.barButtonItem37.Caption = "파일";
            this.barButtonItem37.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem37.ActAsDropDown = true;
            this.barButtonItem37.DropDownControl = this.appMenu;

            // 사업장: the offices (menu_setting fills barItemShop) and their management.
            this.barItemShop.Caption = "사업장 선택";
            this.menuOffice.Name = "menuOffice";
            this.menuOffice.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barItemShop));
            this.menuOffice.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(new_menu_item("사업장구성관리"), true));
            this.menuOffice.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(new_menu_item("새사업장구성")));
            this.barButtonItem36.Caption = "사업장";
            this.barButtonItem36.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem36.ActAsDropDown = true;
            this.barButtonItem36.DropDownControl = this.menuOffice;

            this.barButtonProgramFolder.Caption = "프로그램 폴더 열기";
            this.barButtonProgramFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProgramFolder_ItemClick);
            this.barButtonDataFolder.Caption = "데이터 폴더 열기";
            this.barButtonDataFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDataFolder_ItemClick);
            this.barButtonRestore.Caption = "데이터 복구";
            this.barButtonRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRestore_ItemClick);
            this.barSubItem21.Caption = "폴더/복구";
            this.barSubItem21.LinksPersistInfo.AddRange(links(this.barButtonProgramFolder, this.barButtonDataFolder, this.barButtonRestore));
            this.barButtonRegestry.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem19.Caption = "종료";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem19_ItemClick);
            foreach (DevExpress.XtraBars.BarItem item in new DevExpress.XtraBars.BarItem[] { this.barButtonItem37, this.barButtonItem36,
                this.barSubItem21, this.barButtonRegestry, this.barButtonItem23, this.barButtonItem24, this.barButtonItem19 })
                this.ribbonPageGroup6.ItemLinks.Add(item);

            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroup1, this.ribbonPageGroup2,
                this.ribbonPageGroup3, this.ribbonPageGroup4, this.ribbonPageGroup5, this.ribbonPageGroup6 });
            this.ribbonMain.Name = "ribbonMain";
            this.ribbonMain.Pages.Add(this.ribbonPage1);
            #endregion

            #region ribbon pages and navigation bar from menu_pages
            List<DevExpress.XtraNavBar.NavBarGroup> nav_groups = new List<DevExpress.XtraNavBar.NavBarGroup>();
            List<DevExpress.XtraNavBar.NavBarItem> nav_items = new List<DevExpress.XtraNavBar.NavBarItem>();
            foreach (string[] page in menu_pages)
            {
                DevExpress.XtraBars.Ribbon.RibbonPage ribbon_page = new DevExpress.XtraBars.Ribbon.RibbonPage(page[0]);
                DevExpress.XtraNavBar.NavBarGroup nav_group = new DevExpress.XtraNavBar.NavBarGroup(page[0]);
                DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbon_group = null;
                for (int i = 1; i < page.Length; i++)
                {
                    if (page[i].StartsWith("#"))
                    {
                        ribbon_group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup(page[i].Substring(1));
                        ribbon_page.Groups.Add(ribbon_group);
                        continue;
                    }
                    ribbon_group.ItemLinks.Add(new_menu_item(page[i]));
                    DevExpress.XtraNavBar.NavBarItem nav_item = new_nav_item(page[i]);
                    nav_group.ItemLinks.Add(nav_item);
                    nav_items.Add(nav_item);
                }
                this.ribbonMain.Pages.Add(ribbon_page);
                nav_groups.Add(nav_group);
            }

            this.groupTotal = nav_groups[0];
            this.navBarGroup2 = nav_groups[1];
            this.navBarGroup3 = nav_groups[2];
            this.navBarGroup4 = nav_groups[3];
            this.navBarGroup5 = nav_groups[4];
            this.navBarGroup7 = nav_groups[5];
            this.navBarGroup8 = nav_groups[6];
            this.navBarGroup15 = nav_groups[7];
            this.navBarGroup16 = nav_groups[8];
            this.groupTotal.Expanded = true;

            DevExpress.XtraNavBar.NavBarItem[] n = nav_items.ToArray();
            this.navBarItem1 = n[0]; this.navBarItem2 = n[1]; this.navBarItem3 = n[2]; this.navBarItem4 = n[3]; this.navBarItem5 = n[4];
            this.navBarItem6 = n[5]; this.navBarItem7 = n[6]; this.navBarItem8 = n[7]; this.navBarItem9 = n[8]; this.navBarItem10 = n[9];
            this.navBarItem11 = n[10]; this.navBarItem12 = n[11]; this.navBarItem13 = n[12]; this.navBarItem14 = n[13]; this.navBarItem15 = n[14];
            this.navBarItem16 = n[15]; this.navBarItem17 = n[16]; this.navBarItem18 = n[17]; this.navBarItem19 = n[18]; this.navBarItem20 = n[19];
            this.navBarItem21 = n[20]; this.navBarItem22 = n[21]; this.navBarItem23 = n[22]; this.navBarItem24 = n[23]; this.navBarItem25 = n[24];
            this.navBarItem26 = n[25]; this.navBarItem27 = n[26]; this.navBarItem28 = n[27]; this.navBarItem29 = n[28]; this.navBarItem30 = n[29];
            this.navBarItem31 = n[30]; this.navBarItem32 = n[31]; this.navBarItem33 = n[32]; this.navBarItem34 = n[33]; this.navBarItem35 = n[34];
            this.navBarItem36 = n[35]; this.navBarItem37 = n[36]; this.navBarItem38 = n[37]; this.navBarItem39 = n[38]; this.navBarItem40 = n[39];
            this.navBarItem41 = n[40]; this.navBarItem42 = n[41]; this.navBarItem43 = n[42]; this.navBarItem44 = n[43]; this.navBarItem45 = n[44];
            this.navBarItem46 = n[45]; this.navBarItem47 = n[46]; this.navBarItem48 = n[47]; this.navBarItem49 = n[48]; this.navBarItem50 = n[49];
            this.navBarItem51 = n[50]; this.navBarItem52 = n[51]; this.navBarItem53 = n[52]; this.navBarItem54 = n[53]; this.navBarItem55 = n[54];
            this.navBarItem56 = n[55]; this.navBarItem57 = n[56]; this.navBarItem58 = n[57]; this.navBarItem59 = n[58]; this.navBarItem60 = n[59];
            this.navBarItem61 = n[60]; this.navBarItem62 = n[61]; this.navBarItem63 = n[62]; this.navBarItem64 = n[63]; this.navBarItem65 = n[64];
            this.navBarItem66 = n[65]; this.navBarItem67 = n[66]; this.navBarItem68 = n[67]; this.navBarItem69 = n[68]; this.navBarItem70 = n[69];
            this.navBarItem71 = n[70]; this.navBarItem72 = n[71]; this.navBarItem73 = n[72]; this.navBarItem74 = n[73]; this.navBarItem75 = n[74];
            this.navBarItem76 = n[75]; this.navBarItem77 = n[76]; this.navBarItem78 = n[77]; this.navBarItem79 = n[78]; this.navBarItem80 = n[79];
            this.navBarItem81 = n[80]; this.navBarItem82 = n[81]; this.navBarItem83 = n[82]; this.navBarItem84 = n[83]; this.navBarItem85 = n[84];
            this.navBarItem86 = n[85]; this.navBarItem87 = n[86]; this.navBarItem88 = n[87]; this.navBarItem89 = n[88]; this.navBarItem90 = n[89];
            this.navBarItem91 = n[90]; this.navBarItem92 = n[91]; this.navBarItem93 = n[92]; this.navBarItem94 = n[93]; this.navBarItem95 = n[94];
            this.navBarItem96 = n[95]; this.navBarItem97 = n[96]; this.navBarItem98 = n[97]; this.navBarItem99 = n[98]; this.navBarItem100 = n[99];

            // FindMenu looks the search group up by this name and fills it with the matching items.
            this.navbSearch.Name = "navbSearch";
            // navBarControl1_Click runs this group's caption as a command.
            this.navBarGroup6.Name = "navBarGroup6";
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.Dock = DockStyle.Fill;
            this.navBarControl1.Groups.Add(this.navbSearch);
            this.navBarControl1.Groups.AddRange(nav_groups.ToArray());
            this.navBarControl1.Groups.Add(this.navBarGroup6);
            this.navBarControl1.Items.AddRange(n);
            #endregion

            #region left side: menu search, navigation bar, link
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Dock = DockStyle.Fill;
            this.searchControl1.Text = "메뉴검색";
            this.searchControl1.ForeColor = Color.LightGray;
            this.panelControl4.Dock = DockStyle.Fill;
            this.panelControl4.Margin = new Padding(0);
            this.panelControl4.Padding = new Padding(3);
            this.panelControl4.Controls.Add(this.searchControl1);
            this.pop_link.Dock = DockStyle.Fill;
            this.pop_link.Margin = new Padding(0);
            this.pop_link.BackColor = Color.FromArgb(27, 41, 62);
            this.pop_link.Cursor = Cursors.Hand;
            this.pop_link.SizeMode = PictureBoxSizeMode.CenterImage;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Left;
            this.tableLayoutPanel1.Width = 200;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.panelControl4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.navBarControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pop_link, 0, 2);
            this.splitterControl1.Dock = DockStyle.Left;
            this.splitterControl1.Width = 5;
            #endregion

            #region daily list
            this.label1.Text = "거래일자";
            this.label1.Location = new Point(10, 10);
            this.Datetimepicker.Location = new Point(70, 6);
            this.Datetimepicker.Size = new Size(120, 22);
            this.label2.Text = "거래구분";
            this.label2.Location = new Point(205, 10);
            this.Combobox_type.Location = new Point(265, 6);
            this.Combobox_type.Size = new Size(120, 22);
            this.Combobox_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 36;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.Datetimepicker);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.Combobox_type);
            new_button(this.panel2, this.Button_reflash, "새로고침", 395, 5, 75, new EventHandler(this.Button_reflash_Click));
            new_button(this.panel2, this.btnSlipCopy, "전표복사", 475, 5, 75, new EventHandler(this.btnSlipCopy_Click));
            new_button(this.panel2, this.simpleButton2, "인쇄", 555, 5, 60, new EventHandler(this.simpleButton2_Click));
            new_button(this.panel2, this.btnBestFit, "열너비 맞춤(F3)", 620, 5, 110, new EventHandler(this.btnBestFit_Click));
            new_button(this.panel2, this.button2, "POS 판매", 735, 5, 75, new EventHandler(this.button2_Click));
            new_button(this.panel2, this.button1, "button1", 815, 5, 75, new EventHandler(this.button1_Click));
            this.button1.Visible = false;

            // Field names are those Db_list_main returns; captions are the 일별종합현황 items in
            // config.xml, which MAIN_Activated and save_form match by caption.
            this.columnNumber.Caption = "전표번호";
            this.columnNumber.FieldName = "keyindex";
            this.columnNumber.Width = 80;
            this.columnVender.Caption = "거래처";
            this.columnVender.FieldName = "oname";
            this.columnVender.Width = 150;
            this.columnUser.Caption = "담당자";
            this.columnUser.FieldName = "uname";
            this.columnUser.Width = 80;
            this.columnTrade.Caption = "전표종류";
            this.columnTrade.FieldName = "type";
            this.columnTrade.Width = 100;
            this.columnPrice.Caption = "거래금액";
            this.columnPrice.FieldName = "price";
            this.columnPrice.Width = 100;
            this.columnPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnPrice.DisplayFormat.FormatString = "#,##0";
            this.columnMemo.Caption = "비고";
            this.columnMemo.FieldName = "memo";
            this.columnMemo.Width = 200;
            foreach (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit check in new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit[] {
                this.repositItemChkTaxCreate, this.repositItemChkTaxSend, this.repositItemChkTranCreate, this.repositItemChkTranSend })
            {
                // Db_list_main gives these flags as the text "1" or "0".
                check.ValueChecked = "1";
                check.ValueUnchecked = "0";
            }
            this.columnTaxCreate.Caption = "계산서발행";
            this.columnTaxCreate.FieldName = "tax_create_yn";
            this.columnTaxCreate.ColumnEdit = this.repositItemChkTaxCreate;
            this.columnTaxSend.Caption = "계산서전송";
            this.columnTaxSend.FieldName = "tax_send";
            this.columnTaxSend.ColumnEdit = this.repositItemChkTaxSend;
            this.columnTranCreate.Caption = "명세서발행";
            this.columnTranCreate.FieldName = "tran_create_yn";
            this.columnTranCreate.ColumnEdit = this.repositItemChkTranCreate;
            this.columnTranSend.Caption = "명세서전송";
            this.columnTranSend.FieldName = "tran_send";
            this.columnTranSend.ColumnEdit = this.repositItemChkTranSend;
            DevExpress.XtraGrid.Columns.GridColumn[] columns = new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.columnNumber, this.columnVender, this.columnUser, this.columnTrade, this.columnPrice, this.columnMemo,
                this.columnTaxCreate, this.columnTaxSend, this.columnTranCreate, this.columnTranSend };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Name = "column" + i;
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Columns.AddRange(columns);
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.OptionsView.ColumnAutoWidth = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.Dock = DockStyle.Fill;
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositItemChkTaxCreate, this.repositItemChkTaxSend, this.repositItemChkTranCreate, this.repositItemChkTranSend });
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gviewMain });
            this.gridMain.ContextMenuStrip = this.conMenuGrid;
            this.panelControl3.Dock = DockStyle.Fill;
            this.panelControl3.Controls.Add(this.gridMain);
            this.pageDaily.Controls.Add(this.panelControl3);
            this.pageDaily.Controls.Add(this.panel2);

            this.printLinkProduct.Component = this.gridMain;
            this.printLinkProduct.PrintingSystemBase = this.printProduct;
            #endregion

            #region daily list context menu
            this.toolStripMenuItem1.Text = "새 전표 작성";
            this.상품판매매출ToolStripMenuItem.Text = "상품판매(매출)";
            this.상품구매매입ToolStripMenuItem.Text = "상품구매(매입)";
            this.외상대수금ToolStripMenuItem.Text = "외상대 수금";
            this.외상대지급ToolStripMenuItem.Text = "외상대 지급";
            this.기타입출금ToolStripMenuItem.Text = "기타 입출금";
            this.상품조립생산ToolStripMenuItem.Text = "상품조립(생산)";
            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { this.상품판매매출ToolStripMenuItem, this.상품구매매입ToolStripMenuItem,
                this.외상대수금ToolStripMenuItem, this.외상대지급ToolStripMenuItem, this.기타입출금ToolStripMenuItem, this.상품조립생산ToolStripMenuItem })
            {
                item.Click += new EventHandler(this.StripmenuItem_Click);
                this.toolStripMenuItem1.DropDownItems.Add(item);
            }
            this.toolStripMenuItem2.Text = "전표 삭제(Del)";
            this.toolStripMenuItem2.Click += new EventHandler(this.menuDelete_Click);
            this.toolStripMenuItem3.Text = "새로고침";
            this.toolStripMenuItem3.Click += new EventHandler(this.Button_reflash_Click);
            this.toolStripMenuItemCopy.Text = "전표복사";
            this.toolStripMenuItemCopy.Click += new EventHandler(this.btnSlipCopy_Click);
            this.conMenuGrid.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2,
                this.toolStripMenuItem3, this.toolStripSeparator3, this.toolStripMenuItemCopy });
            #endregion

            #region quick search
            this.label3.Text = "거래처/상품 검색";
            this.label3.Location = new Point(10, 12);
            this.Textbox_quick.Location = new Point(115, 8);
            this.Textbox_quick.Size = new Size(250, 22);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Height = 40;
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.Textbox_quick);
            new_button(this.panelControl1, this.Button_quick, "검색", 370, 7, 70, new EventHandler(this.Button_quick_Click));
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.White;
            this.pageSearch.Controls.Add(this.panel1);
            this.pageSearch.Controls.Add(this.panelControl1);
            #endregion

            #region web
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Height = 66;
            new_button(this.panelControl2, this.Button_web_back, "◀ 뒤로", 5, 5, 65, new EventHandler(this.Button_web_back_Click));
            new_button(this.panelControl2, this.Button_web_foward, "앞으로 ▶", 72, 5, 65, new EventHandler(this.Button_web_foward_Click));
            new_button(this.panelControl2, this.Button_web_stop, "중지", 139, 5, 50, new EventHandler(this.Button_web_stop_Click));
            new_button(this.panelControl2, this.Button_web_reflash, "새로고침", 191, 5, 65, new EventHandler(this.Button_web_reflash_Click));
            new_button(this.panelControl2, this.Button_web_home, "홈", 258, 5, 45, new EventHandler(this.Button_web_home_Click));
            this.label5.Text = "주소";
            this.label5.Location = new Point(312, 10);
            this.Textbox_web.Location = new Point(345, 6);
            this.Textbox_web.Size = new Size(380, 22);
            this.panelControl2.Controls.Add(this.label5);
            this.panelControl2.Controls.Add(this.Textbox_web);
            new_button(this.panelControl2, this.Button_web_search, "이동", 730, 5, 55, new EventHandler(this.Button_web_search_Click));
            this.labelControl1.Text = "메뉴얼 검색";
            this.labelControl1.Location = new Point(8, 40);
            this.Textbox_help.Location = new Point(85, 36);
            this.Textbox_help.Size = new Size(250, 22);
            this.checkNewPage.Text = "새 창으로 보기";
            this.checkNewPage.Location = new Point(402, 36);
            this.checkNewPage.Size = new Size(120, 22);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.Textbox_help);
            this.panelControl2.Controls.Add(this.checkNewPage);
            new_button(this.panelControl2, this.Button_help_search, "검색", 340, 35, 55, new EventHandler(this.Button_help_search_Click));
            this.Browser.Dock = DockStyle.Fill;
            this.Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.Browser_DocumentCompleted);
            this.pageInternet.Controls.Add(this.Browser);
            this.pageInternet.Controls.Add(this.panelControl2);
            #endregion

            #region diary
            this.dateNavigator1.Location = new Point(8, 22);
            this.dateNavigator1.MaxSelectionCount = 1;
            this.dateNavigator1.DateSelected += delegate(object sender, DateRangeEventArgs e) { this.scheduler.Start = e.Start; };
            this.groupControl1.Text = "일정관리";
            this.groupControl1.Dock = DockStyle.Left;
            this.groupControl1.Width = 250;
            this.groupControl1.Controls.Add(this.dateNavigator1);
            new_button(this.groupControl1, this.button_Diary_Add, "일정 추가", 8, 200, 115, new EventHandler(this.button_Diary_Add_Click));
            new_button(this.groupControl1, this.button_Diary_Modify, "일정 수정", 127, 200, 115, new EventHandler(this.button_Diary_Modify_Click));
            new_button(this.groupControl1, this.button_Diary_Delete, "일정 삭제", 8, 228, 115, new EventHandler(this.button_Diary_Delete_Click));
            new_button(this.groupControl1, this.button_Diary_Show, "보기 전환 ▼", 127, 228, 115, new EventHandler(this.button_Diary_Show_Click));
            new_button(this.groupControl1, this.button_Diary_Print, "인쇄", 8, 256, 234, new EventHandler(this.button_Diary_Print_Click));

            this.MenuItemDiaryShowMonth.Text = "월간 보기";
            this.MenuItemDiaryShowWeek.Text = "주간 보기";
            this.MenuItemDiaryShowDay.Text = "일간 보기";
            this.MenuItemDiaryShowTime.Text = "타임라인 보기";
            this.MenuItemDiaryViewMonth.Text = "월간 보기";
            this.MenuItemDiaryViewWeek.Text = "주간 보기";
            this.MenuItemDiaryViewDay.Text = "일간 보기";
            this.MenuItemDiaryViewTime.Text = "타임라인 보기";
            this.MenuItemDiaryShowMonth.Click += new EventHandler(this.MenuItemDiaryShowMonth_Click);
            this.MenuItemDiaryShowWeek.Click += new EventHandler(this.MenuItemDiaryShowWeek_Click);
            this.MenuItemDiaryShowDay.Click += new EventHandler(this.MenuItemDiaryShowDay_Click);
            this.MenuItemDiaryShowTime.Click += new EventHandler(this.MenuItemDiaryShowTime_Click);
            this.MenuItemDiaryViewMonth.Click += new EventHandler(this.MenuItemDiaryShowMonth_Click);
            this.MenuItemDiaryViewWeek.Click += new EventHandler(this.MenuItemDiaryShowWeek_Click);
            this.MenuItemDiaryViewDay.Click += new EventHandler(this.MenuItemDiaryShowDay_Click);
            this.MenuItemDiaryViewTime.Click += new EventHandler(this.MenuItemDiaryShowTime_Click);
            this.conMenuDiaryShow.Items.AddRange(new ToolStripItem[] { this.MenuItemDiaryShowMonth, this.MenuItemDiaryShowWeek,
                this.MenuItemDiaryShowDay, this.MenuItemDiaryShowTime });
            this.MenuItemDiaryAdd.Text = "일정 추가";
            this.MenuItemDiaryAdd.Click += new EventHandler(this.button_Diary_Add_Click);
            this.MenuItemDiaryModify.Text = "일정 수정";
            this.MenuItemDiaryModify.Click += new EventHandler(this.button_Diary_Modify_Click);
            this.MenuItemDiaryDelete.Text = "일정 삭제";
            this.MenuItemDiaryDelete.Click += new EventHandler(this.button_Diary_Delete_Click);
            this.MenuItemDiaryGoToday.Text = "오늘로 이동";
            this.MenuItemDiaryGoToday.Click += new EventHandler(this.MenuItemDiaryGoToday_Click);
            this.MenuItemDiaryView.Text = "보기 전환";
            this.MenuItemDiaryView.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemDiaryViewMonth, this.MenuItemDiaryViewWeek,
                this.MenuItemDiaryViewDay, this.MenuItemDiaryViewTime });
            this.conMenuDiary.Items.AddRange(new ToolStripItem[] { this.MenuItemDiaryAdd, this.MenuItemDiaryModify, this.MenuItemDiaryDelete,
                this.toolStripSeparator1, this.MenuItemDiaryGoToday, this.toolStripSeparator2, this.MenuItemDiaryView });

            this.scheduler.Name = "scheduler";
            this.scheduler.Dock = DockStyle.Fill;
            this.scheduler.Storage = this.schedulerStorage1;
            this.scheduler.ContextMenuStrip = this.conMenuDiary;
            this.pageDiary.Controls.Add(this.scheduler);
            this.pageDiary.Controls.Add(this.groupControl1);
            #endregion

            #region tabs, start guide, main panel
            this.tabMain.Name = "tabMain";
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.TabPages.AddRange(new TabPage[] { this.pageDaily, this.pageSearch, this.pageInternet, this.pageDiary });
            this.tabMain.SelectedTabPage = this.pageDaily;

            // The start guide is shown only for the trial (panelStepShow); the strip shrinks away
            // when its steps are hidden.
            FlowLayoutPanel steps = new FlowLayoutPanel();
            steps.Dock = DockStyle.Top;
            steps.AutoSize = true;
            steps.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            new_step(this.lblStep1, "1단계 자사정보 등록", new EventHandler(this.lblStep1_Click));
            new_step(this.lblStep2, "2단계 거래처 등록", new EventHandler(this.lblStep2_Click));
            new_step(this.lblStep3, "3단계 상품 등록", new EventHandler(this.lblStep3_Click));
            new_step(this.lblStep4, "4단계 전표 입력", new EventHandler(this.lblStep4_Click));
            new_step(this.lblStep5, "5단계 보고서 보기", new EventHandler(this.lblStep5_Click));
            new_step(this.lblStepExit, "안내 닫기", new EventHandler(this.lblStepExit_Click));
            steps.Controls.AddRange(new Control[] { this.lblStep1, this.lblStep2, this.lblStep3, this.lblStep4, this.lblStep5, this.lblStepExit });

            this.panelMain.Name = "panelMain";
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Controls.Add(this.tabMain);
            this.panelMain.Controls.Add(steps);
            #endregion

            #region status bar
            this.status.AutoSize = StatusBarPanelAutoSize.Spring;
            this.Bar_office.AutoSize = StatusBarPanelAutoSize.Contents;
            this.Bar_office.Text = "사업장명 : ";
            this.Bar_user.AutoSize = StatusBarPanelAutoSize.Contents;
            this.Bar_user.Text = "사용자 : ";
            this.status_database.AutoSize = StatusBarPanelAutoSize.Contents;
            this.Bar_mobile.AutoSize = StatusBarPanelAutoSize.Contents;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Panels.AddRange(new StatusBarPanel[] { this.status, this.Bar_office, this.Bar_user, this.status_database, this.Bar_mobile });
            #endregion

            #region components
            // Each tick looks for the diary alarms of the current minute.
            this.timerAlert.Interval = 60000;
            this.timerAlert.Tick += new EventHandler(this.timerAlert_Tick);
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
            this.i2.ColorDepth = ColorDepth.Depth32Bit;
            this.i2.ImageSize = new Size(32, 32);
            #endregion

            #region form
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1200, 760);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.ribbonMain);
            this.KeyPreview = true;
            this.Name = "MAIN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "이지판매재고관리";

            this.Activated += new EventHandler(this.MAIN_Activated);
            // A window manager that does not announce the active window (twm) never activates the window at its start
            // under Mono: then its first showing does what the first activation does (the bill alert included).
            this.Shown += delegate { if (bill) MAIN_Activated(this, EventArgs.Empty); };
            this.FormClosing += new FormClosingEventHandler(this.MAIN_Closing);
            this.FormClosed += new FormClosedEventHandler(this.MAIN_Closed);
            this.SizeChanged += new EventHandler(this.MAIN_SizeChanged);
            this.KeyUp += new KeyEventHandler(this.MAIN_KeyUp);
            this.Datetimepicker.EditValueChanged += new EventHandler(this.Datetimepicker_ValueChanged);
            this.Combobox_type.SelectedIndexChanged += new EventHandler(this.Combobox_type_SelectedIndexChanged);
            this.gviewMain.DoubleClick += new EventHandler(this.Listview_main_DoubleClick);
            this.gviewMain.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gviewMain_ColumnWidthChanged);
            this.Textbox_quick.KeyDown += new KeyEventHandler(this.Textbox_quick_KeyDown);
            this.panel1.Click += new EventHandler(this.panel1_Click);
            this.Textbox_web.KeyDown += new KeyEventHandler(this.Textbox_web_KeyDown);
            this.Textbox_help.KeyPress += new KeyPressEventHandler(this.Textbox_help_KeyPress);
            this.tabMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabMain_SelectedPageChanged);
            this.searchControl1.KeyPress += new KeyPressEventHandler(this.searchControl1_KeyPress);
            this.searchControl1.EditValueChanged += new EventHandler(this.searchControl1_EditValueChanged);
            this.searchControl1.Enter += new EventHandler(this.searchControl1_Enter);
            this.searchControl1.Leave += new EventHandler(this.searchControl1_Leave);
            this.navBarControl1.Click += new EventHandler(this.navBarControl1_Click);
            this.pop_link.Click += new EventHandler(this.pop_link_Click);
            this.scheduler.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.scheduler_EditAppointmentFormShowing);
            this.scheduler.SelectionChanged += new EventHandler(this.scheduler_SelectionChanged);
            this.scheduler.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.scheduler_PopupMenuShowing);
            this.schedulerStorage1.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
            this.schedulerStorage1.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
            this.schedulerStorage1.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.OnApptChangedInsertedDeleted);
            #endregion

            ((System.ComponentModel.ISupportInitialize)(this.pop_link)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gviewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
