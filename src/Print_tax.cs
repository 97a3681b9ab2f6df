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
    /// The tax invoice print window (REGISTER_TAX's 인쇄). Print_tax_new.cs holds its printing
    /// (Print_go) and its page handler (doc_PrintPage); this part holds the window, its fields and
    /// the setting of the document, which setting_basic receives with the invoice data.
    /// </summary>
    public partial class Print_tax : DevExpress.XtraEditors.XtraForm
    {
        private MAIN Main;

        /// <summary>
        /// The invoice data built by REGISTER_TAX: tables other (date and number), checklist, users
        /// (both parties) and datas1 (amounts and the four item lines).
        /// </summary>
        private DataSet ds_print;

        /// <summary>
        /// The form to draw: 세금계산서, 세금계산서2, 세금계산서3, 세금계산서_spd or 세금계산서_money.
        /// </summary>
        private string type = "";

        /// <summary>
        /// 매출 or 매입 when the form name given to setting_basic ends with it, else "".
        /// </summary>
        private string tax_direction = "";

        private PrintDocument doc;

        /// <summary>
        /// The page's Graphics while doc_PrintPage runs; null otherwise.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// True from Print_go's dialog until the job ends; false while the preview is drawn.
        /// </summary>
        private bool is_printing = false;

        /// <summary>
        /// The print section of probe.xml (colors, tax_margin_top, tax_margin_left, ...).
        /// </summary>
        private DataTable dt_config;

        /// <summary>
        /// The tax invoice offsets of probe.xml, in millimetres.
        /// </summary>
        private float tax_margin_top = 0;
        private float tax_margin_left = 0;

        /// <summary>
        /// The offsets of the page being drawn, in millimetres.
        /// </summary>
        private float mar_t = 0;
        private float mar_l = 0;

        // The buyer's copy is drawn in blue and the supplier's in red; thin lines 0.2 mm, frames
        // 0.5 mm. With colour off doc_PrintPage makes them all black.
        private Pen pn_blue = new Pen(Color.Blue, 0.2f);
        private Pen pn2_blue = new Pen(Color.Blue, 0.5f);
        private Pen pn_red = new Pen(Color.Red, 0.2f);
        private Pen pn2_red = new Pen(Color.Red, 0.5f);
        private Brush br = Brushes.Black;
        private Brush br_blue = Brushes.Blue;
        private Brush br_red = Brushes.Red;

        public Print_tax(MAIN Main)
        {
            InitializeComponent();
            this.Main = Main;
            doc = new PrintDocument();
            doc.DocumentName = "세금계산서";
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            dt_config = load_print_config();
            if (dt_config.Rows.Count > 0)
            {
                tax_margin_top = to_float(dt_config, "tax_margin_top");
                tax_margin_left = to_float(dt_config, "tax_margin_left");
            }
        }

        /// <summary>
        /// Reads the print section of probe.xml. A missing file or section gives a one-row table with
        /// colour on, so doc_PrintPage always finds Rows[0]["colors"].
        /// </summary>
        private static DataTable load_print_config()
        {
            DataTable print = null;
            try
            {
                DataSet probe = new DataSet("probe");
                probe.ReadXml(Application.StartupPath + "\\probe.xml");
                if (probe.Tables.Contains("print")) print = probe.Tables["print"];
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            if (print == null) print = new DataTable("print");
            if (!print.Columns.Contains("colors")) print.Columns.Add("colors");
            if (print.Rows.Count == 0)
            {
                DataRow dr = print.NewRow();
                dr["colors"] = "True";
                print.Rows.Add(dr);
            }
            return print;
        }

        private static float to_float(DataTable dt, string column)
        {
            float value;
            if (!dt.Columns.Contains(column)) return 0;
            return float.TryParse(dt.Rows[0][column].ToString(), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// Sets the form to draw and its data. name is 세금계산서, 세금계산서2 or 세금계산서3, optionally
        /// followed by _매출 or _매입; the preview shows the pages when they can be drawn.
        /// </summary>
        public void setting_basic(string name, DataSet data)
        {
            ds_print = data;
            type = name;
            tax_direction = "";
            if (name.EndsWith("_매출") || name.EndsWith("_매입"))
            {
                type = name.Substring(0, name.Length - 3);
                tax_direction = name.Substring(name.Length - 2);
            }
            Text = tax_direction == "" ? type : type + " (" + tax_direction + ")";
            preview_pages();
        }

        /// <summary>
        /// Draws the pages once before the preview shows them, so a page that cannot be drawn is
        /// reported once here and not again on every repaint of the preview.
        /// </summary>
        private void preview_pages()
        {
            PrintController old = doc.PrintController;
            try
            {
                is_printing = false;
                doc.PrintController = new PreviewPrintController();
                doc.Print();
                doc.PrintController = old;
                previewTax.Document = doc;
            }
            catch (Exception ex)
            {
                doc.PrintController = old;
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Draws the standard tax invoice (세금계산서, 세금계산서2) on one page: the supplier's copy
        /// and the buyer's copy.
        /// </summary>
        private void tax_print(Graphics g)
        {
            throw new NotImplementedException("세금계산서(tax invoices): 세금계산서 양식 그리기");
        }

        /// <summary>
        /// Draws the 세금계산서3 form (tax_option 3).
        /// </summary>
        private void tax_3_print(Graphics g)
        {
            throw new NotImplementedException("세금계산서(tax invoices): 세금계산서3 양식 그리기");
        }

        /// <summary>
        /// Draws the 세금계산서_spd form (the second form choice of the tax form setting).
        /// </summary>
        private void tax_spd_print(Graphics g)
        {
            throw new NotImplementedException("세금계산서(tax invoices): 세금계산서_spd 양식 그리기");
        }

        /// <summary>
        /// Draws the 세금계산서_money form (the third form choice of the tax form setting).
        /// </summary>
        private void tax_money_print(Graphics g)
        {
            throw new NotImplementedException("세금계산서(tax invoices): 세금계산서_money 양식 그리기");
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            try
            {
                if (Print_go())
                    Close();
            }
            catch (Exception ex)
            {
                is_printing = false;
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Print_tax_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton Button_print;
        private DevExpress.XtraEditors.SimpleButton Button_exit;
        private System.Windows.Forms.PrintPreviewControl previewTax;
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
            this.previewTax = new System.Windows.Forms.PrintPreviewControl();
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
            // previewTax
            // 
            this.previewTax.AutoZoom = true;
            this.previewTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewTax.Location = new System.Drawing.Point(0, 36);
            this.previewTax.Name = "previewTax";
            this.previewTax.Size = new System.Drawing.Size(820, 704);
            this.previewTax.TabIndex = 1;
            // 
            // Print_tax
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(820, 740);
            this.Controls.Add(this.previewTax);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "Print_tax";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "세금계산서";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Print_tax_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
