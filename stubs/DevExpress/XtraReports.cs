// Stand-in for the DevExpress UI suite (XtraReports part): a report is bands of controls holding text. Creating
// the document walks the bands (the detail band once per data row), fills bound texts, runs the BeforePrint
// handlers and keeps the resulting lines; preview, print and export go through the plain printing system
// (XtraPrinting*.cs). Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Whether a control's own style wins over the inherited one; kept as set.</summary>
    public partial class StylePriority
    {
        public StylePriority()
        {
            UseBackColor = UseBorders = UseFont = UsePadding = UseTextAlignment = true;
        }
        public bool UseBackColor { get; set; }
        public bool UseBorders { get; set; }
        public bool UseFont { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    /// <summary>Binds a control property (usually "Text") to a data field ("table.column" or "column").</summary>
    public partial class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public partial class XRBindingCollection : Collection<XRBinding>
    {
        public void Add(string propertyName, object dataSource, string dataMember)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember));
        }

        public void Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember, formatString));
        }

        public void AddRange(XRBinding[] bindings)
        {
            if (bindings != null) foreach (XRBinding b in bindings) Add(b);
        }
    }

    public partial class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl owner;
        internal XRControlCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(XRControl[] controls)
        {
            if (controls != null) foreach (XRControl c in controls) Add(c);
        }

        protected override void InsertItem(int index, XRControl item)
        {
            base.InsertItem(index, item);
            if (item != null) item.Parent = owner;
        }

        protected override void SetItem(int index, XRControl item)
        {
            base.SetItem(index, item);
            if (item != null) item.Parent = owner;
        }
    }

    /// <summary>A typed view over a control's Controls (a table's rows, a row's cells, a report's bands).</summary>
    public partial class XRControlView<T> : IEnumerable<T> where T : XRControl
    {
        private readonly XRControlCollection items;
        internal XRControlView(XRControlCollection items) { this.items = items; }

        public int Count { get { return items.OfType<T>().Count(); } }
        public T this[int index] { get { return items.OfType<T>().ElementAt(index); } }
        public void Add(T item) { items.Add(item); }
        public void AddRange(T[] range) { if (range != null) foreach (T item in range) items.Add(item); }
        public void Remove(T item) { items.Remove(item); }
        public IEnumerator<T> GetEnumerator() { return items.OfType<T>().ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class XRTableRowCollection : XRControlView<XRTableRow>
    {
        internal XRTableRowCollection(XRControlCollection items) : base(items) { }
    }

    public partial class XRTableCellCollection : XRControlView<XRTableCell>
    {
        internal XRTableCellCollection(XRControlCollection items) : base(items) { }
    }

    public partial class BandCollection : XRControlView<Band>
    {
        internal BandCollection(XRControlCollection items) : base(items) { }
    }

    /// <summary>A report element: holds its text, style, bindings and child controls, and raises BeforePrint when printed.</summary>
    public partial class XRControl : Component
    {
        public XRControl()
        {
            Visible = true;
            WordWrap = true;
            Controls = new XRControlCollection(this);
            DataBindings = new XRBindingCollection();
            StylePriority = new StylePriority();
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool Visible { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool WordWrap { get; set; }
        public StylePriority StylePriority { get; private set; }

        public event PrintEventHandler BeforePrint;

        protected virtual void OnBeforePrint(PrintEventArgs e)
        {
            PrintEventHandler h = BeforePrint;
            if (h != null) h(this, e);
        }

        internal void RaiseBeforePrint(PrintEventArgs e)
        {
            OnBeforePrint(e);
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
    }

    public abstract partial class Band : XRControl
    {
        public float HeightF { get; set; }
    }

    public partial class TopMarginBand : Band { }
    public partial class BottomMarginBand : Band { }
    public partial class ReportHeaderBand : Band { }
    public partial class ReportFooterBand : Band { }
    public partial class DetailBand : Band { }

    public partial class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new XRTableRowCollection(Controls); }
        public XRTableRowCollection Rows { get; private set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(Controls); }
        public XRTableCellCollection Cells { get; private set; }
        public double Weight { get; set; }
    }

    public partial class XRTableCell : XRControl
    {
        public double Weight { get; set; }
    }

    /// <summary>A report: bands of controls over a data source, printed as plain text pages.</summary>
    public partial class XtraReport : XRControl, ISupportInitialize
    {
        private PrintingSystem printingSystem;
        private object currentRow;
        private int currentRowIndex = -1;

        public XtraReport()
        {
            Bands = new BandCollection(Controls);
            ExportOptions = new ExportOptions();
        }

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public BandCollection Bands { get; private set; }
        public ExportOptions ExportOptions { get; private set; }

        public PrintingSystemBase PrintingSystem
        {
            get
            {
                if (printingSystem == null)
                {
                    printingSystem = new PrintingSystem();
                    printingSystem.DocumentSource = Render;
                }
                return printingSystem;
            }
        }

        public bool Landscape
        {
            get { return PrintingSystem.PageSettings.Landscape; }
            set { PrintingSystem.PageSettings.Landscape = value; }
        }

        public PaperKind PaperKind
        {
            get { return PrintingSystem.PageSettings.PaperKind; }
            set { PrintingSystem.PageSettings.PaperKind = value; }
        }

        public Margins Margins
        {
            get
            {
                XtraPageSettings s = PrintingSystem.PageSettings;
                return new Margins(s.LeftMargin, s.RightMargin, s.TopMargin, s.BottomMargin);
            }
            set
            {
                if (value == null) return;
                XtraPageSettings s = PrintingSystem.PageSettings;
                s.LeftMargin = value.Left; s.RightMargin = value.Right; s.TopMargin = value.Top; s.BottomMargin = value.Bottom;
            }
        }

        /// <summary>Index of the data row being printed (-1 outside the detail band).</summary>
        public int CurrentRowIndex { get { return currentRowIndex; } }

        /// <summary>A field of the data row being printed.</summary>
        public object GetCurrentColumnValue(string fieldName)
        {
            return FieldValue(currentRow, fieldName);
        }

        public void CreateDocument()
        {
            PrintingSystem.Document = Render();
        }

        public void CreateDocument(bool buildPagesInBackground)
        {
            CreateDocument();
        }

        public void ShowPreview()
        {
            new PlainPreviewForm(PrintingSystem, Name).Show();
        }

        public void ShowPreviewDialog()
        {
            using (var form = new PlainPreviewForm(PrintingSystem, Name)) form.ShowDialog();
        }

        public void Print()
        {
            PrintingSystem.Print();
        }

        public void ExportToPdf(string path)
        {
            PrintingSystem.ExportToPdf(path);
        }

        public void ExportToPdf(string path, PdfExportOptions options)
        {
            PrintingSystem.ExportToPdf(path, options);
        }

        /// <summary>Writes all pages into one image, in ExportOptions.Image.Format.</summary>
        public void ExportToImage(string path)
        {
            PrintingSystem.ExportToImage(path, ExportOptions.Image.Format);
        }

        public void ExportToImage(string path, ImageFormat format)
        {
            PrintingSystem.ExportToImage(path, format);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        // ---- document creation ----

        internal PlainContent Render()
        {
            var doc = new PlainContent();
            List<object> rows = Rows(DataSource, DataMember);
            SetRow(rows, rows != null && rows.Count > 0 ? 0 : -1);
            var e = new PrintEventArgs();
            RaiseBeforePrint(e);
            if (e.Cancel) return doc;
            foreach (Band b in BandsOf<TopMarginBand>()) RenderControl(b, doc.PageTop);
            foreach (Band b in BandsOf<ReportHeaderBand>()) RenderControl(b, doc.First);
            foreach (Band b in BandsOf<DetailBand>())
            {
                if (rows == null) { RenderControl(b, doc.Body); continue; }
                for (int i = 0; i < rows.Count; i++)
                {
                    SetRow(rows, i);
                    RenderControl(b, doc.Body);
                }
            }
            SetRow(rows, rows != null ? rows.Count - 1 : -1);
            foreach (Band b in BandsOf<ReportFooterBand>()) RenderControl(b, doc.Body);
            foreach (Band b in BandsOf<BottomMarginBand>()) RenderControl(b, doc.PageBottom);
            SetRow(rows, -1);
            return doc;
        }

        private List<Band> BandsOf<T>() where T : Band
        {
            return Controls.OfType<T>().Cast<Band>().ToList();
        }

        private void SetRow(List<object> rows, int index)
        {
            currentRowIndex = rows != null && index >= 0 && index < rows.Count ? index : -1;
            currentRow = currentRowIndex >= 0 ? rows[currentRowIndex] : null;
        }

        /// <summary>Fills bindings, raises BeforePrint and, when the control still prints, adds its lines.</summary>
        private bool Prepare(XRControl c)
        {
            ApplyBindings(c);
            var e = new PrintEventArgs();
            c.RaiseBeforePrint(e);
            return !e.Cancel && c.Visible;
        }

        private void RenderControl(XRControl c, List<string> output)
        {
            if (!Prepare(c)) return;
            var table = c as XRTable;
            if (table != null)
            {
                for (int i = 0; i < table.Controls.Count; i++)
                {
                    var row = table.Controls[i] as XRTableRow;
                    if (row != null) RenderRow(row, output); else RenderControl(table.Controls[i], output);
                }
                return;
            }
            var tableRow = c as XRTableRow;
            if (tableRow != null) { RenderRowCells(tableRow, output); return; }
            if (!(c is Band) && !string.IsNullOrEmpty(c.Text)) output.AddRange(PlainText.SplitLines(c.Text));
            for (int i = 0; i < c.Controls.Count; i++) RenderControl(c.Controls[i], output);
        }

        private void RenderRow(XRTableRow row, List<string> output)
        {
            if (Prepare(row)) RenderRowCells(row, output);
        }

        private void RenderRowCells(XRTableRow row, List<string> output)
        {
            var texts = new List<string>();
            var extra = new List<string>();
            for (int j = 0; j < row.Controls.Count; j++)
            {
                XRControl cell = row.Controls[j];
                if (!Prepare(cell)) continue;
                texts.Add(string.Join(" ", PlainText.SplitLines(cell.Text ?? "")).Trim());
                for (int k = 0; k < cell.Controls.Count; k++) RenderControl(cell.Controls[k], extra);
            }
            if (texts.Any(t => t.Length > 0)) output.Add(string.Join(" | ", texts));
            output.AddRange(extra);
        }

        private void ApplyBindings(XRControl c)
        {
            foreach (XRBinding b in c.DataBindings.ToList())
            {
                object row = currentRow;
                if (b.DataSource != null && !ReferenceEquals(b.DataSource, DataSource))
                {
                    List<object> own = Rows(b.DataSource, null);
                    row = own != null && own.Count > 0 ? own[Math.Max(0, Math.Min(currentRowIndex, own.Count - 1))] : null;
                }
                object value = FieldValue(row, b.DataMember);
                string text = Format(value, b.FormatString);
                if (string.IsNullOrEmpty(b.PropertyName) || b.PropertyName == "Text") { c.Text = text; continue; }
                PropertyInfo p = c.GetType().GetProperty(b.PropertyName);
                if (p == null || !p.CanWrite) continue;
                try
                {
                    if (p.PropertyType == typeof(string)) p.SetValue(c, text, null);
                    else if (value != null && value != DBNull.Value)
                        p.SetValue(c, p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p.PropertyType), null);
                }
                catch (Exception) { }
            }
        }

        private static string Format(object value, string format)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(format)) return value.ToString();
            if (format.Contains("{0")) return string.Format(format, value);
            var f = value as IFormattable;
            return f != null ? f.ToString(format, null) : value.ToString();
        }

        /// <summary>The rows a data source prints (null when there is no data source).</summary>
        private static List<object> Rows(object source, string member)
        {
            if (source == null) return null;
            var ds = source as DataSet;
            if (ds != null)
            {
                string table = string.IsNullOrEmpty(member) ? null : member.Split('.')[0];
                if (table != null && ds.Tables.Contains(table)) source = ds.Tables[table];
                else if (ds.Tables.Count > 0) source = ds.Tables[0];
                else return new List<object>();
            }
            var dt = source as DataTable;
            if (dt != null) source = dt.DefaultView;
            var view = source as DataView;
            if (view != null) return view.Cast<DataRowView>().Select(r => (object)r.Row).ToList();
            var listSource = source as IListSource;
            if (listSource != null) source = listSource.GetList();
            var list = source as IEnumerable;
            if (list != null && !(source is string)) return list.Cast<object>().ToList();
            return new List<object> { source };
        }

        private static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var rv = row as DataRowView;
            if (rv != null) row = rv.Row;
            string last = field.Substring(field.LastIndexOf('.') + 1);
            var dr = row as DataRow;
            if (dr != null)
            {
                if (dr.Table.Columns.Contains(field)) return dr[field];
                return dr.Table.Columns.Contains(last) ? dr[last] : null;
            }
            PropertyDescriptor p = TypeDescriptor.GetProperties(row)[last];
            return p != null ? p.GetValue(row) : null;
        }
    }
}
