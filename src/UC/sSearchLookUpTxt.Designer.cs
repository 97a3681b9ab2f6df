namespace selvalin.UC
{
    partial class sSearchLookUpTxt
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

        private void InitializeComponent()
        {
            this.grdLookuptxt = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btn_clear = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdLookuptxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLookuptxt
            // 
            this.grdLookuptxt.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdLookuptxt.EditValue = "";
            this.grdLookuptxt.Location = new System.Drawing.Point(0, 0);
            this.grdLookuptxt.Margin = new System.Windows.Forms.Padding(0);
            this.grdLookuptxt.Name = "grdLookuptxt";
            this.grdLookuptxt.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.grdLookuptxt.Properties.Appearance.Options.UseFont = true;
            this.grdLookuptxt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.grdLookuptxt.Properties.NullText = "검색";
            this.grdLookuptxt.Properties.NullValuePromptShowForEmptyValue = true;
            this.grdLookuptxt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.grdLookuptxt.Properties.View = this.gridLookUpEdit1View;
            this.grdLookuptxt.Size = new System.Drawing.Size(168, 18);
            this.grdLookuptxt.TabIndex = 0;
            this.grdLookuptxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdLookuptxt_KeyPress);
            this.grdLookuptxt.Leave += new System.EventHandler(this.grdLookuptxt_Leave);
            this.grdLookuptxt.Resize += new System.EventHandler(this.grdLookuptxt_Resize);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // btn_clear
            // 
            this.btn_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_clear.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_clear.Appearance.Options.UseFont = true;
            this.btn_clear.Location = new System.Drawing.Point(168, 0);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(20, 20);
            this.btn_clear.TabIndex = 1;
            this.btn_clear.TabStop = false;
            this.btn_clear.Text = "X";
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // sSearchLookUpTxt
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.grdLookuptxt);
            this.LookAndFeel.SkinName = "VS2010";
            this.Name = "sSearchLookUpTxt";
            this.Size = new System.Drawing.Size(188, 44);
            this.Load += new System.EventHandler(this.sSearchLookUpTxt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdLookuptxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GridLookUpEdit grdLookuptxt;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.SimpleButton btn_clear;
    }
}
