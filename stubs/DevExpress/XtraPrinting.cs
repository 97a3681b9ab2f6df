// Stand-in for the DevExpress UI suite (XtraPrinting part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
// Printing is plain: a document is lines of text cut into pages (XtraPrintingPlain.cs lays them out, paints
// them, prints them through System.Drawing.Printing and writes them as PDF or image files).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    [System.Flags] public enum BorderSide { None = 0, Right = 1, Bottom = 2, Top = 4 }
    public enum BrickAlignment { Center, Far, Near }
    public enum TextAlignment { MiddleRight, MiddleCenter }

    /// <summary>Inner spacing of a report control; kept as set.</summary>
    public partial class PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi;
        }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    /// <summary>One band of a page header or footer: up to three parts (left, middle, right).</summary>
    public partial class PageArea
    {
        public PageArea(string[] content, Font font, BrickAlignment lineAlignment)
        {
            Content = new List<string>(content ?? new string[0]);
            Font = font;
            LineAlignment = lineAlignment;
        }
        public List<string> Content { get; private set; }
        public Font Font { get; set; }
        public BrickAlignment LineAlignment { get; set; }
    }

    public partial class PageHeaderArea : PageArea
    {
        public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment) { }
    }

    public partial class PageFooterArea : PageArea
    {
        public PageFooterArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment) { }
    }

    public partial class PageHeaderFooter
    {
        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
        {
            Header = header ?? new PageHeaderArea(null, null, BrickAlignment.Center);
            Footer = footer ?? new PageFooterArea(null, null, BrickAlignment.Center);
        }
        public PageHeaderArea Header { get; set; }
        public PageFooterArea Footer { get; set; }
    }

    public partial class PdfDocumentOptions
    {
        public string Author { get; set; }
        public string Keywords { get; set; }
        public string Subject { get; set; }
    }

    public partial class PdfExportOptions
    {
        public PdfExportOptions() { DocumentOptions = new PdfDocumentOptions(); }
        public PdfDocumentOptions DocumentOptions { get; private set; }
    }

    public partial class ImageExportOptions
    {
        public ImageExportOptions() { Format = ImageFormat.Png; }
        public ImageFormat Format { get; set; }
    }

    public partial class ExportOptions
    {
        public ExportOptions() { Image = new ImageExportOptions(); }
        public ImageExportOptions Image { get; private set; }
    }

    /// <summary>Paper and margins of a printing system. Margins are in hundredths of an inch.</summary>
    public partial class XtraPageSettings
    {
        public XtraPageSettings()
        {
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            LeftMargin = RightMargin = TopMargin = BottomMargin = 50;
        }
        public bool Landscape { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public string PaperName { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int BottomMargin { get; set; }
    }

    /// <summary>Holds one document (plain text pages) and prints or exports it.</summary>
    public partial class PrintingSystemBase : Component
    {
        private PlainContent document;

        public PrintingSystemBase()
        {
            PageSettings = new XtraPageSettings();
        }

        public XtraPageSettings PageSettings { get; private set; }

        /// <summary>Builds the document when something asks for it. Set by the owner (report).</summary>
        internal Func<PlainContent> DocumentSource { get; set; }

        internal event EventHandler DocumentChanged;

        internal PlainContent Document
        {
            get { return document; }
            set
            {
                document = value;
                EventHandler h = DocumentChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        internal virtual PlainContent BuildDocument()
        {
            return DocumentSource != null ? DocumentSource() : new PlainContent();
        }

        /// <summary>The document as it stands; built once if there is none yet.</summary>
        internal PlainContent EnsureDocument()
        {
            if (document == null) Document = BuildDocument() ?? new PlainContent();
            return document;
        }

        internal PlainLayout Layout()
        {
            return PlainLayout.Paginate(EnsureDocument(), PageSettings);
        }

        public void ExportToPdf(string path)
        {
            ExportToPdf(path, null);
        }

        public void ExportToPdf(string path, PdfExportOptions options)
        {
            PlainPdf.Write(path, Layout(), options);
        }

        public void ExportToImage(string path)
        {
            ExportToImage(path, ImageFormat.Png);
        }

        public void ExportToImage(string path, ImageFormat format)
        {
            PlainPainter.WriteImage(path, Layout(), format ?? ImageFormat.Png);
        }

        /// <summary>Prints to the default printer.</summary>
        public void Print()
        {
            using (var doc = PlainPainter.CreatePrintDocument(this))
                doc.Print();
        }

        /// <summary>Shows the print dialog and prints when it is confirmed.</summary>
        public void PrintDlg()
        {
            using (var doc = PlainPainter.CreatePrintDocument(this))
            using (var dlg = new PrintDialog())
            {
                dlg.Document = doc;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog() == DialogResult.OK) doc.Print();
            }
        }
    }

    public partial class PrintingSystem : PrintingSystemBase, ISupportInitialize
    {
        public PrintingSystem()
        {
            Links = new LinkCollection(this);
        }

        public PrintingSystem(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public LinkCollection Links { get; private set; }

        internal override PlainContent BuildDocument()
        {
            if (DocumentSource == null && Links.Count > 0) return Links[0].Build();
            return base.BuildDocument();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class LinkCollection : Collection<PrintableComponentLink>
    {
        private readonly PrintingSystem owner;
        internal LinkCollection(PrintingSystem owner) { this.owner = owner; }

        public void AddRange(object[] links)
        {
            if (links == null) return;
            foreach (object o in links)
            {
                var link = o as PrintableComponentLink;
                if (link != null && !Contains(link)) Add(link);
            }
        }

        protected override void InsertItem(int index, PrintableComponentLink item)
        {
            base.InsertItem(index, item);
            if (item != null) item.Attach(owner);
        }

        protected override void SetItem(int index, PrintableComponentLink item)
        {
            base.SetItem(index, item);
            if (item != null) item.Attach(owner);
        }
    }

    /// <summary>Prints a control (a grid: its visible columns and rows) with a page header and footer.</summary>
    public partial class PrintableComponentLink : Component
    {
        private PrintingSystemBase printingSystem;
        private DevExpress.Utils.ImageCollection imageCollection;

        public PrintableComponentLink() { }

        public PrintableComponentLink(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public IComponent Component { get; set; }
        public object PageHeaderFooter { get; set; }
        public string RtfReportHeader { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem as PrintingSystem; }
            set { PrintingSystemBase = value; }
        }

        public PrintingSystemBase PrintingSystemBase
        {
            get { return printingSystem; }
            set
            {
                printingSystem = value;
                var ps = value as PrintingSystem;
                if (ps != null && !ps.Links.Contains(this)) ps.Links.Add(this);
            }
        }

        public DevExpress.Utils.ImageCollection ImageCollection
        {
            get
            {
                if (imageCollection == null) imageCollection = PlainReflect.Create<DevExpress.Utils.ImageCollection>();
                return imageCollection;
            }
        }

        internal void Attach(PrintingSystem ps)
        {
            printingSystem = ps;
        }

        public void CreateDocument()
        {
            CreateDocument(false);
        }

        /// <summary>Builds the document now and hands it to the printing system.</summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            PlainContent doc = Build();
            if (printingSystem != null) printingSystem.Document = doc;
        }

        public void ClearDocument()
        {
            if (printingSystem != null) printingSystem.Document = null;
        }

        internal PlainContent Build()
        {
            if (printingSystem != null && PaperKind != 0) printingSystem.PageSettings.PaperKind = PaperKind;
            var doc = new PlainContent();
            var hf = PageHeaderFooter as PageHeaderFooter;
            if (hf != null)
            {
                if (hf.Header != null) doc.HeaderParts.AddRange(hf.Header.Content);
                if (hf.Footer != null) doc.FooterParts.AddRange(hf.Footer.Content);
            }
            string rtf = PlainText.RtfToText(RtfReportHeader);
            if (rtf.Trim().Length > 0)
            {
                doc.First.AddRange(PlainText.SplitLines(rtf.TrimEnd()));
                doc.First.Add("");
            }
            doc.Body.AddRange(PlainText.ComponentLines(Component));
            return doc;
        }
    }
}

namespace DevExpress.XtraPrinting.Control
{
    using DevExpress.XtraPrinting.Localization;

    /// <summary>Shows one page of a printing system's document at a time.</summary>
    public partial class PrintControl : System.Windows.Forms.Control
    {
        private PrintingSystemBase printingSystem;
        private int pageIndex;

        public PrintControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AutoZoom = true;
        }

        public bool AutoZoom { get; set; }
        public bool IsMetric { get; set; }
        public Font TooltipFont { get; set; }

        public PrintingSystemBase PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null) printingSystem.DocumentChanged -= OnDocumentChanged;
                printingSystem = value;
                if (printingSystem != null) printingSystem.DocumentChanged += OnDocumentChanged;
                pageIndex = 0;
                Invalidate();
            }
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            pageIndex = 0;
            Invalidate();
        }

        private int PageCount
        {
            get { return printingSystem == null ? 0 : printingSystem.Layout().Pages.Count; }
        }

        public void SelectFirstPage() { GoTo(0); }
        public void SelectPrevPage() { GoTo(pageIndex - 1); }
        public void SelectNextPage() { GoTo(pageIndex + 1); }
        public void SelectLastPage() { GoTo(PageCount - 1); }

        private void GoTo(int index)
        {
            int count = PageCount;
            if (index >= count) index = count - 1;
            if (index < 0) index = 0;
            pageIndex = index;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta < 0) SelectNextPage(); else if (e.Delta > 0) SelectPrevPage();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(SystemColors.ControlDark);
            string message = null;
            PlainLayout layout = null;
            try
            {
                if (printingSystem != null) layout = printingSystem.Layout();
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            if (message == null && (layout == null || layout.IsEmpty))
                message = PreviewLocalizer.Active.GetLocalizedString(PreviewStringId.Msg_NothingToPrintShort);
            if (message != null)
            {
                TextRenderer.DrawText(g, message, Font, ClientRectangle, SystemColors.ControlLightLight,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                return;
            }
            if (pageIndex >= layout.Pages.Count) pageIndex = layout.Pages.Count - 1;
            float scale = AutoZoom
                ? Math.Min((ClientSize.Width - 20) / layout.Width, (ClientSize.Height - 20) / layout.Height)
                : 96f / 72f;
            if (scale <= 0.05f) return;
            float w = layout.Width * scale, h = layout.Height * scale;
            float x = Math.Max(10, (ClientSize.Width - w) / 2), y = Math.Max(10, (ClientSize.Height - h) / 2);
            g.FillRectangle(Brushes.White, x, y, w, h);
            g.DrawRectangle(Pens.Black, x, y, w, h);
            PlainPainter.DrawPage(g, layout, pageIndex, x, y, scale);
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { Msg_NothingToPrintShort }

    /// <summary>Texts of the print preview; the program replaces it with its own subclass.</summary>
    public partial class PreviewLocalizer
    {
        private static PreviewLocalizer active;

        public static PreviewLocalizer Active
        {
            get { return active ?? (active = new PreviewLocalizer()); }
            set { active = value; }
        }

        public virtual string Language
        {
            get { return "Korean"; }
        }

        public virtual string GetLocalizedString(PreviewStringId id)
        {
            switch (id)
            {
                case PreviewStringId.Msg_NothingToPrintShort:
                    return "인쇄할 내용이 없습니다.";
            }
            return id.ToString();
        }
    }
}
