namespace selvalin
{
    partial class frmSalary
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 급여대장: the monthly salary ledger (gridMain, one banded row per employee, filled from
        /// DB_SALARY_LIST.Select), the summary rows under it (gridMid, from Select_Bottom), the payment
        /// date and account, the insurance rates, the mail point balance and the remarks/mail texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barbtn_input_salry_user = new DevExpress.XtraBars.BarButtonItem();
            this.barbtn_input_salry_personal = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPayment = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPaymentCancel = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonSalaryPrint = new DevExpress.XtraBars.BarButtonItem();
            this.popupPrint = new DevExpress.XtraBars.PopupMenu(this.components);
            this.PopBtnSalaryPrint = new DevExpress.XtraBars.BarButtonItem();
            this.PopBtnSalaryPersonalPrint = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPreview = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonSendEmail = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonRateModi = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonReflash = new DevExpress.XtraBars.BarButtonItem();
            this.Context_view = new DevExpress.XtraBars.BarSubItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.lbl_salary_month = new DevExpress.XtraEditors.LabelControl();
            this.date_search = new DevExpress.XtraEditors.DateEdit();
            this.btn_search = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGridBandFix = new DevExpress.XtraEditors.RadioGroup();
            this.chkBigo = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.date_payment = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_pay_bank = new DevExpress.XtraEditors.TextEdit();
            this.btn_payment_bank = new DevExpress.XtraEditors.SimpleButton();
            this.btn_inouts = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_webID = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Point = new DevExpress.XtraEditors.LabelControl();
            this.btn_point_reflash = new DevExpress.XtraEditors.SimpleButton();
            this.linkLbl_charge = new System.Windows.Forms.LinkLabel();
            this.btnRegisterWebid = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menuitem_insert = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_fix = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_usersalary_fix = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menuitem_payment = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_payment_cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Menuitem_allcheck = new System.Windows.Forms.ToolStripMenuItem();
            this.전체선택ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.지급만선택ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.미지급만선택ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Menuitem_allcheck_cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMainView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPayCheck = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rpsiCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colUserCd = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUserNm = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPosition = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPaymentYN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colEmail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWorkDay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWorkExtend = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWorkNight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWorkHoliday = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBasePay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPositionPay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colExtendPay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNightPay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHolidayPay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOthPay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotal1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCost1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCost2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCost3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCost4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCost5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalPay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxIncome = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxLocal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxHealth = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxLongTerm = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxPension = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxEmploy = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxAccident = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTaxOth = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotal2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotal3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridMid = new DevExpress.XtraGrid.GridControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.gridMidView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxIncome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxLocal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxHealth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxLongTerm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxPension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxEmploy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxAccident = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTaxOth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_rate_pension = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_rate_health = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_rate_long = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_rate_employ = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_rate_employ2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_rate_accident = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ucTitleLbl2 = new selvalin.UC.ucTitleLbl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.memo_bigo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.memo_mail_subject = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.memo_mail_content = new DevExpress.XtraEditors.MemoEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.Panel_wait = new DevExpress.XtraEditors.PanelControl();
            this.printSalary = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGridBandFix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_payment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_pay_bank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsiCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMidView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_bigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_mail_subject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_mail_content.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_wait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printSalary)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Empty;
            // 
            // barManager1
            // 
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barbtn_input_salry_user,
            this.barbtn_input_salry_personal,
            this.BarButtonPayment,
            this.BarButtonPaymentCancel,
            this.BarButtonDelete,
            this.BarButtonSalaryPrint,
            this.PopBtnSalaryPrint,
            this.PopBtnSalaryPersonalPrint,
            this.BarButtonPreview,
            this.BarButtonSendEmail,
            this.BarButtonRateModi,
            this.BarButtonReflash,
            this.Context_view});
            this.barManager1.MainMenu = this.bar3;
            this.barManager1.MaxItemId = 13;
            // 
            // bar3
            // 
            this.bar3.BarName = "Main menu";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtn_input_salry_user),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtn_input_salry_personal),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonPayment, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonPaymentCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonSalaryPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonSendEmail, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonRateModi, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonReflash, true)});
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Main menu";
            // 
            // barbtn_input_salry_user
            // 
            this.barbtn_input_salry_user.Caption = "기초정보등록";
            this.barbtn_input_salry_user.Id = 0;
            this.barbtn_input_salry_user.Name = "barbtn_input_salry_user";
            this.barbtn_input_salry_user.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barbtn_input_salry_user.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtn_input_salry_user_ItemClick);
            // 
            // barbtn_input_salry_personal
            // 
            this.barbtn_input_salry_personal.Caption = "급여입력";
            this.barbtn_input_salry_personal.Id = 1;
            this.barbtn_input_salry_personal.Name = "barbtn_input_salry_personal";
            this.barbtn_input_salry_personal.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barbtn_input_salry_personal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtn_input_salry_personal_ItemClick);
            // 
            // BarButtonPayment
            // 
            this.BarButtonPayment.Caption = "지급처리";
            this.BarButtonPayment.Id = 2;
            this.BarButtonPayment.Name = "BarButtonPayment";
            this.BarButtonPayment.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPayment_ItemClick);
            // 
            // BarButtonPaymentCancel
            // 
            this.BarButtonPaymentCancel.Caption = "지급취소";
            this.BarButtonPaymentCancel.Id = 3;
            this.BarButtonPaymentCancel.Name = "BarButtonPaymentCancel";
            this.BarButtonPaymentCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonPaymentCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPaymentCancel_ItemClick);
            // 
            // BarButtonDelete
            // 
            this.BarButtonDelete.Caption = "삭제";
            this.BarButtonDelete.Id = 4;
            this.BarButtonDelete.Name = "BarButtonDelete";
            this.BarButtonDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // BarButtonSalaryPrint
            // 
            this.BarButtonSalaryPrint.ActAsDropDown = true;
            this.BarButtonSalaryPrint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.BarButtonSalaryPrint.Caption = "인쇄";
            this.BarButtonSalaryPrint.DropDownControl = this.popupPrint;
            this.BarButtonSalaryPrint.Id = 5;
            this.BarButtonSalaryPrint.Name = "BarButtonSalaryPrint";
            this.BarButtonSalaryPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // popupPrint
            // 
            this.popupPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.PopBtnSalaryPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.PopBtnSalaryPersonalPrint)});
            this.popupPrint.Manager = this.barManager1;
            this.popupPrint.Name = "popupPrint";
            // 
            // PopBtnSalaryPrint
            // 
            this.PopBtnSalaryPrint.Caption = "급여대장";
            this.PopBtnSalaryPrint.Id = 6;
            this.PopBtnSalaryPrint.Name = "PopBtnSalaryPrint";
            this.PopBtnSalaryPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PopBtnSalaryPrint_ItemClick);
            // 
            // PopBtnSalaryPersonalPrint
            // 
            this.PopBtnSalaryPersonalPrint.Caption = "급여명세서";
            this.PopBtnSalaryPersonalPrint.Id = 7;
            this.PopBtnSalaryPersonalPrint.Name = "PopBtnSalaryPersonalPrint";
            this.PopBtnSalaryPersonalPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PopBtnSalaryPersonalPrint_ItemClick);
            // 
            // BarButtonPreview
            // 
            this.BarButtonPreview.Caption = "미리보기";
            this.BarButtonPreview.Id = 8;
            this.BarButtonPreview.Name = "BarButtonPreview";
            this.BarButtonPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPreview_ItemClick);
            // 
            // BarButtonSendEmail
            // 
            this.BarButtonSendEmail.Caption = "메일전송";
            this.BarButtonSendEmail.Id = 9;
            this.BarButtonSendEmail.Name = "BarButtonSendEmail";
            this.BarButtonSendEmail.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonSendEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonSendEmail_ItemClick);
            // 
            // BarButtonRateModi
            // 
            this.BarButtonRateModi.Caption = "요율설정";
            this.BarButtonRateModi.Id = 10;
            this.BarButtonRateModi.Name = "BarButtonRateModi";
            this.BarButtonRateModi.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonRateModi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonRateModi_ItemClick);
            // 
            // BarButtonReflash
            // 
            this.BarButtonReflash.Caption = "새로고침";
            this.BarButtonReflash.Id = 11;
            this.BarButtonReflash.Name = "BarButtonReflash";
            this.BarButtonReflash.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonReflash.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonReflash_ItemClick);
            // 
            // Context_view
            // 
            this.Context_view.Caption = "표시항목";
            this.Context_view.Id = 12;
            this.Context_view.Name = "Context_view";
            this.Context_view.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(1264, 40);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 720);
            this.barDockControl2.Size = new System.Drawing.Size(1264, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 40);
            this.barDockControl3.Size = new System.Drawing.Size(0, 680);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1264, 40);
            this.barDockControl4.Size = new System.Drawing.Size(0, 680);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucTitleLbl1);
            this.panel1.Controls.Add(this.lbl_salary_month);
            this.panel1.Controls.Add(this.date_search);
            this.panel1.Controls.Add(this.btn_search);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.radioGridBandFix);
            this.panel1.Controls.Add(this.chkBigo);
            this.panel1.Controls.Add(this.groupControl2);
            this.panel1.Controls.Add(this.groupControl3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 92);
            this.panel1.TabIndex = 0;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "급여대장";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 6);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 0;
            // 
            // lbl_salary_month
            // 
            this.lbl_salary_month.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_salary_month.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_salary_month.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_salary_month.Location = new System.Drawing.Point(8, 32);
            this.lbl_salary_month.Name = "lbl_salary_month";
            this.lbl_salary_month.Size = new System.Drawing.Size(60, 12);
            this.lbl_salary_month.TabIndex = 1;
            this.lbl_salary_month.Text = "급여년월:";
            // 
            // date_search
            // 
            this.date_search.Location = new System.Drawing.Point(72, 28);
            this.date_search.Name = "date_search";
            this.date_search.Properties.DisplayFormat.FormatString = "yyyy년 MM월";
            this.date_search.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_search.Properties.EditFormat.FormatString = "yyyy-MM";
            this.date_search.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_search.Properties.Mask.EditMask = "yyyy-MM";
            this.date_search.Size = new System.Drawing.Size(110, 20);
            this.date_search.TabIndex = 2;
            // 
            // btn_search
            // 
            this.btn_search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_search.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_search.Appearance.Options.UseFont = true;
            this.btn_search.Appearance.Options.UseForeColor = true;
            this.btn_search.Location = new System.Drawing.Point(188, 27);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 22);
            this.btn_search.TabIndex = 3;
            this.btn_search.Text = "조 회(&F)";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(8, 64);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 12);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "틀고정:";
            // 
            // radioGridBandFix
            // 
            this.radioGridBandFix.Location = new System.Drawing.Point(72, 58);
            this.radioGridBandFix.Name = "radioGridBandFix";
            this.radioGridBandFix.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "사원정보"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "근무내역"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "지급내역")});
            this.radioGridBandFix.Size = new System.Drawing.Size(250, 24);
            this.radioGridBandFix.TabIndex = 5;
            this.radioGridBandFix.SelectedIndexChanged += new System.EventHandler(this.radioGridBandFix_SelectedIndexChanged);
            // 
            // chkBigo
            // 
            this.chkBigo.Location = new System.Drawing.Point(334, 60);
            this.chkBigo.Name = "chkBigo";
            this.chkBigo.Properties.Caption = "급여대장 인쇄시 비고 포함";
            this.chkBigo.Size = new System.Drawing.Size(190, 19);
            this.chkBigo.TabIndex = 6;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.date_payment);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.txt_pay_bank);
            this.groupControl2.Controls.Add(this.btn_payment_bank);
            this.groupControl2.Controls.Add(this.btn_inouts);
            this.groupControl2.Location = new System.Drawing.Point(540, 4);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(390, 84);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "급여지급";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(6, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 12);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "지급일자:";
            // 
            // date_payment
            // 
            this.date_payment.Location = new System.Drawing.Point(70, 24);
            this.date_payment.Name = "date_payment";
            this.date_payment.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_payment.Size = new System.Drawing.Size(110, 20);
            this.date_payment.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(6, 56);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 12);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "지급계좌:";
            // 
            // txt_pay_bank
            // 
            this.txt_pay_bank.Location = new System.Drawing.Point(70, 52);
            this.txt_pay_bank.Name = "txt_pay_bank";
            this.txt_pay_bank.Properties.ReadOnly = true;
            this.txt_pay_bank.Size = new System.Drawing.Size(200, 20);
            this.txt_pay_bank.TabIndex = 3;
            // 
            // btn_payment_bank
            // 
            this.btn_payment_bank.Location = new System.Drawing.Point(276, 51);
            this.btn_payment_bank.Name = "btn_payment_bank";
            this.btn_payment_bank.Size = new System.Drawing.Size(106, 22);
            this.btn_payment_bank.TabIndex = 4;
            this.btn_payment_bank.Text = "계좌선택";
            this.btn_payment_bank.Click += new System.EventHandler(this.btn_payment_bank_Click);
            // 
            // btn_inouts
            // 
            this.btn_inouts.Location = new System.Drawing.Point(276, 23);
            this.btn_inouts.Name = "btn_inouts";
            this.btn_inouts.Size = new System.Drawing.Size(106, 22);
            this.btn_inouts.TabIndex = 5;
            this.btn_inouts.Text = "입출금전표생성";
            this.btn_inouts.Click += new System.EventHandler(this.btn_inouts_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl14);
            this.groupControl3.Controls.Add(this.lbl_webID);
            this.groupControl3.Controls.Add(this.labelControl18);
            this.groupControl3.Controls.Add(this.lbl_Point);
            this.groupControl3.Controls.Add(this.btn_point_reflash);
            this.groupControl3.Controls.Add(this.linkLbl_charge);
            this.groupControl3.Controls.Add(this.btnRegisterWebid);
            this.groupControl3.Location = new System.Drawing.Point(936, 4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(320, 84);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.Text = "메일전송 포인트 (건당 50포인트)";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl14.Location = new System.Drawing.Point(6, 28);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 12);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "웹아이디:";
            // 
            // lbl_webID
            // 
            this.lbl_webID.Location = new System.Drawing.Point(70, 28);
            this.lbl_webID.Name = "lbl_webID";
            this.lbl_webID.Size = new System.Drawing.Size(0, 12);
            this.lbl_webID.TabIndex = 1;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl18.Location = new System.Drawing.Point(6, 56);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(60, 12);
            this.labelControl18.TabIndex = 2;
            this.labelControl18.Text = "잔여포인트:";
            // 
            // lbl_Point
            // 
            this.lbl_Point.Location = new System.Drawing.Point(70, 56);
            this.lbl_Point.Name = "lbl_Point";
            this.lbl_Point.Size = new System.Drawing.Size(0, 12);
            this.lbl_Point.TabIndex = 3;
            // 
            // btn_point_reflash
            // 
            this.btn_point_reflash.Location = new System.Drawing.Point(160, 51);
            this.btn_point_reflash.Name = "btn_point_reflash";
            this.btn_point_reflash.Size = new System.Drawing.Size(60, 22);
            this.btn_point_reflash.TabIndex = 4;
            this.btn_point_reflash.Text = "확인";
            this.btn_point_reflash.Click += new System.EventHandler(this.btn_point_reflash_Click);
            // 
            // linkLbl_charge
            // 
            this.linkLbl_charge.AutoSize = true;
            this.linkLbl_charge.Location = new System.Drawing.Point(230, 56);
            this.linkLbl_charge.Name = "linkLbl_charge";
            this.linkLbl_charge.Size = new System.Drawing.Size(53, 12);
            this.linkLbl_charge.TabIndex = 5;
            this.linkLbl_charge.TabStop = true;
            this.linkLbl_charge.Text = "충전하기";
            this.linkLbl_charge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLbl_charge_LinkClicked);
            // 
            // btnRegisterWebid
            // 
            this.btnRegisterWebid.Location = new System.Drawing.Point(160, 23);
            this.btnRegisterWebid.Name = "btnRegisterWebid";
            this.btnRegisterWebid.Size = new System.Drawing.Size(120, 22);
            this.btnRegisterWebid.TabIndex = 6;
            this.btnRegisterWebid.Text = "웹아이디 등록";
            this.btnRegisterWebid.Visible = false;
            this.btnRegisterWebid.Click += new System.EventHandler(this.btnRegisterWebid_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gridMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridMid, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 132);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 438);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // gridMain
            // 
            this.gridMain.ContextMenuStrip = this.Menu;
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 0);
            this.gridMain.LookAndFeel.SkinName = "VS2010";
            this.gridMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridMain.MainView = this.gridMainView;
            this.gridMain.Margin = new System.Windows.Forms.Padding(0);
            this.gridMain.Name = "gridMain";
            this.gridMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsiCheckEdit});
            this.gridMain.Size = new System.Drawing.Size(1264, 263);
            this.gridMain.TabIndex = 0;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridMainView});
            this.gridMain.DataSourceChanged += new System.EventHandler(this.gridMain_DataSourceChanged);
            // 
            // Menu
            // 
            this.Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menuitem_insert,
            this.Menuitem_fix,
            this.Menuitem_delete,
            this.Menuitem_usersalary_fix,
            this.toolStripSeparator1,
            this.Menuitem_payment,
            this.Menuitem_payment_cancel,
            this.toolStripSeparator2,
            this.Menuitem_allcheck,
            this.toolStripSeparator3,
            this.Menuitem_allcheck_cancel});
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(171, 182);
            // 
            // Menuitem_insert
            // 
            this.Menuitem_insert.Name = "Menuitem_insert";
            this.Menuitem_insert.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_insert.Text = "등록(&I)";
            this.Menuitem_insert.Visible = false;
            // 
            // Menuitem_fix
            // 
            this.Menuitem_fix.Name = "Menuitem_fix";
            this.Menuitem_fix.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_fix.Text = "급여수정(&R)";
            this.Menuitem_fix.Click += new System.EventHandler(this.Menuitem_fix_Click);
            // 
            // Menuitem_delete
            // 
            this.Menuitem_delete.Name = "Menuitem_delete";
            this.Menuitem_delete.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_delete.Text = "삭제(&D)";
            this.Menuitem_delete.Visible = false;
            // 
            // Menuitem_usersalary_fix
            // 
            this.Menuitem_usersalary_fix.Name = "Menuitem_usersalary_fix";
            this.Menuitem_usersalary_fix.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_usersalary_fix.Text = "사원급여정보수정";
            this.Menuitem_usersalary_fix.Click += new System.EventHandler(this.Menuitem_usersalary_fix_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // Menuitem_payment
            // 
            this.Menuitem_payment.Name = "Menuitem_payment";
            this.Menuitem_payment.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_payment.Text = "지급처리";
            this.Menuitem_payment.Click += new System.EventHandler(this.Menuitem_payment_Click);
            // 
            // Menuitem_payment_cancel
            // 
            this.Menuitem_payment_cancel.Name = "Menuitem_payment_cancel";
            this.Menuitem_payment_cancel.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_payment_cancel.Text = "지급취소";
            this.Menuitem_payment_cancel.Click += new System.EventHandler(this.Menuitem_payment_cancel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // Menuitem_allcheck
            // 
            this.Menuitem_allcheck.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.전체선택ToolStripMenuItem,
            this.지급만선택ToolStripMenuItem,
            this.미지급만선택ToolStripMenuItem});
            this.Menuitem_allcheck.Name = "Menuitem_allcheck";
            this.Menuitem_allcheck.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_allcheck.Text = "선택";
            // 
            // 전체선택ToolStripMenuItem
            // 
            this.전체선택ToolStripMenuItem.Name = "전체선택ToolStripMenuItem";
            this.전체선택ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.전체선택ToolStripMenuItem.Text = "전체선택";
            this.전체선택ToolStripMenuItem.Click += new System.EventHandler(this.ToolStrip_Menuitem_Click);
            // 
            // 지급만선택ToolStripMenuItem
            // 
            this.지급만선택ToolStripMenuItem.Name = "지급만선택ToolStripMenuItem";
            this.지급만선택ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.지급만선택ToolStripMenuItem.Text = "지급만선택";
            this.지급만선택ToolStripMenuItem.Click += new System.EventHandler(this.ToolStrip_Menuitem_Click);
            // 
            // 미지급만선택ToolStripMenuItem
            // 
            this.미지급만선택ToolStripMenuItem.Name = "미지급만선택ToolStripMenuItem";
            this.미지급만선택ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.미지급만선택ToolStripMenuItem.Text = "미지급만선택";
            this.미지급만선택ToolStripMenuItem.Click += new System.EventHandler(this.ToolStrip_Menuitem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // Menuitem_allcheck_cancel
            // 
            this.Menuitem_allcheck_cancel.Name = "Menuitem_allcheck_cancel";
            this.Menuitem_allcheck_cancel.Size = new System.Drawing.Size(170, 22);
            this.Menuitem_allcheck_cancel.Text = "선택해제";
            this.Menuitem_allcheck_cancel.Click += new System.EventHandler(this.Menuitem_allcheck_cancel_Click);
            // 
            // gridMainView
            // 
            this.gridMainView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand10,
            this.gridBand11});
            this.gridMainView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colPayCheck,
            this.colUserCd,
            this.colUserNm,
            this.colPosition,
            this.colPaymentYN,
            this.colEmail,
            this.colWorkDay,
            this.colWorkExtend,
            this.colWorkNight,
            this.colWorkHoliday,
            this.colBasePay,
            this.colPositionPay,
            this.colExtendPay,
            this.colNightPay,
            this.colHolidayPay,
            this.colOthPay,
            this.colTotal1,
            this.colCost1,
            this.colCost2,
            this.colCost3,
            this.colCost4,
            this.colCost5,
            this.colTotalPay,
            this.colTaxIncome,
            this.colTaxLocal,
            this.colTaxHealth,
            this.colTaxLongTerm,
            this.colTaxPension,
            this.colTaxEmploy,
            this.colTaxAccident,
            this.colTaxOth,
            this.colTotal2,
            this.colTotal3});
            this.gridMainView.GridControl = this.gridMain;
            this.gridMainView.Name = "gridMainView";
            this.gridMainView.OptionsBehavior.Editable = false;
            this.gridMainView.OptionsBehavior.AutoPopulateColumns = false;
            this.gridMainView.OptionsCustomization.AllowBandMoving = false;
            this.gridMainView.OptionsCustomization.AllowColumnMoving = false;
            this.gridMainView.OptionsCustomization.AllowGroup = false;
            this.gridMainView.OptionsMenu.EnableColumnMenu = false;
            this.gridMainView.OptionsView.ColumnAutoWidth = false;
            this.gridMainView.OptionsView.ShowFooter = true;
            this.gridMainView.OptionsView.ShowGroupPanel = false;
            this.gridMainView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridMainView_RowClick);
            this.gridMainView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridMainView_CustomColumnDisplayText);
            this.gridMainView.Click += new System.EventHandler(this.gridMainView_Click);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "선택";
            this.gridBand1.Columns.Add(this.colPayCheck);
            this.gridBand1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 24;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "사원코드";
            this.gridBand2.Columns.Add(this.colUserCd);
            this.gridBand2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 55;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "사원명";
            this.gridBand3.Columns.Add(this.colUserNm);
            this.gridBand3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 60;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "직위";
            this.gridBand4.Columns.Add(this.colPosition);
            this.gridBand4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 50;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "지급여부";
            this.gridBand5.Columns.Add(this.colPaymentYN);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 45;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.Caption = "메일전송";
            this.gridBand6.Columns.Add(this.colEmail);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 45;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "근무내역";
            this.gridBand7.Columns.Add(this.colWorkDay);
            this.gridBand7.Columns.Add(this.colWorkExtend);
            this.gridBand7.Columns.Add(this.colWorkNight);
            this.gridBand7.Columns.Add(this.colWorkHoliday);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 152;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "지급내역";
            this.gridBand8.Columns.Add(this.colBasePay);
            this.gridBand8.Columns.Add(this.colPositionPay);
            this.gridBand8.Columns.Add(this.colExtendPay);
            this.gridBand8.Columns.Add(this.colNightPay);
            this.gridBand8.Columns.Add(this.colHolidayPay);
            this.gridBand8.Columns.Add(this.colOthPay);
            this.gridBand8.Columns.Add(this.colTotal1);
            this.gridBand8.Columns.Add(this.colCost1);
            this.gridBand8.Columns.Add(this.colCost2);
            this.gridBand8.Columns.Add(this.colCost3);
            this.gridBand8.Columns.Add(this.colCost4);
            this.gridBand8.Columns.Add(this.colCost5);
            this.gridBand8.Columns.Add(this.colTotalPay);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 769;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.Caption = "공제내역";
            this.gridBand9.Columns.Add(this.colTaxIncome);
            this.gridBand9.Columns.Add(this.colTaxLocal);
            this.gridBand9.Columns.Add(this.colTaxHealth);
            this.gridBand9.Columns.Add(this.colTaxLongTerm);
            this.gridBand9.Columns.Add(this.colTaxPension);
            this.gridBand9.Columns.Add(this.colTaxEmploy);
            this.gridBand9.Columns.Add(this.colTaxAccident);
            this.gridBand9.Columns.Add(this.colTaxOth);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 476;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.Caption = "공제총액";
            this.gridBand10.Columns.Add(this.colTotal2);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 72;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.Caption = "차인지급액";
            this.gridBand11.Columns.Add(this.colTotal3);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 80;
            // 
            // colPayCheck
            // 
            this.colPayCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPayCheck.Caption = "○";
            this.colPayCheck.ColumnEdit = this.rpsiCheckEdit;
            this.colPayCheck.FieldName = "CHECK";
            this.colPayCheck.Name = "colPayCheck";
            this.colPayCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPayCheck.Visible = true;
            this.colPayCheck.Width = 24;
            // 
            // rpsiCheckEdit
            // 
            this.rpsiCheckEdit.AutoHeight = false;
            this.rpsiCheckEdit.Name = "rpsiCheckEdit";
            // 
            // colUserCd
            // 
            this.colUserCd.Caption = "사원코드";
            this.colUserCd.FieldName = "UCODE";
            this.colUserCd.Name = "colUserCd";
            this.colUserCd.Visible = true;
            this.colUserCd.Width = 55;
            // 
            // colUserNm
            // 
            this.colUserNm.Caption = "사원명";
            this.colUserNm.FieldName = "UNAME";
            this.colUserNm.Name = "colUserNm";
            this.colUserNm.Visible = true;
            this.colUserNm.Width = 60;
            // 
            // colPosition
            // 
            this.colPosition.Caption = "직위";
            this.colPosition.FieldName = "USTATUS";
            this.colPosition.Name = "colPosition";
            this.colPosition.Visible = true;
            this.colPosition.Width = 50;
            // 
            // colPaymentYN
            // 
            this.colPaymentYN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPaymentYN.Caption = "지급여부";
            this.colPaymentYN.FieldName = "PAYMENT_YN";
            this.colPaymentYN.Name = "colPaymentYN";
            this.colPaymentYN.Visible = true;
            this.colPaymentYN.Width = 45;
            // 
            // colEmail
            // 
            this.colEmail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEmail.Caption = "메일전송";
            this.colEmail.FieldName = "MAIL_SEND_YN";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.Width = 45;
            // 
            // colWorkDay
            // 
            this.colWorkDay.Caption = "근무일수";
            this.colWorkDay.FieldName = "WORK_DAY";
            this.colWorkDay.Name = "colWorkDay";
            this.colWorkDay.Visible = true;
            this.colWorkDay.Width = 38;
            // 
            // colWorkExtend
            // 
            this.colWorkExtend.Caption = "연장근무";
            this.colWorkExtend.FieldName = "WORK_EXTENDED";
            this.colWorkExtend.Name = "colWorkExtend";
            this.colWorkExtend.Visible = true;
            this.colWorkExtend.Width = 38;
            // 
            // colWorkNight
            // 
            this.colWorkNight.Caption = "야간근무";
            this.colWorkNight.FieldName = "WORK_NIGHT";
            this.colWorkNight.Name = "colWorkNight";
            this.colWorkNight.Visible = true;
            this.colWorkNight.Width = 38;
            // 
            // colWorkHoliday
            // 
            this.colWorkHoliday.Caption = "휴일근무";
            this.colWorkHoliday.FieldName = "WORK_HOLIDAY";
            this.colWorkHoliday.Name = "colWorkHoliday";
            this.colWorkHoliday.Visible = true;
            this.colWorkHoliday.Width = 38;
            // 
            // colBasePay
            // 
            this.colBasePay.Caption = "기본급";
            this.colBasePay.DisplayFormat.FormatString = "#,##0";
            this.colBasePay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBasePay.FieldName = "BASE_PAY";
            this.colBasePay.Name = "colBasePay";
            this.colBasePay.Visible = true;
            this.colBasePay.Width = 66;
            // 
            // colPositionPay
            // 
            this.colPositionPay.Caption = "직책수당";
            this.colPositionPay.DisplayFormat.FormatString = "#,##0";
            this.colPositionPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPositionPay.FieldName = "POSITION_PAY";
            this.colPositionPay.Name = "colPositionPay";
            this.colPositionPay.Visible = true;
            this.colPositionPay.Width = 58;
            // 
            // colExtendPay
            // 
            this.colExtendPay.Caption = "연장수당";
            this.colExtendPay.DisplayFormat.FormatString = "#,##0";
            this.colExtendPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExtendPay.FieldName = "EXTENDED_PAY";
            this.colExtendPay.Name = "colExtendPay";
            this.colExtendPay.Visible = true;
            this.colExtendPay.Width = 58;
            // 
            // colNightPay
            // 
            this.colNightPay.Caption = "야간수당";
            this.colNightPay.DisplayFormat.FormatString = "#,##0";
            this.colNightPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNightPay.FieldName = "NIGHT_PAY";
            this.colNightPay.Name = "colNightPay";
            this.colNightPay.Visible = true;
            this.colNightPay.Width = 58;
            // 
            // colHolidayPay
            // 
            this.colHolidayPay.Caption = "휴일수당";
            this.colHolidayPay.DisplayFormat.FormatString = "#,##0";
            this.colHolidayPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHolidayPay.FieldName = "HOLIDAY_PAY";
            this.colHolidayPay.Name = "colHolidayPay";
            this.colHolidayPay.Visible = true;
            this.colHolidayPay.Width = 58;
            // 
            // colOthPay
            // 
            this.colOthPay.Caption = "기타수당";
            this.colOthPay.DisplayFormat.FormatString = "#,##0";
            this.colOthPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOthPay.FieldName = "OTH_PAY";
            this.colOthPay.Name = "colOthPay";
            this.colOthPay.Visible = true;
            this.colOthPay.Width = 58;
            // 
            // colTotal1
            // 
            this.colTotal1.Caption = "과세총액";
            this.colTotal1.DisplayFormat.FormatString = "#,##0";
            this.colTotal1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal1.FieldName = "TOTAL1";
            this.colTotal1.Name = "colTotal1";
            this.colTotal1.Visible = true;
            this.colTotal1.Width = 66;
            // 
            // colCost1
            // 
            this.colCost1.Caption = "비과세1";
            this.colCost1.DisplayFormat.FormatString = "#,##0";
            this.colCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost1.FieldName = "COST1";
            this.colCost1.Name = "colCost1";
            this.colCost1.Visible = true;
            this.colCost1.Width = 55;
            // 
            // colCost2
            // 
            this.colCost2.Caption = "비과세2";
            this.colCost2.DisplayFormat.FormatString = "#,##0";
            this.colCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost2.FieldName = "COST2";
            this.colCost2.Name = "colCost2";
            this.colCost2.Visible = true;
            this.colCost2.Width = 55;
            // 
            // colCost3
            // 
            this.colCost3.Caption = "비과세3";
            this.colCost3.DisplayFormat.FormatString = "#,##0";
            this.colCost3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost3.FieldName = "COST3";
            this.colCost3.Name = "colCost3";
            this.colCost3.Visible = true;
            this.colCost3.Width = 55;
            // 
            // colCost4
            // 
            this.colCost4.Caption = "비과세4";
            this.colCost4.DisplayFormat.FormatString = "#,##0";
            this.colCost4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost4.FieldName = "COST4";
            this.colCost4.Name = "colCost4";
            this.colCost4.Visible = true;
            this.colCost4.Width = 55;
            // 
            // colCost5
            // 
            this.colCost5.Caption = "비과세5";
            this.colCost5.DisplayFormat.FormatString = "#,##0";
            this.colCost5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost5.FieldName = "COST5";
            this.colCost5.Name = "colCost5";
            this.colCost5.Visible = true;
            this.colCost5.Width = 55;
            // 
            // colTotalPay
            // 
            this.colTotalPay.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.colTotalPay.Caption = "지급총액";
            this.colTotalPay.DisplayFormat.FormatString = "#,##0";
            this.colTotalPay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPay.FieldName = "TOTAL_PAY";
            this.colTotalPay.Name = "colTotalPay";
            this.colTotalPay.SummaryItem.DisplayFormat = "{0:#,###}";
            this.colTotalPay.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTotalPay.Visible = true;
            this.colTotalPay.Width = 72;
            // 
            // colTaxIncome
            // 
            this.colTaxIncome.Caption = "소득세";
            this.colTaxIncome.DisplayFormat.FormatString = "#,##0";
            this.colTaxIncome.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxIncome.FieldName = "TAX_INCOME";
            this.colTaxIncome.Name = "colTaxIncome";
            this.colTaxIncome.Visible = true;
            this.colTaxIncome.Width = 62;
            // 
            // colTaxLocal
            // 
            this.colTaxLocal.Caption = "지방소득세";
            this.colTaxLocal.DisplayFormat.FormatString = "#,##0";
            this.colTaxLocal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxLocal.FieldName = "TAX_LOCAL";
            this.colTaxLocal.Name = "colTaxLocal";
            this.colTaxLocal.Visible = true;
            this.colTaxLocal.Width = 62;
            // 
            // colTaxHealth
            // 
            this.colTaxHealth.Caption = "건강보험";
            this.colTaxHealth.DisplayFormat.FormatString = "#,##0";
            this.colTaxHealth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxHealth.FieldName = "TAX_HEALTH";
            this.colTaxHealth.Name = "colTaxHealth";
            this.colTaxHealth.Visible = true;
            this.colTaxHealth.Width = 62;
            // 
            // colTaxLongTerm
            // 
            this.colTaxLongTerm.Caption = "장기요양";
            this.colTaxLongTerm.DisplayFormat.FormatString = "#,##0";
            this.colTaxLongTerm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxLongTerm.FieldName = "TAX_LONG_TERM";
            this.colTaxLongTerm.Name = "colTaxLongTerm";
            this.colTaxLongTerm.Visible = true;
            this.colTaxLongTerm.Width = 58;
            // 
            // colTaxPension
            // 
            this.colTaxPension.Caption = "국민연금";
            this.colTaxPension.DisplayFormat.FormatString = "#,##0";
            this.colTaxPension.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxPension.FieldName = "TAX_PENSION";
            this.colTaxPension.Name = "colTaxPension";
            this.colTaxPension.Visible = true;
            this.colTaxPension.Width = 62;
            // 
            // colTaxEmploy
            // 
            this.colTaxEmploy.Caption = "고용보험";
            this.colTaxEmploy.DisplayFormat.FormatString = "#,##0";
            this.colTaxEmploy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxEmploy.FieldName = "TAX_EMPLOY";
            this.colTaxEmploy.Name = "colTaxEmploy";
            this.colTaxEmploy.Visible = true;
            this.colTaxEmploy.Width = 58;
            // 
            // colTaxAccident
            // 
            this.colTaxAccident.Caption = "산재보험";
            this.colTaxAccident.DisplayFormat.FormatString = "#,##0";
            this.colTaxAccident.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxAccident.FieldName = "TAX_ACCIDENT";
            this.colTaxAccident.Name = "colTaxAccident";
            this.colTaxAccident.Visible = true;
            this.colTaxAccident.Width = 58;
            // 
            // colTaxOth
            // 
            this.colTaxOth.Caption = "기타공제";
            this.colTaxOth.DisplayFormat.FormatString = "#,##0";
            this.colTaxOth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxOth.FieldName = "TAX_OTH";
            this.colTaxOth.Name = "colTaxOth";
            this.colTaxOth.Visible = true;
            this.colTaxOth.Width = 54;
            // 
            // colTotal2
            // 
            this.colTotal2.Caption = "공제총액";
            this.colTotal2.DisplayFormat.FormatString = "#,##0";
            this.colTotal2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal2.FieldName = "TOTAL2";
            this.colTotal2.Name = "colTotal2";
            this.colTotal2.Visible = true;
            this.colTotal2.Width = 72;
            // 
            // colTotal3
            // 
            this.colTotal3.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.colTotal3.Caption = "차인지급액";
            this.colTotal3.DisplayFormat.FormatString = "#,##0";
            this.colTotal3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal3.FieldName = "TOTAL3";
            this.colTotal3.Name = "colTotal3";
            this.colTotal3.Visible = true;
            this.colTotal3.Width = 80;
            // 
            // gridMid
            // 
            this.gridMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMid.Location = new System.Drawing.Point(0, 263);
            this.gridMid.LookAndFeel.SkinName = "VS2010";
            this.gridMid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridMid.MainView = this.gridMidView;
            this.gridMid.Margin = new System.Windows.Forms.Padding(0);
            this.gridMid.Name = "gridMid";
            this.gridMid.Size = new System.Drawing.Size(1264, 175);
            this.gridMid.TabIndex = 1;
            this.gridMid.ToolTipController = this.toolTipController1;
            this.gridMid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridMidView});
            this.gridMid.DataSourceChanged += new System.EventHandler(this.gridMid_DataSourceChanged);
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // gridMidView
            // 
            this.gridMidView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTitle,
            this.colSumTaxIncome,
            this.colSumTaxLocal,
            this.colSumTaxHealth,
            this.colSumTaxLongTerm,
            this.colSumTaxPension,
            this.colSumTaxEmploy,
            this.colSumTaxAccident,
            this.colSumTaxOth,
            this.colSumTotal});
            this.gridMidView.GridControl = this.gridMid;
            this.gridMidView.Name = "gridMidView";
            this.gridMidView.OptionsBehavior.Editable = false;
            this.gridMidView.OptionsBehavior.AutoPopulateColumns = false;
            this.gridMidView.OptionsCustomization.AllowColumnMoving = false;
            this.gridMidView.OptionsCustomization.AllowGroup = false;
            this.gridMidView.OptionsCustomization.AllowSort = false;
            this.gridMidView.OptionsMenu.EnableColumnMenu = false;
            this.gridMidView.OptionsView.ColumnAutoWidth = false;
            this.gridMidView.OptionsView.ShowFooter = true;
            this.gridMidView.OptionsView.ShowGroupPanel = false;
            this.gridMidView.OptionsView.ShowIndicator = false;
            this.gridMidView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridMidView_CustomColumnDisplayText);
            // 
            // colTitle
            // 
            this.colTitle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colTitle.Caption = "구 분";
            this.colTitle.FieldName = "TITLE";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.Width = 1224;
            // 
            // colSumTaxIncome
            // 
            this.colSumTaxIncome.Caption = "소득세";
            this.colSumTaxIncome.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxIncome.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxIncome.FieldName = "SUM_TAX_INCOME";
            this.colSumTaxIncome.Name = "colSumTaxIncome";
            this.colSumTaxIncome.Visible = true;
            this.colSumTaxIncome.Width = 62;
            // 
            // colSumTaxLocal
            // 
            this.colSumTaxLocal.Caption = "지방소득세";
            this.colSumTaxLocal.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxLocal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxLocal.FieldName = "SUM_TAX_LOCAL";
            this.colSumTaxLocal.Name = "colSumTaxLocal";
            this.colSumTaxLocal.Visible = true;
            this.colSumTaxLocal.Width = 62;
            // 
            // colSumTaxHealth
            // 
            this.colSumTaxHealth.Caption = "건강보험";
            this.colSumTaxHealth.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxHealth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxHealth.FieldName = "SUM_TAX_HEALTH";
            this.colSumTaxHealth.Name = "colSumTaxHealth";
            this.colSumTaxHealth.Visible = true;
            this.colSumTaxHealth.Width = 62;
            // 
            // colSumTaxLongTerm
            // 
            this.colSumTaxLongTerm.Caption = "장기요양";
            this.colSumTaxLongTerm.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxLongTerm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxLongTerm.FieldName = "SUM_TAX_LONG_TERM";
            this.colSumTaxLongTerm.Name = "colSumTaxLongTerm";
            this.colSumTaxLongTerm.Visible = true;
            this.colSumTaxLongTerm.Width = 58;
            // 
            // colSumTaxPension
            // 
            this.colSumTaxPension.Caption = "국민연금";
            this.colSumTaxPension.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxPension.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxPension.FieldName = "SUM_TAX_PENSION";
            this.colSumTaxPension.Name = "colSumTaxPension";
            this.colSumTaxPension.Visible = true;
            this.colSumTaxPension.Width = 62;
            // 
            // colSumTaxEmploy
            // 
            this.colSumTaxEmploy.Caption = "고용보험";
            this.colSumTaxEmploy.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxEmploy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxEmploy.FieldName = "SUM_TAX_EMPLOY";
            this.colSumTaxEmploy.Name = "colSumTaxEmploy";
            this.colSumTaxEmploy.Visible = true;
            this.colSumTaxEmploy.Width = 58;
            // 
            // colSumTaxAccident
            // 
            this.colSumTaxAccident.Caption = "산재보험";
            this.colSumTaxAccident.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxAccident.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxAccident.FieldName = "SUM_TAX_ACCIDENT";
            this.colSumTaxAccident.Name = "colSumTaxAccident";
            this.colSumTaxAccident.Visible = true;
            this.colSumTaxAccident.Width = 58;
            // 
            // colSumTaxOth
            // 
            this.colSumTaxOth.Caption = "기타공제";
            this.colSumTaxOth.DisplayFormat.FormatString = "#,##0";
            this.colSumTaxOth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTaxOth.FieldName = "SUM_TAX_OTH";
            this.colSumTaxOth.Name = "colSumTaxOth";
            this.colSumTaxOth.Visible = true;
            this.colSumTaxOth.Width = 54;
            // 
            // colSumTotal
            // 
            this.colSumTotal.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.colSumTotal.Caption = "합 계";
            this.colSumTotal.DisplayFormat.FormatString = "#,##0";
            this.colSumTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumTotal.FieldName = "SUM_TOTAL";
            this.colSumTotal.Name = "colSumTotal";
            this.colSumTotal.Visible = true;
            this.colSumTotal.Width = 72;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Controls.Add(this.groupControl4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 570);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1264, 150);
            this.panelControl2.TabIndex = 2;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl11);
            this.groupControl4.Controls.Add(this.lbl_rate_pension);
            this.groupControl4.Controls.Add(this.labelControl12);
            this.groupControl4.Controls.Add(this.lbl_rate_health);
            this.groupControl4.Controls.Add(this.labelControl13);
            this.groupControl4.Controls.Add(this.lbl_rate_long);
            this.groupControl4.Controls.Add(this.labelControl15);
            this.groupControl4.Controls.Add(this.lbl_rate_employ);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Controls.Add(this.lbl_rate_employ2);
            this.groupControl4.Controls.Add(this.labelControl17);
            this.groupControl4.Controls.Add(this.lbl_rate_accident);
            this.groupControl4.Controls.Add(this.labelControl10);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl4.Location = new System.Drawing.Point(2, 2);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(300, 146);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "4대보험 요율 (근로자 부담분)";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl11.Location = new System.Drawing.Point(8, 28);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(70, 12);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "국민연금:";
            // 
            // lbl_rate_pension
            // 
            this.lbl_rate_pension.Location = new System.Drawing.Point(82, 28);
            this.lbl_rate_pension.Name = "lbl_rate_pension";
            this.lbl_rate_pension.Size = new System.Drawing.Size(0, 12);
            this.lbl_rate_pension.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl12.Location = new System.Drawing.Point(8, 48);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(70, 12);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = "건강보험:";
            // 
            // lbl_rate_health
            // 
            this.lbl_rate_health.Location = new System.Drawing.Point(82, 48);
            this.lbl_rate_health.Name = "lbl_rate_health";
            this.lbl_rate_health.Size = new System.Drawing.Size(0, 12);
            this.lbl_rate_health.TabIndex = 3;
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.Location = new System.Drawing.Point(8, 68);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(70, 12);
            this.labelControl13.TabIndex = 4;
            this.labelControl13.Text = "장기요양:";
            // 
            // lbl_rate_long
            // 
            this.lbl_rate_long.Location = new System.Drawing.Point(82, 68);
            this.lbl_rate_long.Name = "lbl_rate_long";
            this.lbl_rate_long.Size = new System.Drawing.Size(0, 12);
            this.lbl_rate_long.TabIndex = 5;
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl15.Location = new System.Drawing.Point(150, 28);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(70, 12);
            this.labelControl15.TabIndex = 6;
            this.labelControl15.Text = "고용보험:";
            // 
            // lbl_rate_employ
            // 
            this.lbl_rate_employ.Location = new System.Drawing.Point(224, 28);
            this.lbl_rate_employ.Name = "lbl_rate_employ";
            this.lbl_rate_employ.Size = new System.Drawing.Size(0, 12);
            this.lbl_rate_employ.TabIndex = 7;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl16.Location = new System.Drawing.Point(150, 48);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(70, 12);
            this.labelControl16.TabIndex = 8;
            this.labelControl16.Text = "고용안정화:";
            // 
            // lbl_rate_employ2
            // 
            this.lbl_rate_employ2.Location = new System.Drawing.Point(224, 48);
            this.lbl_rate_employ2.Name = "lbl_rate_employ2";
            this.lbl_rate_employ2.Size = new System.Drawing.Size(0, 12);
            this.lbl_rate_employ2.TabIndex = 9;
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.Location = new System.Drawing.Point(150, 68);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(70, 12);
            this.labelControl17.TabIndex = 10;
            this.labelControl17.Text = "산재보험:";
            // 
            // lbl_rate_accident
            // 
            this.lbl_rate_accident.Location = new System.Drawing.Point(224, 68);
            this.lbl_rate_accident.Name = "lbl_rate_accident";
            this.lbl_rate_accident.Size = new System.Drawing.Size(0, 12);
            this.lbl_rate_accident.TabIndex = 11;
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Location = new System.Drawing.Point(8, 100);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(280, 12);
            this.labelControl10.TabIndex = 12;
            this.labelControl10.Text = "※ 요율은 상단의 '요율설정'에서 변경하십시오.";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            this.panelControl1.Controls.Add(this.ucTitleLbl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(302, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(960, 146);
            this.panelControl1.TabIndex = 1;
            // 
            // ucTitleLbl2
            // 
            this.ucTitleLbl2.Bind_Text = "비고 및 급여명세서 메일";
            this.ucTitleLbl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTitleLbl2.Location = new System.Drawing.Point(2, 2);
            this.ucTitleLbl2.Name = "ucTitleLbl2";
            this.ucTitleLbl2.Size = new System.Drawing.Size(956, 16);
            this.ucTitleLbl2.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.memo_bigo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_save, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.memo_mail_subject, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.memo_mail_content, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label5, 1, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(956, 126);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "비고:";
            // 
            // memo_bigo
            // 
            this.memo_bigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memo_bigo.Name = "memo_bigo";
            this.memo_bigo.TabIndex = 1;
            // 
            // btn_save
            // 
            this.btn_save.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(84, 22);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "저 장";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "메일제목:";
            // 
            // memo_mail_subject
            // 
            this.memo_mail_subject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memo_mail_subject.Name = "memo_mail_subject";
            this.memo_mail_subject.Properties.MaxLength = 100;
            this.memo_mail_subject.TabIndex = 3;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.TabIndex = 4;
            this.labelControl9.Text = "메일내용:";
            // 
            // memo_mail_content
            // 
            this.memo_mail_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memo_mail_content.Name = "memo_mail_content";
            this.memo_mail_content.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            this.label5.Text = "※ 메일제목과 메일내용의 '#'은 자사의 상호로 바뀌어 전송됩니다.";
            // 
            // Panel_wait
            // 
            this.Panel_wait.Appearance.BackColor = System.Drawing.Color.White;
            this.Panel_wait.Appearance.Options.UseBackColor = true;
            this.Panel_wait.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Panel_wait.Location = new System.Drawing.Point(492, 260);
            this.Panel_wait.Name = "Panel_wait";
            this.Panel_wait.Size = new System.Drawing.Size(280, 56);
            this.Panel_wait.TabIndex = 3;
            this.Panel_wait.Visible = false;
            this.Panel_wait.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_wait_Paint);
            // 
            // printSalary
            // 
            this.printSalary.Links.AddRange(new object[] {
            this.printLink});
            // 
            // printLink
            // 
            this.printLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printLink.PrintingSystem = this.printSalary;
            this.printLink.PrintingSystemBase = this.printSalary;
            // 
            // frmSalary
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1264, 720);
            this.Controls.Add(this.Panel_wait);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "frmSalary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "급여대장";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSalary_FormClosing);
            this.Load += new System.EventHandler(this.frmSalary_Load);
            this.Shown += new System.EventHandler(this.frmSalary_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSalary_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGridBandFix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.date_payment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_pay_bank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsiCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMidView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_bigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_mail_subject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_mail_content.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printSalary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
