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
    /// The tax invoice print window (REGISTER_TAX's 인쇄). Print_tax.Printing.cs holds its printing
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
        /// Draws the page once, into a picture of an A4 sheet at 100 dpi, and shows it. A page that
        /// cannot be drawn is reported here once. The picture needs no printer; printing does.
        /// </summary>
        private void preview_pages()
        {
            try
            {
                is_printing = false;
                Bitmap page = new Bitmap(827, 1169);
                page.SetResolution(100, 100);
                using (Graphics pg = Graphics.FromImage(page))
                {
                    pg.Clear(Color.White);
                    Rectangle bounds = new Rectangle(0, 0, 827, 1169);
                    doc_PrintPage(doc, new PrintPageEventArgs(pg, bounds, bounds, null));
                }
                if (previewTax.Image != null) previewTax.Image.Dispose();
                previewTax.Image = page;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Draws the standard tax invoice (세금계산서, 세금계산서2) on one page: the supplier's copy
        /// and the buyer's copy.
        /// </summary>
        private void tax_print(Graphics g)
        {
            draw_copy(g, mar_l + 10, mar_t + 10, false, "세 금 계 산 서", true, true, false);
            draw_copy(g, mar_l + 10, mar_t + 139, true, "세 금 계 산 서", true, true, false);
        }

        /// <summary>
        /// Draws the 세금계산서3 form (tax_option 3): the 계산서, which has no VAT columns.
        /// </summary>
        private void tax_3_print(Graphics g)
        {
            draw_copy(g, mar_l + 10, mar_t + 10, false, "계  산  서", false, true, false);
            draw_copy(g, mar_l + 10, mar_t + 139, true, "계  산  서", false, true, false);
        }

        /// <summary>
        /// Draws the 세금계산서_spd form: the values alone, in the places of the standard form, for
        /// paper with the form printed on it.
        /// </summary>
        private void tax_spd_print(Graphics g)
        {
            draw_copy(g, mar_l + 10, mar_t + 10, false, "", true, false, false);
            draw_copy(g, mar_l + 10, mar_t + 139, true, "", true, false, false);
        }

        /// <summary>
        /// Draws the 세금계산서_money form: the standard form with the supply and VAT written one
        /// digit to a box, after the count of blank boxes (공란수).
        /// </summary>
        private void tax_money_print(Graphics g)
        {
            draw_copy(g, mar_l + 10, mar_t + 10, false, "세 금 계 산 서", true, true, true);
            draw_copy(g, mar_l + 10, mar_t + 139, true, "세 금 계 산 서", true, true, true);
        }

        /// <summary>
        /// One copy of the form, 186 mm wide and 109 mm high, from (x, y) in millimetres: the
        /// title, supplier and buyer, date and amounts, four item lines and the totals. The
        /// supplier's copy is red and the buyer's blue; lines false leaves out the frame and the
        /// captions, digits writes the amounts a digit to a box.
        /// </summary>
        private void draw_copy(Graphics g, float x, float y, bool buyer, string title, bool with_tax, bool lines, bool digits)
        {
            Pen pn = buyer ? pn_blue : pn_red, pn2 = buyer ? pn2_blue : pn2_red;
            Brush cap = buyer ? br_blue : br_red;
            if (!lines) { pn = pn2 = null; cap = null; }
            const float W = 186;
            using (Font big = new Font("굴림", 16f, FontStyle.Bold))
            using (Font f = new Font("굴림", 8f))
            using (Font small = new Font("굴림", 6.5f))
            {
                // Title (14 mm)
                box(g, pn2, x, y, W, 109);
                box(g, pn, x, y, W, 14);
                text(g, title, big, cap, x, y, 120, 14, StringAlignment.Center);
                text(g, buyer ? "(공급받는자 보관용)" : "(공급자 보관용)", f, cap, x + 96, y, 34, 14, StringAlignment.Center);
                box(g, pn, x + 130, y, 56, 14);
                text(g, "일련번호", small, cap, x + 130, y, 16, 14, StringAlignment.Center);
                text(g, value("other", "tran_number"), f, br, x + 146, y, 40, 14, StringAlignment.Center);

                // Supplier and buyer (4 rows of 8 mm)
                float py = y + 14;
                party(g, pn, cap, f, small, x, py, "공급자", "s");
                party(g, pn, cap, f, small, x + W / 2, py, "공급받는자", "c");

                // Date, supply, VAT, note (captions 5 mm, values 8 mm)
                float dy = py + 32;
                float[] dw = with_tax ? new float[] { 36, 56, 48, 46 } : new float[] { 36, 80, 0, 70 };
                string[] dc = { "작 성", "공 급 가 액", "세 액", "비 고" };
                string date = value("other", "year") + "-" + value("other", "month") + "-" + value("other", "day");
                string blank = (11 - amount_digits(value("datas1", "sum_supply")).Length).ToString();
                string[] dv = { date, amount(value("datas1", "sum_supply")), amount(value("datas1", "sum_tex")), value("datas1", "memos") };
                float cx = x;
                for (int i = 0; i < 4; i++)
                {
                    if (dw[i] == 0) continue;
                    box(g, pn, cx, dy, dw[i], 5);
                    box(g, pn, cx, dy + 5, dw[i], 8);
                    text(g, i == 0 ? dc[0] + "  (공란수 " + blank + ")" : dc[i], small, cap, cx, dy, dw[i], 5, StringAlignment.Center);
                    if (digits && (i == 1 || i == 2))
                        digit_boxes(g, pn, f, cx, dy + 5, dw[i], amount_digits(i == 1 ? value("datas1", "sum_supply") : value("datas1", "sum_tex")));
                    else
                        text(g, dv[i], f, br, cx + 1, dy + 5, dw[i] - 2, 8, i == 1 || i == 2 ? StringAlignment.Far : StringAlignment.Center);
                    cx += dw[i];
                }

                // Item lines (caption 5 mm, four lines of 8 mm)
                float iy = dy + 13;
                float[] iw = with_tax ? new float[] { 8, 8, 52, 20, 16, 22, 24, 22 } : new float[] { 8, 8, 62, 22, 18, 24, 28, 0 };
                string[] ic = { "월", "일", "품 목", "규격", "수량", "단 가", "공급가액", "세 액" };
                string[] ik = { "month_", "day_", "product_", "", "unit_", "price_", "supply_", "tax_" };
                float rest = W - sum(iw);
                cx = x;
                for (int j = 0; j < iw.Length; j++)
                {
                    if (iw[j] == 0) continue;
                    box(g, pn, cx, iy, iw[j], 5);
                    text(g, ic[j], small, cap, cx, iy, iw[j], 5, StringAlignment.Center);
                    for (int i = 0; i < 4; i++)
                    {
                        box(g, pn, cx, iy + 5 + i * 8, iw[j], 8);
                        // A line without an item is left blank.
                        if (ik[j] == "" || value("datas1", "product_" + i) == "") continue;
                        string v = value("datas1", ik[j] + i);
                        bool number = j >= 4;
                        text(g, number ? amount(v) : v, f, br, cx + 1, iy + 5 + i * 8, iw[j] - 2, 8, number ? StringAlignment.Far : (j == 2 ? StringAlignment.Near : StringAlignment.Center));
                    }
                    cx += iw[j];
                }
                box(g, pn, cx, iy, rest, 5);
                text(g, "비고", small, cap, cx, iy, rest, 5, StringAlignment.Center);
                for (int i = 0; i < 4; i++) box(g, pn, cx, iy + 5 + i * 8, rest, 8);

                // Totals (caption 5 mm, values 8 mm) and 영수/청구
                float ty = iy + 37;
                float[] tw = { 40, 24, 24, 24, 28, 46 };
                string[] tc = { "합 계 금 액", "현 금", "수 표", "어 음", "외상미수금", "" };
                cx = x;
                for (int j = 0; j < tw.Length; j++)
                {
                    box(g, pn, cx, ty, tw[j], 5);
                    box(g, pn, cx, ty + 5, tw[j], 8);
                    text(g, tc[j], small, cap, cx, ty, tw[j], 5, StringAlignment.Center);
                    cx += tw[j];
                }
                text(g, amount(value("datas1", "tex_total")), f, br, x + 1, ty + 5, tw[0] - 2, 8, StringAlignment.Far);
                string etc = value("datas1", "etc") == "" ? "청구" : value("datas1", "etc");
                text(g, "이 금액을 " + etc + " 함", f, lines ? cap : br, x + W - tw[5], ty, tw[5], 13, StringAlignment.Center);
            }
        }

        /// <summary>
        /// One party (4 rows of 8 mm, half the width): 등록번호; 상호 and 성명; 사업장 주소; 업태 and
        /// 종목, from the users table's s* (supplier) or c* (buyer) columns.
        /// </summary>
        private void party(Graphics g, Pen pn, Brush cap, Font f, Font small, float x, float y, string label, string p)
        {
            const float w = 93, lw = 7, kw = 15;
            box(g, pn, x, y, lw, 32);
            text(g, label, small, cap, x, y, lw, 32, StringAlignment.Center, true);
            float vx = x + lw, vw = w - lw;
            string[][] rows = {
                new string[] { "등록번호", value("users", p + "number") },
                new string[] { "상 호", value("users", p + "names"), "성 명", value("users", p + "name") },
                new string[] { "사업장주소", value("users", p + "address") },
                new string[] { "업 태", value("users", p + "option1"), "종 목", value("users", p + "option2") } };
            for (int i = 0; i < rows.Length; i++)
            {
                float ry = y + i * 8;
                if (rows[i].Length == 2)
                {
                    box(g, pn, vx, ry, kw, 8);
                    box(g, pn, vx + kw, ry, vw - kw, 8);
                    text(g, rows[i][0], small, cap, vx, ry, kw, 8, StringAlignment.Center);
                    text(g, rows[i][1], f, br, vx + kw + 1, ry, vw - kw - 2, 8, i == 0 ? StringAlignment.Center : StringAlignment.Near);
                }
                else
                {
                    float half = (vw - 2 * kw) / 2;
                    box(g, pn, vx, ry, kw, 8);
                    box(g, pn, vx + kw, ry, half, 8);
                    box(g, pn, vx + kw + half, ry, kw, 8);
                    box(g, pn, vx + 2 * kw + half, ry, half, 8);
                    text(g, rows[i][0], small, cap, vx, ry, kw, 8, StringAlignment.Center);
                    text(g, rows[i][1], f, br, vx + kw + 1, ry, half - 2, 8, StringAlignment.Near);
                    text(g, rows[i][2], small, cap, vx + kw + half, ry, kw, 8, StringAlignment.Center);
                    text(g, rows[i][3], f, br, vx + 2 * kw + half + 1, ry, half - 2, 8, StringAlignment.Near);
                }
            }
        }

        /// <summary>
        /// The digits of an amount, right-aligned in eleven boxes (천억 to 일).
        /// </summary>
        private void digit_boxes(Graphics g, Pen pn, Font f, float x, float y, float w, string digits)
        {
            float bw = w / 11;
            for (int i = 0; i < 11; i++)
            {
                box(g, pn, x + i * bw, y, bw, 8);
                int k = i - (11 - digits.Length);
                if (k >= 0) text(g, digits.Substring(k, 1), f, br, x + i * bw, y, bw, 8, StringAlignment.Center);
            }
        }

        private static float sum(float[] widths)
        {
            float total = 0;
            foreach (float w in widths) total += w;
            return total;
        }

        private void box(Graphics g, Pen pn, float x, float y, float w, float h)
        {
            if (pn != null) g.DrawRectangle(pn, x, y, w, h);
        }

        /// <summary>
        /// Text in a box given in millimetres. It is drawn in pixels (the box converted with the
        /// page's resolution), which every Graphics lays out the same; vertical text is one
        /// character to a line.
        /// </summary>
        private void text(Graphics g, string s, Font f, Brush b, float x, float y, float w, float h, StringAlignment align, bool vertical = false)
        {
            if (b == null || string.IsNullOrEmpty(s)) return;
            GraphicsUnit unit = g.PageUnit;
            float kx = g.DpiX / 25.4f, ky = g.DpiY / 25.4f;
            g.PageUnit = GraphicsUnit.Pixel;
            try
            {
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = align;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.Character;
                    if (vertical) s = string.Join("\n", s.ToCharArray());
                    else sf.FormatFlags = StringFormatFlags.NoWrap;
                    g.DrawString(s, f, b, new RectangleF(x * kx, y * ky, w * kx, h * ky), sf);
                }
            }
            finally
            {
                g.PageUnit = unit;
            }
        }

        /// <summary>
        /// A value of the first row of a table of the print data; "" when it is missing.
        /// </summary>
        private string value(string table, string column)
        {
            if (ds_print == null || !ds_print.Tables.Contains(table)) return "";
            DataTable dt = ds_print.Tables[table];
            if (dt.Rows.Count == 0 || !dt.Columns.Contains(column)) return "";
            return dt.Rows[0][column].ToString();
        }

        /// <summary>
        /// An amount with thousands separators (the data comes formatted or not); other text as it is.
        /// </summary>
        private static string amount(string s)
        {
            decimal d;
            if (decimal.TryParse(s.Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d))
                return d.ToString("#,##0.##", System.Globalization.CultureInfo.InvariantCulture);
            return s;
        }

        /// <summary>
        /// The digits of a whole amount ("-" first when negative), "" for none.
        /// </summary>
        private static string amount_digits(string s)
        {
            decimal d;
            if (!decimal.TryParse(s.Replace(",", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d)) return "";
            return decimal.Truncate(d).ToString(System.Globalization.CultureInfo.InvariantCulture);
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
        private System.Windows.Forms.PictureBox previewTax;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (previewTax.Image != null) previewTax.Image.Dispose();
                if (doc != null) doc.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.previewTax = new System.Windows.Forms.PictureBox();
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
            this.previewTax.BackColor = System.Drawing.Color.Gray;
            this.previewTax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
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
