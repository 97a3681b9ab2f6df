namespace selvalin
{
    partial class frmSearchItem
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
            this.btn_all_search = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Link_relation = new System.Windows.Forms.LinkLabel();
            this.Label_state = new DevExpress.XtraEditors.LabelControl();
            this.btn_search = new DevExpress.XtraEditors.SimpleButton();
            this.Listview_result = new System.Windows.Forms.ListView();
            this.txt_search = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Context_relation = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.chk_dstandard = new System.Windows.Forms.CheckBox();
            this.chk_standard = new System.Windows.Forms.CheckBox();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.chk_barcode = new System.Windows.Forms.CheckBox();
            this.chk_pname = new System.Windows.Forms.CheckBox();
            this.chk_pcode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt_search.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_all_search
            // 
            this.btn_all_search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_all_search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_all_search.Appearance.Options.UseFont = true;
            this.btn_all_search.Location = new System.Drawing.Point(341, 30);
            this.btn_all_search.Name = "btn_all_search";
            this.btn_all_search.Size = new System.Drawing.Size(75, 22);
            this.btn_all_search.TabIndex = 39;
            this.btn_all_search.Text = "전체검색";
            this.btn_all_search.Click += new System.EventHandler(this.btn_all_search_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Location = new System.Drawing.Point(341, 291);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.TabIndex = 42;
            this.btn_ok.Text = "확  인";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // Link_relation
            // 
            this.Link_relation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Link_relation.Font = new System.Drawing.Font("굴림", 9F);
            this.Link_relation.Location = new System.Drawing.Point(8, 293);
            this.Link_relation.Name = "Link_relation";
            this.Link_relation.Size = new System.Drawing.Size(72, 15);
            this.Link_relation.TabIndex = 41;
            this.Link_relation.TabStop = true;
            this.Link_relation.Text = "관련항목>>";
            this.Link_relation.Click += new System.EventHandler(this.Link_relation_Click);
            // 
            // Label_state
            // 
            this.Label_state.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_state.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Label_state.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Label_state.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.Label_state.Location = new System.Drawing.Point(200, 293);
            this.Label_state.Name = "Label_state";
            this.Label_state.Size = new System.Drawing.Size(123, 15);
            this.Label_state.TabIndex = 40;
            // 
            // btn_search
            // 
            this.btn_search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_search.Appearance.Options.UseFont = true;
            this.btn_search.Location = new System.Drawing.Point(260, 30);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 22);
            this.btn_search.TabIndex = 38;
            this.btn_search.Text = "검 색";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // Listview_result
            // 
            this.Listview_result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Listview_result.Font = new System.Drawing.Font("굴림", 9F);
            this.Listview_result.FullRowSelect = true;
            this.Listview_result.GridLines = true;
            this.Listview_result.HideSelection = false;
            this.Listview_result.Location = new System.Drawing.Point(8, 58);
            this.Listview_result.Name = "Listview_result";
            this.Listview_result.Size = new System.Drawing.Size(408, 227);
            this.Listview_result.TabIndex = 37;
            this.Listview_result.UseCompatibleStateImageBehavior = false;
            this.Listview_result.View = System.Windows.Forms.View.Details;
            this.Listview_result.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Listview_result_ColumnClick);
            this.Listview_result.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.Listview_result_DrawColumnHeader);
            this.Listview_result.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.Listview_result_DrawItem);
            this.Listview_result.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.Listview_result_DrawSubItem);
            this.Listview_result.SelectedIndexChanged += new System.EventHandler(this.Listview_result_SelectedIndexChanged);
            // 
            // txt_search
            // 
            this.txt_search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_search.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txt_search.Location = new System.Drawing.Point(71, 32);
            this.txt_search.Name = "txt_search";
            this.txt_search.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_search.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.txt_search.Properties.Appearance.Options.UseBackColor = true;
            this.txt_search.Properties.Appearance.Options.UseFont = true;
            this.txt_search.Properties.MaxLength = 30;
            this.txt_search.Size = new System.Drawing.Size(174, 18);
            this.txt_search.TabIndex = 36;
            this.txt_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyUp);
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label1.Location = new System.Drawing.Point(8, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "검색어:";
            // 
            // Context_relation
            // 
            this.Context_relation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "신규업체등록";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "선택업체정보수정";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "매출처원장_A";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "매입처원장";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // chk_dstandard
            // 
            this.chk_dstandard.Checked = true;
            this.chk_dstandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_dstandard.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_dstandard.Location = new System.Drawing.Point(299, 8);
            this.chk_dstandard.Name = "chk_dstandard";
            this.chk_dstandard.Size = new System.Drawing.Size(72, 18);
            this.chk_dstandard.TabIndex = 48;
            this.chk_dstandard.Text = "상세규격";
            this.chk_dstandard.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // chk_standard
            // 
            this.chk_standard.Checked = true;
            this.chk_standard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_standard.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_standard.Location = new System.Drawing.Point(248, 8);
            this.chk_standard.Name = "chk_standard";
            this.chk_standard.Size = new System.Drawing.Size(48, 18);
            this.chk_standard.TabIndex = 47;
            this.chk_standard.Text = "규격";
            this.chk_standard.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label2.Location = new System.Drawing.Point(8, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "검색옵션:";
            // 
            // chk_barcode
            // 
            this.chk_barcode.Checked = true;
            this.chk_barcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_barcode.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_barcode.Location = new System.Drawing.Point(185, 8);
            this.chk_barcode.Name = "chk_barcode";
            this.chk_barcode.Size = new System.Drawing.Size(60, 18);
            this.chk_barcode.TabIndex = 45;
            this.chk_barcode.Text = "바코드";
            this.chk_barcode.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // chk_pname
            // 
            this.chk_pname.Checked = true;
            this.chk_pname.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_pname.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_pname.Location = new System.Drawing.Point(122, 8);
            this.chk_pname.Name = "chk_pname";
            this.chk_pname.Size = new System.Drawing.Size(60, 18);
            this.chk_pname.TabIndex = 44;
            this.chk_pname.Text = "상품명";
            this.chk_pname.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // chk_pcode
            // 
            this.chk_pcode.Checked = true;
            this.chk_pcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_pcode.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_pcode.Location = new System.Drawing.Point(71, 8);
            this.chk_pcode.Name = "chk_pcode";
            this.chk_pcode.Size = new System.Drawing.Size(48, 18);
            this.chk_pcode.TabIndex = 43;
            this.chk_pcode.Text = "코드";
            this.chk_pcode.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // frmSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 325);
            this.Controls.Add(this.chk_dstandard);
            this.Controls.Add(this.chk_standard);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chk_barcode);
            this.Controls.Add(this.chk_pname);
            this.Controls.Add(this.chk_pcode);
            this.Controls.Add(this.btn_all_search);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.Link_relation);
            this.Controls.Add(this.Label_state);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.Listview_result);
            this.Controls.Add(this.txt_search);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "검색";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchItem_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchItem_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSearchItem_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.txt_search.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btn_all_search;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
        private System.Windows.Forms.LinkLabel Link_relation;
        private DevExpress.XtraEditors.LabelControl Label_state;
        private DevExpress.XtraEditors.SimpleButton btn_search;
        private System.Windows.Forms.ListView Listview_result;
        private DevExpress.XtraEditors.TextEdit txt_search;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.ContextMenu Context_relation;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.CheckBox chk_dstandard;
        private System.Windows.Forms.CheckBox chk_standard;
        private DevExpress.XtraEditors.LabelControl label2;
        private System.Windows.Forms.CheckBox chk_barcode;
        private System.Windows.Forms.CheckBox chk_pname;
        private System.Windows.Forms.CheckBox chk_pcode;
    }
}
