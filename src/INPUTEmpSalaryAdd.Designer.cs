namespace selvalin
{
    partial class INPUTEmpSalaryAdd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grp_benefit = new DevExpress.XtraEditors.GroupControl();
            this.gridBenefits = new DevExpress.XtraGrid.GridControl();
            this.gridBenefitList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBenefitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBenefitAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBenefitisDeductable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grp_deduct = new DevExpress.XtraEditors.GroupControl();
            this.gridDeduct = new DevExpress.XtraGrid.GridControl();
            this.gridDeductList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDeductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeductAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeductPercentage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridUserList = new DevExpress.XtraGrid.GridControl();
            this.gridMainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_KIND = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_NM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_ORG_NM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_ISSUE_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_EFF_TERM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_EXPIRE_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnINPUT_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnLAND_SYNCDATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnVESSEL_SYNCDATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.checkCERTNOEFF = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridChildView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnChild_CERT_NM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnChild_CERT_NUM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnChild_CERT_RENEW_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnChild_CERT_EFF_TERM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnChild_CERT_NO_EFF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnCERT_IDX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_beforeEmp = new DevExpress.XtraEditors.SimpleButton();
            this.btn_nextEmp = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_Total = new DevExpress.XtraEditors.LabelControl();
            this.lbl_price_recv = new DevExpress.XtraEditors.LabelControl();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_init = new DevExpress.XtraEditors.SimpleButton();
            this.btn_benefitAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btn_benefitDel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_EditEmpInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btn_deductDel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_deductAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btn_benefitMod = new DevExpress.XtraEditors.SimpleButton();
            this.btn_deductMod = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_uname = new DevExpress.XtraEditors.LabelControl();
            this.lbl_EmpName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.f_amount_max = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_f_amount_max_deno = new DevExpress.XtraEditors.LabelControl();
            this.lbl_f_amount = new DevExpress.XtraEditors.LabelControl();
            this.lbl_price_basic = new DevExpress.XtraEditors.LabelControl();
            this.lbl_f_price = new DevExpress.XtraEditors.LabelControl();
            this.f_price = new DevExpress.XtraEditors.SpinEdit();
            this.f_amount = new DevExpress.XtraEditors.SpinEdit();
            this.price_basic = new DevExpress.XtraEditors.SpinEdit();
            this.btn_EditMemo = new DevExpress.XtraEditors.CheckButton();
            this.panel_memo = new DevExpress.XtraEditors.PanelControl();
            this.btn_Memo_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.txt_memo_admin = new DevExpress.XtraEditors.MemoEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.txt_memo = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Memo_confirm = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grp_benefit)).BeginInit();
            this.grp_benefit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBenefits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBenefitList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_deduct)).BeginInit();
            this.grp_deduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeductList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCERTNOEFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChildView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_amount_max.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.price_basic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_memo)).BeginInit();
            this.panel_memo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_memo_admin.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_memo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grp_benefit
            // 
            this.grp_benefit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_benefit.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            this.grp_benefit.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.grp_benefit.AppearanceCaption.Options.UseFont = true;
            this.grp_benefit.AppearanceCaption.Options.UseForeColor = true;
            this.grp_benefit.Controls.Add(this.gridBenefits);
            this.grp_benefit.Location = new System.Drawing.Point(12, 300);
            this.grp_benefit.Name = "grp_benefit";
            this.grp_benefit.Size = new System.Drawing.Size(491, 278);
            this.grp_benefit.TabIndex = 9;
            this.grp_benefit.Text = "수당내역";
            // 
            // gridBenefits
            // 
            this.gridBenefits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBenefits.Location = new System.Drawing.Point(2, 14);
            this.gridBenefits.MainView = this.gridBenefitList;
            this.gridBenefits.Name = "gridBenefits";
            this.gridBenefits.Size = new System.Drawing.Size(487, 262);
            this.gridBenefits.TabIndex = 0;
            this.gridBenefits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridBenefitList,
            this.gridView1});
            this.gridBenefits.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridBenefits_MouseDoubleClick);
            // 
            // gridBenefitList
            // 
            this.gridBenefitList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBenefitName,
            this.colBenefitAmount,
            this.colBenefitisDeductable});
            this.gridBenefitList.GridControl = this.gridBenefits;
            this.gridBenefitList.Name = "gridBenefitList";
            this.gridBenefitList.OptionsView.AllowHtmlDrawGroups = false;
            this.gridBenefitList.OptionsView.ShowDetailButtons = false;
            this.gridBenefitList.OptionsView.ShowGroupPanel = false;
            this.gridBenefitList.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridBenefitList_ValidateRow);
            // 
            // colBenefitName
            // 
            this.colBenefitName.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.colBenefitName.AppearanceCell.Options.UseFont = true;
            this.colBenefitName.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.colBenefitName.AppearanceHeader.Options.UseFont = true;
            this.colBenefitName.AppearanceHeader.Options.UseTextOptions = true;
            this.colBenefitName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBenefitName.Caption = "수당이름";
            this.colBenefitName.FieldName = "attr_name";
            this.colBenefitName.Name = "colBenefitName";
            this.colBenefitName.OptionsColumn.AllowEdit = false;
            this.colBenefitName.OptionsColumn.AllowFocus = false;
            this.colBenefitName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colBenefitName.OptionsColumn.ReadOnly = true;
            this.colBenefitName.OptionsFilter.AllowAutoFilter = false;
            this.colBenefitName.OptionsFilter.AllowFilter = false;
            this.colBenefitName.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colBenefitName.Visible = true;
            this.colBenefitName.VisibleIndex = 0;
            // 
            // colBenefitAmount
            // 
            this.colBenefitAmount.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.colBenefitAmount.AppearanceCell.Options.UseFont = true;
            this.colBenefitAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colBenefitAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBenefitAmount.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.colBenefitAmount.AppearanceHeader.Options.UseFont = true;
            this.colBenefitAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colBenefitAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBenefitAmount.Caption = "수당금액";
            this.colBenefitAmount.DisplayFormat.FormatString = "n0";
            this.colBenefitAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colBenefitAmount.FieldName = "price";
            this.colBenefitAmount.Name = "colBenefitAmount";
            this.colBenefitAmount.OptionsColumn.AllowEdit = false;
            this.colBenefitAmount.OptionsColumn.AllowFocus = false;
            this.colBenefitAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colBenefitAmount.OptionsColumn.ReadOnly = true;
            this.colBenefitAmount.OptionsFilter.AllowAutoFilter = false;
            this.colBenefitAmount.OptionsFilter.AllowFilter = false;
            this.colBenefitAmount.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colBenefitAmount.Visible = true;
            this.colBenefitAmount.VisibleIndex = 1;
            // 
            // colBenefitisDeductable
            // 
            this.colBenefitisDeductable.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.colBenefitisDeductable.AppearanceCell.Options.UseFont = true;
            this.colBenefitisDeductable.AppearanceCell.Options.UseTextOptions = true;
            this.colBenefitisDeductable.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBenefitisDeductable.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.colBenefitisDeductable.AppearanceHeader.Options.UseFont = true;
            this.colBenefitisDeductable.AppearanceHeader.Options.UseTextOptions = true;
            this.colBenefitisDeductable.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBenefitisDeductable.Caption = "공제여부";
            this.colBenefitisDeductable.FieldName = "apply";
            this.colBenefitisDeductable.Name = "colBenefitisDeductable";
            this.colBenefitisDeductable.OptionsColumn.AllowEdit = false;
            this.colBenefitisDeductable.OptionsColumn.AllowFocus = false;
            this.colBenefitisDeductable.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colBenefitisDeductable.OptionsColumn.ReadOnly = true;
            this.colBenefitisDeductable.OptionsFilter.AllowAutoFilter = false;
            this.colBenefitisDeductable.OptionsFilter.AllowFilter = false;
            this.colBenefitisDeductable.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colBenefitisDeductable.Visible = true;
            this.colBenefitisDeductable.VisibleIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridBenefits;
            this.gridView1.Name = "gridView1";
            // 
            // grp_deduct
            // 
            this.grp_deduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_deduct.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            this.grp_deduct.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.grp_deduct.AppearanceCaption.Options.UseFont = true;
            this.grp_deduct.AppearanceCaption.Options.UseForeColor = true;
            this.grp_deduct.Controls.Add(this.gridDeduct);
            this.grp_deduct.Location = new System.Drawing.Point(509, 300);
            this.grp_deduct.Name = "grp_deduct";
            this.grp_deduct.Size = new System.Drawing.Size(473, 278);
            this.grp_deduct.TabIndex = 10;
            this.grp_deduct.Text = "공제내역";
            // 
            // gridDeduct
            // 
            this.gridDeduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDeduct.Location = new System.Drawing.Point(2, 14);
            this.gridDeduct.MainView = this.gridDeductList;
            this.gridDeduct.Name = "gridDeduct";
            this.gridDeduct.Size = new System.Drawing.Size(469, 262);
            this.gridDeduct.TabIndex = 1;
            this.gridDeduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridDeductList,
            this.gridView2});
            this.gridDeduct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridDeduct_MouseDoubleClick);
            // 
            // gridDeductList
            // 
            this.gridDeductList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDeductName,
            this.colDeductAmount,
            this.colDeductPercentage});
            this.gridDeductList.GridControl = this.gridDeduct;
            this.gridDeductList.Name = "gridDeductList";
            this.gridDeductList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridDeductList.OptionsBehavior.Editable = false;
            this.gridDeductList.OptionsCustomization.AllowColumnMoving = false;
            this.gridDeductList.OptionsCustomization.AllowColumnResizing = false;
            this.gridDeductList.OptionsMenu.EnableColumnMenu = false;
            this.gridDeductList.OptionsNavigation.AutoMoveRowFocus = false;
            this.gridDeductList.OptionsNavigation.UseOfficePageNavigation = false;
            this.gridDeductList.OptionsView.ShowDetailButtons = false;
            this.gridDeductList.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridDeductList.OptionsView.ShowGroupPanel = false;
            this.gridDeductList.OptionsView.ShowIndicator = false;
            this.gridDeductList.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridDeductList_ValidateRow);
            this.gridDeductList.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridDeductList_CustomColumnDisplayText);
            // 
            // colDeductName
            // 
            this.colDeductName.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.colDeductName.AppearanceCell.Options.UseFont = true;
            this.colDeductName.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.colDeductName.AppearanceHeader.Options.UseFont = true;
            this.colDeductName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeductName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeductName.Caption = "공제명";
            this.colDeductName.FieldName = "attr_name";
            this.colDeductName.Name = "colDeductName";
            this.colDeductName.OptionsColumn.AllowEdit = false;
            this.colDeductName.OptionsColumn.AllowFocus = false;
            this.colDeductName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDeductName.OptionsColumn.ReadOnly = true;
            this.colDeductName.OptionsFilter.AllowAutoFilter = false;
            this.colDeductName.OptionsFilter.AllowFilter = false;
            this.colDeductName.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colDeductName.Visible = true;
            this.colDeductName.VisibleIndex = 0;
            // 
            // colDeductAmount
            // 
            this.colDeductAmount.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.colDeductAmount.AppearanceCell.Options.UseFont = true;
            this.colDeductAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colDeductAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDeductAmount.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.colDeductAmount.AppearanceHeader.Options.UseFont = true;
            this.colDeductAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeductAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeductAmount.Caption = "공제금액";
            this.colDeductAmount.DisplayFormat.FormatString = "n0";
            this.colDeductAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDeductAmount.FieldName = "price";
            this.colDeductAmount.Name = "colDeductAmount";
            this.colDeductAmount.OptionsColumn.AllowEdit = false;
            this.colDeductAmount.OptionsColumn.AllowFocus = false;
            this.colDeductAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDeductAmount.OptionsColumn.ReadOnly = true;
            this.colDeductAmount.OptionsFilter.AllowAutoFilter = false;
            this.colDeductAmount.OptionsFilter.AllowFilter = false;
            this.colDeductAmount.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colDeductAmount.Visible = true;
            this.colDeductAmount.VisibleIndex = 1;
            // 
            // colDeductPercentage
            // 
            this.colDeductPercentage.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.colDeductPercentage.AppearanceCell.Options.UseFont = true;
            this.colDeductPercentage.AppearanceCell.Options.UseTextOptions = true;
            this.colDeductPercentage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeductPercentage.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.colDeductPercentage.AppearanceHeader.Options.UseFont = true;
            this.colDeductPercentage.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeductPercentage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeductPercentage.Caption = "공제율";
            this.colDeductPercentage.DisplayFormat.FormatString = "{0:n2}%";
            this.colDeductPercentage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDeductPercentage.FieldName = "apply_amount";
            this.colDeductPercentage.Name = "colDeductPercentage";
            this.colDeductPercentage.OptionsColumn.AllowEdit = false;
            this.colDeductPercentage.OptionsColumn.AllowFocus = false;
            this.colDeductPercentage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDeductPercentage.OptionsColumn.ReadOnly = true;
            this.colDeductPercentage.OptionsFilter.AllowAutoFilter = false;
            this.colDeductPercentage.OptionsFilter.AllowFilter = false;
            this.colDeductPercentage.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colDeductPercentage.Visible = true;
            this.colDeductPercentage.VisibleIndex = 2;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridDeduct;
            this.gridView2.Name = "gridView2";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Appearance.Font = new System.Drawing.Font("굴림", 12F);
            this.labelControl4.Location = new System.Drawing.Point(261, 591);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(74, 16);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "실지급액 :";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Appearance.Font = new System.Drawing.Font("굴림", 12F);
            this.labelControl3.Location = new System.Drawing.Point(22, 591);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(74, 16);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "급여총액 :";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.Blue;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.gridUserList);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(970, 241);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "사원목록(해당월 기준) - 근무일수(근무시간), 기본급은 직접 수정이 가능합니다.";
            // 
            // gridUserList
            // 
            this.gridUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUserList.Location = new System.Drawing.Point(2, 14);
            this.gridUserList.MainView = this.gridMainView;
            this.gridUserList.Name = "gridUserList";
            this.gridUserList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.checkCERTNOEFF});
            this.gridUserList.Size = new System.Drawing.Size(966, 225);
            this.gridUserList.TabIndex = 2;
            this.gridUserList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridMainView,
            this.gridChildView});
            // 
            // gridMainView
            // 
            this.gridMainView.ChildGridLevelName = "CertChildGrid";
            this.gridMainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.columnCERT_KIND,
            this.columnCERT_NM,
            this.columnCERT_NUM,
            this.columnCERT_ORG_NM,
            this.columnCERT_ISSUE_DATE,
            this.columnCERT_EFF_TERM,
            this.columnCERT_EXPIRE_DATE,
            this.columnINPUT_DATE,
            this.gridColumn1,
            this.columnLAND_SYNCDATE,
            this.columnVESSEL_SYNCDATE});
            this.gridMainView.GridControl = this.gridUserList;
            this.gridMainView.GroupCount = 1;
            this.gridMainView.GroupFormat = "{0} - {1}";
            this.gridMainView.Name = "gridMainView";
            this.gridMainView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridMainView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridMainView.OptionsView.ShowGroupedColumns = true;
            this.gridMainView.OptionsView.ShowGroupPanel = false;
            this.gridMainView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.columnCERT_KIND, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridMainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridMainView_CustomDrawCell);
            this.gridMainView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridMainView_FocusedRowChanged);
            this.gridMainView.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gridMainView_BeforeLeaveRow);
            this.gridMainView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridMainView_CustomColumnDisplayText);
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn3.AppearanceCell.Options.UseFont = true;
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.gridColumn3.AppearanceHeader.Options.UseFont = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "저장여부";
            this.gridColumn3.FieldName = "planned";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 9;
            this.gridColumn3.Width = 65;
            // 
            // columnCERT_KIND
            // 
            this.columnCERT_KIND.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_KIND.AppearanceCell.Options.UseFont = true;
            this.columnCERT_KIND.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_KIND.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_KIND.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_KIND.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_KIND.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_KIND.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_KIND.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_KIND.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_KIND.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_KIND.Caption = "부서";
            this.columnCERT_KIND.FieldName = "part_name";
            this.columnCERT_KIND.Name = "columnCERT_KIND";
            this.columnCERT_KIND.OptionsColumn.AllowEdit = false;
            this.columnCERT_KIND.OptionsColumn.AllowFocus = false;
            this.columnCERT_KIND.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.columnCERT_KIND.OptionsColumn.ReadOnly = true;
            this.columnCERT_KIND.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_KIND.OptionsFilter.AllowFilter = false;
            this.columnCERT_KIND.Visible = true;
            this.columnCERT_KIND.VisibleIndex = 2;
            this.columnCERT_KIND.Width = 82;
            // 
            // columnCERT_NM
            // 
            this.columnCERT_NM.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_NM.AppearanceCell.Options.UseFont = true;
            this.columnCERT_NM.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_NM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_NM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_NM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_NM.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_NM.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_NM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_NM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_NM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_NM.Caption = "직책";
            this.columnCERT_NM.FieldName = "ustatus";
            this.columnCERT_NM.Name = "columnCERT_NM";
            this.columnCERT_NM.OptionsColumn.AllowEdit = false;
            this.columnCERT_NM.OptionsColumn.AllowFocus = false;
            this.columnCERT_NM.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnCERT_NM.OptionsColumn.ReadOnly = true;
            this.columnCERT_NM.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_NM.OptionsFilter.AllowFilter = false;
            this.columnCERT_NM.Visible = true;
            this.columnCERT_NM.VisibleIndex = 3;
            this.columnCERT_NM.Width = 80;
            // 
            // columnCERT_NUM
            // 
            this.columnCERT_NUM.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_NUM.AppearanceCell.Options.UseFont = true;
            this.columnCERT_NUM.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_NUM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_NUM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_NUM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_NUM.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_NUM.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_NUM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_NUM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_NUM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_NUM.Caption = "사번";
            this.columnCERT_NUM.FieldName = "ucode";
            this.columnCERT_NUM.Name = "columnCERT_NUM";
            this.columnCERT_NUM.OptionsColumn.AllowEdit = false;
            this.columnCERT_NUM.OptionsColumn.AllowFocus = false;
            this.columnCERT_NUM.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnCERT_NUM.OptionsColumn.ReadOnly = true;
            this.columnCERT_NUM.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_NUM.OptionsFilter.AllowFilter = false;
            this.columnCERT_NUM.Visible = true;
            this.columnCERT_NUM.VisibleIndex = 1;
            this.columnCERT_NUM.Width = 72;
            // 
            // columnCERT_ORG_NM
            // 
            this.columnCERT_ORG_NM.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_ORG_NM.AppearanceCell.Options.UseFont = true;
            this.columnCERT_ORG_NM.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_ORG_NM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_ORG_NM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_ORG_NM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_ORG_NM.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_ORG_NM.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_ORG_NM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_ORG_NM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_ORG_NM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_ORG_NM.Caption = "사원명";
            this.columnCERT_ORG_NM.FieldName = "uname";
            this.columnCERT_ORG_NM.Name = "columnCERT_ORG_NM";
            this.columnCERT_ORG_NM.OptionsColumn.AllowEdit = false;
            this.columnCERT_ORG_NM.OptionsColumn.AllowFocus = false;
            this.columnCERT_ORG_NM.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnCERT_ORG_NM.OptionsColumn.ReadOnly = true;
            this.columnCERT_ORG_NM.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_ORG_NM.OptionsFilter.AllowFilter = false;
            this.columnCERT_ORG_NM.Visible = true;
            this.columnCERT_ORG_NM.VisibleIndex = 0;
            this.columnCERT_ORG_NM.Width = 77;
            // 
            // columnCERT_ISSUE_DATE
            // 
            this.columnCERT_ISSUE_DATE.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_ISSUE_DATE.AppearanceCell.Options.UseFont = true;
            this.columnCERT_ISSUE_DATE.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_ISSUE_DATE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_ISSUE_DATE.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_ISSUE_DATE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_ISSUE_DATE.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_ISSUE_DATE.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_ISSUE_DATE.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_ISSUE_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_ISSUE_DATE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_ISSUE_DATE.Caption = "급여구분";
            this.columnCERT_ISSUE_DATE.FieldName = "stype";
            this.columnCERT_ISSUE_DATE.Name = "columnCERT_ISSUE_DATE";
            this.columnCERT_ISSUE_DATE.OptionsColumn.AllowEdit = false;
            this.columnCERT_ISSUE_DATE.OptionsColumn.AllowFocus = false;
            this.columnCERT_ISSUE_DATE.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnCERT_ISSUE_DATE.OptionsColumn.FixedWidth = true;
            this.columnCERT_ISSUE_DATE.OptionsColumn.ReadOnly = true;
            this.columnCERT_ISSUE_DATE.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_ISSUE_DATE.OptionsFilter.AllowFilter = false;
            this.columnCERT_ISSUE_DATE.Visible = true;
            this.columnCERT_ISSUE_DATE.VisibleIndex = 4;
            this.columnCERT_ISSUE_DATE.Width = 65;
            // 
            // columnCERT_EFF_TERM
            // 
            this.columnCERT_EFF_TERM.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_EFF_TERM.AppearanceCell.Options.UseFont = true;
            this.columnCERT_EFF_TERM.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_EFF_TERM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnCERT_EFF_TERM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_EFF_TERM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_EFF_TERM.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_EFF_TERM.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_EFF_TERM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_EFF_TERM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_EFF_TERM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_EFF_TERM.Caption = "금액";
            this.columnCERT_EFF_TERM.DisplayFormat.FormatString = "n0";
            this.columnCERT_EFF_TERM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.columnCERT_EFF_TERM.FieldName = "price_ref";
            this.columnCERT_EFF_TERM.Name = "columnCERT_EFF_TERM";
            this.columnCERT_EFF_TERM.OptionsColumn.AllowEdit = false;
            this.columnCERT_EFF_TERM.OptionsColumn.AllowFocus = false;
            this.columnCERT_EFF_TERM.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnCERT_EFF_TERM.OptionsColumn.ReadOnly = true;
            this.columnCERT_EFF_TERM.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_EFF_TERM.OptionsFilter.AllowFilter = false;
            this.columnCERT_EFF_TERM.Visible = true;
            this.columnCERT_EFF_TERM.VisibleIndex = 5;
            this.columnCERT_EFF_TERM.Width = 97;
            // 
            // columnCERT_EXPIRE_DATE
            // 
            this.columnCERT_EXPIRE_DATE.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_EXPIRE_DATE.AppearanceCell.Options.UseFont = true;
            this.columnCERT_EXPIRE_DATE.AppearanceCell.Options.UseTextOptions = true;
            this.columnCERT_EXPIRE_DATE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnCERT_EXPIRE_DATE.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnCERT_EXPIRE_DATE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_EXPIRE_DATE.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnCERT_EXPIRE_DATE.AppearanceHeader.Options.UseFont = true;
            this.columnCERT_EXPIRE_DATE.AppearanceHeader.Options.UseTextOptions = true;
            this.columnCERT_EXPIRE_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnCERT_EXPIRE_DATE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnCERT_EXPIRE_DATE.Caption = "호봉";
            this.columnCERT_EXPIRE_DATE.FieldName = "sStep";
            this.columnCERT_EXPIRE_DATE.Name = "columnCERT_EXPIRE_DATE";
            this.columnCERT_EXPIRE_DATE.OptionsColumn.AllowEdit = false;
            this.columnCERT_EXPIRE_DATE.OptionsColumn.AllowFocus = false;
            this.columnCERT_EXPIRE_DATE.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnCERT_EXPIRE_DATE.OptionsColumn.ReadOnly = true;
            this.columnCERT_EXPIRE_DATE.OptionsFilter.AllowAutoFilter = false;
            this.columnCERT_EXPIRE_DATE.OptionsFilter.AllowFilter = false;
            this.columnCERT_EXPIRE_DATE.Width = 32;
            // 
            // columnINPUT_DATE
            // 
            this.columnINPUT_DATE.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.columnINPUT_DATE.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnINPUT_DATE.AppearanceCell.Options.UseBackColor = true;
            this.columnINPUT_DATE.AppearanceCell.Options.UseFont = true;
            this.columnINPUT_DATE.AppearanceCell.Options.UseTextOptions = true;
            this.columnINPUT_DATE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.columnINPUT_DATE.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnINPUT_DATE.AppearanceHeader.Options.UseFont = true;
            this.columnINPUT_DATE.AppearanceHeader.Options.UseTextOptions = true;
            this.columnINPUT_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnINPUT_DATE.Caption = "입사일";
            this.columnINPUT_DATE.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.columnINPUT_DATE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.columnINPUT_DATE.FieldName = "udate";
            this.columnINPUT_DATE.Name = "columnINPUT_DATE";
            this.columnINPUT_DATE.OptionsColumn.AllowEdit = false;
            this.columnINPUT_DATE.OptionsColumn.AllowFocus = false;
            this.columnINPUT_DATE.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnINPUT_DATE.OptionsColumn.FixedWidth = true;
            this.columnINPUT_DATE.OptionsColumn.ReadOnly = true;
            this.columnINPUT_DATE.OptionsFilter.AllowAutoFilter = false;
            this.columnINPUT_DATE.OptionsFilter.AllowFilter = false;
            this.columnINPUT_DATE.Visible = true;
            this.columnINPUT_DATE.VisibleIndex = 6;
            this.columnINPUT_DATE.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn1.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.gridColumn1.AppearanceHeader.Options.UseFont = true;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "급여일";
            this.gridColumn1.FieldName = "SalaryDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Width = 48;
            // 
            // columnLAND_SYNCDATE
            // 
            this.columnLAND_SYNCDATE.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnLAND_SYNCDATE.AppearanceCell.Options.UseFont = true;
            this.columnLAND_SYNCDATE.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnLAND_SYNCDATE.AppearanceHeader.Options.UseFont = true;
            this.columnLAND_SYNCDATE.AppearanceHeader.Options.UseTextOptions = true;
            this.columnLAND_SYNCDATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnLAND_SYNCDATE.Caption = "계좌번호";
            this.columnLAND_SYNCDATE.FieldName = "Account";
            this.columnLAND_SYNCDATE.Name = "columnLAND_SYNCDATE";
            this.columnLAND_SYNCDATE.OptionsColumn.AllowEdit = false;
            this.columnLAND_SYNCDATE.OptionsColumn.AllowFocus = false;
            this.columnLAND_SYNCDATE.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnLAND_SYNCDATE.OptionsColumn.ReadOnly = true;
            this.columnLAND_SYNCDATE.OptionsFilter.AllowAutoFilter = false;
            this.columnLAND_SYNCDATE.OptionsFilter.AllowFilter = false;
            this.columnLAND_SYNCDATE.Visible = true;
            this.columnLAND_SYNCDATE.VisibleIndex = 7;
            this.columnLAND_SYNCDATE.Width = 146;
            // 
            // columnVESSEL_SYNCDATE
            // 
            this.columnVESSEL_SYNCDATE.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F);
            this.columnVESSEL_SYNCDATE.AppearanceCell.Options.UseFont = true;
            this.columnVESSEL_SYNCDATE.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            this.columnVESSEL_SYNCDATE.AppearanceHeader.Options.UseFont = true;
            this.columnVESSEL_SYNCDATE.AppearanceHeader.Options.UseTextOptions = true;
            this.columnVESSEL_SYNCDATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnVESSEL_SYNCDATE.Caption = "메일주소";
            this.columnVESSEL_SYNCDATE.FieldName = "Email";
            this.columnVESSEL_SYNCDATE.Name = "columnVESSEL_SYNCDATE";
            this.columnVESSEL_SYNCDATE.OptionsColumn.AllowEdit = false;
            this.columnVESSEL_SYNCDATE.OptionsColumn.AllowFocus = false;
            this.columnVESSEL_SYNCDATE.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnVESSEL_SYNCDATE.OptionsColumn.ReadOnly = true;
            this.columnVESSEL_SYNCDATE.OptionsFilter.AllowAutoFilter = false;
            this.columnVESSEL_SYNCDATE.OptionsFilter.AllowFilter = false;
            this.columnVESSEL_SYNCDATE.Visible = true;
            this.columnVESSEL_SYNCDATE.VisibleIndex = 8;
            this.columnVESSEL_SYNCDATE.Width = 164;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // checkCERTNOEFF
            // 
            this.checkCERTNOEFF.AutoHeight = false;
            this.checkCERTNOEFF.Name = "checkCERTNOEFF";
            // 
            // gridChildView
            // 
            this.gridChildView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnChild_CERT_NM,
            this.columnChild_CERT_NUM,
            this.columnChild_CERT_RENEW_DATE,
            this.columnChild_CERT_EFF_TERM,
            this.columnChild_CERT_NO_EFF,
            this.columnCERT_IDX});
            this.gridChildView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridChildView.GridControl = this.gridUserList;
            this.gridChildView.Name = "gridChildView";
            this.gridChildView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridChildView.OptionsView.ShowGroupPanel = false;
            // 
            // columnChild_CERT_NM
            // 
            this.columnChild_CERT_NM.AppearanceCell.Options.UseTextOptions = true;
            this.columnChild_CERT_NM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_NM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnChild_CERT_NM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_NM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnChild_CERT_NM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_NM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_NM.Caption = "자격명";
            this.columnChild_CERT_NM.FieldName = "cert_nm";
            this.columnChild_CERT_NM.Name = "columnChild_CERT_NM";
            this.columnChild_CERT_NM.OptionsColumn.AllowEdit = false;
            this.columnChild_CERT_NM.OptionsColumn.AllowFocus = false;
            this.columnChild_CERT_NM.OptionsColumn.ReadOnly = true;
            this.columnChild_CERT_NM.Visible = true;
            this.columnChild_CERT_NM.VisibleIndex = 0;
            // 
            // columnChild_CERT_NUM
            // 
            this.columnChild_CERT_NUM.AppearanceCell.Options.UseTextOptions = true;
            this.columnChild_CERT_NUM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_NUM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnChild_CERT_NUM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_NUM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnChild_CERT_NUM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_NUM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_NUM.Caption = "자격번호";
            this.columnChild_CERT_NUM.FieldName = "cert_num";
            this.columnChild_CERT_NUM.Name = "columnChild_CERT_NUM";
            this.columnChild_CERT_NUM.OptionsColumn.AllowEdit = false;
            this.columnChild_CERT_NUM.OptionsColumn.AllowFocus = false;
            this.columnChild_CERT_NUM.OptionsColumn.ReadOnly = true;
            this.columnChild_CERT_NUM.Visible = true;
            this.columnChild_CERT_NUM.VisibleIndex = 1;
            this.columnChild_CERT_NUM.Width = 100;
            // 
            // columnChild_CERT_RENEW_DATE
            // 
            this.columnChild_CERT_RENEW_DATE.AppearanceCell.Options.UseTextOptions = true;
            this.columnChild_CERT_RENEW_DATE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_RENEW_DATE.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnChild_CERT_RENEW_DATE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_RENEW_DATE.AppearanceHeader.Options.UseTextOptions = true;
            this.columnChild_CERT_RENEW_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_RENEW_DATE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_RENEW_DATE.Caption = "갱신일자";
            this.columnChild_CERT_RENEW_DATE.FieldName = "cert_renew_date";
            this.columnChild_CERT_RENEW_DATE.Name = "columnChild_CERT_RENEW_DATE";
            this.columnChild_CERT_RENEW_DATE.OptionsColumn.AllowEdit = false;
            this.columnChild_CERT_RENEW_DATE.OptionsColumn.AllowFocus = false;
            this.columnChild_CERT_RENEW_DATE.OptionsColumn.ReadOnly = true;
            this.columnChild_CERT_RENEW_DATE.Visible = true;
            this.columnChild_CERT_RENEW_DATE.VisibleIndex = 2;
            this.columnChild_CERT_RENEW_DATE.Width = 120;
            // 
            // columnChild_CERT_EFF_TERM
            // 
            this.columnChild_CERT_EFF_TERM.AppearanceCell.Options.UseTextOptions = true;
            this.columnChild_CERT_EFF_TERM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_EFF_TERM.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnChild_CERT_EFF_TERM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_EFF_TERM.AppearanceHeader.Options.UseTextOptions = true;
            this.columnChild_CERT_EFF_TERM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_EFF_TERM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_EFF_TERM.Caption = "유효기간";
            this.columnChild_CERT_EFF_TERM.FieldName = "cert_eff_term";
            this.columnChild_CERT_EFF_TERM.Name = "columnChild_CERT_EFF_TERM";
            this.columnChild_CERT_EFF_TERM.OptionsColumn.AllowEdit = false;
            this.columnChild_CERT_EFF_TERM.OptionsColumn.AllowFocus = false;
            this.columnChild_CERT_EFF_TERM.OptionsColumn.ReadOnly = true;
            this.columnChild_CERT_EFF_TERM.Visible = true;
            this.columnChild_CERT_EFF_TERM.VisibleIndex = 3;
            // 
            // columnChild_CERT_NO_EFF
            // 
            this.columnChild_CERT_NO_EFF.AppearanceCell.Options.UseTextOptions = true;
            this.columnChild_CERT_NO_EFF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_NO_EFF.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.columnChild_CERT_NO_EFF.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_NO_EFF.AppearanceHeader.Options.UseTextOptions = true;
            this.columnChild_CERT_NO_EFF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnChild_CERT_NO_EFF.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.columnChild_CERT_NO_EFF.Caption = "영구";
            this.columnChild_CERT_NO_EFF.ColumnEdit = this.checkCERTNOEFF;
            this.columnChild_CERT_NO_EFF.FieldName = "cert_eff_term";
            this.columnChild_CERT_NO_EFF.Name = "columnChild_CERT_NO_EFF";
            this.columnChild_CERT_NO_EFF.OptionsColumn.AllowEdit = false;
            this.columnChild_CERT_NO_EFF.OptionsColumn.AllowFocus = false;
            this.columnChild_CERT_NO_EFF.OptionsColumn.ReadOnly = true;
            this.columnChild_CERT_NO_EFF.Visible = true;
            this.columnChild_CERT_NO_EFF.VisibleIndex = 4;
            this.columnChild_CERT_NO_EFF.Width = 50;
            // 
            // columnCERT_IDX
            // 
            this.columnCERT_IDX.Caption = "자격갱신순번";
            this.columnCERT_IDX.FieldName = "cert_idx";
            this.columnCERT_IDX.Name = "columnCERT_IDX";
            // 
            // btn_beforeEmp
            // 
            this.btn_beforeEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_beforeEmp.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_beforeEmp.Appearance.Options.UseFont = true;
            this.btn_beforeEmp.Location = new System.Drawing.Point(579, 587);
            this.btn_beforeEmp.Name = "btn_beforeEmp";
            this.btn_beforeEmp.Size = new System.Drawing.Size(102, 25);
            this.btn_beforeEmp.TabIndex = 16;
            this.btn_beforeEmp.Text = "<-이전사원";
            this.btn_beforeEmp.Click += new System.EventHandler(this.btn_beforeEmp_Click);
            // 
            // btn_nextEmp
            // 
            this.btn_nextEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_nextEmp.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_nextEmp.Appearance.Options.UseFont = true;
            this.btn_nextEmp.Location = new System.Drawing.Point(687, 587);
            this.btn_nextEmp.Name = "btn_nextEmp";
            this.btn_nextEmp.Size = new System.Drawing.Size(106, 25);
            this.btn_nextEmp.TabIndex = 17;
            this.btn_nextEmp.Text = "다음사원->";
            this.btn_nextEmp.Click += new System.EventHandler(this.btn_nextEmp_Click);
            // 
            // lbl_Total
            // 
            this.lbl_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Total.Appearance.Font = new System.Drawing.Font("굴림", 12F);
            this.lbl_Total.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Total.Location = new System.Drawing.Point(106, 591);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(98, 16);
            this.lbl_Total.TabIndex = 15;
            this.lbl_Total.Text = "123,123,123원";
            // 
            // lbl_price_recv
            // 
            this.lbl_price_recv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_price_recv.Appearance.Font = new System.Drawing.Font("굴림", 12F);
            this.lbl_price_recv.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbl_price_recv.Location = new System.Drawing.Point(345, 591);
            this.lbl_price_recv.Name = "lbl_price_recv";
            this.lbl_price_recv.Size = new System.Drawing.Size(98, 16);
            this.lbl_price_recv.TabIndex = 16;
            this.lbl_price_recv.Text = "123,123,123원";
            // 
            // btn_save
            // 
            this.btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_save.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_save.Appearance.Options.UseFont = true;
            this.btn_save.Location = new System.Drawing.Point(824, 587);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 25);
            this.btn_save.TabIndex = 19;
            this.btn_save.Text = "저장";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_init
            // 
            this.btn_init.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_init.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_init.Appearance.Options.UseFont = true;
            this.btn_init.Location = new System.Drawing.Point(464, 587);
            this.btn_init.Name = "btn_init";
            this.btn_init.Size = new System.Drawing.Size(88, 25);
            this.btn_init.TabIndex = 20;
            this.btn_init.Text = "입력초기화";
            this.btn_init.Click += new System.EventHandler(this.btn_init_Click);
            // 
            // btn_benefitAdd
            // 
            this.btn_benefitAdd.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_benefitAdd.Appearance.Options.UseFont = true;
            this.btn_benefitAdd.Location = new System.Drawing.Point(261, 289);
            this.btn_benefitAdd.Name = "btn_benefitAdd";
            this.btn_benefitAdd.Size = new System.Drawing.Size(75, 25);
            this.btn_benefitAdd.TabIndex = 21;
            this.btn_benefitAdd.Text = "추가";
            this.btn_benefitAdd.Click += new System.EventHandler(this.btn_benefitAdd_Click);
            // 
            // btn_benefitDel
            // 
            this.btn_benefitDel.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_benefitDel.Appearance.Options.UseFont = true;
            this.btn_benefitDel.Location = new System.Drawing.Point(423, 289);
            this.btn_benefitDel.Name = "btn_benefitDel";
            this.btn_benefitDel.Size = new System.Drawing.Size(75, 25);
            this.btn_benefitDel.TabIndex = 22;
            this.btn_benefitDel.Text = "삭제";
            this.btn_benefitDel.Click += new System.EventHandler(this.btn_benefitDel_Click);
            // 
            // btn_EditEmpInfo
            // 
            this.btn_EditEmpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_EditEmpInfo.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_EditEmpInfo.Appearance.Options.UseFont = true;
            this.btn_EditEmpInfo.Location = new System.Drawing.Point(703, 1);
            this.btn_EditEmpInfo.Name = "btn_EditEmpInfo";
            this.btn_EditEmpInfo.Size = new System.Drawing.Size(134, 25);
            this.btn_EditEmpInfo.TabIndex = 23;
            this.btn_EditEmpInfo.Text = "사원정보 수정";
            this.btn_EditEmpInfo.Click += new System.EventHandler(this.btn_EditEmpInfo_Click);
            // 
            // btn_deductDel
            // 
            this.btn_deductDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_deductDel.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_deductDel.Appearance.Options.UseFont = true;
            this.btn_deductDel.Location = new System.Drawing.Point(902, 289);
            this.btn_deductDel.Name = "btn_deductDel";
            this.btn_deductDel.Size = new System.Drawing.Size(75, 25);
            this.btn_deductDel.TabIndex = 25;
            this.btn_deductDel.Text = "삭제";
            this.btn_deductDel.Click += new System.EventHandler(this.btn_deductDel_Click);
            // 
            // btn_deductAdd
            // 
            this.btn_deductAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_deductAdd.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_deductAdd.Appearance.Options.UseFont = true;
            this.btn_deductAdd.Location = new System.Drawing.Point(740, 289);
            this.btn_deductAdd.Name = "btn_deductAdd";
            this.btn_deductAdd.Size = new System.Drawing.Size(75, 25);
            this.btn_deductAdd.TabIndex = 24;
            this.btn_deductAdd.Text = "추가";
            this.btn_deductAdd.Click += new System.EventHandler(this.btn_deductAdd_Click);
            // 
            // btn_benefitMod
            // 
            this.btn_benefitMod.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_benefitMod.Appearance.Options.UseFont = true;
            this.btn_benefitMod.Location = new System.Drawing.Point(342, 289);
            this.btn_benefitMod.Name = "btn_benefitMod";
            this.btn_benefitMod.Size = new System.Drawing.Size(75, 25);
            this.btn_benefitMod.TabIndex = 22;
            this.btn_benefitMod.Text = "수정";
            this.btn_benefitMod.Click += new System.EventHandler(this.btn_benefitMod_Click);
            // 
            // btn_deductMod
            // 
            this.btn_deductMod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_deductMod.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_deductMod.Appearance.Options.UseFont = true;
            this.btn_deductMod.Location = new System.Drawing.Point(821, 289);
            this.btn_deductMod.Name = "btn_deductMod";
            this.btn_deductMod.Size = new System.Drawing.Size(75, 25);
            this.btn_deductMod.TabIndex = 26;
            this.btn_deductMod.Text = "수정";
            this.btn_deductMod.Click += new System.EventHandler(this.btn_deductMod_Click);
            // 
            // lbl_uname
            // 
            this.lbl_uname.Appearance.Font = new System.Drawing.Font("굴림", 11F);
            this.lbl_uname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_uname.Location = new System.Drawing.Point(8, 4);
            this.lbl_uname.Name = "lbl_uname";
            this.lbl_uname.Size = new System.Drawing.Size(63, 22);
            this.lbl_uname.TabIndex = 27;
            this.lbl_uname.Text = "사원명 : ";
            // 
            // lbl_EmpName
            // 
            this.lbl_EmpName.Appearance.Font = new System.Drawing.Font("굴림", 11F);
            this.lbl_EmpName.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbl_EmpName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_EmpName.Location = new System.Drawing.Point(73, 5);
            this.lbl_EmpName.Name = "lbl_EmpName";
            this.lbl_EmpName.Size = new System.Drawing.Size(157, 22);
            this.lbl_EmpName.TabIndex = 28;
            this.lbl_EmpName.Text = "사원명";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.f_amount_max);
            this.panelControl1.Controls.Add(this.lbl_f_amount_max_deno);
            this.panelControl1.Controls.Add(this.lbl_f_amount);
            this.panelControl1.Controls.Add(this.lbl_price_basic);
            this.panelControl1.Controls.Add(this.lbl_f_price);
            this.panelControl1.Controls.Add(this.lbl_uname);
            this.panelControl1.Controls.Add(this.lbl_EmpName);
            this.panelControl1.Controls.Add(this.f_price);
            this.panelControl1.Controls.Add(this.f_amount);
            this.panelControl1.Controls.Add(this.price_basic);
            this.panelControl1.Location = new System.Drawing.Point(14, 257);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(966, 32);
            this.panelControl1.TabIndex = 29;
            // 
            // f_amount_max
            // 
            this.f_amount_max.CausesValidation = false;
            this.f_amount_max.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_amount_max.Location = new System.Drawing.Point(866, 6);
            this.f_amount_max.Name = "f_amount_max";
            this.f_amount_max.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.f_amount_max.Properties.Appearance.Options.UseFont = true;
            this.f_amount_max.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.f_amount_max.Properties.DisplayFormat.FormatString = "n0";
            this.f_amount_max.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_amount_max.Properties.EditFormat.FormatString = "n0";
            this.f_amount_max.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_amount_max.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.f_amount_max.Properties.Mask.EditMask = "##.##";
            this.f_amount_max.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.f_amount_max.Properties.NullText = "미입력";
            this.f_amount_max.Size = new System.Drawing.Size(55, 18);
            this.f_amount_max.TabIndex = 36;
            this.f_amount_max.EditValueChanged += new System.EventHandler(this.f_amount_max_EditValueChanged);
            // 
            // lbl_f_amount_max_deno
            // 
            this.lbl_f_amount_max_deno.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_f_amount_max_deno.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_f_amount_max_deno.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_f_amount_max_deno.Location = new System.Drawing.Point(848, 5);
            this.lbl_f_amount_max_deno.Name = "lbl_f_amount_max_deno";
            this.lbl_f_amount_max_deno.Size = new System.Drawing.Size(12, 22);
            this.lbl_f_amount_max_deno.TabIndex = 35;
            this.lbl_f_amount_max_deno.Text = "/";
            // 
            // lbl_f_amount
            // 
            this.lbl_f_amount.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_f_amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_f_amount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_f_amount.Location = new System.Drawing.Point(653, 4);
            this.lbl_f_amount.Name = "lbl_f_amount";
            this.lbl_f_amount.Size = new System.Drawing.Size(86, 22);
            this.lbl_f_amount.TabIndex = 31;
            this.lbl_f_amount.Text = "분모 : ";
            // 
            // lbl_price_basic
            // 
            this.lbl_price_basic.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_price_basic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_price_basic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_price_basic.Location = new System.Drawing.Point(248, 6);
            this.lbl_price_basic.Name = "lbl_price_basic";
            this.lbl_price_basic.Size = new System.Drawing.Size(83, 22);
            this.lbl_price_basic.TabIndex = 29;
            this.lbl_price_basic.Text = "기본급 : ";
            // 
            // lbl_f_price
            // 
            this.lbl_f_price.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_f_price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_f_price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_f_price.Location = new System.Drawing.Point(468, 5);
            this.lbl_f_price.Name = "lbl_f_price";
            this.lbl_f_price.Size = new System.Drawing.Size(70, 22);
            this.lbl_f_price.TabIndex = 30;
            this.lbl_f_price.Text = "연봉 : ";
            // 
            // f_price
            // 
            this.f_price.CausesValidation = false;
            this.f_price.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_price.Location = new System.Drawing.Point(544, 6);
            this.f_price.Name = "f_price";
            this.f_price.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.f_price.Properties.Appearance.Options.UseFont = true;
            this.f_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.f_price.Properties.DisplayFormat.FormatString = "n0";
            this.f_price.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_price.Properties.EditFormat.FormatString = "n0";
            this.f_price.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_price.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.f_price.Properties.Mask.EditMask = "n0";
            this.f_price.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.f_price.Properties.NullText = "미입력";
            this.f_price.Size = new System.Drawing.Size(100, 18);
            this.f_price.TabIndex = 33;
            this.f_price.EditValueChanged += new System.EventHandler(this.f_price_EditValueChanged);
            // 
            // f_amount
            // 
            this.f_amount.CausesValidation = false;
            this.f_amount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_amount.Location = new System.Drawing.Point(745, 6);
            this.f_amount.Name = "f_amount";
            this.f_amount.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.f_amount.Properties.Appearance.Options.UseFont = true;
            this.f_amount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.f_amount.Properties.DisplayFormat.FormatString = "n0";
            this.f_amount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_amount.Properties.EditFormat.FormatString = "n0";
            this.f_amount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_amount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.f_amount.Properties.Mask.EditMask = "###.##";
            this.f_amount.Properties.MaxValue = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.f_amount.Properties.NullText = "미입력";
            this.f_amount.Size = new System.Drawing.Size(100, 18);
            this.f_amount.TabIndex = 34;
            this.f_amount.EditValueChanged += new System.EventHandler(this.f_amount_EditValueChanged);
            // 
            // price_basic
            // 
            this.price_basic.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.price_basic.Location = new System.Drawing.Point(337, 7);
            this.price_basic.Name = "price_basic";
            this.price_basic.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.price_basic.Properties.Appearance.Options.UseFont = true;
            this.price_basic.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.price_basic.Properties.DisplayFormat.FormatString = "n0";
            this.price_basic.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.price_basic.Properties.EditFormat.FormatString = "n0";
            this.price_basic.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.price_basic.Properties.EditValueChangedDelay = 1000;
            this.price_basic.Properties.Mask.EditMask = "n0";
            this.price_basic.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.price_basic.Properties.NullText = "미입력";
            this.price_basic.Size = new System.Drawing.Size(100, 18);
            this.price_basic.TabIndex = 32;
            this.price_basic.EditValueChanged += new System.EventHandler(this.price_basic_EditValueChanged);
            this.price_basic.Validating += new System.ComponentModel.CancelEventHandler(this.price_basic_Validating);
            // 
            // btn_EditMemo
            // 
            this.btn_EditMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_EditMemo.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_EditMemo.Appearance.Options.UseFont = true;
            this.btn_EditMemo.Checked = true;
            this.btn_EditMemo.Location = new System.Drawing.Point(844, 1);
            this.btn_EditMemo.Name = "btn_EditMemo";
            this.btn_EditMemo.Size = new System.Drawing.Size(133, 25);
            this.btn_EditMemo.TabIndex = 3;
            this.btn_EditMemo.Text = "사원 메모(미입력)";
            this.btn_EditMemo.Click += new System.EventHandler(this.btn_EditMemo_Click_1);
            // 
            // panel_memo
            // 
            this.panel_memo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_memo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel_memo.Appearance.Options.UseBackColor = true;
            this.panel_memo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_memo.Controls.Add(this.btn_Memo_cancel);
            this.panel_memo.Controls.Add(this.xtraTabControl1);
            this.panel_memo.Controls.Add(this.btn_Memo_confirm);
            this.panel_memo.Location = new System.Drawing.Point(150, 100);
            this.panel_memo.Name = "panel_memo";
            this.panel_memo.Size = new System.Drawing.Size(694, 148);
            this.panel_memo.TabIndex = 3;
            this.panel_memo.Visible = false;
            // 
            // btn_Memo_cancel
            // 
            this.btn_Memo_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Memo_cancel.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_Memo_cancel.Appearance.Options.UseFont = true;
            this.btn_Memo_cancel.Location = new System.Drawing.Point(612, 116);
            this.btn_Memo_cancel.Name = "btn_Memo_cancel";
            this.btn_Memo_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Memo_cancel.TabIndex = 2;
            this.btn_Memo_cancel.Text = "취소";
            this.btn_Memo_cancel.Click += new System.EventHandler(this.btn_Memo_cancel_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("굴림", 9F);
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderActive.Font = new System.Drawing.Font("굴림", 9F);
            this.xtraTabControl1.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("굴림", 9F);
            this.xtraTabControl1.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("굴림", 9F);
            this.xtraTabControl1.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.PageClient.Font = new System.Drawing.Font("굴림", 9F);
            this.xtraTabControl1.AppearancePage.PageClient.Options.UseFont = true;
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl1.Font = new System.Drawing.Font("굴림", 10F);
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(690, 108);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.txt_memo_admin);
            this.xtraTabPage1.Font = new System.Drawing.Font("굴림", 10F);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(688, 76);
            this.xtraTabPage1.Text = "메모(급여명세서 미출력)";
            // 
            // txt_memo_admin
            // 
            this.txt_memo_admin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_memo_admin.Location = new System.Drawing.Point(0, 0);
            this.txt_memo_admin.Name = "txt_memo_admin";
            this.txt_memo_admin.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.txt_memo_admin.Properties.Appearance.Options.UseFont = true;
            this.txt_memo_admin.Properties.MaxLength = 200;
            this.txt_memo_admin.Size = new System.Drawing.Size(688, 76);
            this.txt_memo_admin.TabIndex = 3;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.txt_memo);
            this.xtraTabPage2.Font = new System.Drawing.Font("굴림", 10F);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(688, 76);
            this.xtraTabPage2.Text = "사원메모(급여명세서 출력)";
            // 
            // txt_memo
            // 
            this.txt_memo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_memo.Location = new System.Drawing.Point(0, 0);
            this.txt_memo.Name = "txt_memo";
            this.txt_memo.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.txt_memo.Properties.Appearance.Options.UseFont = true;
            this.txt_memo.Properties.MaxLength = 200;
            this.txt_memo.Size = new System.Drawing.Size(688, 76);
            this.txt_memo.TabIndex = 0;
            // 
            // btn_Memo_confirm
            // 
            this.btn_Memo_confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Memo_confirm.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_Memo_confirm.Appearance.Options.UseFont = true;
            this.btn_Memo_confirm.Location = new System.Drawing.Point(528, 116);
            this.btn_Memo_confirm.Name = "btn_Memo_confirm";
            this.btn_Memo_confirm.Size = new System.Drawing.Size(75, 25);
            this.btn_Memo_confirm.TabIndex = 1;
            this.btn_Memo_confirm.Text = "확인";
            this.btn_Memo_confirm.Click += new System.EventHandler(this.btn_Memo_confirm_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(907, 587);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 30;
            this.btn_close.Text = "닫기";
            // 
            // INPUTEmpSalaryAdd
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 621);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.panel_memo);
            this.Controls.Add(this.btn_EditMemo);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btn_deductMod);
            this.Controls.Add(this.btn_deductAdd);
            this.Controls.Add(this.btn_benefitMod);
            this.Controls.Add(this.btn_deductDel);
            this.Controls.Add(this.btn_benefitAdd);
            this.Controls.Add(this.lbl_price_recv);
            this.Controls.Add(this.lbl_Total);
            this.Controls.Add(this.btn_EditEmpInfo);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btn_benefitDel);
            this.Controls.Add(this.btn_init);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.grp_deduct);
            this.Controls.Add(this.grp_benefit);
            this.Controls.Add(this.btn_nextEmp);
            this.Controls.Add(this.btn_beforeEmp);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTEmpSalaryAdd";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "2014년 12월 급여계획등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTEmpSalaryAdd_FormClosing);
            this.Load += new System.EventHandler(this.EmpSalary_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INPUTEmpSalaryAdd_KeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.EmpSalary_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.grp_benefit)).EndInit();
            this.grp_benefit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBenefits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBenefitList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_deduct)).EndInit();
            this.grp_deduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeductList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCERTNOEFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChildView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_amount_max.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_price.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.price_basic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_memo)).EndInit();
            this.panel_memo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_memo_admin.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_memo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grp_benefit;
        private DevExpress.XtraGrid.GridControl gridBenefits;
        private DevExpress.XtraGrid.Views.Grid.GridView gridBenefitList;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitName;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitisDeductable;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl grp_deduct;
        private DevExpress.XtraGrid.GridControl gridDeduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gridDeductList;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductName;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductPercentage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btn_beforeEmp;
        private DevExpress.XtraEditors.SimpleButton btn_nextEmp;
        private DevExpress.XtraGrid.GridControl gridUserList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridChildView;
        private DevExpress.XtraGrid.Columns.GridColumn columnChild_CERT_NM;
        private DevExpress.XtraGrid.Columns.GridColumn columnChild_CERT_NUM;
        private DevExpress.XtraGrid.Columns.GridColumn columnChild_CERT_RENEW_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn columnChild_CERT_EFF_TERM;
        private DevExpress.XtraGrid.Columns.GridColumn columnChild_CERT_NO_EFF;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkCERTNOEFF;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_IDX;
        private DevExpress.XtraGrid.Views.Grid.GridView gridMainView;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_KIND;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_NM;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_NUM;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_ORG_NM;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_ISSUE_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_EFF_TERM;
        private DevExpress.XtraGrid.Columns.GridColumn columnCERT_EXPIRE_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn columnINPUT_DATE;
        private DevExpress.XtraGrid.Columns.GridColumn columnLAND_SYNCDATE;
        private DevExpress.XtraGrid.Columns.GridColumn columnVESSEL_SYNCDATE;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LabelControl lbl_price_recv;
        private DevExpress.XtraEditors.LabelControl lbl_Total;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_init;
        private DevExpress.XtraEditors.SimpleButton btn_benefitAdd;
        private DevExpress.XtraEditors.SimpleButton btn_benefitDel;
        private DevExpress.XtraEditors.SimpleButton btn_EditEmpInfo;
        private DevExpress.XtraEditors.SimpleButton btn_deductDel;
        private DevExpress.XtraEditors.SimpleButton btn_deductAdd;
        private DevExpress.XtraEditors.SimpleButton btn_benefitMod;
        private DevExpress.XtraEditors.SimpleButton btn_deductMod;
        private DevExpress.XtraEditors.LabelControl lbl_uname;
        private DevExpress.XtraEditors.LabelControl lbl_EmpName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_f_amount;
        private DevExpress.XtraEditors.LabelControl lbl_price_basic;
        private DevExpress.XtraEditors.LabelControl lbl_f_price;
        private DevExpress.XtraEditors.SpinEdit f_price;
        private DevExpress.XtraEditors.SpinEdit f_amount;
        private DevExpress.XtraEditors.SpinEdit price_basic;
        private DevExpress.XtraEditors.CheckButton btn_EditMemo;
        private DevExpress.XtraEditors.PanelControl panel_memo;
        private DevExpress.XtraEditors.MemoEdit txt_memo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.SimpleButton btn_Memo_cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Memo_confirm;
        private DevExpress.XtraEditors.SpinEdit f_amount_max;
        private DevExpress.XtraEditors.LabelControl lbl_f_amount_max_deno;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.MemoEdit txt_memo_admin;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    }
}
