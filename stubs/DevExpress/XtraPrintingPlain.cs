// Stand-in for the DevExpress UI suite (XtraPrinting part, the plain renderer behind it): a printed document is
// lines of text. This file lays the lines out on pages, paints them (preview, printer, image) and writes them as
// a small PDF. Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>What a document says, before it is cut into pages.</summary>
    internal sealed class PlainContent
    {
        public readonly List<string> HeaderParts = new List<string>();   // page header: left, middle, right
        public readonly List<string> FooterParts = new List<string>();   // page footer: left, middle, right
        public readonly List<string> PageTop = new List<string>();       // on top of every page
        public readonly List<string> PageBottom = new List<string>();    // at the bottom of every page
        public readonly List<string> First = new List<string>();         // first page only, before the body
        public readonly List<string> Body = new List<string>();

        public bool IsEmpty
        {
            get
            {
                return !HeaderParts.Concat(FooterParts).Concat(PageTop).Concat(PageBottom).Concat(First).Concat(Body)
                    .Any(s => !string.IsNullOrWhiteSpace(s));
            }
        }
    }

    /// <summary>A document cut into pages. Sizes are in points.</summary>
    internal sealed class PlainLayout
    {
        public float Width, Height, Left, Top, Right, Bottom, FontSize, Leading;
        public bool IsEmpty;
        public readonly List<List<string>> Pages = new List<List<string>>();    // lines from the top
        public readonly List<List<string>> Footers = new List<List<string>>();  // lines at the bottom

        public static PlainLayout Paginate(PlainContent c, XtraPageSettings s)
        {
            var l = new PlainLayout();
            SizeF paper = PaperSize(s.PaperKind);
            l.Width = s.Landscape ? paper.Height : paper.Width;
            l.Height = s.Landscape ? paper.Width : paper.Height;
            l.Left = Math.Max(0, s.LeftMargin) * 0.72f;
            l.Right = Math.Max(0, s.RightMargin) * 0.72f;
            l.Top = Math.Max(0, s.TopMargin) * 0.72f;
            l.Bottom = Math.Max(0, s.BottomMargin) * 0.72f;
            l.IsEmpty = c.IsEmpty;

            var body = new List<string>();
            foreach (string line in c.First.Concat(c.Body)) body.AddRange(PlainText.SplitLines(line));
            var pageTop = c.PageTop.SelectMany(PlainText.SplitLines).ToList();
            var pageBottom = c.PageBottom.SelectMany(PlainText.SplitLines).ToList();

            int width = 60;
            foreach (string line in body.Concat(pageTop).Concat(pageBottom)) width = Math.Max(width, PlainText.DisplayWidth(line));
            List<string> sampleHead = PlainText.ComposeParts(c.HeaderParts, width, 99, 99);
            List<string> sampleFoot = PlainText.ComposeParts(c.FooterParts, width, 99, 99);

            float em = 1;
            foreach (string line in body.Concat(pageTop).Concat(pageBottom).Concat(sampleHead).Concat(sampleFoot))
                em = Math.Max(em, PlainText.EmWidth(line));
            float availW = Math.Max(10, l.Width - l.Left - l.Right);
            float availH = Math.Max(10, l.Height - l.Top - l.Bottom);
            l.FontSize = Math.Max(4f, Math.Min(10f, availW / em));
            l.Leading = l.FontSize * 1.25f;
            int lines = Math.Max(1, (int)Math.Floor(availH / l.Leading));
            int perPage = Math.Max(1, lines - sampleHead.Count - pageTop.Count - sampleFoot.Count - pageBottom.Count);

            var chunks = new List<List<string>>();
            for (int i = 0; i < body.Count; i += perPage)
                chunks.Add(body.GetRange(i, Math.Min(perPage, body.Count - i)));
            if (chunks.Count == 0) chunks.Add(new List<string>());

            int n = chunks.Count;
            for (int p = 0; p < n; p++)
            {
                var top = new List<string>();
                top.AddRange(PlainText.ComposeParts(c.HeaderParts, width, p + 1, n));
                top.AddRange(pageTop);
                top.AddRange(chunks[p]);
                var bottom = new List<string>(pageBottom);
                bottom.AddRange(PlainText.ComposeParts(c.FooterParts, width, p + 1, n));
                l.Pages.Add(top);
                l.Footers.Add(bottom);
            }
            return l;
        }

        private static SizeF PaperSize(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.Letter: return new SizeF(612, 792);
                case PaperKind.Legal: return new SizeF(612, 1008);
                case PaperKind.A3: return new SizeF(842, 1191);
                case PaperKind.A5: return new SizeF(420, 595);
                case PaperKind.B5: return new SizeF(516, 729);
                default: return new SizeF(595, 842);   // A4
            }
        }
    }

    /// <summary>Text helpers: widths, page header parts, RTF to text, a control's printable text.</summary>
    internal static class PlainText
    {
        public static bool IsWide(char c)
        {
            return c >= 0x1100 && (c <= 0x115F || c >= 0x2E80) && !(c >= 0xFF61 && c <= 0xFFDC);
        }

        public static int DisplayWidth(string s)
        {
            int w = 0;
            foreach (char c in s ?? "") w += IsWide(c) ? 2 : 1;
            return w;
        }

        public static float EmWidth(string s)
        {
            float w = 0;
            foreach (char c in s ?? "") w += c < 128 ? 0.6f : 1f;
            return w;
        }

        public static IEnumerable<string> SplitLines(string s)
        {
            return (s ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Replace("\t", "    ").Split('\n');
        }

        public static string PadRight(string s, int width)
        {
            s = s ?? "";
            int w = DisplayWidth(s);
            return w >= width ? s : s + new string(' ', width - w);
        }

        public static string Substitute(string s, int page, int pages)
        {
            DateTime now = DateTime.Now;
            s = (s ?? "")
                .Replace("[Page # of Pages #]", page + " / " + pages)
                .Replace("[Page #]", page.ToString())
                .Replace("[Pages #]", pages.ToString())
                .Replace("[Date Printed]", now.ToString("yyyy-MM-dd"))
                .Replace("[Time Printed]", now.ToString("HH:mm"))
                .Replace("[User Name]", Environment.UserName);
            return Regex.Replace(s, @"\s*\[Image \d+\]", "");
        }

        /// <summary>Lays the left / middle / right parts of a page header or footer out on lines of the given width.</summary>
        public static List<string> ComposeParts(List<string> parts, int width, int page, int pages)
        {
            var result = new List<string>();
            if (parts == null || parts.Count == 0) return result;
            var split = parts.Select(p => SplitLines(Substitute(p, page, pages)).ToList()).ToList();
            int count = split.Max(p => p.Count);
            for (int k = 0; k < count; k++)
            {
                Func<int, string> part = i => i < split.Count && k < split[i].Count ? split[i][k].Trim() : "";
                string left = part(0), middle = "", right = "";
                if (split.Count == 2) right = part(1);
                else if (split.Count >= 3)
                {
                    middle = part(1);
                    right = string.Join("  ", Enumerable.Range(2, split.Count - 2).Select(part).Where(t => t.Length > 0));
                }
                string line = left;
                if (middle.Length > 0)
                {
                    int pos = Math.Max((width - DisplayWidth(middle)) / 2, line.Length > 0 ? DisplayWidth(line) + 2 : 0);
                    line = PadRight(line, pos) + middle;
                }
                if (right.Length > 0)
                {
                    int pos = Math.Max(width - DisplayWidth(right), line.Length > 0 ? DisplayWidth(line) + 2 : 0);
                    line = PadRight(line, pos) + right;
                }
                result.Add(line);
            }
            if (result.All(string.IsNullOrWhiteSpace)) result.Clear();
            return result;
        }

        /// <summary>The plain text of an RTF string (paragraphs become lines).</summary>
        public static string RtfToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return "";
            if (!rtf.TrimStart().StartsWith("{\\rtf")) return rtf;
            var sb = new StringBuilder();
            var bytes = new List<byte>();
            var skip = new Stack<bool>();
            bool skipping = false;
            int codePage = 949, uc = 1, ucPending = 0;
            bool mono = rtf.Contains("{\\*\\generator Mono RichTextBox;}");
            Action flush = () =>
            {
                if (bytes.Count == 0) return;
                Encoding enc;
                try { enc = Encoding.GetEncoding(codePage); } catch { enc = Encoding.Default; }
                sb.Append(enc.GetString(bytes.ToArray()));
                bytes.Clear();
            };
            Action<string> emit = t => { if (!skipping) { flush(); sb.Append(t); } };
            string[] destinations = { "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header", "footer", "generator", "listtable", "listoverridetable", "rsidtbl", "themedata", "latentstyles", "datastore", "xmlnstbl" };
            int i = 0;
            while (i < rtf.Length)
            {
                char ch = rtf[i];
                if (ch == '{') { skip.Push(skipping); i++; continue; }
                if (ch == '}') { flush(); skipping = skip.Count > 0 ? skip.Pop() : false; i++; continue; }
                if (ch == '\r' || ch == '\n') { i++; continue; }
                if (ch != '\\')
                {
                    if (ucPending > 0) { ucPending--; i++; continue; }
                    emit(ch.ToString()); i++; continue;
                }
                i++;
                if (i >= rtf.Length) break;
                char next = rtf[i];
                int code;
                // Mono's RichTextBox writes a character past ASCII as \' and its code in hex (Korean takes four digits),
                // not as RTF's bytes of the code page: such a code is read as the character.
                if (next == '\'' && mono && i + 4 < rtf.Length && int.TryParse(rtf.Substring(i + 1, 4), NumberStyles.HexNumber, null, out code)
                    && code >= 0x1000)
                {
                    emit(((char)code).ToString());
                    i += 5; continue;
                }
                if (next == '\'')
                {
                    byte b;
                    if (i + 2 < rtf.Length && byte.TryParse(rtf.Substring(i + 1, 2), NumberStyles.HexNumber, null, out b))
                    {
                        if (ucPending > 0) ucPending--;
                        else if (!skipping) bytes.Add(b);
                    }
                    i += 3; continue;
                }
                if (!char.IsLetter(next))
                {
                    if (next == '*') skipping = true;
                    else if (next == '\\' || next == '{' || next == '}') emit(next.ToString());
                    else if (next == '~') emit(" ");
                    i++; continue;
                }
                int start = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(start, i - start);
                int pstart = i;
                if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                int param;
                bool hasParam = int.TryParse(rtf.Substring(pstart, i - pstart), out param);
                if (i < rtf.Length && rtf[i] == ' ') i++;
                if (Array.IndexOf(destinations, word) >= 0) { skipping = true; continue; }
                switch (word)
                {
                    case "par": case "line": emit("\n"); break;
                    case "tab": emit("\t"); break;
                    case "ansicpg": if (hasParam) codePage = param; break;
                    case "uc": if (hasParam) uc = param; break;
                    case "u":
                        if (hasParam) { emit(((char)(param < 0 ? param + 65536 : param)).ToString()); ucPending = uc; }
                        break;
                }
            }
            flush();
            return sb.ToString();
        }

        /// <summary>The printable text of a linked control: a grid's visible columns and rows as a table.</summary>
        public static List<string> ComponentLines(object component)
        {
            var lines = new List<string>();
            if (component == null) return lines;
            List<string> headers;
            List<List<string>> rows;
            if (TryGridView(component, out headers, out rows) || TryData(PlainReflect.Get(component, "DataSource"), out headers, out rows))
                return Table(headers, rows);
            var control = component as System.Windows.Forms.Control;
            if (control != null) lines.AddRange(SplitLines(control.Text));
            return lines;
        }

        public static List<string> Table(List<string> headers, List<List<string>> rows)
        {
            int cols = headers.Count;
            var widths = new int[cols];
            for (int j = 0; j < cols; j++)
            {
                widths[j] = DisplayWidth(headers[j]);
                foreach (var r in rows) if (j < r.Count) widths[j] = Math.Max(widths[j], DisplayWidth(r[j]));
                widths[j] = Math.Min(widths[j], 40);
            }
            Func<List<string>, string> join = cells =>
                string.Join(" | ", Enumerable.Range(0, cols).Select(j => PadRight(j < cells.Count ? cells[j] : "", widths[j]))).TrimEnd();
            var lines = new List<string> { join(headers) };
            lines.Add(new string('-', Math.Max(1, widths.Sum() + 3 * Math.Max(0, cols - 1))));
            foreach (var r in rows) lines.Add(join(r));
            return lines;
        }

        private static bool TryGridView(object grid, out List<string> headers, out List<List<string>> rows)
        {
            headers = null; rows = null;
            try
            {
                object view = PlainReflect.Get(grid, "MainView");
                if (view == null) return false;
                var columns = new List<object>();
                var visible = PlainReflect.Get(view, "VisibleColumns") as IEnumerable;
                if (visible != null) foreach (object col in visible) columns.Add(col);
                else
                {
                    var all = PlainReflect.Get(view, "Columns") as IEnumerable;
                    if (all == null) return false;
                    foreach (object col in all)
                        if (!(PlainReflect.Get(col, "Visible") is bool) || (bool)PlainReflect.Get(col, "Visible")) columns.Add(col);
                    columns = columns.OrderBy(col => PlainReflect.Get(col, "VisibleIndex") is int ? (int)PlainReflect.Get(col, "VisibleIndex") : 0).ToList();
                }
                object countObj = PlainReflect.Get(view, "RowCount");
                if (columns.Count == 0 || !(countObj is int)) return false;
                MethodInfo text = view.GetType().GetMethods().FirstOrDefault(m => m.Name == "GetRowCellDisplayText"
                    && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType == typeof(int)
                    && m.GetParameters()[1].ParameterType.IsInstanceOfType(columns[0]));
                if (text == null) return false;
                headers = columns.Select(col => Convert.ToString(PlainReflect.Get(col, "Caption") ?? "")).ToList();
                for (int j = 0; j < headers.Count; j++)
                    if (headers[j].Length == 0) headers[j] = Convert.ToString(PlainReflect.Get(columns[j], "FieldName") ?? "");
                rows = new List<List<string>>();
                for (int r = 0; r < (int)countObj; r++)
                {
                    var cells = new List<string>();
                    foreach (object col in columns)
                    {
                        string s;
                        try { s = Convert.ToString(text.Invoke(view, new object[] { r, col })); } catch { s = ""; }
                        cells.Add(s);
                    }
                    rows.Add(cells);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool TryData(object source, out List<string> headers, out List<List<string>> rows)
        {
            headers = null; rows = null;
            var ds = source as DataSet;
            if (ds != null) source = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            var table = source as DataTable;
            if (table != null) source = table.DefaultView;
            var view = source as DataView;
            if (view != null)
            {
                headers = view.Table.Columns.Cast<DataColumn>().Select(c => string.IsNullOrEmpty(c.Caption) ? c.ColumnName : c.Caption).ToList();
                rows = view.Cast<DataRowView>().Select(r => r.Row.ItemArray.Select(v => Convert.ToString(v)).ToList()).ToList();
                return true;
            }
            var list = source as IList;
            if (list != null && list.Count > 0 && list[0] != null)
            {
                var props = TypeDescriptor.GetProperties(list[0]).Cast<PropertyDescriptor>().ToList();
                headers = props.Select(p => p.DisplayName).ToList();
                rows = list.Cast<object>().Select(o => props.Select(p => o == null ? "" : Convert.ToString(p.GetValue(o))).ToList()).ToList();
                return true;
            }
            return false;
        }
    }

    internal static class PlainReflect
    {
        public static object Get(object o, string property)
        {
            if (o == null) return null;
            try
            {
                PropertyInfo p = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(x => x.Name == property && x.GetIndexParameters().Length == 0)
                    .OrderBy(x => x.DeclaringType == o.GetType() ? 0 : 1).FirstOrDefault();
                return p == null ? null : p.GetValue(o, null);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Makes an object with its parameterless constructor, or else the shortest one given nulls.</summary>
        public static T Create<T>() where T : class
        {
            ConstructorInfo ctor = typeof(T).GetConstructors().OrderBy(c => c.GetParameters().Length).FirstOrDefault();
            if (ctor == null) return null;
            object[] args = ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
            return (T)ctor.Invoke(args);
        }
    }

    /// <summary>Paints laid-out pages on a preview, a printer page or an image.</summary>
    internal static class PlainPainter
    {
        public const string FontName = "굴림체";

        /// <summary>Draws page <paramref name="index"/> with its top-left corner at (x, y), <paramref name="scale"/> pixels per point.</summary>
        public static void DrawPage(Graphics g, PlainLayout l, int index, float x, float y, float scale)
        {
            if (index < 0 || index >= l.Pages.Count) return;
            float size = Math.Max(1f, l.FontSize * scale);
            using (var font = new Font(FontName, size, GraphicsUnit.Pixel))
            using (var format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            {
                List<string> top = l.Pages[index], bottom = l.Footers[index];
                for (int i = 0; i < top.Count; i++)
                    g.DrawString(top[i], font, Brushes.Black, x + l.Left * scale, y + (l.Top + i * l.Leading) * scale, format);
                for (int j = 0; j < bottom.Count; j++)
                    g.DrawString(bottom[j], font, Brushes.Black, x + l.Left * scale,
                        y + (l.Height - l.Bottom - (bottom.Count - j) * l.Leading) * scale, format);
            }
        }

        /// <summary>Writes all pages, one under the other, into one image file.</summary>
        public static void WriteImage(string path, PlainLayout l, ImageFormat format)
        {
            float scale = 96f / 72f;
            int pages = l.Pages.Count;
            if (l.Height * scale * pages > 30000) scale = 30000f / (l.Height * pages);
            int w = Math.Max(1, (int)Math.Ceiling(l.Width * scale));
            int pageH = Math.Max(1, (int)Math.Ceiling(l.Height * scale));
            using (var bmp = new Bitmap(w, pageH * pages))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int p = 0; p < pages; p++)
                    {
                        if (p > 0) g.DrawLine(Pens.Gray, 0, p * pageH, w, p * pageH);
                        DrawPage(g, l, p, 0, p * pageH, scale);
                    }
                }
                using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Create)) bmp.Save(fs, format);
            }
        }

        public static PrintDocument CreatePrintDocument(PrintingSystemBase ps)
        {
            PlainLayout layout = ps.Layout();
            var doc = new PrintDocument();
            doc.DocumentName = string.IsNullOrEmpty(ps.PageSettings.PaperName) ? "document" : ps.PageSettings.PaperName;
            doc.DefaultPageSettings.Landscape = ps.PageSettings.Landscape;
            int page = 0;
            doc.BeginPrint += (s, e) => { page = 0; };
            doc.PrintPage += (s, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                DrawPage(e.Graphics, layout, page, 0, 0, e.Graphics.DpiX / 72f);
                page++;
                e.HasMorePages = page < layout.Pages.Count;
            };
            return doc;
        }
    }

    /// <summary>Writes laid-out pages as a PDF file: Courier for plain ASCII lines, a Korean CID font for the rest.</summary>
    internal static class PlainPdf
    {
        public static void Write(string path, PlainLayout l, PdfExportOptions options)
        {
            var objects = new List<string>();
            int pages = l.Pages.Count;
            // 1 catalog, 2 pages, 3 Courier, 4 Korean font, 5 its CID font, 6 its descriptor, 7 info, then page + content pairs
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = new StringBuilder();
            for (int p = 0; p < pages; p++) kids.Append(8 + 2 * p).Append(" 0 R ");
            objects.Add("<< /Type /Pages /Kids [" + kids.ToString().TrimEnd() + "] /Count " + pages + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            objects.Add("<< /Type /Font /Subtype /Type0 /BaseFont /HYGoThic-Medium /Encoding /UniKS-UCS2-H /DescendantFonts [5 0 R] >>");
            objects.Add("<< /Type /Font /Subtype /CIDFontType0 /BaseFont /HYGoThic-Medium /CIDSystemInfo << /Registry (Adobe) /Ordering (Korea1) /Supplement 1 >> /FontDescriptor 6 0 R /DW 1000 /W [1 95 500] >>");
            objects.Add("<< /Type /FontDescriptor /FontName /HYGoThic-Medium /Flags 6 /FontBBox [-6 -145 1003 880] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>");
            var info = new StringBuilder("<< /CreationDate (D:" + DateTime.Now.ToString("yyyyMMddHHmmss") + ")");
            if (options != null && options.DocumentOptions != null)
            {
                PdfDocumentOptions d = options.DocumentOptions;
                if (!string.IsNullOrEmpty(d.Subject)) info.Append(" /Subject ").Append(TextString(d.Subject));
                if (!string.IsNullOrEmpty(d.Author)) info.Append(" /Author ").Append(TextString(d.Author));
                if (!string.IsNullOrEmpty(d.Keywords)) info.Append(" /Keywords ").Append(TextString(d.Keywords));
            }
            info.Append(" >>");
            objects.Add(info.ToString());
            string size = l.FontSize.ToString("0.##", CultureInfo.InvariantCulture);
            for (int p = 0; p < pages; p++)
            {
                var content = new StringBuilder();
                List<string> top = l.Pages[p], bottom = l.Footers[p];
                for (int i = 0; i < top.Count; i++)
                    Line(content, top[i], size, l.Left, l.Height - l.Top - l.FontSize - i * l.Leading);
                for (int j = 0; j < bottom.Count; j++)
                    Line(content, bottom[j], size, l.Left, l.Bottom + (bottom.Count - 1 - j) * l.Leading + l.FontSize * 0.25f);
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(l.Width) + " " + N(l.Height) + "] "
                    + "/Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (9 + 2 * p) + " 0 R >>");
                string stream = content.ToString();
                objects.Add("<< /Length " + stream.Length + " >>\nstream\n" + stream + "endstream");
            }

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int k = 0; k < objects.Count; k++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(k + 1).Append(" 0 obj\n").Append(objects[k]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f\r\n");
            foreach (int off in offsets) pdf.Append(off.ToString("D10")).Append(" 00000 n\r\n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R /Info 7 0 R >>\nstartxref\n")
               .Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        private static string N(float v)
        {
            return v.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static void Line(StringBuilder content, string text, string size, float x, float y)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return;
            bool ascii = text.All(c => c < 128);
            content.Append("BT /").Append(ascii ? "F1 " : "F2 ").Append(size).Append(" Tf ")
                   .Append(N(x)).Append(' ').Append(N(y)).Append(" Td ");
            if (ascii) content.Append(Literal(text)); else content.Append(Hex(text));
            content.Append(" Tj ET\n");
        }

        private static string Literal(string s)
        {
            var sb = new StringBuilder("(");
            foreach (char c in s)
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 32 || c > 126) sb.Append(' ');
                else sb.Append(c);
            }
            return sb.Append(')').ToString();
        }

        private static string Hex(string s)
        {
            var sb = new StringBuilder("<");
            foreach (char c in s)
                sb.Append(((int)(char.IsSurrogate(c) ? '?' : c < 32 ? ' ' : c)).ToString("X4"));
            return sb.Append('>').ToString();
        }

        /// <summary>A PDF text string: plain when ASCII, else UTF-16BE with its byte order mark.</summary>
        private static string TextString(string s)
        {
            if (s.All(c => c >= 32 && c < 127)) return Literal(s);
            var sb = new StringBuilder("<FEFF");
            foreach (char c in s) sb.Append(((int)c).ToString("X4"));
            return sb.Append('>').ToString();
        }
    }

    /// <summary>The plain preview window: one page at a time, page buttons and a print button.</summary>
    internal sealed class PlainPreviewForm : Form
    {
        private readonly DevExpress.XtraPrinting.Control.PrintControl view;

        public PlainPreviewForm(PrintingSystemBase ps, string title)
        {
            Text = string.IsNullOrEmpty(title) ? "미리보기" : title;
            Size = new Size(800, 900);
            StartPosition = FormStartPosition.CenterParent;
            view = new DevExpress.XtraPrinting.Control.PrintControl { Dock = DockStyle.Fill, PrintingSystem = ps };
            var bar = new ToolStrip { Dock = DockStyle.Top };
            bar.Items.Add("처음", null, (s, e) => view.SelectFirstPage());
            bar.Items.Add("이전", null, (s, e) => view.SelectPrevPage());
            bar.Items.Add("다음", null, (s, e) => view.SelectNextPage());
            bar.Items.Add("마지막", null, (s, e) => view.SelectLastPage());
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add("인쇄", null, (s, e) => ps.PrintDlg());
            bar.Items.Add("닫기", null, (s, e) => Close());
            Controls.Add(view);
            Controls.Add(bar);
        }
    }
}
