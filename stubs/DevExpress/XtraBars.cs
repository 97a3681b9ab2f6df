// Stand-in for the DevExpress UI suite (XtraBars part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class Bar { }
    public partial class BarAndDockingController { }
    public partial class BarButtonGroup { }
    public partial class BarButtonItem { }
    public partial class BarButtonItemLink { }
    public enum BarButtonStyle { DropDown, Check }
    public partial class BarCheckItem { }
    public partial class BarDockControl : System.Windows.Forms.Control { }
    public enum BarDockStyle { Top }
    public partial class BarItem { }
    public enum BarItemPaintStyle { CaptionGlyph }
    public enum BarItemVisibility { Never, Always, OnlyInMenus }
    public partial class BarLargeButtonItem { }
    public partial class BarLinkContainerItem { }
    public partial class BarManager { }
    public partial class BarManagerCategory { }
    public partial class BarSubItem { }
    public partial class ItemClickEventArgs : System.EventArgs { }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public partial class LinkPersistInfo { }
    public partial class PopupMenu { }
}

namespace DevExpress.XtraBars.Alerter
{
    public partial class AlertButton { }
    public partial class AlertButtonClickEventArgs : System.EventArgs { }
    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);
    public enum AlertButtonStyle { Button }
    public partial class AlertControl { }
    public enum AlertFormShowingEffect { SlideVertical }
    public partial class AlertInfo { }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class ApplicationMenu { }
    public partial class RibbonControl : System.Windows.Forms.Control { }
    public partial class RibbonForm : DevExpress.XtraEditors.XtraForm { }
    public partial class RibbonPage { }
    public partial class RibbonPageCategory { }
    public partial class RibbonPageGroup { }
}

namespace DevExpress.XtraNavBar
{
    public partial class NavBarControl : System.Windows.Forms.Control { }
    public partial class NavBarGroup { }
    public partial class NavBarItem { }
    public partial class NavBarLinkEventArgs : System.EventArgs { }
}

namespace DevExpress.XtraTab
{
    public partial class TabPageChangedEventArgs : System.EventArgs { }
    public partial class XtraTabControl : System.Windows.Forms.Control { }
    public partial class XtraTabPage : System.Windows.Forms.Control { }
}

