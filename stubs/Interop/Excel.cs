// Stand-in for Microsoft.Office.Interop.Excel (the Excel COM object model). Excel is a host program
// that is not here; clsExcel.cs is its only user (elsewhere `using Excel = ...` aliases only need the
// namespace). This is a plain in-memory workbook with the members clsExcel calls: it holds the cells,
// the formats and the page setup (margins, header/footer) the code writes, and SaveAs writes them to
// the named file as tab-separated UTF-8 text, whatever the file format asked for:
//   #workbook<TAB>1                     first line
//   #sheet<TAB><name>                   one block per worksheet
//   #page<TAB><property><TAB><value>    PageSetup values, in the order set
//   #format<TAB><A1 range><TAB><property><TAB><value>   formats, in the order applied
//   #cells<TAB><row count>              then that many lines, one per sheet row from row 1,
//                                       cells tab-separated from column A
// Values are written with the invariant culture; a backslash, tab, CR or LF inside a value is
// written as \\, \t, \r or \n. Quit, Close and the other calls have no side effect beyond the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlOpenXMLWorkbook = 51,
        xlExcel8 = 56
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlExclusive = 3
    }

    public enum XlSaveConflictResolution
    {
        xlUserResolution = 1
    }

    public enum XlLineStyle
    {
        xlContinuous = 1
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    /// <summary>The program's interface (DIAGRAM.Events.cs names it in a `using` alias).</summary>
    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool DisplayAlerts { get; set; }
        string StandardFont { get; set; }
        double StandardFontSize { get; set; }
        string Version { get; }
        void Quit();
    }

    /// <summary>The Excel program: no process is started.</summary>
    public class Application : _Application
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new Workbooks(this);
            StandardFont = "";
            StandardFontSize = 11;
        }

        public Workbooks Workbooks { get { return workbooks; } }
        public bool DisplayAlerts { get; set; }
        public string StandardFont { get; set; }
        public double StandardFontSize { get; set; }

        /// <summary>Reported as a version that writes the .xlsx format (12 and above).</summary>
        public string Version { get { return "16.0"; } }

        public void Quit()
        {
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application application;
        private readonly List<Workbook> list = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>A new workbook with one empty worksheet; Template is ignored.</summary>
        public Workbook Add(object Template)
        {
            Workbook wb = new Workbook(application);
            list.Add(wb);
            return wb;
        }

        public int Count { get { return list.Count; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class Workbook
    {
        private readonly Sheets worksheets;
        private string fullName;

        internal Workbook(Application application)
        {
            Application = application;
            worksheets = new Sheets();
            worksheets.Add(new Worksheet("Sheet1"));
        }

        public Application Application { get; private set; }
        public Sheets Worksheets { get { return worksheets; } }

        /// <summary>
        /// Writes the workbook to Filename as tab-separated text (see the top of this file); the
        /// other arguments are accepted and ignored.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string path = Filename as string;
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Filename");
            Write(path);
            fullName = path;
        }

        /// <summary>Saves again to the name given to SaveAs when SaveChanges is true.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string path = Filename as string;
                if (string.IsNullOrEmpty(path)) path = fullName;
                if (!string.IsNullOrEmpty(path)) Write(path);
            }
        }

        private void Write(string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("#workbook\t1\n");
            foreach (Worksheet ws in worksheets)
                ws.Write(sb);
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> list = new List<Worksheet>();

        internal void Add(Worksheet ws)
        {
            list.Add(ws);
        }

        /// <summary>A worksheet by 1-based number or by name.</summary>
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    foreach (Worksheet ws in list)
                        if (ws.Name == name) return ws;
                    throw new ArgumentException("Index");
                }
                int i = Convert.ToInt32(Index, CultureInfo.InvariantCulture);
                if (i < 1 || i > list.Count) throw new ArgumentOutOfRangeException("Index");
                return list[i - 1];
            }
        }

        public int Count { get { return list.Count; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        internal readonly Dictionary<long, object> values = new Dictionary<long, object>();
        internal readonly List<string[]> formats = new List<string[]>();
        internal readonly List<int[]> merges = new List<int[]>();
        internal int usedRows;
        internal int usedColumns;
        private readonly PageSetup pageSetup = new PageSetup();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public PageSetup PageSetup { get { return pageSetup; } }

        /// <summary>All cells; [row, column] gives one cell (1-based).</summary>
        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Cells); } }

        /// <summary>All columns; [n, Missing] gives column n (1-based).</summary>
        public Range Columns { get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns); } }

        /// <summary>A range by A1 reference ("B3", "A1:C4", or two corner cells).</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = ToRange(Cell1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing) return first;
            Range second = ToRange(Cell2);
            return new Range(this,
                Math.Min(first.row1, second.row1), Math.Min(first.col1, second.col1),
                Math.Max(first.row2, second.row2), Math.Max(first.col2, second.col2), RangeKind.Cells);
        }

        private Range ToRange(object cell)
        {
            Range r = cell as Range;
            if (r != null) return r;
            string text = cell as string;
            if (text == null) throw new ArgumentException("Cell1");
            string[] parts = text.Replace("$", "").Split(':');
            if (parts.Length > 2) throw new ArgumentException("Cell1");
            int r1, c1, r2, c2;
            ParseCell(parts[0], out r1, out c1);
            if (parts.Length == 2) ParseCell(parts[1], out r2, out c2);
            else { r2 = r1; c2 = c1; }
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2), RangeKind.Cells);
        }

        private static void ParseCell(string text, out int row, out int col)
        {
            int i = 0;
            col = 0;
            text = text.Trim().ToUpperInvariant();
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z')
            {
                col = col * 26 + (text[i] - 'A' + 1);
                i++;
            }
            if (i == 0 || i == text.Length || !int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row)
                || row < 1 || row > MaxRows || col > MaxColumns)
                throw new ArgumentException("'" + text + "' is not a cell reference.");
        }

        internal static string ColumnName(int col)
        {
            string s = "";
            while (col > 0)
            {
                int m = (col - 1) % 26;
                s = (char)('A' + m) + s;
                col = (col - m - 1) / 26;
            }
            return s;
        }

        internal static long Key(int row, int col)
        {
            return ((long)row << 16) | (uint)col;
        }

        internal void SetCell(int row, int col, object value)
        {
            long key = Key(row, col);
            if (value == null)
            {
                values.Remove(key);
                return;
            }
            values[key] = value;
            if (row > usedRows) usedRows = row;
            if (col > usedColumns) usedColumns = col;
        }

        /// <summary>True when the cell lies in a merged area but is not its top-left cell.</summary>
        internal bool IsHiddenByMerge(int row, int col)
        {
            foreach (int[] m in merges)
            {
                if (row >= m[0] && row <= m[2] && col >= m[1] && col <= m[3] && !(row == m[0] && col == m[1]))
                    return true;
            }
            return false;
        }

        internal void Write(StringBuilder sb)
        {
            sb.Append("#sheet\t").Append(Escape(Name)).Append('\n');
            foreach (KeyValuePair<string, string> p in pageSetup.values)
                sb.Append("#page\t").Append(p.Key).Append('\t').Append(Escape(p.Value)).Append('\n');
            foreach (string[] f in formats)
                sb.Append("#format\t").Append(f[0]).Append('\t').Append(f[1]).Append('\t').Append(Escape(f[2])).Append('\n');
            sb.Append("#cells\t").Append(usedRows.ToString(CultureInfo.InvariantCulture)).Append('\n');
            for (int r = 1; r <= usedRows; r++)
            {
                for (int c = 1; c <= usedColumns; c++)
                {
                    if (c > 1) sb.Append('\t');
                    object v;
                    if (values.TryGetValue(Key(r, c), out v)) sb.Append(Escape(Text(v)));
                }
                sb.Append('\n');
            }
        }

        internal static string Text(object value)
        {
            if (value == null) return "";
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? "TRUE" : "FALSE";
            if (value is Enum) return value.ToString();
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Escape(string s)
        {
            if (s == null) return "";
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }
    }

    public class PageSetup
    {
        internal readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, object> current = new Dictionary<string, object>();

        private object Get(string name, object empty)
        {
            object v;
            return current.TryGetValue(name, out v) ? v : empty;
        }

        private void Set(string name, object value)
        {
            current[name] = value;
            values.Add(new KeyValuePair<string, string>(name, Worksheet.Text(value)));
        }

        public double TopMargin { get { return (double)Get("TopMargin", 0.0); } set { Set("TopMargin", value); } }
        public double BottomMargin { get { return (double)Get("BottomMargin", 0.0); } set { Set("BottomMargin", value); } }
        public double LeftMargin { get { return (double)Get("LeftMargin", 0.0); } set { Set("LeftMargin", value); } }
        public double RightMargin { get { return (double)Get("RightMargin", 0.0); } set { Set("RightMargin", value); } }
        public double HeaderMargin { get { return (double)Get("HeaderMargin", 0.0); } set { Set("HeaderMargin", value); } }
        public double FooterMargin { get { return (double)Get("FooterMargin", 0.0); } set { Set("FooterMargin", value); } }
        public string LeftHeader { get { return (string)Get("LeftHeader", ""); } set { Set("LeftHeader", value); } }
        public string RightHeader { get { return (string)Get("RightHeader", ""); } set { Set("RightHeader", value); } }
        public string LeftFooter { get { return (string)Get("LeftFooter", ""); } set { Set("LeftFooter", value); } }
        public string RightFooter { get { return (string)Get("RightFooter", ""); } set { Set("RightFooter", value); } }
        public string CenterFooter { get { return (string)Get("CenterFooter", ""); } set { Set("CenterFooter", value); } }
        public string PrintTitleRows { get { return (string)Get("PrintTitleRows", ""); } set { Set("PrintTitleRows", value); } }
        public object ScaleWithDocHeaderFooter { get { return Get("ScaleWithDocHeaderFooter", true); } set { Set("ScaleWithDocHeaderFooter", value); } }
    }

    internal enum RangeKind
    {
        Cells,
        Columns
    }

    /// <summary>A block of cells from (row1, col1) to (row2, col2), 1-based and inclusive.</summary>
    public class Range
    {
        internal readonly Worksheet sheet;
        internal readonly int row1, col1, row2, col2;
        private readonly RangeKind kind;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, RangeKind kind)
        {
            if (row1 < 1 || col1 < 1 || row2 > Worksheet.MaxRows || col2 > Worksheet.MaxColumns || row2 < row1 || col2 < col1)
                throw new ArgumentOutOfRangeException("range");
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
            this.kind = kind;
        }

        /// <summary>
        /// One cell, counted from this range's top-left cell; on a column collection the first
        /// index picks a whole column. Setting it sets that cell's value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).set_Value(System.Reflection.Missing.Value, value); }
        }

        private Range At(object RowIndex, object ColumnIndex)
        {
            int r = Convert.ToInt32(RowIndex, CultureInfo.InvariantCulture);
            if (kind == RangeKind.Columns && (ColumnIndex == null || ColumnIndex is System.Reflection.Missing))
            {
                int col = col1 + r - 1;
                return new Range(sheet, row1, col, row2, col, RangeKind.Cells);
            }
            int c = Convert.ToInt32(ColumnIndex, CultureInfo.InvariantCulture);
            int row = row1 + r - 1, column = col1 + c - 1;
            return new Range(sheet, row, column, row, column, RangeKind.Cells);
        }

        /// <summary>The same top-left cell with a new size.</summary>
        public Range get_Resize(object RowSize, object ColumnSize)
        {
            int rows = (RowSize == null || RowSize is System.Reflection.Missing) ? row2 - row1 + 1 : Convert.ToInt32(RowSize, CultureInfo.InvariantCulture);
            int cols = (ColumnSize == null || ColumnSize is System.Reflection.Missing) ? col2 - col1 + 1 : Convert.ToInt32(ColumnSize, CultureInfo.InvariantCulture);
            return new Range(sheet, row1, col1, row1 + rows - 1, col1 + cols - 1, RangeKind.Cells);
        }

        /// <summary>
        /// A two-dimensional array fills the range from its top-left cell (what lies outside the
        /// range is dropped); a single value goes into every cell, or only the top-left cell of a
        /// merged area.
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            Array array = value as Array;
            if (array != null && array.Rank == 2)
            {
                int lo0 = array.GetLowerBound(0), lo1 = array.GetLowerBound(1);
                int n0 = Math.Min(array.GetLength(0), row2 - row1 + 1);
                int n1 = Math.Min(array.GetLength(1), col2 - col1 + 1);
                for (int i = 0; i < n0; i++)
                    for (int j = 0; j < n1; j++)
                        sheet.SetCell(row1 + i, col1 + j, array.GetValue(lo0 + i, lo1 + j));
                return;
            }
            if (array != null && array.Rank == 1)
            {
                int lo = array.GetLowerBound(0);
                int n = Math.Min(array.GetLength(0), col2 - col1 + 1);
                for (int j = 0; j < n; j++)
                    sheet.SetCell(row1, col1 + j, array.GetValue(lo + j));
                return;
            }
            // A value given to a very large range (whole columns) is kept only over the used area.
            int lastRow = row2, lastCol = col2;
            if ((long)(row2 - row1 + 1) * (col2 - col1 + 1) > 1000000)
            {
                lastRow = Math.Min(row2, Math.Max(row1, sheet.usedRows));
                lastCol = Math.Min(col2, Math.Max(col1, sheet.usedColumns));
            }
            for (int r = row1; r <= lastRow; r++)
                for (int c = col1; c <= lastCol; c++)
                    if (!sheet.IsHiddenByMerge(r, c))
                        sheet.SetCell(r, c, value);
        }

        /// <summary>Makes the range one merged area; its value is kept in the top-left cell.</summary>
        public void Merge(object Across)
        {
            sheet.merges.Add(new int[] { row1, col1, row2, col2 });
            for (int r = row1; r <= row2; r++)
                for (int c = col1; c <= col2; c++)
                    if (r != row1 || c != col1) sheet.SetCell(r, c, null);
            Format("Merge", true);
        }

        public object ClearFormats()
        {
            Format("ClearFormats", "");
            return true;
        }

        public object RowHeight { get { return Last("RowHeight"); } set { Format("RowHeight", value); } }
        public object ColumnWidth { get { return Last("ColumnWidth"); } set { Format("ColumnWidth", value); } }
        public object NumberFormat { get { return Last("NumberFormat"); } set { Format("NumberFormat", value); } }
        public object WrapText { get { return Last("WrapText"); } set { Format("WrapText", value); } }
        public object HorizontalAlignment { get { return Last("HorizontalAlignment"); } set { Format("HorizontalAlignment", value); } }
        public Borders Borders { get { return new Borders(this); } }
        public Interior Interior { get { return new Interior(this); } }

        internal void Format(string property, object value)
        {
            sheet.formats.Add(new string[] { Address, property, Worksheet.Text(value) });
        }

        /// <summary>The text last written for this property on exactly this range, or null.</summary>
        internal object Last(string property)
        {
            string address = Address;
            for (int i = sheet.formats.Count - 1; i >= 0; i--)
            {
                string[] f = sheet.formats[i];
                if (f[0] == address && (f[1] == property || f[1] == "ClearFormats")) return f[1] == property ? f[2] : null;
            }
            return null;
        }

        private static string Cell(int row, int col)
        {
            return Worksheet.ColumnName(col) + row.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>"B3", "A1:C4", or "A:A" for whole columns.</summary>
        internal string Address
        {
            get
            {
                if (row1 == 1 && row2 == Worksheet.MaxRows)
                    return Worksheet.ColumnName(col1) + ":" + Worksheet.ColumnName(col2);
                if (row1 == row2 && col1 == col2) return Cell(row1, col1);
                return Cell(row1, col1) + ":" + Cell(row2, col2);
            }
        }
    }

    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public object LineStyle { get { return range.Last("Borders.LineStyle"); } set { range.Format("Borders.LineStyle", value); } }
        public object Color { get { return range.Last("Borders.Color"); } set { range.Format("Borders.Color", value); } }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public object Color { get { return range.Last("Interior.Color"); } set { range.Format("Interior.Color", value); } }
    }
}
