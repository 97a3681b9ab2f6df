namespace selvalin.UC
{
    partial class ucTitleLbl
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
            this.lbl_square = new DevExpress.XtraEditors.LabelControl();
            this.lbl_title = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lbl_square
            // 
            this.lbl_square.Appearance.Font = new System.Drawing.Font("굴림", 5F);
            this.lbl_square.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            this.lbl_square.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_square.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_square.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_square.Location = new System.Drawing.Point(0, 0);
            this.lbl_square.Name = "lbl_square";
            this.lbl_square.Size = new System.Drawing.Size(6, 14);
            this.lbl_square.TabIndex = 0;
            this.lbl_square.Text = "■";
            // 
            // lbl_title
            // 
            this.lbl_title.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.lbl_title.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            this.lbl_title.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_title.Location = new System.Drawing.Point(9, 0);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(185, 14);
            this.lbl_title.TabIndex = 1;
            this.lbl_title.Text = "labelControl1";
            // 
            // ucTitleLbl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lbl_square);
            this.LookAndFeel.SkinName = "VS2010";
            this.Name = "ucTitleLbl";
            this.Size = new System.Drawing.Size(200, 14);
            this.Resize += new System.EventHandler(this.ucTitleLbl_Resize);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lbl_square;
        private DevExpress.XtraEditors.LabelControl lbl_title;
    }
}
