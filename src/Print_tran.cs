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
        /// The pages setting_basic drew, shown in the preview.
        /// </summary>
        private System.Collections.Generic.List<Image> pages = new System.Collections.Generic.List<Image>();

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
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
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
        /// Sets the layout (거래명세서 or 거래명세서2), the statement data and the statement number,
        /// and draws the pages for the preview. The preview pages are drawn here, not through the
        /// printer, so that they show where no printer is installed.
        /// </summary>
        public void setting_basic(string name, DataSet data, string user_info)
        {
            type = name;
            ds_print = data;
            this.user_info = user_info ?? "";
            Text = name;
            try
            {
                panelPages.Controls.Clear();
                foreach (Image old in pages) old.Dispose();
                pages.Clear();
                int count = page_count();
                for (page = 0; page < count; page++)
                {
                    // A4 at 100 dpi.
                    Bitmap bmp = new Bitmap(827, 1169);
                    bmp.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        tran_print(g);
                    }
                    pages.Add(bmp);
                    panelPages.Controls.Add(new PictureBox { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(10) });
                }
                page = 0;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Prints the statement: with dialog true the printer is chosen first, otherwise it goes to
        /// the default printer at once (INPUTTRADE's print without preview, clsTran).
        /// </summary>
        public void Print_go(bool dialog)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                XtraMessageBox.Show("설치된 프린터가 없습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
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

        /// <summary>
        /// The page being drawn: the 번호 of the statement lines (DataSet_input puts each line's
        /// page there).
        /// </summary>
        private int page = 0;

        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            page = 0;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            tran_print(e.Graphics);
            page++;
            e.HasMorePages = page < page_count();
        }

        private int page_count()
        {
            int count = 1;
            if (ds_print != null && ds_print.Tables.Contains("datas"))
                foreach (DataRow dr in ds_print.Tables["datas"].Rows)
                {
                    int n;
                    if (int.TryParse(dr["번호"].ToString(), out n) && n + 1 > count) count = n + 1;
                }
            return count;
        }

        private string value(string table, string column)
        {
            if (ds_print == null || !ds_print.Tables.Contains(table) || ds_print.Tables[table].Rows.Count == 0 || !ds_print.Tables[table].Columns.Contains(column))
                return "";
            return ds_print.Tables[table].Rows[0][column].ToString().Trim();
        }

        /// <summary>
        /// Draws the statement of ds_print in the layout type: supplier and customer, the product
        /// lines, the totals and the balance. 거래명세서 puts two copies on a page (for the
        /// customer and for the supplier), 거래명세서2 one copy with the long list.
        /// </summary>
        private void tran_print(Graphics g)
        {
            if (ds_print == null) return;
            // Millimetres through a scale of the device pixels (libgdiplus leaves text unscaled
            // under GraphicsUnit.Millimeter), with the fonts in the same world units.
            g.PageUnit = GraphicsUnit.Pixel;
            g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
            float left = 10 + margin_left, top = 5 + margin_top;
            if (type == "거래명세서2")
                draw_copy(g, left, top, 287, "(공급받는자 보관용)");
            else
            {
                draw_copy(g, left, top, 138, "(공급받는자 보관용)");
                using (Pen dash = new Pen(Color.Gray, 0.2f))
                {
                    dash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawLine(dash, left, top + 143, left + 190, top + 143);
                }
                draw_copy(g, left, top + 148, 138, "(공급자 보관용)");
            }
        }

        private void draw_copy(Graphics g, float x, float y, float height, string copy)
        {
            const float width = 190;
            using (Font title = new Font("굴림", 16F * 25.4f / 72, FontStyle.Bold, GraphicsUnit.World))
            using (Font font = new Font("굴림", 8F * 25.4f / 72, FontStyle.Regular, GraphicsUnit.World))
            using (Font small = new Font("굴림", 7F * 25.4f / 72, FontStyle.Regular, GraphicsUnit.World))
            using (Pen pen = new Pen(Color.Black, 0.2f))
            using (Pen bold = new Pen(Color.Black, 0.4f))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                StringFormat near = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                StringFormat far = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };

                // Title, date, number and page.
                g.DrawString("거 래 명 세 서", title, Brushes.Black, new RectangleF(x, y, width, 9), center);
                g.DrawString(copy, small, Brushes.Black, new RectangleF(x, y + 8, width, 4), center);
                string number = user_info != "" ? user_info : value("other", "tran_number");
                g.DrawString(value("other", "year") + "년 " + value("other", "month") + "월 " + value("other", "day") + "일", font, Brushes.Black, new RectangleF(x, y + 9, 60, 4), near);
                g.DrawString((number != "" ? "No. " + number + "   " : "") + (page + 1) + " / " + page_count(), font, Brushes.Black, new RectangleF(x + width - 70, y + 9, 70, 4), far);

                // Supplier on the left, customer on the right.
                float py = y + 14, ph = 5.5f;
                string[] captions = { "등록번호", "상    호", "주    소", "업    태", "전    화" };
                string[] side = { "s", "c" };
                for (int k = 0; k < 2; k++)
                {
                    float bx = x + k * width / 2;
                    g.DrawRectangle(bold, bx, py, width / 2, ph * 5);
                    g.DrawLine(pen, bx + 6, py, bx + 6, py + ph * 5);
                    g.DrawString(k == 0 ? "공\n급\n자" : "공\n급\n받\n는\n자", small, Brushes.Black, new RectangleF(bx, py, 6, ph * 5), center);
                    string[] values = {
                        value("users", side[k] + "number"),
                        value("users", side[k] + "names") + (value("users", side[k] + "name") != "" ? "  (성명) " + value("users", side[k] + "name") : ""),
                        value("users", side[k] + "address"),
                        value("users", side[k] + "option1") + (value("users", side[k] + "option2") != "" ? "  (종목) " + value("users", side[k] + "option2") : ""),
                        value("users", side[k] + "phone") + (k == 0 && value("users", "sfax") != "" ? "  (팩스) " + value("users", "sfax") : "") };
                    for (int i = 0; i < 5; i++)
                    {
                        float ry = py + i * ph;
                        if (i > 0) g.DrawLine(pen, bx + 6, ry, bx + width / 2, ry);
                        g.DrawLine(pen, bx + 20, ry, bx + 20, ry + ph);
                        g.DrawString(captions[i], small, Brushes.Black, new RectangleF(bx + 6, ry, 14, ph), center);
                        g.DrawString(values[i], font, Brushes.Black, new RectangleF(bx + 21, ry, width / 2 - 22, ph), near);
                    }
                }

                // The lines of this page.
                string[] heads = { "No", "품    목", "규 격", "단위", "수 량", "단 가", "공급가액", "세 액", "비 고" };
                string[] fields = { "numbers", "상품명", "규격", "단위", "수량", "단가", "공급가액", "세액", "메모" };
                float[] widths = { 8, 52, 24, 10, 16, 20, 24, 18, 18 };
                float ty = py + ph * 5 + 2, hh = 5;
                DataRow[] lines = ds_print.Tables.Contains("datas") ? ds_print.Tables["datas"].Select("번호 = '" + page + "'") : new DataRow[0];
                float foot = 12, rh = Math.Min(5.5f, (y + height - foot - ty - hh) / Math.Max(lines.Length, 1));
                g.DrawRectangle(bold, x, ty, width, hh + rh * Math.Max(lines.Length, 1));
                g.DrawLine(pen, x, ty + hh, x + width, ty + hh);
                float cx = x;
                for (int c = 0; c < heads.Length; c++)
                {
                    if (c > 0) g.DrawLine(pen, cx, ty, cx, ty + hh + rh * Math.Max(lines.Length, 1));
                    g.DrawString(heads[c], font, Brushes.Black, new RectangleF(cx, ty, widths[c], hh), center);
                    cx += widths[c];
                }
                for (int r = 0; r < lines.Length; r++)
                {
                    float ry = ty + hh + r * rh;
                    if (r > 0) g.DrawLine(pen, x, ry, x + width, ry);
                    cx = x;
                    // A line without a product carries a memo (in 제품코드) or a fee over the row.
                    bool memo = lines[r]["상품명"].ToString() == "" && lines[r]["제품코드"].ToString().Trim() != "";
                    for (int c = 0; c < heads.Length; c++)
                    {
                        string text = memo ? (c == 1 ? lines[r]["제품코드"].ToString() : "") : lines[r][fields[c]].ToString();
                        if (c == 0 && (lines[r]["상품명"].ToString() == "" || text == "0")) text = "";
                        RectangleF cell = new RectangleF(cx + 0.5f, ry, (memo && c == 1 ? width - widths[0] : widths[c]) - 1, rh);
                        g.DrawString(text, font, Brushes.Black, cell, c >= 4 && c <= 7 ? far : c == 0 ? center : near);
                        cx += widths[c];
                    }
                }

                // Page totals, balances and the employee.
                float fy = ty + hh + rh * Math.Max(lines.Length, 1) + 1;
                string supply = "", tax = "", total = "";
                if (ds_print.Tables.Contains("tran_sub"))
                    foreach (DataRow sub in ds_print.Tables["tran_sub"].Select("sub_num = '" + page + "'"))
                    {
                        supply = sub["all_supply"].ToString();
                        tax = sub["all_tax"].ToString();
                        total = sub["all_total"].ToString();
                    }
                if (page + 1 == page_count() && supply == "")
                {
                    supply = value("datas1", "sum_supply");
                    tax = value("datas1", "sum_tex");
                }
                string line1 = "공급가액 : " + supply + "    세액 : " + (value("other", "tax_check") == "false" ? "" : tax) + (total != "" ? "    합계 : " + total : "");
                g.DrawString(line1, font, Brushes.Black, new RectangleF(x, fy, width, 5), near);
                string line2 = "";
                if (value("other", "tran_bremain") != "") line2 += "전잔액 : " + value("other", "tran_bremain") + "    ";
                if (value("other", "tran_remain") != "") line2 += "현잔액 : " + value("other", "tran_remain") + "    ";
                if (user != "") line2 += "담당 : " + user;
                g.DrawString(line2, font, Brushes.Black, new RectangleF(x, fy + 5, width, 5), near);
                g.DrawString("인수자 :                (인)", font, Brushes.Black, new RectangleF(x, fy + 5, width, 5), far);
            }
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
        private System.Windows.Forms.FlowLayoutPanel panelPages;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (doc != null) doc.Dispose();
                foreach (Image image in pages) image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.panelPages = new System.Windows.Forms.FlowLayoutPanel();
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
            this.panelTop.Size = new System.Drawing.Size(880, 36);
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
            // panelPages
            // 
            this.panelPages.AutoScroll = true;
            this.panelPages.BackColor = System.Drawing.Color.Gray;
            this.panelPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPages.Location = new System.Drawing.Point(0, 36);
            this.panelPages.Name = "panelPages";
            this.panelPages.Size = new System.Drawing.Size(880, 704);
            this.panelPages.TabIndex = 1;
            this.panelPages.WrapContents = false;
            // 
            // Print_tran
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(880, 740);
            this.Controls.Add(this.panelPages);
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
