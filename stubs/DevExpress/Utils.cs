// Stand-in for the DevExpress UI suite (Utils, LookAndFeel, Skins, Data, XtraLayout parts): plain WinForms types
// with the members the program uses. Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Custom, Sum }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }

    /// <summary>Skin settings: held, not drawn.</summary>
    public partial class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public UserLookAndFeel ParentLookAndFeel { get; set; }
    }
}

namespace DevExpress.Skins
{
    public partial class SkinManager
    {
        /// <summary>Form skins are not drawn here; the call is kept so start-up runs as written.</summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { False, True, Default }
    public enum FormatType { None, Numeric, Custom }
    public enum HKeyPrefix { Default, None }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center }
    public enum WordWrap { Default, Wrap }
    public enum ToolTipType { Default, SuperTip }

    /// <summary>Image list: images kept in a WinForms ImageList.</summary>
    public partial class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList();
        public ImageCollection() { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageList.ImageCollection Images { get { return list.Images; } }
        public void InsertImage(Image image, string name, Type resourceType, int index)
        {
            if (image != null) list.Images.Add(name, image);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ImageCollectionStreamer { }

    public partial class ToolTipItem { public string Text { get; set; } }
    public partial class ToolTipTitleItem { public string Text { get; set; } }

    public partial class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    public partial class SuperToolTip
    {
        internal string Text = "";
        public void Setup(SuperToolTipSetupArgs args)
        {
            Text = args == null ? "" : ((args.Title.Text ?? "") + "\r\n" + (args.Contents.Text ?? "")).Trim();
        }
    }

    public partial class ToolTipControlInfo
    {
        public object Object { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : System.EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point position)
        { SelectedControl = selectedControl; ControlMousePosition = position; }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Asks its handler for a tip while the mouse moves over an attached control and shows the answer in a
    /// WinForms ToolTip. A control that hosts the tips calls Attach.
    /// </summary>
    public partial class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        object shownObject;
        public ToolTipController() { }
        public ToolTipController(IContainer container) { if (container != null) container.Add(this); }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Shows tips for <paramref name="selected"/> while the mouse moves over <paramref name="mouseSource"/>.</summary>
        internal void Attach(Control selected, Control mouseSource)
        {
            mouseSource = mouseSource ?? selected;
            mouseSource.MouseMove += (s, e) =>
            {
                Point p = selected.PointToClient(mouseSource.PointToScreen(e.Location));
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(selected, p);
                GetActiveObjectInfo?.Invoke(this, args);
                object key = args.Info == null ? null : args.Info.Object;
                if (key == null) { tip.Hide(mouseSource); shownObject = null; return; }
                if (Equals(key, shownObject)) return;
                shownObject = key;
                string text = args.Info.SuperTip == null ? Convert.ToString(key) : args.Info.SuperTip.Text;
                tip.Show(text, mouseSource, e.X + 12, e.Y + 18, 5000);
            };
            mouseSource.MouseLeave += (s, e) => { tip.Hide(mouseSource); shownObject = null; };
        }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>An editor with a drop-down window.</summary>
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}

namespace DevExpress.XtraLayout
{
    /// <summary>Layout separator: declared by the program, never shown.</summary>
    public partial class SimpleSeparator { }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }
}
