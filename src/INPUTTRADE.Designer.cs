namespace selvalin
{
    partial class INPUTTRADE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label_date = new DevExpress.XtraEditors.LabelControl();
            this.dateTimePicker1 = new DevExpress.XtraEditors.DateEdit();
            this.Label_obacode = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_obacode = new DevExpress.XtraEditors.TextEdit();
            this.Link_relation = new System.Windows.Forms.LinkLabel();
            this.Label_office = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_office = new DevExpress.XtraEditors.TextEdit();
            this.Button_search_office = new System.Windows.Forms.Button();
            this.Listbox_office = new System.Windows.Forms.ListBox();
            this.Label_user = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_user = new DevExpress.XtraEditors.TextEdit();
            this.Button_search_user = new System.Windows.Forms.Button();
            this.Listbox_user = new System.Windows.Forms.ListBox();
            this.Label_bamount = new DevExpress.XtraEditors.LabelControl();
            this.Combobox_bamount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Label_baamount = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_baamount = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_office = new DevExpress.XtraEditors.GroupControl();
            this.Label_olimit_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_olimit_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_ophone = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_ophone = new DevExpress.XtraEditors.TextEdit();
            this.Label_ofax = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_ofax = new DevExpress.XtraEditors.TextEdit();
            this.Label_ordate = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_ordate = new DevExpress.XtraEditors.TextEdit();
            this.Label_adabt = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_adabt = new DevExpress.XtraEditors.TextEdit();
            this.Label_ogive = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_ogive = new DevExpress.XtraEditors.TextEdit();
            this.toolBar2 = new System.Windows.Forms.ToolBar();
            this.toolBarButton_add = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_fix = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton_delete = new System.Windows.Forms.ToolBarButton();
            this.Label_pbacode = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_pbacode = new DevExpress.XtraEditors.TextEdit();
            this.Button_addproduct = new DevExpress.XtraEditors.SimpleButton();
            this.Button_memo = new DevExpress.XtraEditors.SimpleButton();
            this.Link_discount = new System.Windows.Forms.LinkLabel();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColumnNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnDStandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPunit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnSupply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColumnPnum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Context_grid = new System.Windows.Forms.ContextMenu();
            this.Item_product_fix = new System.Windows.Forms.MenuItem();
            this.Item_init = new System.Windows.Forms.MenuItem();
            this.Context_relation = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.Label_lastprice = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_lastprice = new DevExpress.XtraEditors.TextEdit();
            this.Label_lastsale = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_lastsale = new DevExpress.XtraEditors.TextEdit();
            this.Label_pright_unit = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_pright_unit = new DevExpress.XtraEditors.TextEdit();
            this.Label_pnow_unit = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_pnow_unit = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_money = new DevExpress.XtraEditors.GroupControl();
            this.Label_bsupply_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_bsupply_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_amount = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_amount = new DevExpress.XtraEditors.TextEdit();
            this.Label_bproduct_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_bproduct_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_sale_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_sale_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_betc_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_betc_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_card_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_card_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_bprice = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_bprice = new DevExpress.XtraEditors.TextEdit();
            this.Label_bright_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_bright_price = new DevExpress.XtraEditors.TextEdit();
            this.Label_bnright_price = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_bnright_price = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_acount = new DevExpress.XtraEditors.GroupControl();
            this.Listview_acount = new System.Windows.Forms.ListView();
            this.columnHeader_kind = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_price = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_note = new System.Windows.Forms.ColumnHeader();
            this.Button_cash = new DevExpress.XtraEditors.SimpleButton();
            this.Link_tran1 = new System.Windows.Forms.LinkLabel();
            this.Link_tran2 = new System.Windows.Forms.LinkLabel();
            this.label_save = new System.Windows.Forms.Label();
            this.label_cancel = new System.Windows.Forms.Label();
            this.Button_savego = new DevExpress.XtraEditors.SimpleButton();
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.Panel_wait = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_obacode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_office.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_user.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Combobox_bamount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_baamount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_office)).BeginInit();
            this.groupControl_office.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gviewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_money)).BeginInit();
            this.groupControl_money.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_acount)).BeginInit();
            this.groupControl_acount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_wait)).BeginInit();
            this.SuspendLayout();
            // 
            // Label_date
            // 
            this.Label_date.Location = new System.Drawing.Point(6, 9);
            this.Label_date.Name = "Label_date";
            this.Label_date.Text = "일  자";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(58, 6);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(100, 20);
            this.dateTimePicker1.TabIndex = 0;
            this.dateTimePicker1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker1_KeyUp);
            // 
            // Label_obacode
            // 
            this.Label_obacode.Location = new System.Drawing.Point(166, 9);
            this.Label_obacode.Name = "Label_obacode";
            this.Label_obacode.Text = "거래처바코드";
            // 
            // Textbox_obacode
            // 
            this.Textbox_obacode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Textbox_obacode.Location = new System.Drawing.Point(240, 6);
            this.Textbox_obacode.Name = "Textbox_obacode";
            this.Textbox_obacode.Size = new System.Drawing.Size(110, 20);
            this.Textbox_obacode.TabIndex = 1;
            this.Textbox_obacode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_obacode_KeyDown);
            this.Textbox_obacode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_obacode_KeyUp);
            // 
            // Link_relation
            // 
            this.Link_relation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Link_relation.Location = new System.Drawing.Point(604, 9);
            this.Link_relation.Name = "Link_relation";
            this.Link_relation.Size = new System.Drawing.Size(76, 15);
            this.Link_relation.TabIndex = 40;
            this.Link_relation.TabStop = true;
            this.Link_relation.Text = "관련항목>>";
            this.Link_relation.Click += new System.EventHandler(this.Link_relation_Click);
            // 
            // Label_office
            // 
            this.Label_office.Location = new System.Drawing.Point(6, 35);
            this.Label_office.Name = "Label_office";
            this.Label_office.Text = "거래처";
            // 
            // Textbox_office
            // 
            this.Textbox_office.Location = new System.Drawing.Point(58, 32);
            this.Textbox_office.Name = "Textbox_office";
            this.Textbox_office.Size = new System.Drawing.Size(160, 20);
            this.Textbox_office.TabIndex = 2;
            this.Textbox_office.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_office_KeyUp);
            this.Textbox_office.Leave += new System.EventHandler(this.Textbox_office_Leave);
            // 
            // Button_search_office
            // 
            this.Button_search_office.Location = new System.Drawing.Point(220, 31);
            this.Button_search_office.Name = "Button_search_office";
            this.Button_search_office.Size = new System.Drawing.Size(40, 22);
            this.Button_search_office.TabIndex = 3;
            this.Button_search_office.TabStop = false;
            this.Button_search_office.Text = "검색";
            this.Button_search_office.Click += new System.EventHandler(this.Button_search_office_Click);
            this.Button_search_office.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Button_search_officeKeyUp);
            // 
            // Listbox_office
            // 
            this.Listbox_office.ItemHeight = 12;
            this.Listbox_office.Location = new System.Drawing.Point(58, 53);
            this.Listbox_office.Name = "Listbox_office";
            this.Listbox_office.Size = new System.Drawing.Size(160, 124);
            this.Listbox_office.TabIndex = 41;
            this.Listbox_office.TabStop = false;
            this.Listbox_office.Visible = false;
            this.Listbox_office.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Listbox_office_KeyUp);
            this.Listbox_office.Leave += new System.EventHandler(this.Listbox_office_Leave);
            this.Listbox_office.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Listbox_office_MouseUp);
            this.Listbox_office.SelectedValueChanged += new System.EventHandler(this.Listbox_office_SelectedValueChanged);
            // 
            // Label_user
            // 
            this.Label_user.Location = new System.Drawing.Point(266, 35);
            this.Label_user.Name = "Label_user";
            this.Label_user.Text = "담당자";
            // 
            // Textbox_user
            // 
            this.Textbox_user.Location = new System.Drawing.Point(316, 32);
            this.Textbox_user.Name = "Textbox_user";
            this.Textbox_user.Size = new System.Drawing.Size(90, 20);
            this.Textbox_user.TabIndex = 4;
            this.Textbox_user.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_user_KeyUp);
            this.Textbox_user.Leave += new System.EventHandler(this.Textbox_user_Leave);
            // 
            // Button_search_user
            // 
            this.Button_search_user.Location = new System.Drawing.Point(408, 31);
            this.Button_search_user.Name = "Button_search_user";
            this.Button_search_user.Size = new System.Drawing.Size(40, 22);
            this.Button_search_user.TabIndex = 5;
            this.Button_search_user.TabStop = false;
            this.Button_search_user.Text = "검색";
            this.Button_search_user.Click += new System.EventHandler(this.Button_search_user_Click);
            this.Button_search_user.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Button_search_user_KeyUp);
            // 
            // Listbox_user
            // 
            this.Listbox_user.ItemHeight = 12;
            this.Listbox_user.Location = new System.Drawing.Point(316, 53);
            this.Listbox_user.Name = "Listbox_user";
            this.Listbox_user.Size = new System.Drawing.Size(130, 124);
            this.Listbox_user.TabIndex = 42;
            this.Listbox_user.TabStop = false;
            this.Listbox_user.Visible = false;
            this.Listbox_user.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Listbox_user_KeyUp);
            this.Listbox_user.Leave += new System.EventHandler(this.Listbox_user_Leave);
            this.Listbox_user.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Listbox_user_MouseUp);
            this.Listbox_user.SelectedValueChanged += new System.EventHandler(this.Listbox_user_SelectedValueChanged);
            // 
            // Label_bamount
            // 
            this.Label_bamount.Location = new System.Drawing.Point(454, 35);
            this.Label_bamount.Name = "Label_bamount";
            this.Label_bamount.Text = "부가세";
            // 
            // Combobox_bamount
            // 
            this.Combobox_bamount.Location = new System.Drawing.Point(494, 32);
            this.Combobox_bamount.Name = "Combobox_bamount";
            this.Combobox_bamount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Combobox_bamount.Properties.Items.AddRange(new object[] {
            "부가세별도",
            "부가세포함",
            "면세율적용",
            "영세율적용",
            "부가세없음"});
            this.Combobox_bamount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Combobox_bamount.Size = new System.Drawing.Size(96, 20);
            this.Combobox_bamount.TabIndex = 6;
            this.Combobox_bamount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Combobox_bamount_KeyUp);
            this.Combobox_bamount.SelectedIndexChanged += new System.EventHandler(this.tax_option_Changed);
            // 
            // Label_baamount
            // 
            this.Label_baamount.Location = new System.Drawing.Point(596, 35);
            this.Label_baamount.Name = "Label_baamount";
            this.Label_baamount.Text = "세율";
            // 
            // Textbox_baamount
            // 
            this.Textbox_baamount.Location = new System.Drawing.Point(626, 32);
            this.Textbox_baamount.Name = "Textbox_baamount";
            this.Textbox_baamount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_baamount.Size = new System.Drawing.Size(36, 20);
            this.Textbox_baamount.TabIndex = 7;
            this.Textbox_baamount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_baamount_KeyUp);
            this.Textbox_baamount.Leave += new System.EventHandler(this.tax_option_Changed);
            // 
            // groupControl_office
            // 
            this.groupControl_office.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_office.Controls.Add(this.Label_olimit_price);
            this.groupControl_office.Controls.Add(this.Textbox_olimit_price);
            this.groupControl_office.Controls.Add(this.Label_ophone);
            this.groupControl_office.Controls.Add(this.Textbox_ophone);
            this.groupControl_office.Controls.Add(this.Label_ofax);
            this.groupControl_office.Controls.Add(this.Textbox_ofax);
            this.groupControl_office.Controls.Add(this.Label_ordate);
            this.groupControl_office.Controls.Add(this.Textbox_ordate);
            this.groupControl_office.Controls.Add(this.Label_adabt);
            this.groupControl_office.Controls.Add(this.Textbox_adabt);
            this.groupControl_office.Controls.Add(this.Label_ogive);
            this.groupControl_office.Controls.Add(this.Textbox_ogive);
            this.groupControl_office.Location = new System.Drawing.Point(6, 56);
            this.groupControl_office.Name = "groupControl_office";
            this.groupControl_office.Size = new System.Drawing.Size(672, 44);
            this.groupControl_office.TabIndex = 8;
            this.groupControl_office.TabStop = false;
            this.groupControl_office.Text = "거래처 정보";
            // 
            // Label_olimit_price
            // 
            this.Label_olimit_price.Location = new System.Drawing.Point(6, 20);
            this.Label_olimit_price.Name = "Label_olimit_price";
            this.Label_olimit_price.Text = "여신한도";
            // 
            // Textbox_olimit_price
            // 
            this.Textbox_olimit_price.Location = new System.Drawing.Point(54, 17);
            this.Textbox_olimit_price.Name = "Textbox_olimit_price";
            this.Textbox_olimit_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_olimit_price.Properties.ReadOnly = true;
            this.Textbox_olimit_price.Size = new System.Drawing.Size(66, 20);
            this.Textbox_olimit_price.TabStop = false;
            // 
            // Label_ophone
            // 
            this.Label_ophone.Location = new System.Drawing.Point(126, 20);
            this.Label_ophone.Name = "Label_ophone";
            this.Label_ophone.Text = "전화";
            // 
            // Textbox_ophone
            // 
            this.Textbox_ophone.Location = new System.Drawing.Point(152, 17);
            this.Textbox_ophone.Name = "Textbox_ophone";
            this.Textbox_ophone.Properties.ReadOnly = true;
            this.Textbox_ophone.Size = new System.Drawing.Size(80, 20);
            this.Textbox_ophone.TabStop = false;
            // 
            // Label_ofax
            // 
            this.Label_ofax.Location = new System.Drawing.Point(238, 20);
            this.Label_ofax.Name = "Label_ofax";
            this.Label_ofax.Text = "팩스";
            // 
            // Textbox_ofax
            // 
            this.Textbox_ofax.Location = new System.Drawing.Point(264, 17);
            this.Textbox_ofax.Name = "Textbox_ofax";
            this.Textbox_ofax.Properties.ReadOnly = true;
            this.Textbox_ofax.Size = new System.Drawing.Size(80, 20);
            this.Textbox_ofax.TabStop = false;
            // 
            // Label_ordate
            // 
            this.Label_ordate.Location = new System.Drawing.Point(350, 20);
            this.Label_ordate.Name = "Label_ordate";
            this.Label_ordate.Text = "최종거래일";
            // 
            // Textbox_ordate
            // 
            this.Textbox_ordate.Location = new System.Drawing.Point(412, 17);
            this.Textbox_ordate.Name = "Textbox_ordate";
            this.Textbox_ordate.Properties.ReadOnly = true;
            this.Textbox_ordate.Size = new System.Drawing.Size(62, 20);
            this.Textbox_ordate.TabStop = false;
            // 
            // Label_adabt
            // 
            this.Label_adabt.Location = new System.Drawing.Point(480, 20);
            this.Label_adabt.Name = "Label_adabt";
            this.Label_adabt.Text = "미수";
            // 
            // Textbox_adabt
            // 
            this.Textbox_adabt.Location = new System.Drawing.Point(506, 17);
            this.Textbox_adabt.Name = "Textbox_adabt";
            this.Textbox_adabt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_adabt.Properties.ReadOnly = true;
            this.Textbox_adabt.Size = new System.Drawing.Size(62, 20);
            this.Textbox_adabt.TabStop = false;
            // 
            // Label_ogive
            // 
            this.Label_ogive.Location = new System.Drawing.Point(574, 20);
            this.Label_ogive.Name = "Label_ogive";
            this.Label_ogive.Text = "미지급";
            // 
            // Textbox_ogive
            // 
            this.Textbox_ogive.Location = new System.Drawing.Point(612, 17);
            this.Textbox_ogive.Name = "Textbox_ogive";
            this.Textbox_ogive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_ogive.Properties.ReadOnly = true;
            this.Textbox_ogive.Size = new System.Drawing.Size(56, 20);
            this.Textbox_ogive.TabStop = false;
            // 
            // toolBar2
            // 
            this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton_add,
            this.toolBarButton_fix,
            this.toolBarButton_delete});
            this.toolBar2.Divider = false;
            this.toolBar2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar2.DropDownArrows = true;
            this.toolBar2.Location = new System.Drawing.Point(6, 104);
            this.toolBar2.Name = "toolBar2";
            this.toolBar2.ShowToolTips = true;
            this.toolBar2.Size = new System.Drawing.Size(170, 26);
            this.toolBar2.TabIndex = 9;
            this.toolBar2.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_ButtonClick);
            // 
            // toolBarButton_add
            // 
            this.toolBarButton_add.ImageIndex = 2;
            this.toolBarButton_add.Name = "toolBarButton_add";
            this.toolBarButton_add.Text = "추가";
            this.toolBarButton_add.ToolTipText = "상품 추가";
            // 
            // toolBarButton_fix
            // 
            this.toolBarButton_fix.ImageIndex = 1;
            this.toolBarButton_fix.Name = "toolBarButton_fix";
            this.toolBarButton_fix.Text = "수정";
            this.toolBarButton_fix.ToolTipText = "선택한 상품 수정";
            // 
            // toolBarButton_delete
            // 
            this.toolBarButton_delete.ImageIndex = 3;
            this.toolBarButton_delete.Name = "toolBarButton_delete";
            this.toolBarButton_delete.Text = "삭제";
            this.toolBarButton_delete.ToolTipText = "선택한 상품 삭제";
            // 
            // Label_pbacode
            // 
            this.Label_pbacode.Location = new System.Drawing.Point(180, 110);
            this.Label_pbacode.Name = "Label_pbacode";
            this.Label_pbacode.Text = "상품바코드";
            // 
            // Textbox_pbacode
            // 
            this.Textbox_pbacode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Textbox_pbacode.Location = new System.Drawing.Point(244, 107);
            this.Textbox_pbacode.Name = "Textbox_pbacode";
            this.Textbox_pbacode.Size = new System.Drawing.Size(100, 20);
            this.Textbox_pbacode.TabIndex = 10;
            this.Textbox_pbacode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Textbox_pbacode_KeyDown);
            this.Textbox_pbacode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_pbacode_KeyUp);
            // 
            // Button_addproduct
            // 
            this.Button_addproduct.Location = new System.Drawing.Point(350, 105);
            this.Button_addproduct.Name = "Button_addproduct";
            this.Button_addproduct.Size = new System.Drawing.Size(86, 24);
            this.Button_addproduct.TabIndex = 11;
            this.Button_addproduct.Text = "상품추가(F2)";
            this.Button_addproduct.Click += new System.EventHandler(this.Button_addproduct_Click);
            // 
            // Button_memo
            // 
            this.Button_memo.Location = new System.Drawing.Point(440, 105);
            this.Button_memo.Name = "Button_memo";
            this.Button_memo.Size = new System.Drawing.Size(50, 24);
            this.Button_memo.TabIndex = 12;
            this.Button_memo.Text = "메모";
            this.Button_memo.Click += new System.EventHandler(this.Button_memo_Click);
            // 
            // Link_discount
            // 
            this.Link_discount.Location = new System.Drawing.Point(496, 110);
            this.Link_discount.Name = "Link_discount";
            this.Link_discount.Size = new System.Drawing.Size(56, 15);
            this.Link_discount.TabIndex = 13;
            this.Link_discount.TabStop = true;
            this.Link_discount.Text = "할인입력";
            this.Link_discount.Click += new System.EventHandler(this.Link_discount_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(604, 105);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(74, 24);
            this.simpleButton1.TabIndex = 14;
            this.simpleButton1.TabStop = false;
            this.simpleButton1.Text = "열 초기화";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // gridMain
            // 
            this.gridMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMain.ContextMenu = this.Context_grid;
            this.gridMain.Location = new System.Drawing.Point(6, 134);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(672, 150);
            this.gridMain.TabIndex = 15;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewMain});
            this.gridMain.DoubleClick += new System.EventHandler(this.Item_product_fix_Click);
            this.gridMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridMain_KeyPress);
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColumnNum,
            this.gColumnType,
            this.gColumnName,
            this.gColumnStandard,
            this.gColumnDStandard,
            this.gColumnPunit,
            this.gColumnUnit,
            this.gColumnPrice,
            this.gColumnSupply,
            this.gColumnTax,
            this.gColumnMemo,
            this.gColumnPnum});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gviewMain_CustomColumnDisplayText);
            this.gviewMain.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gviewMain_FocusedRowChanged);
            // 
            // gColumnNum
            // 
            this.gColumnNum.Caption = "번호";
            this.gColumnNum.FieldName = "num";
            this.gColumnNum.Name = "gColumnNum";
            this.gColumnNum.Tag = "번호";
            this.gColumnNum.Visible = true;
            this.gColumnNum.VisibleIndex = 0;
            this.gColumnNum.Width = 40;
            // 
            // gColumnType
            // 
            this.gColumnType.Caption = "구분";
            this.gColumnType.FieldName = "sub_type";
            this.gColumnType.Name = "gColumnType";
            this.gColumnType.Tag = "구분";
            this.gColumnType.Visible = true;
            this.gColumnType.VisibleIndex = 1;
            this.gColumnType.Width = 50;
            // 
            // gColumnName
            // 
            this.gColumnName.Caption = "상품명";
            this.gColumnName.FieldName = "pname";
            this.gColumnName.Name = "gColumnName";
            this.gColumnName.Tag = "상품명";
            this.gColumnName.Visible = true;
            this.gColumnName.VisibleIndex = 2;
            this.gColumnName.Width = 180;
            // 
            // gColumnStandard
            // 
            this.gColumnStandard.Caption = "규격";
            this.gColumnStandard.FieldName = "pstandard";
            this.gColumnStandard.Name = "gColumnStandard";
            this.gColumnStandard.Tag = "규격";
            this.gColumnStandard.Visible = true;
            this.gColumnStandard.VisibleIndex = 3;
            this.gColumnStandard.Width = 80;
            // 
            // gColumnDStandard
            // 
            this.gColumnDStandard.Caption = "상세규격";
            this.gColumnDStandard.FieldName = "pdstandard";
            this.gColumnDStandard.Name = "gColumnDStandard";
            this.gColumnDStandard.Tag = "상세규격";
            this.gColumnDStandard.Visible = true;
            this.gColumnDStandard.VisibleIndex = 4;
            this.gColumnDStandard.Width = 80;
            // 
            // gColumnPunit
            // 
            this.gColumnPunit.Caption = "단위";
            this.gColumnPunit.FieldName = "punit";
            this.gColumnPunit.Name = "gColumnPunit";
            this.gColumnPunit.Tag = "단위";
            this.gColumnPunit.Visible = true;
            this.gColumnPunit.VisibleIndex = 5;
            this.gColumnPunit.Width = 50;
            // 
            // gColumnUnit
            // 
            this.gColumnUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gColumnUnit.Caption = "수량";
            this.gColumnUnit.FieldName = "unit";
            this.gColumnUnit.Name = "gColumnUnit";
            this.gColumnUnit.Tag = "수량";
            this.gColumnUnit.Visible = true;
            this.gColumnUnit.VisibleIndex = 6;
            this.gColumnUnit.Width = 60;
            // 
            // gColumnPrice
            // 
            this.gColumnPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gColumnPrice.Caption = "단가";
            this.gColumnPrice.FieldName = "stock_price";
            this.gColumnPrice.Name = "gColumnPrice";
            this.gColumnPrice.Tag = "단가";
            this.gColumnPrice.Visible = true;
            this.gColumnPrice.VisibleIndex = 7;
            this.gColumnPrice.Width = 80;
            // 
            // gColumnSupply
            // 
            this.gColumnSupply.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gColumnSupply.Caption = "공급가액";
            this.gColumnSupply.FieldName = "supply_price";
            this.gColumnSupply.Name = "gColumnSupply";
            this.gColumnSupply.Tag = "공급가액";
            this.gColumnSupply.Visible = true;
            this.gColumnSupply.VisibleIndex = 8;
            this.gColumnSupply.Width = 90;
            // 
            // gColumnTax
            // 
            this.gColumnTax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gColumnTax.Caption = "부가세";
            this.gColumnTax.FieldName = "tax_price";
            this.gColumnTax.Name = "gColumnTax";
            this.gColumnTax.Tag = "부가세";
            this.gColumnTax.Visible = true;
            this.gColumnTax.VisibleIndex = 9;
            this.gColumnTax.Width = 80;
            // 
            // gColumnMemo
            // 
            this.gColumnMemo.Caption = "메모";
            this.gColumnMemo.FieldName = "memo";
            this.gColumnMemo.Name = "gColumnMemo";
            this.gColumnMemo.Tag = "메모";
            this.gColumnMemo.Visible = true;
            this.gColumnMemo.VisibleIndex = 10;
            this.gColumnMemo.Width = 120;
            // 
            // gColumnPnum
            // 
            this.gColumnPnum.Caption = "pnum";
            this.gColumnPnum.FieldName = "pnum";
            this.gColumnPnum.Name = "gColumnPnum";
            this.gColumnPnum.Tag = "pnum";
            // 
            // Context_grid
            // 
            this.Context_grid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.Item_product_fix,
            this.Item_init});
            // 
            // Item_product_fix
            // 
            this.Item_product_fix.Index = 0;
            this.Item_product_fix.Text = "상품 수정";
            this.Item_product_fix.Click += new System.EventHandler(this.Item_product_fix_Click);
            // 
            // Item_init
            // 
            this.Item_init.Index = 1;
            this.Item_init.Text = "숨긴 항목 모두 보이기";
            this.Item_init.Click += new System.EventHandler(this.Item_init_Click);
            // 
            // Context_relation
            // 
            this.Context_relation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "거래명세";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "거래처원장";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "결제명세서";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "결제현황";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "상품단가표";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // Label_lastprice
            // 
            this.Label_lastprice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label_lastprice.Location = new System.Drawing.Point(6, 293);
            this.Label_lastprice.Name = "Label_lastprice";
            this.Label_lastprice.Text = "최종단가";
            // 
            // Textbox_lastprice
            // 
            this.Textbox_lastprice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Textbox_lastprice.Location = new System.Drawing.Point(56, 290);
            this.Textbox_lastprice.Name = "Textbox_lastprice";
            this.Textbox_lastprice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_lastprice.Properties.ReadOnly = true;
            this.Textbox_lastprice.Size = new System.Drawing.Size(80, 20);
            this.Textbox_lastprice.TabStop = false;
            // 
            // Label_lastsale
            // 
            this.Label_lastsale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label_lastsale.Location = new System.Drawing.Point(144, 293);
            this.Label_lastsale.Name = "Label_lastsale";
            this.Label_lastsale.Text = "최종거래일";
            // 
            // Textbox_lastsale
            // 
            this.Textbox_lastsale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Textbox_lastsale.Location = new System.Drawing.Point(206, 290);
            this.Textbox_lastsale.Name = "Textbox_lastsale";
            this.Textbox_lastsale.Properties.ReadOnly = true;
            this.Textbox_lastsale.Size = new System.Drawing.Size(80, 20);
            this.Textbox_lastsale.TabStop = false;
            // 
            // Label_pright_unit
            // 
            this.Label_pright_unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label_pright_unit.Location = new System.Drawing.Point(294, 293);
            this.Label_pright_unit.Name = "Label_pright_unit";
            this.Label_pright_unit.Text = "적정재고";
            // 
            // Textbox_pright_unit
            // 
            this.Textbox_pright_unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Textbox_pright_unit.Location = new System.Drawing.Point(344, 290);
            this.Textbox_pright_unit.Name = "Textbox_pright_unit";
            this.Textbox_pright_unit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_pright_unit.Properties.ReadOnly = true;
            this.Textbox_pright_unit.Size = new System.Drawing.Size(60, 20);
            this.Textbox_pright_unit.TabStop = false;
            // 
            // Label_pnow_unit
            // 
            this.Label_pnow_unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label_pnow_unit.Location = new System.Drawing.Point(412, 293);
            this.Label_pnow_unit.Name = "Label_pnow_unit";
            this.Label_pnow_unit.Text = "현재고";
            // 
            // Textbox_pnow_unit
            // 
            this.Textbox_pnow_unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Textbox_pnow_unit.Location = new System.Drawing.Point(452, 290);
            this.Textbox_pnow_unit.Name = "Textbox_pnow_unit";
            this.Textbox_pnow_unit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_pnow_unit.Properties.ReadOnly = true;
            this.Textbox_pnow_unit.Size = new System.Drawing.Size(60, 20);
            this.Textbox_pnow_unit.TabStop = false;
            // 
            // groupControl_money
            // 
            this.groupControl_money.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl_money.Controls.Add(this.Label_bsupply_price);
            this.groupControl_money.Controls.Add(this.Textbox_bsupply_price);
            this.groupControl_money.Controls.Add(this.Label_amount);
            this.groupControl_money.Controls.Add(this.Textbox_amount);
            this.groupControl_money.Controls.Add(this.Label_bproduct_price);
            this.groupControl_money.Controls.Add(this.Textbox_bproduct_price);
            this.groupControl_money.Controls.Add(this.Label_sale_price);
            this.groupControl_money.Controls.Add(this.Textbox_sale_price);
            this.groupControl_money.Controls.Add(this.Label_betc_price);
            this.groupControl_money.Controls.Add(this.Textbox_betc_price);
            this.groupControl_money.Controls.Add(this.Label_card_price);
            this.groupControl_money.Controls.Add(this.Textbox_card_price);
            this.groupControl_money.Controls.Add(this.Label_bprice);
            this.groupControl_money.Controls.Add(this.Textbox_bprice);
            this.groupControl_money.Controls.Add(this.Label_bright_price);
            this.groupControl_money.Controls.Add(this.Textbox_bright_price);
            this.groupControl_money.Controls.Add(this.Label_bnright_price);
            this.groupControl_money.Controls.Add(this.Textbox_bnright_price);
            this.groupControl_money.Location = new System.Drawing.Point(6, 312);
            this.groupControl_money.Name = "groupControl_money";
            this.groupControl_money.Size = new System.Drawing.Size(420, 110);
            this.groupControl_money.TabIndex = 16;
            this.groupControl_money.TabStop = false;
            this.groupControl_money.Text = "금액";
            // 
            // Label_bsupply_price
            // 
            this.Label_bsupply_price.Location = new System.Drawing.Point(6, 23);
            this.Label_bsupply_price.Name = "Label_bsupply_price";
            this.Label_bsupply_price.Text = "공급가액";
            // 
            // Textbox_bsupply_price
            // 
            this.Textbox_bsupply_price.Location = new System.Drawing.Point(60, 20);
            this.Textbox_bsupply_price.Name = "Textbox_bsupply_price";
            this.Textbox_bsupply_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_bsupply_price.Properties.ReadOnly = true;
            this.Textbox_bsupply_price.Size = new System.Drawing.Size(70, 20);
            this.Textbox_bsupply_price.TabStop = false;
            // 
            // Label_amount
            // 
            this.Label_amount.Location = new System.Drawing.Point(140, 23);
            this.Label_amount.Name = "Label_amount";
            this.Label_amount.Text = "부가세";
            // 
            // Textbox_amount
            // 
            this.Textbox_amount.Location = new System.Drawing.Point(194, 20);
            this.Textbox_amount.Name = "Textbox_amount";
            this.Textbox_amount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_amount.Properties.ReadOnly = true;
            this.Textbox_amount.Size = new System.Drawing.Size(70, 20);
            this.Textbox_amount.TabStop = false;
            // 
            // Label_bproduct_price
            // 
            this.Label_bproduct_price.Location = new System.Drawing.Point(276, 23);
            this.Label_bproduct_price.Name = "Label_bproduct_price";
            this.Label_bproduct_price.Text = "상품합계";
            // 
            // Textbox_bproduct_price
            // 
            this.Textbox_bproduct_price.Location = new System.Drawing.Point(340, 20);
            this.Textbox_bproduct_price.Name = "Textbox_bproduct_price";
            this.Textbox_bproduct_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_bproduct_price.Properties.ReadOnly = true;
            this.Textbox_bproduct_price.Size = new System.Drawing.Size(72, 20);
            this.Textbox_bproduct_price.TabStop = false;
            // 
            // Label_sale_price
            // 
            this.Label_sale_price.Location = new System.Drawing.Point(6, 53);
            this.Label_sale_price.Name = "Label_sale_price";
            this.Label_sale_price.Text = "할인액";
            // 
            // Textbox_sale_price
            // 
            this.Textbox_sale_price.Location = new System.Drawing.Point(60, 50);
            this.Textbox_sale_price.Name = "Textbox_sale_price";
            this.Textbox_sale_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_sale_price.Size = new System.Drawing.Size(70, 20);
            this.Textbox_sale_price.TabIndex = 17;
            this.Textbox_sale_price.Leave += new System.EventHandler(this.Textbox_price_Leave);
            // 
            // Label_betc_price
            // 
            this.Label_betc_price.Location = new System.Drawing.Point(140, 53);
            this.Label_betc_price.Name = "Label_betc_price";
            this.Label_betc_price.Text = "제비용";
            // 
            // Textbox_betc_price
            // 
            this.Textbox_betc_price.Location = new System.Drawing.Point(194, 50);
            this.Textbox_betc_price.Name = "Textbox_betc_price";
            this.Textbox_betc_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_betc_price.Size = new System.Drawing.Size(70, 20);
            this.Textbox_betc_price.TabIndex = 18;
            this.Textbox_betc_price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Textbox_betc_priceKeyUp);
            this.Textbox_betc_price.Leave += new System.EventHandler(this.Textbox_price_Leave);
            // 
            // Label_card_price
            // 
            this.Label_card_price.Location = new System.Drawing.Point(276, 53);
            this.Label_card_price.Name = "Label_card_price";
            this.Label_card_price.Text = "카드수수료";
            // 
            // Textbox_card_price
            // 
            this.Textbox_card_price.Location = new System.Drawing.Point(340, 50);
            this.Textbox_card_price.Name = "Textbox_card_price";
            this.Textbox_card_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_card_price.Size = new System.Drawing.Size(72, 20);
            this.Textbox_card_price.TabIndex = 19;
            this.Textbox_card_price.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_card_price_KeyUp);
            this.Textbox_card_price.Leave += new System.EventHandler(this.Textbox_price_Leave);
            // 
            // Label_bprice
            // 
            this.Label_bprice.Location = new System.Drawing.Point(6, 83);
            this.Label_bprice.Name = "Label_bprice";
            this.Label_bprice.Text = "합계금액";
            // 
            // Textbox_bprice
            // 
            this.Textbox_bprice.Location = new System.Drawing.Point(60, 80);
            this.Textbox_bprice.Name = "Textbox_bprice";
            this.Textbox_bprice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_bprice.Properties.ReadOnly = true;
            this.Textbox_bprice.Size = new System.Drawing.Size(70, 20);
            this.Textbox_bprice.TabStop = false;
            // 
            // Label_bright_price
            // 
            this.Label_bright_price.Location = new System.Drawing.Point(140, 83);
            this.Label_bright_price.Name = "Label_bright_price";
            this.Label_bright_price.Text = "결제금액";
            // 
            // Textbox_bright_price
            // 
            this.Textbox_bright_price.Location = new System.Drawing.Point(194, 80);
            this.Textbox_bright_price.Name = "Textbox_bright_price";
            this.Textbox_bright_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_bright_price.Properties.ReadOnly = true;
            this.Textbox_bright_price.Size = new System.Drawing.Size(70, 20);
            this.Textbox_bright_price.TabStop = false;
            // 
            // Label_bnright_price
            // 
            this.Label_bnright_price.Location = new System.Drawing.Point(276, 83);
            this.Label_bnright_price.Name = "Label_bnright_price";
            this.Label_bnright_price.Text = "미결제액";
            // 
            // Textbox_bnright_price
            // 
            this.Textbox_bnright_price.Location = new System.Drawing.Point(340, 80);
            this.Textbox_bnright_price.Name = "Textbox_bnright_price";
            this.Textbox_bnright_price.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Textbox_bnright_price.Properties.ReadOnly = true;
            this.Textbox_bnright_price.Size = new System.Drawing.Size(72, 20);
            this.Textbox_bnright_price.TabStop = false;
            // 
            // groupControl_acount
            // 
            this.groupControl_acount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_acount.Controls.Add(this.Listview_acount);
            this.groupControl_acount.Controls.Add(this.Button_cash);
            this.groupControl_acount.Location = new System.Drawing.Point(432, 312);
            this.groupControl_acount.Name = "groupControl_acount";
            this.groupControl_acount.Size = new System.Drawing.Size(246, 110);
            this.groupControl_acount.TabIndex = 20;
            this.groupControl_acount.TabStop = false;
            this.groupControl_acount.Text = "결제내역 (Delete: 삭제)";
            // 
            // Listview_acount
            // 
            this.Listview_acount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Listview_acount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_kind,
            this.columnHeader_price,
            this.columnHeader_note});
            this.Listview_acount.FullRowSelect = true;
            this.Listview_acount.GridLines = true;
            this.Listview_acount.HideSelection = false;
            this.Listview_acount.Location = new System.Drawing.Point(6, 18);
            this.Listview_acount.MultiSelect = false;
            this.Listview_acount.Name = "Listview_acount";
            this.Listview_acount.Size = new System.Drawing.Size(234, 58);
            this.Listview_acount.TabIndex = 0;
            this.Listview_acount.UseCompatibleStateImageBehavior = false;
            this.Listview_acount.View = System.Windows.Forms.View.Details;
            this.Listview_acount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Listview_acount_KeyUp);
            // 
            // columnHeader_kind
            // 
            this.columnHeader_kind.Text = "구분";
            this.columnHeader_kind.Width = 60;
            // 
            // columnHeader_price
            // 
            this.columnHeader_price.Text = "금액";
            this.columnHeader_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader_price.Width = 100;
            // 
            // columnHeader_note
            // 
            this.columnHeader_note.Text = "내용";
            this.columnHeader_note.Width = 130;
            // 
            // Button_cash
            // 
            this.Button_cash.Location = new System.Drawing.Point(6, 80);
            this.Button_cash.Name = "Button_cash";
            this.Button_cash.Size = new System.Drawing.Size(80, 24);
            this.Button_cash.TabIndex = 1;
            this.Button_cash.Text = "현금결제";
            this.Button_cash.Click += new System.EventHandler(this.Button_cash_Click);
            // 
            // Link_tran1
            // 
            this.Link_tran1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Link_tran1.Location = new System.Drawing.Point(6, 436);
            this.Link_tran1.Name = "Link_tran1";
            this.Link_tran1.Size = new System.Drawing.Size(90, 15);
            this.Link_tran1.TabIndex = 23;
            this.Link_tran1.TabStop = true;
            this.Link_tran1.Text = "거래명세서";
            this.Link_tran1.Click += new System.EventHandler(this.Link_tran1_Click);
            // 
            // Link_tran2
            // 
            this.Link_tran2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Link_tran2.Location = new System.Drawing.Point(100, 436);
            this.Link_tran2.Name = "Link_tran2";
            this.Link_tran2.Size = new System.Drawing.Size(110, 15);
            this.Link_tran2.TabIndex = 24;
            this.Link_tran2.TabStop = true;
            this.Link_tran2.Text = "거래명세서(2)";
            this.Link_tran2.Click += new System.EventHandler(this.Link_tran2_Click);
            // 
            // label_save
            // 
            this.label_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_save.BackColor = System.Drawing.Color.Transparent;
            this.label_save.Location = new System.Drawing.Point(505, 446);
            this.label_save.Name = "label_save";
            this.label_save.Size = new System.Drawing.Size(76, 15);
            this.label_save.Text = "F5";
            this.label_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_save.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            // 
            // label_cancel
            // 
            this.label_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_cancel.BackColor = System.Drawing.Color.Transparent;
            this.label_cancel.Location = new System.Drawing.Point(597, 446);
            this.label_cancel.Name = "label_cancel";
            this.label_cancel.Size = new System.Drawing.Size(76, 15);
            this.label_cancel.Text = "Esc";
            this.label_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_cancel.MouseEnter += new System.EventHandler(this.label_MouseEnter);
            // 
            // Button_savego
            // 
            this.Button_savego.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.Button_savego.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_savego.Location = new System.Drawing.Point(500, 428);
            this.Button_savego.Name = "Button_savego";
            this.Button_savego.Size = new System.Drawing.Size(86, 30);
            this.Button_savego.TabIndex = 21;
            this.Button_savego.Text = "저 장";
            this.Button_savego.Click += new System.EventHandler(this.Button_savego_Click);
            this.Button_savego.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // Button_cancel
            // 
            this.Button_cancel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.Button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_cancel.Location = new System.Drawing.Point(592, 428);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Size = new System.Drawing.Size(86, 30);
            this.Button_cancel.TabIndex = 22;
            this.Button_cancel.Text = "닫 기";
            this.Button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            this.Button_cancel.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // Panel_wait
            // 
            this.Panel_wait.Location = new System.Drawing.Point(202, 200);
            this.Panel_wait.Name = "Panel_wait";
            this.Panel_wait.Size = new System.Drawing.Size(280, 50);
            this.Panel_wait.TabIndex = 43;
            this.Panel_wait.Visible = false;
            this.Panel_wait.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_wait_Paint);
            // 
            // INPUTTRADE
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.Button_cancel;
            this.ClientSize = new System.Drawing.Size(684, 462);
            // The drop-down lists and the wait panel come first so that they lie above the boxes they
            // open over.
            this.Controls.Add(this.Panel_wait);
            this.Controls.Add(this.Listbox_office);
            this.Controls.Add(this.Listbox_user);
            this.Controls.Add(this.label_save);
            this.Controls.Add(this.label_cancel);
            this.Controls.Add(this.Label_date);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.Label_obacode);
            this.Controls.Add(this.Textbox_obacode);
            this.Controls.Add(this.Link_relation);
            this.Controls.Add(this.Label_office);
            this.Controls.Add(this.Textbox_office);
            this.Controls.Add(this.Button_search_office);
            this.Controls.Add(this.Label_user);
            this.Controls.Add(this.Textbox_user);
            this.Controls.Add(this.Button_search_user);
            this.Controls.Add(this.Label_bamount);
            this.Controls.Add(this.Combobox_bamount);
            this.Controls.Add(this.Label_baamount);
            this.Controls.Add(this.Textbox_baamount);
            this.Controls.Add(this.groupControl_office);
            this.Controls.Add(this.toolBar2);
            this.Controls.Add(this.Label_pbacode);
            this.Controls.Add(this.Textbox_pbacode);
            this.Controls.Add(this.Button_addproduct);
            this.Controls.Add(this.Button_memo);
            this.Controls.Add(this.Link_discount);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Label_lastprice);
            this.Controls.Add(this.Textbox_lastprice);
            this.Controls.Add(this.Label_lastsale);
            this.Controls.Add(this.Textbox_lastsale);
            this.Controls.Add(this.Label_pright_unit);
            this.Controls.Add(this.Textbox_pright_unit);
            this.Controls.Add(this.Label_pnow_unit);
            this.Controls.Add(this.Textbox_pnow_unit);
            this.Controls.Add(this.groupControl_money);
            this.Controls.Add(this.groupControl_acount);
            this.Controls.Add(this.Link_tran1);
            this.Controls.Add(this.Link_tran2);
            this.Controls.Add(this.Button_savego);
            this.Controls.Add(this.Button_cancel);
            this.KeyPreview = true;
            this.Name = "INPUTTRADE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "전표작성";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTTRADE_Closing);
            this.Load += new System.EventHandler(this.INPUTTRADE_Load);
            this.Shown += new System.EventHandler(this.INPUTTRADE_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.INPUTTRADE_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTTRADE_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_obacode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_office.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_user.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Combobox_bamount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_baamount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_office)).EndInit();
            this.groupControl_office.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gviewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_money)).EndInit();
            this.groupControl_money.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_acount)).EndInit();
            this.groupControl_acount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Panel_wait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl Label_date;
        private DevExpress.XtraEditors.DateEdit dateTimePicker1;
        private DevExpress.XtraEditors.LabelControl Label_obacode;
        private DevExpress.XtraEditors.TextEdit Textbox_obacode;
        private System.Windows.Forms.LinkLabel Link_relation;
        private DevExpress.XtraEditors.LabelControl Label_office;
        private DevExpress.XtraEditors.TextEdit Textbox_office;
        private System.Windows.Forms.Button Button_search_office;
        private System.Windows.Forms.ListBox Listbox_office;
        private DevExpress.XtraEditors.LabelControl Label_user;
        private DevExpress.XtraEditors.TextEdit Textbox_user;
        private System.Windows.Forms.Button Button_search_user;
        private System.Windows.Forms.ListBox Listbox_user;
        private DevExpress.XtraEditors.LabelControl Label_bamount;
        private DevExpress.XtraEditors.ComboBoxEdit Combobox_bamount;
        private DevExpress.XtraEditors.LabelControl Label_baamount;
        private DevExpress.XtraEditors.TextEdit Textbox_baamount;
        private DevExpress.XtraEditors.GroupControl groupControl_office;
        private DevExpress.XtraEditors.LabelControl Label_olimit_price;
        private DevExpress.XtraEditors.TextEdit Textbox_olimit_price;
        private DevExpress.XtraEditors.LabelControl Label_ophone;
        private DevExpress.XtraEditors.TextEdit Textbox_ophone;
        private DevExpress.XtraEditors.LabelControl Label_ofax;
        private DevExpress.XtraEditors.TextEdit Textbox_ofax;
        private DevExpress.XtraEditors.LabelControl Label_ordate;
        private DevExpress.XtraEditors.TextEdit Textbox_ordate;
        private DevExpress.XtraEditors.LabelControl Label_adabt;
        private DevExpress.XtraEditors.TextEdit Textbox_adabt;
        private DevExpress.XtraEditors.LabelControl Label_ogive;
        private DevExpress.XtraEditors.TextEdit Textbox_ogive;
        private System.Windows.Forms.ToolBar toolBar2;
        private System.Windows.Forms.ToolBarButton toolBarButton_add;
        private System.Windows.Forms.ToolBarButton toolBarButton_fix;
        private System.Windows.Forms.ToolBarButton toolBarButton_delete;
        private DevExpress.XtraEditors.LabelControl Label_pbacode;
        private DevExpress.XtraEditors.TextEdit Textbox_pbacode;
        private DevExpress.XtraEditors.SimpleButton Button_addproduct;
        private DevExpress.XtraEditors.SimpleButton Button_memo;
        private System.Windows.Forms.LinkLabel Link_discount;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnNum;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnType;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnStandard;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnDStandard;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPunit;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnSupply;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnTax;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnMemo;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnPnum;
        private System.Windows.Forms.ContextMenu Context_grid;
        private System.Windows.Forms.MenuItem Item_product_fix;
        private System.Windows.Forms.MenuItem Item_init;
        private System.Windows.Forms.ContextMenu Context_relation;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private DevExpress.XtraEditors.LabelControl Label_lastprice;
        private DevExpress.XtraEditors.TextEdit Textbox_lastprice;
        private DevExpress.XtraEditors.LabelControl Label_lastsale;
        private DevExpress.XtraEditors.TextEdit Textbox_lastsale;
        private DevExpress.XtraEditors.LabelControl Label_pright_unit;
        private DevExpress.XtraEditors.TextEdit Textbox_pright_unit;
        private DevExpress.XtraEditors.LabelControl Label_pnow_unit;
        private DevExpress.XtraEditors.TextEdit Textbox_pnow_unit;
        private DevExpress.XtraEditors.GroupControl groupControl_money;
        private DevExpress.XtraEditors.LabelControl Label_bsupply_price;
        private DevExpress.XtraEditors.TextEdit Textbox_bsupply_price;
        private DevExpress.XtraEditors.LabelControl Label_amount;
        private DevExpress.XtraEditors.TextEdit Textbox_amount;
        private DevExpress.XtraEditors.LabelControl Label_bproduct_price;
        private DevExpress.XtraEditors.TextEdit Textbox_bproduct_price;
        private DevExpress.XtraEditors.LabelControl Label_sale_price;
        private DevExpress.XtraEditors.TextEdit Textbox_sale_price;
        private DevExpress.XtraEditors.LabelControl Label_betc_price;
        private DevExpress.XtraEditors.TextEdit Textbox_betc_price;
        private DevExpress.XtraEditors.LabelControl Label_card_price;
        private DevExpress.XtraEditors.TextEdit Textbox_card_price;
        private DevExpress.XtraEditors.LabelControl Label_bprice;
        private DevExpress.XtraEditors.TextEdit Textbox_bprice;
        private DevExpress.XtraEditors.LabelControl Label_bright_price;
        private DevExpress.XtraEditors.TextEdit Textbox_bright_price;
        private DevExpress.XtraEditors.LabelControl Label_bnright_price;
        private DevExpress.XtraEditors.TextEdit Textbox_bnright_price;
        private DevExpress.XtraEditors.GroupControl groupControl_acount;
        private System.Windows.Forms.ListView Listview_acount;
        private System.Windows.Forms.ColumnHeader columnHeader_kind;
        private System.Windows.Forms.ColumnHeader columnHeader_price;
        private System.Windows.Forms.ColumnHeader columnHeader_note;
        private DevExpress.XtraEditors.SimpleButton Button_cash;
        private System.Windows.Forms.LinkLabel Link_tran1;
        private System.Windows.Forms.LinkLabel Link_tran2;
        private System.Windows.Forms.Label label_save;
        private System.Windows.Forms.Label label_cancel;
        private DevExpress.XtraEditors.SimpleButton Button_savego;
        private DevExpress.XtraEditors.SimpleButton Button_cancel;
        private DevExpress.XtraEditors.PanelControl Panel_wait;
    }
}
