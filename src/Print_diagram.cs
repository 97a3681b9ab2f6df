#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.UI;

#endregion

namespace selvalin
{
    /// <summary>
    /// The print preview of the program: shows the document of a grid's PrintingSystem (DIAGRAM,
    /// INPUTBASIC, REGISTER_TAX, MAIN, frmSalary) or of a report (rptSalaryList,
    /// rptSalary_Personal), pages through it, prints it, saves it as PDF or Excel and sends it by fax
    /// through frmSendFaxXtra.
    /// </summary>
    public class Print_diagram : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The report shown, or null when a grid's PrintingSystem is shown.
        /// </summary>
        private XtraReport report;
        private string title;
        /// <summary>
        /// Whether the fax watermark is wanted; frmSendFaxXtra turns it on for the faxed copy only.
        /// </summary>
        private bool watermark;

        /// <summary>
        /// Previews the document of a grid: the first link of printSystem is built here.
        /// </summary>
        public Print_diagram(PrintingSystem printSystem, string title, bool watermark)
        {
            InitializeComponent();
            this.title = title;
            this.watermark = watermark;
            Text = title;
            try
            {
                if (printSystem.Links.Count > 0)
                    printSystem.Links[0].CreateDocument();
                printControlMain.PrintingSystem = printSystem;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            // The caller hands the grid to clsExcel before opening the preview.
            Button_excel.Enabled = clsExcel.Get_GridControl != null;
        }

        /// <summary>
        /// Previews a report; its document is created here.
        /// </summary>
        public Print_diagram(XtraReport report, string title, bool watermark)
        {
            InitializeComponent();
            this.report = report;
            this.title = title;
            this.watermark = watermark;
            Text = title;
            try
            {
                report.CreateDocument();
                printControlMain.PrintingSystem = report.PrintingSystem;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            // A report has no grid behind it to export.
            Button_excel.Enabled = false;
        }

        /// <summary>
        /// The print of a report window with a grid of its own (일계표, 일계표_상세, 종합손익현황,
        /// 기간별통계분석), as DIAGRAM's print_go builds it: the title and the print date at the head
        /// of each page, the period above the rows, the page count and the company at the foot; the
        /// grid goes to clsExcel for the Excel export. The preview opens beside the owner.
        /// </summary>
        internal static Print_diagram Grid(Form owner, DevExpress.XtraGrid.GridControl grid, string title, string period, DBCONN Dbconn)
        {
            PrintingSystem printSystem = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink();
            link.Component = grid;
            link.PrintingSystem = printSystem;
            using (RichTextBox rtb = new RichTextBox())
            {
                rtb.Text = period;
                link.RtfReportHeader = rtb.Rtf;
            }
            string[] comp = Dbconn.Db_Admin();
            string footer = comp[0] + ", " + comp[1];
            link.PageHeaderFooter = new PageHeaderFooter(new PageHeaderArea(new string[] { title, "", "[Date Printed]" }, new Font("굴림", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Center),
                new PageFooterArea(new string[] { "\r\n[Page # of Pages #]", "", "\r\n" + footer }, new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Far));
            clsExcel.strHeader = period;
            clsExcel.strFooter = footer;
            clsExcel.Get_GridControl = grid;
            Print_diagram preview = new Print_diagram(printSystem, title, false);
            preview.Show(owner);
            return preview;
        }

        /// <summary>
        /// Turns the fax watermark on or off and returns the preview control, whose PrintingSystem
        /// then holds the document to export. A report's document is created again; a grid's mark is
        /// added by frmSendFaxXtra to the link's footer itself.
        /// </summary>
        public PrintControl changeWatermark(bool show)
        {
            watermark = show;
            try
            {
                if (report != null)
                {
                    report.CreateDocument();
                    printControlMain.PrintingSystem = report.PrintingSystem;
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return printControlMain;
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            try
            {
                if (printControlMain.PrintingSystem != null)
                    printControlMain.PrintingSystem.PrintDlg();
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void Button_first_Click(object sender, EventArgs e)
        {
            printControlMain.SelectFirstPage();
        }

        private void Button_pre_Click(object sender, EventArgs e)
        {
            printControlMain.SelectPrevPage();
        }

        private void Button_next_Click(object sender, EventArgs e)
        {
            printControlMain.SelectNextPage();
        }

        private void Button_last_Click(object sender, EventArgs e)
        {
            printControlMain.SelectLastPage();
        }

        private void Button_pdf_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    dialog.Filter = "PDF 파일 (*.pdf)|*.pdf";
                    dialog.FileName = title;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    printControlMain.PrintingSystem.ExportToPdf(dialog.FileName);
                }
                MessageBox.Show("PDF 파일로 저장되었습니다.", "확인");
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void Button_excel_Click(object sender, EventArgs e)
        {
            // clsExcel asks for the file and reports its own failures; true means the file was written.
            // The sheet takes the page margins of this document (hundredths of an inch) in points,
            // bottom, top, left, right.
            XtraPageSettings page = printControlMain.PrintingSystem != null ? printControlMain.PrintingSystem.PageSettings : new XtraPageSettings();
            clsExcel.margin = new double[] { page.BottomMargin * 0.72, page.TopMargin * 0.72, page.LeftMargin * 0.72, page.RightMargin * 0.72 };
            if (clsExcel.Excel_Export(title))
                MessageBox.Show("엑셀 파일로 저장되었습니다.", "확인");
        }

        private void Button_fax_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmSendFaxXtra fax = new frmSendFaxXtra())
                {
                    fax.Init_PrintPreviewDoc(printControlMain.PrintingSystem, title, false, report != null);
                    // This window is the fax window's owner, so it can switch the watermark on for the
                    // faxed copy.
                    fax.ShowDialog(this);
                }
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

        private void Print_diagram_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The grid handed to clsExcel for this preview is not kept for a later export.
            clsExcel.Excel_Export_End();
        }

        private void Print_diagram_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton Button_print;
        private DevExpress.XtraEditors.SimpleButton Button_first;
        private DevExpress.XtraEditors.SimpleButton Button_pre;
        private DevExpress.XtraEditors.SimpleButton Button_next;
        private DevExpress.XtraEditors.SimpleButton Button_last;
        private DevExpress.XtraEditors.SimpleButton Button_pdf;
        private DevExpress.XtraEditors.SimpleButton Button_excel;
        private DevExpress.XtraEditors.SimpleButton Button_fax;
        private DevExpress.XtraEditors.SimpleButton Button_exit;
        private DevExpress.XtraPrinting.Control.PrintControl printControlMain;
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
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_first = new DevExpress.XtraEditors.SimpleButton();
            this.Button_pre = new DevExpress.XtraEditors.SimpleButton();
            this.Button_next = new DevExpress.XtraEditors.SimpleButton();
            this.Button_last = new DevExpress.XtraEditors.SimpleButton();
            this.Button_pdf = new DevExpress.XtraEditors.SimpleButton();
            this.Button_excel = new DevExpress.XtraEditors.SimpleButton();
            this.Button_fax = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.printControlMain = new DevExpress.XtraPrinting.Control.PrintControl();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.Button_print);
            this.panelTop.Controls.Add(this.Button_first);
            this.panelTop.Controls.Add(this.Button_pre);
            this.panelTop.Controls.Add(this.Button_next);
            this.panelTop.Controls.Add(this.Button_last);
            this.panelTop.Controls.Add(this.Button_pdf);
            this.panelTop.Controls.Add(this.Button_excel);
            this.panelTop.Controls.Add(this.Button_fax);
            this.panelTop.Controls.Add(this.Button_exit);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(900, 36);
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
            // Button_first
            // 
            this.Button_first.Location = new System.Drawing.Point(95, 6);
            this.Button_first.Name = "Button_first";
            this.Button_first.Size = new System.Drawing.Size(60, 25);
            this.Button_first.TabIndex = 1;
            this.Button_first.Text = "처 음";
            this.Button_first.Click += new System.EventHandler(this.Button_first_Click);
            // 
            // Button_pre
            // 
            this.Button_pre.Location = new System.Drawing.Point(159, 6);
            this.Button_pre.Name = "Button_pre";
            this.Button_pre.Size = new System.Drawing.Size(60, 25);
            this.Button_pre.TabIndex = 2;
            this.Button_pre.Text = "이 전";
            this.Button_pre.Click += new System.EventHandler(this.Button_pre_Click);
            // 
            // Button_next
            // 
            this.Button_next.Location = new System.Drawing.Point(223, 6);
            this.Button_next.Name = "Button_next";
            this.Button_next.Size = new System.Drawing.Size(60, 25);
            this.Button_next.TabIndex = 3;
            this.Button_next.Text = "다 음";
            this.Button_next.Click += new System.EventHandler(this.Button_next_Click);
            // 
            // Button_last
            // 
            this.Button_last.Location = new System.Drawing.Point(287, 6);
            this.Button_last.Name = "Button_last";
            this.Button_last.Size = new System.Drawing.Size(60, 25);
            this.Button_last.TabIndex = 4;
            this.Button_last.Text = "마지막";
            this.Button_last.Click += new System.EventHandler(this.Button_last_Click);
            // 
            // Button_pdf
            // 
            this.Button_pdf.Location = new System.Drawing.Point(361, 6);
            this.Button_pdf.Name = "Button_pdf";
            this.Button_pdf.Size = new System.Drawing.Size(75, 25);
            this.Button_pdf.TabIndex = 5;
            this.Button_pdf.Text = "PDF저장";
            this.Button_pdf.Click += new System.EventHandler(this.Button_pdf_Click);
            // 
            // Button_excel
            // 
            this.Button_excel.Location = new System.Drawing.Point(440, 6);
            this.Button_excel.Name = "Button_excel";
            this.Button_excel.Size = new System.Drawing.Size(75, 25);
            this.Button_excel.TabIndex = 6;
            this.Button_excel.Text = "엑셀저장";
            this.Button_excel.Click += new System.EventHandler(this.Button_excel_Click);
            // 
            // Button_fax
            // 
            this.Button_fax.Location = new System.Drawing.Point(519, 6);
            this.Button_fax.Name = "Button_fax";
            this.Button_fax.Size = new System.Drawing.Size(75, 25);
            this.Button_fax.TabIndex = 7;
            this.Button_fax.Text = "팩스전송";
            this.Button_fax.Click += new System.EventHandler(this.Button_fax_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(608, 6);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 8;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // printControlMain
            // 
            this.printControlMain.AutoZoom = true;
            this.printControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControlMain.Font = new System.Drawing.Font("굴림", 9F);
            this.printControlMain.IsMetric = true;
            this.printControlMain.Location = new System.Drawing.Point(0, 36);
            this.printControlMain.Name = "printControlMain";
            this.printControlMain.Size = new System.Drawing.Size(900, 624);
            this.printControlMain.TabIndex = 1;
            // 
            // Print_diagram
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 660);
            this.Controls.Add(this.printControlMain);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "Print_diagram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "미리보기";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Print_diagram_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Print_diagram_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
