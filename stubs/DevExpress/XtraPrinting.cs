// Stand-in for the DevExpress UI suite (XtraPrinting part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    [System.Flags] public enum BorderSide { None = 0, Right = 1, Bottom = 2, Top = 4 }
    public enum BrickAlignment { Center, Far, Near }
    public partial class PaddingInfo { }
    public partial class PageFooterArea { }
    public partial class PageHeaderArea { }
    public partial class PageHeaderFooter { }
    public partial class PdfExportOptions { }
    public partial class PrintableComponentLink { }
    public partial class PrintingSystem { }
    public partial class PrintingSystemBase { }
    public enum TextAlignment { MiddleRight, MiddleCenter }
}

namespace DevExpress.XtraPrinting.Control
{
    public partial class PrintControl : System.Windows.Forms.Control { }
}

namespace DevExpress.XtraPrinting.Localization
{
    public partial class PreviewLocalizer { }
    public enum PreviewStringId { Msg_NothingToPrintShort }
}

namespace DevExpress.XtraReports.UI
{
    public partial class BottomMarginBand { }
    public partial class DetailBand { }
    public partial class ReportFooterBand { }
    public partial class ReportHeaderBand { }
    public partial class TopMarginBand { }
    public partial class XRControl { }
    public partial class XRTable { }
    public partial class XRTableCell { }
    public partial class XRTableRow { }
    public partial class XtraReport { }
}

