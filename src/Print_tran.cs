#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// The trade statement (거래명세서) print of a sales slip: INPUTTRADE shows it as a preview or
    /// prints it at once after a save, clsTran prints it for a slip of the daily list.
    /// </summary>
    public class Print_tran : DevExpress.XtraEditors.XtraForm
    {
        private MAIN Main;

        /// <summary>
        /// The statement data that INPUTTRADE's or clsTran's DataSet_input builds.
        /// </summary>
        private DataSet ds_print;

        /// <summary>
        /// 거래명세서 or 거래명세서2 (the second layout).
        /// </summary>
        private string type = "";

        /// <summary>
        /// The third argument of setting_basic: the statement number from DBCONN.tran_check or the
        /// slip's tran_number.
        /// </summary>
        private string user_info = "";

        /// <summary>
        /// The employee in charge printed on the statement.
        /// </summary>
        public string user = "";

        private PrintDocument doc;

        /// <summary>
        /// The statement offsets of probe.xml (margin_top, margin_left), in millimetres.
        /// </summary>
        private float margin_top = 0;
        private float margin_left = 0;

        public Print_tran(MAIN Main)
        {
            InitializeComponent();
            this.Main = Main;
            doc = new PrintDocument();
            doc.DocumentName = "거래명세서";
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            try
            {
                DataSet probe = new DataSet("probe");
                probe.ReadXml(Application.StartupPath + "\\probe.xml");
                if (probe.Tables.Contains("print") && probe.Tables["print"].Rows.Count > 0)
                {
                    DataRow dr = probe.Tables["print"].Rows[0];
                    if (dr.Table.Columns.Contains("margin_top")) float.TryParse(dr["margin_top"].ToString(), out margin_top);
                    if (dr.Table.Columns.Contains("margin_left")) float.TryParse(dr["margin_left"].ToString(), out margin_left);
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the layout (거래명세서 or 거래명세서2), the statement data and the statement number;
        /// the preview shows the pages when they can be drawn.
        /// </summary>
        public void setting_basic(string name, DataSet data, string user_info)
        {
            type = name;
            ds_print = data;
            this.user_info = user_info;
            Text = name;
            PrintController old = doc.PrintController;
            try
            {
                // The pages are drawn once before the preview shows them, so a page that cannot be
                // drawn is reported here once and not on every repaint of the preview.
                doc.PrintController = new PreviewPrintController();
                doc.Print();
                doc.PrintController = old;
                previewTran.Document = doc;
            }
            catch (Exception ex)
            {
                doc.PrintController = old;
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Prints the statement: with dialog true the printer is chosen first, otherwise it goes to
        /// the default printer at once (INPUTTRADE's print without preview, clsTran).
        /// </summary>
        public void Print_go(bool dialog)
        {
            if (dialog)
            {
                using (PrintDialog printDlg = new PrintDialog())
                {
                    printDlg.Document = doc;
                    if (printDlg.ShowDialog() != DialogResult.OK)
                        return;
                    doc.PrinterSettings = printDlg.PrinterSettings;
                }
            }
            doc.PrintController = new StandardPrintController();
            doc.Print();
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            tran_print(e.Graphics);
        }

        /// <summary>
        /// Draws the statement of ds_print in the layout type: supplier and customer, the product
        /// lines, the totals and the balance.
        /// </summary>
        private void tran_print(Graphics g)
        {
            throw new NotImplementedException("전표(slips): 거래명세서 양식 그리기");
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            try
            {
                Print_go(true);
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Print_tran_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton Button_print;
        private DevExpress.XtraEditors.SimpleButton Button_exit;
        private System.Windows.Forms.PrintPreviewControl previewTran;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (doc != null) doc.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.previewTran = new System.Windows.Forms.PrintPreviewControl();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.Button_print);
            this.panelTop.Controls.Add(this.Button_exit);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(820, 36);
            this.panelTop.TabIndex = 0;
            // 
            // Button_print
            // 
            this.Button_print.Location = new System.Drawing.Point(6, 6);
            this.Button_print.Name = "Button_print";
            this.Button_print.Size = new System.Drawing.Size(75, 25);
            this.Button_print.TabIndex = 0;
            this.Button_print.Text = "인 쇄";
            this.Button_print.Click += new System.EventHandler(this.Button_print_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(87, 6);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 1;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // previewTran
            // 
            this.previewTran.AutoZoom = true;
            this.previewTran.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewTran.Location = new System.Drawing.Point(0, 36);
            this.previewTran.Name = "previewTran";
            this.previewTran.Size = new System.Drawing.Size(820, 704);
            this.previewTran.TabIndex = 1;
            // 
            // Print_tran
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(820, 740);
            this.Controls.Add(this.previewTran);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "Print_tran";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "거래명세서";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Print_tran_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
