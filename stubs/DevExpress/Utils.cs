// Stand-in for the DevExpress UI suite (Utils part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { Ascending }
    public enum SummaryItemType { Custom }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }
    public partial class UserLookAndFeel { }
}

namespace DevExpress.Skins
{
    public partial class SkinManager { }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { False, True }
    public enum FormatType { Custom, None, Numeric }
    public enum HKeyPrefix { None }
    public enum HorzAlignment { Far, Center, Near }
    public partial class ImageCollection { }
    public partial class ImageCollectionStreamer { }
    public partial class SuperToolTip { }
    public partial class SuperToolTipSetupArgs { }
    public partial class ToolTipControlInfo { }
    public partial class ToolTipController { }
    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : System.EventArgs { }
    public enum ToolTipType { SuperTip }
    public enum VertAlignment { Center, Top }
    public enum WordWrap { Wrap }
}

namespace DevExpress.Utils.Win
{
    public interface IPopupControl { }
}

namespace DevExpress.XtraLayout
{
    public partial class SimpleSeparator { }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Never }
}

