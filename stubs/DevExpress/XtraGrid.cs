// Stand-in for the DevExpress UI suite (XtraGrid part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Custom }
    public partial class GridControl : System.Windows.Forms.Control { }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class ColumnFilterInfo { }
    public enum FixedStyle { Left, None }
    public partial class GridColumn { }
    public partial class GridColumnSortInfo { }
}

namespace DevExpress.XtraGrid.Controls
{
    public partial class FindControl : System.Windows.Forms.Control { }
}

namespace DevExpress.XtraGrid.Localization
{
    public partial class GridLocalizer { }
    public enum GridStringId {  }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridColumn { }
    public partial class BandedGridView { }
    public partial class GridBand { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView { }
    public partial class ColumnEventArgs : System.EventArgs { }
    public partial class ColumnView { }
    public partial class CustomColumnDisplayTextEventArgs : System.EventArgs { }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public partial class CustomColumnSortEventArgs : System.EventArgs { }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public partial class FocusedRowChangedEventArgs : System.EventArgs { }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public partial class RowAllowEventArgs : System.EventArgs { }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public partial class RowCellCustomDrawEventArgs : System.EventArgs { }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public partial class ValidateRowEventArgs : System.EventArgs { }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus, None }
    public partial class GridView { }
    public partial class RowClickEventArgs : System.EventArgs { }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public partial class RowStyleEventArgs : System.EventArgs { }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo { }
}

