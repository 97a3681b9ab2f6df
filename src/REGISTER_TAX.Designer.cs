using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace selvalin
{
    // Designer code of the list window for tax invoices, statements, quotes and purchase orders
    // (REGISTER_TAX): every control the other pieces declare, in a plain layout, with the wiring
    // their handlers imply. The constructor shows or hides the parts that belong to one type only.
    partial class REGISTER_TAX
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelSearch = new PanelControl();
            this.label1 = new LabelControl();
            this.label2 = new LabelControl();
            this.Datetime_start = new DateEdit();
            this.Datetime_end = new DateEdit();
            this.Button_quick = new SimpleButton();
            this.Textbox_01 = new TextEdit();
            this.Button_31 = new SimpleButton();
            this.Button_ok = new SimpleButton();
            this.labeltax1 = new LabelControl();
            this.popupType = new PopupContainerEdit();
            this.popupTax = new PopupContainerEdit();
            this.popupState = new PopupContainerEdit();
            this.popupTran = new PopupContainerEdit();
            this.popupContainerType = new PopupContainerControl();
            this.popupContainerTax = new PopupContainerControl();
            this.popupContainerState = new PopupContainerControl();
            this.popupContainerTran = new PopupContainerControl();
            this.chkTypeNor = new CheckEdit();
            this.chkTypeNorRe = new CheckEdit();
            this.chkTypeZero = new CheckEdit();
            this.chkTypeZeroRe = new CheckEdit();
            this.chkTaxNormal = new CheckEdit();
            this.chkTaxSmall = new CheckEdit();
            this.chkStateNo = new CheckEdit();
            this.chkStateProcess = new CheckEdit();
            this.chkStateSend = new CheckEdit();
            this.chkStateError = new CheckEdit();
            this.chkOfficeNo = new CheckEdit();
            this.chkOfficeOpen = new CheckEdit();
            this.groupEtax = new GroupControl();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.labelControl5 = new LabelControl();
            this.lblEtaxId = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.lblEtaxCount = new LabelControl();
            this.linkLbl_charge = new LinkLabel();
            this.btnRegisterWebid = new SimpleButton();
            this.Listbox_01 = new ListBox();
            this.Panel_wait = new PanelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new MyGridView();
            this.columCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnContextSearch = new CheckButton();
            this.panel_test = new Panel();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.lookUpEdit1 = new LookUpEdit();
            this.lookUpEdit2 = new LookUpEdit();
            this.SubMenu = new ContextMenuStrip(this.components);
            this.Menuitem_insert = new ToolStripMenuItem();
            this.Menuitem_insertRe = new ToolStripMenuItem();
            this.Menuitem_fix = new ToolStripMenuItem();
            this.Menuitem_del = new ToolStripMenuItem();
            this.MenuSeparator = new ToolStripSeparator();
            this.Menuitem_CheckAll = new ToolStripMenuItem();
            this.기재사항착오정정ToolStripMenuItem = new ToolStripMenuItem();
            this.공급가액변동ToolStripMenuItem = new ToolStripMenuItem();
            this.재화의환입ToolStripMenuItem = new ToolStripMenuItem();
            this.계약의해제ToolStripMenuItem = new ToolStripMenuItem();
            this.내국신용장등사후개설ToolStripMenuItem = new ToolStripMenuItem();
            this.착오에의한이중발급ToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.imageList2 = new ImageList(this.components);
            this.imageList3 = new ImageList(this.components);
            this.printProduct = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.barManager1 = new BarManager(this.components);
            this.Toolbar3 = new Bar();
            this.bar1 = new Bar();
            this.bar2 = new Bar();
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            this.popupView = new PopupMenu(this.components);
            this.popupPreview = new PopupMenu(this.components);
            this.popupPreviewTran = new PopupMenu(this.components);
            this.popupAdd = new PopupMenu(this.components);
            this.BarButtonAdd = new BarButtonItem();
            this.BarButtonModify = new BarButtonItem();
            this.BarButtonDelete = new BarButtonItem();
            this.BarButtonPreview = new BarButtonItem();
            this.BarButtonReflash = new BarButtonItem();
            this.BarButtonView = new BarButtonItem();
            this.BarButtonWidth = new BarButtonItem();
            this.BarButtonEtaxSubmit = new BarButtonItem();
            this.BarButtonEtaxWeb = new BarButtonItem();
            this.BarButtonTranSubmit = new BarButtonItem();
            this.Context_view = new BarSubItem();
            this.barSubItem1 = new BarSubItem();
            this.barSubItem2 = new BarSubItem();
            this.btnNew = new BarButtonItem();
            this.btnSame = new BarButtonItem();
            this.barButtonrtaxAdd = new BarButtonItem();
            this.barButtonrtaxM1 = new BarButtonItem();
            this.barButtonrtaxM2 = new BarButtonItem();
            this.barButtonrtaxM3 = new BarButtonItem();
            this.barButtonrtaxM4 = new BarButtonItem();
            this.barButtonrtaxM5 = new BarButtonItem();
            this.barButtonrtaxM6 = new BarButtonItem();
            this.barButtonPreviewList = new BarButtonItem();
            this.barButtonPreviewTax = new BarButtonItem();
            this.barButtonPreview2 = new BarButtonItem();
            this.barButtonPreviewTran = new BarButtonItem();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.barButtonItem6 = new BarButtonItem();
            this.barButtonItem7 = new BarButtonItem();
            this.barButtonItem8 = new BarButtonItem();
            this.barButtonItem9 = new BarButtonItem();
            this.barButtonItem10 = new BarButtonItem();
            this.barButtonItem11 = new BarButtonItem();
            this.barButtonItem12 = new BarButtonItem();
            this.barButtonItem13 = new BarButtonItem();
            this.barButtonItem14 = new BarButtonItem();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();

            Font gulim = new Font("굴림", 9F);
            int itemId = 0;

            // --- local helpers ---
            void Place(Control c, Control parent, string name, string text, int x, int y, int w, int h)
            {
                c.Name = name;
                if (text != null) c.Text = text;
                c.Location = new Point(x, y);
                c.Size = new Size(w, h);
                parent.Controls.Add(c);
            }
            void Label(LabelControl l, Control parent, string name, string text, int x, int y)
            {
                Place(l, parent, name, text, x, y, 60, 14);
                l.Font = gulim;
            }
            void Date(DateEdit d, string name, int x)
            {
                Place(d, this.panelSearch, name, null, x, 8, 120, 20);
                d.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
                d.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                d.Properties.EditFormat.FormatString = "yyyy-MM-dd";
                d.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                d.Properties.Mask.EditMask = "yyyy-MM-dd";
                d.KeyUp += new KeyEventHandler(this.Datetime_start_KeyUp);
            }
            // A filter box: its ToolTip keeps the bare caption, because xml_load rebuilds Text from
            // it with the row count.
            void Check(CheckEdit c, PopupContainerControl parent, string name, string caption, int row)
            {
                Place(c, parent, name, caption, 6, 4 + row * 22, 150, 20);
                c.ToolTip = caption;
                c.CheckedChanged += new System.EventHandler(this.chkState_CheckedChanged);
            }
            void Popup(PopupContainerEdit edit, PopupContainerControl container, string name, string caption, int x, int rows)
            {
                Place(edit, this.panelSearch, name, null, x, 60, 110, 20);
                edit.EditValue = caption;
                edit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
                edit.Properties.PopupControl = container;
                edit.Visible = false;
                container.Name = name.Replace("popup", "popupContainer");
                container.Size = new Size(162, 8 + rows * 22);
                this.Controls.Add(container);
            }
            BarButtonItem Item(BarButtonItem b, string name, string caption, ItemClickEventHandler click)
            {
                b.Caption = caption;
                b.Name = name;
                b.Id = itemId++;
                if (click != null) b.ItemClick += click;
                return b;
            }
            BarButtonItem Tool(BarButtonItem b, string name, string caption, ItemClickEventHandler click)
            {
                Item(b, name, caption, click);
                b.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                return b;
            }
            BarButtonItem DropDown(BarButtonItem b, string name, string caption, PopupMenu menu, bool actAsDropDown)
            {
                Tool(b, name, caption, null);
                b.ButtonStyle = BarButtonStyle.DropDown;
                b.ActAsDropDown = actAsDropDown;
                b.DropDownControl = menu;
                return b;
            }
            void Menu(PopupMenu menu, string name, params BarItem[] items)
            {
                menu.Name = name;
                menu.Manager = this.barManager1;
                foreach (BarItem i in items) menu.LinksPersistInfo.Add(new LinkPersistInfo(i));
            }
            ToolStripMenuItem MenuItem(ToolStripMenuItem m, string name, string text, System.EventHandler click)
            {
                m.Name = name;
                m.Text = text;
                m.Click += click;
                return m;
            }

            // 
            // panelSearch: period, customer and (tax invoices) filter row; e-tax box on the right
            // 
            this.panelSearch.Dock = DockStyle.Top;
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new Size(900, 110);
            Label(this.label1, this.panelSearch, "label1", "검색기간", 10, 11);
            Date(this.Datetime_start, "Datetime_start", 75);
            this.Datetime_start.KeyPress += new KeyPressEventHandler(this.Datetime_start_KeyPress);
            Date(this.Datetime_end, "Datetime_end", 200);
            this.Datetime_end.KeyPress += new KeyPressEventHandler(this.Datetime_end_KeyPress);
            Place(this.Button_quick, this.panelSearch, "Button_quick", "최근1개월(F2)", 325, 7, 95, 22);
            this.Button_quick.Click += new System.EventHandler(this.Button_quick_Click);
            Label(this.label2, this.panelSearch, "label2", "거래처", 10, 37);
            Place(this.Textbox_01, this.panelSearch, "Textbox_01", null, 75, 34, 190, 20);
            this.Textbox_01.ImeMode = ImeMode.Hangul;
            this.Textbox_01.KeyUp += new KeyEventHandler(this.Textbox_01_KeyUp);
            this.Textbox_01.TextChanged += new System.EventHandler(this.Textbox_onum_TextChanged);
            Place(this.Button_31, this.panelSearch, "Button_31", "찾기", 270, 33, 55, 22);
            this.Button_31.Click += new System.EventHandler(this.Button_31_Click);
            // The other types move the button up to y 34 beside the customer box.
            Place(this.Button_ok, this.panelSearch, "Button_ok", "검색(Ctrl+F)", 540, 59, 95, 22);
            this.Button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            Label(this.labeltax1, this.panelSearch, "labeltax1", "검색조건", 10, 63);
            this.labeltax1.Visible = false;
            Popup(this.popupType, this.popupContainerType, "popupType", "계산서종류", 75, 4);
            Popup(this.popupTax, this.popupContainerTax, "popupTax", "과세구분", 190, 2);
            Popup(this.popupState, this.popupContainerState, "popupState", "전송상태", 305, 4);
            Popup(this.popupTran, this.popupContainerTran, "popupTran", "개봉상태", 420, 2);
            Check(this.chkTypeNor, this.popupContainerType, "chkTypeNor", "세금계산서", 0);
            Check(this.chkTypeNorRe, this.popupContainerType, "chkTypeNorRe", "수정세금계산서", 1);
            Check(this.chkTypeZero, this.popupContainerType, "chkTypeZero", "계산서", 2);
            Check(this.chkTypeZeroRe, this.popupContainerType, "chkTypeZeroRe", "수정계산서", 3);
            Check(this.chkTaxNormal, this.popupContainerTax, "chkTaxNormal", "일반", 0);
            Check(this.chkTaxSmall, this.popupContainerTax, "chkTaxSmall", "영세율", 1);
            Check(this.chkStateNo, this.popupContainerState, "chkStateNo", "전송전", 0);
            Check(this.chkStateProcess, this.popupContainerState, "chkStateProcess", "처리중", 1);
            Check(this.chkStateSend, this.popupContainerState, "chkStateSend", "발행완료", 2);
            Check(this.chkStateError, this.popupContainerState, "chkStateError", "오류", 3);
            Check(this.chkOfficeNo, this.popupContainerTran, "chkOfficeNo", "미개봉", 0);
            Check(this.chkOfficeOpen, this.popupContainerTran, "chkOfficeOpen", "개봉완료", 1);
            // 
            // groupEtax: web id and points of the e-tax service (sales invoices and statements)
            // 
            this.groupEtax.Dock = DockStyle.Right;
            this.groupEtax.Name = "groupEtax";
            this.groupEtax.Size = new Size(260, 110);
            this.groupEtax.Text = "전자세금계산서";
            this.groupEtax.Visible = false;
            this.panelSearch.Controls.Add(this.groupEtax);
            Place(this.ucTitleLbl1, this.groupEtax, "ucTitleLbl1", null, 8, 17, 240, 14);
            this.ucTitleLbl1.Bind_Text = "전송 정보";
            this.ucTitleLbl1.Visible = false;
            Label(this.labelControl5, this.groupEtax, "labelControl5", "웹아이디 :", 10, 35);
            Label(this.lblEtaxId, this.groupEtax, "lblEtaxId", "", 85, 35);
            Label(this.labelControl7, this.groupEtax, "labelControl7", "잔여포인트 :", 10, 53);
            Label(this.lblEtaxCount, this.groupEtax, "lblEtaxCount", "0", 85, 53);
            Place(this.linkLbl_charge, this.groupEtax, "linkLbl_charge", "요금충전", 180, 53, 60, 14);
            this.linkLbl_charge.Visible = false;
            this.linkLbl_charge.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLbl_charge_LinkClicked);
            Place(this.btnRegisterWebid, this.groupEtax, "btnRegisterWebid", "웹아이디 등록", 150, 30, 100, 22);
            this.btnRegisterWebid.Visible = false;
            this.btnRegisterWebid.Click += new System.EventHandler(this.btnRegisterWebid_Click);
            // 
            // gridMain / gviewMain: column 0 is the check column; the rest come from the layout in
            // config.xml (Fill_listview)
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.columCheck.Caption = "선택";
            this.columCheck.FieldName = "checks";
            this.columCheck.Name = "columCheck";
            this.columCheck.ColumnEdit = this.repositoryItemCheckEdit1;
            this.columCheck.OptionsColumn.AllowEdit = true;
            this.columCheck.Width = 40;
            this.columCheck.VisibleIndex = 0;
            this.columCheck.Visible = false;
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.columCheck });
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.AutoPopulateColumns = false;
            this.gviewMain.OptionsBehavior.Editable = true;
            this.gviewMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gviewMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gviewMain_CustomColumnDisplayText);
            this.gviewMain.DoubleClick += new System.EventHandler(this.gviewMain_DoubleClick);
            this.gridMain.Dock = DockStyle.Fill;
            this.gridMain.Name = "gridMain";
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gviewMain });
            this.gridMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this.gridMain.ContextMenuStrip = this.SubMenu;
            this.gridMain.LocationChanged += new System.EventHandler(this.gridMain_LocationChanged);
            // 
            // btnContextSearch: "목록에서 찾기" toggle kept level with the top of the grid
            // 
            this.btnContextSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Place(this.btnContextSearch, this, "btnContextSearch", "찾기", 830, 150, 60, 20);
            this.btnContextSearch.Click += new System.EventHandler(this.Button_context_search_Click);
            // 
            // Listbox_01: quick customer list under Textbox_01
            // 
            Place(this.Listbox_01, this, "Listbox_01", null, 77, 96, 190, 100);
            this.Listbox_01.BorderStyle = BorderStyle.FixedSingle;
            this.Listbox_01.ItemHeight = 12;
            this.Listbox_01.Visible = false;
            // 
            // Panel_wait: "처리중" box, centred by show_wait
            // 
            Place(this.Panel_wait, this, "Panel_wait", null, 310, 200, 280, 50);
            this.Panel_wait.Visible = false;
            this.Panel_wait.Paint += new PaintEventHandler(this.Panel_wait_Paint);
            // 
            // panel_test: the hidden panel that drives newTaxExecute by button caption
            // 
            Place(this.panel_test, this, "panel_test", null, 10, 300, 560, 34);
            this.panel_test.Visible = false;
            Place(this.simpleButton1, this.panel_test, "simpleButton1", "작성(매출)", 4, 5, 80, 22);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            Place(this.simpleButton2, this.panel_test, "simpleButton2", "작성(매입)", 88, 5, 80, 22);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            Place(this.lookUpEdit2, this.panel_test, "lookUpEdit2", null, 172, 6, 110, 20);
            System.Data.DataTable modes = new System.Data.DataTable("mode");
            modes.Columns.Add("editValue");
            modes.Columns.Add("displayText");
            modes.Rows.Add("1", "신규");
            modes.Rows.Add("2", "수정");
            modes.Rows.Add("3", "역발행(신규)");
            modes.Rows.Add("4", "역발행(수정)");
            this.lookUpEdit2.Properties.DataSource = modes;
            this.lookUpEdit2.Properties.ValueMember = "editValue";
            this.lookUpEdit2.Properties.DisplayMember = "displayText";
            this.lookUpEdit2.EditValue = "1";
            this.lookUpEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lookUpEdit2_EditValueChanging);
            Place(this.simpleButton3, this.panel_test, "simpleButton3", "수정선택창", 288, 5, 90, 22);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            Place(this.lookUpEdit1, this.panel_test, "lookUpEdit1", null, 382, 6, 170, 20);
            System.Data.DataTable reasons = new System.Data.DataTable("reason");
            reasons.Columns.Add("editValue");
            reasons.Columns.Add("displayText");
            reasons.Rows.Add("01", "기재사항 착오 정정");
            reasons.Rows.Add("02", "공급가액의 변동");
            reasons.Rows.Add("03", "재화의 환입");
            reasons.Rows.Add("04", "계약의 해제");
            reasons.Rows.Add("05", "내국신용장 등 사후 개설");
            reasons.Rows.Add("06", "착오에의한 이중발급");
            this.lookUpEdit1.Properties.DataSource = reasons;
            this.lookUpEdit1.Properties.ValueMember = "editValue";
            this.lookUpEdit1.Properties.DisplayMember = "displayText";
            this.lookUpEdit1.EditValue = "01";
            // 
            // SubMenu: the grid's context menu; the amendment reasons hang under 수정세금계산서 작성
            // 
            this.SubMenu.Name = "SubMenu";
            this.SubMenu.Items.AddRange(new ToolStripItem[] {
                MenuItem(this.Menuitem_insert, "Menuitem_insert", "새로 작성", this.Menuitem_insert_Click),
                MenuItem(this.Menuitem_insertRe, "Menuitem_insertRe", "수정세금계산서 작성", this.Menuitem_insertRe_click),
                MenuItem(this.Menuitem_fix, "Menuitem_fix", "수정", this.Menuitem_fix_Click),
                MenuItem(this.Menuitem_del, "Menuitem_del", "삭제", this.Menuitem_del_Click),
                this.MenuSeparator,
                MenuItem(this.Menuitem_CheckAll, "Menuitem_CheckAll", "전체 선택", this.Menuitem_CheckAll_Click)});
            this.Menuitem_insertRe.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem(this.기재사항착오정정ToolStripMenuItem, "기재사항착오정정ToolStripMenuItem", "기재사항 착오 정정", this.subButtonrtaxM_ItemClick),
                MenuItem(this.공급가액변동ToolStripMenuItem, "공급가액변동ToolStripMenuItem", "공급가액 변동", this.subButtonrtaxM_ItemClick),
                MenuItem(this.재화의환입ToolStripMenuItem, "재화의환입ToolStripMenuItem", "재화의 환입", this.subButtonrtaxM_ItemClick),
                MenuItem(this.계약의해제ToolStripMenuItem, "계약의해제ToolStripMenuItem", "계약의 해제", this.subButtonrtaxM_ItemClick),
                MenuItem(this.내국신용장등사후개설ToolStripMenuItem, "내국신용장등사후개설ToolStripMenuItem", "내국신용장 등 사후개설", this.subButtonrtaxM_ItemClick),
                MenuItem(this.착오에의한이중발급ToolStripMenuItem, "착오에의한이중발급ToolStripMenuItem", "착오에 의한 이중발급", this.subButtonrtaxM_ItemClick)});
            this.기재사항착오정정ToolStripMenuItem.Tag = "01";
            this.공급가액변동ToolStripMenuItem.Tag = "02";
            this.재화의환입ToolStripMenuItem.Tag = "03";
            this.계약의해제ToolStripMenuItem.Tag = "04";
            this.내국신용장등사후개설ToolStripMenuItem.Tag = "05";
            this.착오에의한이중발급ToolStripMenuItem.Tag = "06";
            this.Menuitem_insertRe.Visible = false;
            this.MenuSeparator.Name = "MenuSeparator";
            this.MenuSeparator.Visible = false;
            this.Menuitem_CheckAll.Visible = false;
            // 
            // printProduct / printLink: list printing (item_preview_Click)
            // 
            this.printProduct.Links.AddRange(new object[] { this.printLink });
            this.printLink.PrintingSystem = this.printProduct;
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList3.ColorDepth = ColorDepth.Depth32Bit;
            // 
            // bar items
            // 
            DropDown(this.BarButtonAdd, "BarButtonAdd", "추가", this.popupAdd, true);
            Tool(this.BarButtonModify, "BarButtonModify", "수정", this.item_fix_Click);
            Tool(this.BarButtonDelete, "BarButtonDelete", "삭제", this.item_del_Click);
            DropDown(this.BarButtonPreview, "BarButtonPreview", "미리보기", this.popupPreview, true);
            Tool(this.BarButtonReflash, "BarButtonReflash", "새로고침", this.item_reflash_Click);
            DropDown(this.BarButtonView, "BarButtonView", "표시항목", this.popupView, false);
            this.BarButtonView.ItemClick += new ItemClickEventHandler(this.BarButtonView_ItemClick);
            Tool(this.BarButtonEtaxSubmit, "BarButtonEtaxSubmit", "국세청 전송", this.BarButtonEtaxSubmit_ItemClick);
            this.BarButtonEtaxSubmit.Visibility = BarItemVisibility.Never;
            Tool(this.BarButtonTranSubmit, "BarButtonTranSubmit", "거래명세서 전송", this.BarButtonTranSubmit_ItemClick);
            this.BarButtonTranSubmit.Visibility = BarItemVisibility.Never;
            Tool(this.BarButtonEtaxWeb, "BarButtonEtaxWeb", "전자세금계산서 홈페이지", this.BarButtonEtaxWeb_ItemClick);
            this.BarButtonEtaxWeb.Visibility = BarItemVisibility.Never;
            this.barSubItem1.Caption = "전송도구";
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.Id = itemId++;
            this.barSubItem1.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.barSubItem1.Visibility = BarItemVisibility.Never;
            this.barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(Item(this.barButtonItem1, "barButtonItem1", "전체 선택", this.BarButtonetaxCheck_ItemClick)),
                new LinkPersistInfo(Item(this.barButtonItem2, "barButtonItem2", "포인트 새로고침", this.btn_reflash_Click), true),
                new LinkPersistInfo(Item(this.barButtonItem3, "barButtonItem3", "전송오류 안내", this.btn_error_manual_Click)),
                new LinkPersistInfo(Item(this.barButtonItem4, "barButtonItem4", "사용설명서", this.BarButtonEtaxMenual_ItemClick))});
            // The transfer tools follow the send buttons, which the constructor shows for sales
            // invoices and statements only.
            this.Load += delegate
            {
                this.barSubItem1.Visibility = (this.BarButtonEtaxSubmit.Visibility == BarItemVisibility.Always
                    || this.BarButtonTranSubmit.Visibility == BarItemVisibility.Always) ? BarItemVisibility.Always : BarItemVisibility.Never;
            };
            // popupAdd (sales invoices): new invoice, or an amended one by reason (Tag = reason code)
            Item(this.btnNew, "btnNew", "새 세금계산서 작성", this.item_insert_Click);
            // Both lead to Menuitem_insertRe_click, whose body is empty; they stay hidden.
            Item(this.btnSame, "btnSame", "동일내용 작성", this.BarButtonEtaxReSubmit_ItemClick);
            this.btnSame.Visibility = BarItemVisibility.Never;
            Item(this.barButtonrtaxAdd, "barButtonrtaxAdd", "불러오기 작성", this.barButtonTaxReAdd_click);
            this.barButtonrtaxAdd.Visibility = BarItemVisibility.Never;
            this.barSubItem2.Caption = "수정세금계산서 작성";
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.Id = itemId++;
            BarButtonItem[] reasonItems = { this.barButtonrtaxM1, this.barButtonrtaxM2, this.barButtonrtaxM3, this.barButtonrtaxM4, this.barButtonrtaxM5, this.barButtonrtaxM6 };
            string[] reasonCaptions = { "기재사항 착오 정정", "공급가액 변동", "재화의 환입", "계약의 해제", "내국신용장 등 사후개설", "착오에 의한 이중발급" };
            for (int i = 0; i < reasonItems.Length; i++)
            {
                Item(reasonItems[i], "barButtonrtaxM" + (i + 1), reasonCaptions[i], this.barButtonrtaxM_ItemClick);
                reasonItems[i].Tag = "0" + (i + 1);
                this.barSubItem2.LinksPersistInfo.Add(new LinkPersistInfo(reasonItems[i]));
            }
            Menu(this.popupAdd, "popupAdd", this.btnNew, this.btnSame, this.barButtonrtaxAdd, this.barSubItem2);
            // popupPreview (invoices) and popupPreviewTran (statements)
            Item(this.barButtonPreviewList, "barButtonPreviewList", "목록 미리보기", this.item_preview_Click);
            Item(this.barButtonPreviewTax, "barButtonPreviewTax", "세금계산서 출력", this.BarButtonEtaxPreview_ItemClick);
            Item(this.barButtonItem5, "barButtonItem5", "프린터 설정", this.item_setup_Click);
            Menu(this.popupPreview, "popupPreview", this.barButtonPreviewList, this.barButtonPreviewTax, this.barButtonItem5);
            Item(this.barButtonPreview2, "barButtonPreview2", "목록 미리보기", this.item_preview_Click);
            Item(this.barButtonPreviewTran, "barButtonPreviewTran", "거래명세서 출력", this.barButtonPreviewTran_ItemClick);
            Menu(this.popupPreviewTran, "popupPreviewTran", this.barButtonPreview2, this.barButtonPreviewTran);
            // popupView: column width and the show/hide list that Fill_listview fills
            Item(this.BarButtonWidth, "BarButtonWidth", "자동조절(F3)", this.BarButtonWidth_ItemClick);
            this.Context_view.Caption = "표시항목";
            this.Context_view.Name = "Context_view";
            this.Context_view.Id = itemId++;
            Menu(this.popupView, "popupView", this.BarButtonWidth, this.Context_view);
            // Spare items of the bar manager, not placed anywhere.
            BarButtonItem[] spare = { this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonItem9, this.barButtonItem10, this.barButtonItem11, this.barButtonItem12, this.barButtonItem13, this.barButtonItem14 };
            for (int i = 0; i < spare.Length; i++)
            {
                Item(spare[i], "barButtonItem" + (i + 6), "", null);
                spare[i].Visibility = BarItemVisibility.Never;
            }
            // 
            // Toolbar3 (main bar); bar1 and bar2 are declared spares and hold nothing
            // 
            this.Toolbar3.BarName = "Toolbar3";
            this.Toolbar3.DockCol = 0;
            this.Toolbar3.DockRow = 0;
            this.Toolbar3.DockStyle = BarDockStyle.Top;
            this.Toolbar3.OptionsBar.DrawDragBorder = false;
            this.Toolbar3.OptionsBar.UseWholeRow = true;
            this.Toolbar3.Text = "Toolbar3";
            this.Toolbar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.BarButtonAdd),
                new LinkPersistInfo(this.BarButtonModify),
                new LinkPersistInfo(this.BarButtonDelete),
                new LinkPersistInfo(this.BarButtonPreview, true),
                new LinkPersistInfo(this.BarButtonReflash),
                new LinkPersistInfo(this.BarButtonView),
                new LinkPersistInfo(this.BarButtonEtaxSubmit, true),
                new LinkPersistInfo(this.BarButtonTranSubmit),
                new LinkPersistInfo(this.barSubItem1),
                new LinkPersistInfo(this.BarButtonEtaxWeb)});
            this.bar1.BarName = "bar1";
            this.bar1.Text = "bar1";
            this.bar2.BarName = "bar2";
            this.bar2.Text = "bar2";
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new Bar[] { this.Toolbar3 });
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.BarButtonAdd, this.BarButtonModify, this.BarButtonDelete, this.BarButtonPreview, this.BarButtonReflash,
                this.BarButtonView, this.BarButtonWidth, this.Context_view, this.BarButtonEtaxSubmit, this.BarButtonTranSubmit,
                this.BarButtonEtaxWeb, this.barSubItem1, this.barSubItem2, this.btnNew, this.btnSame, this.barButtonrtaxAdd,
                this.barButtonrtaxM1, this.barButtonrtaxM2, this.barButtonrtaxM3, this.barButtonrtaxM4, this.barButtonrtaxM5,
                this.barButtonrtaxM6, this.barButtonPreviewList, this.barButtonPreviewTax, this.barButtonPreview2,
                this.barButtonPreviewTran, this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4,
                this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonItem9,
                this.barButtonItem10, this.barButtonItem11, this.barButtonItem12, this.barButtonItem13, this.barButtonItem14});
            this.barManager1.MainMenu = this.Toolbar3;
            this.barManager1.MaxItemId = itemId;
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = DockStyle.Top;
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = DockStyle.Bottom;
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = DockStyle.Left;
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = DockStyle.Right;
            // 
            // REGISTER_TAX
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Listbox_01.BringToFront();
            this.Panel_wait.BringToFront();
            this.btnContextSearch.BringToFront();
            this.KeyPreview = true;
            this.Name = "REGISTER_TAX";
            this.Text = "세금계산서관리";
            this.Load += new System.EventHandler(this.REGISTER_TAX_Load);
            this.FormClosing += new FormClosingEventHandler(this.REGISTER_Closing);
            this.KeyDown += new KeyEventHandler(this.REGISTER_KeyDown);
            this.KeyUp += new KeyEventHandler(this.REGISTER_KeyUp);
            this.Resize += new System.EventHandler(this.REGISTER_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
