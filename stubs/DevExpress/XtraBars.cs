// Stand-in for the DevExpress UI suite (XtraBars part: bar manager, bars, bar items, popup menus, ribbon).
// Plain WinForms: bars show as ToolStrips inside their BarDockControl, sub-items and popup menus as drop-down
// menus, the ribbon as a menu strip; clicking an item raises its ItemClick.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, DropDown, Check }
    public enum BarDockStyle { Top }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInMenus }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>What a click on a bar item carries: the item and the link that was clicked (either may be null).</summary>
    public partial class ItemClickEventArgs : System.EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    /// <summary>One place where a bar item is shown (in a bar, a sub-menu or a popup menu).</summary>
    public partial class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        /// <summary>The strip item that showed this link when it was last clicked.</summary>
        internal ToolStripItem LastView;
    }

    public partial class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarItem item) : base(item) { }

        /// <summary>Opens the button's drop-down menu under the button.</summary>
        public void ShowPopup()
        {
            var dd = LastView as ToolStripDropDownItem;
            if (dd != null && !dd.IsDisposed && dd.Owner != null && dd.HasDropDownItems)
            {
                dd.ShowDropDown();
                return;
            }
            var button = Item as BarButtonItem;
            if (button != null && button.DropDownControl != null)
                button.DropDownControl.ShowPopup(Control.MousePosition);
        }
    }

    /// <summary>An item placed in a bar or menu, with the group-start flag.</summary>
    public partial class LinkPersistInfo
    {
        BarItemLink link;
        public LinkPersistInfo() { }
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }
        public BarItem Item { get; private set; }
        internal bool BeginGroup;
        internal BarItemLink Link
        {
            get
            {
                if (link == null && Item != null) link = Item.CreateLink();
                return link;
            }
        }
    }

    /// <summary>The ordered links of a bar, sub-item, popup menu or ribbon group.</summary>
    internal sealed class LinkList
    {
        internal readonly List<LinkPersistInfo> Items = new List<LinkPersistInfo>();
        internal event EventHandler Changed;
        internal void Add(LinkPersistInfo info)
        {
            if (info == null) return;
            Items.Add(info);
            OnChanged();
        }
        internal void AddRange(IEnumerable<LinkPersistInfo> infos)
        {
            if (infos == null) return;
            foreach (var info in infos) if (info != null) Items.Add(info);
            OnChanged();
        }
        internal void Clear()
        {
            Items.Clear();
            OnChanged();
        }
        internal void OnChanged()
        {
            var h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    /// <summary>The link list as the designer writes it.</summary>
    public partial class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        readonly LinkList list;
        internal LinksInfo(LinkList list) { this.list = list; }
        public int Count { get { return list.Items.Count; } }
        public LinkPersistInfo this[int index] { get { return list.Items[index]; } }
        public void Add(LinkPersistInfo info) { list.Add(info); }
        public void AddRange(LinkPersistInfo[] infos) { list.AddRange(infos); }
        public IEnumerator<LinkPersistInfo> GetEnumerator() { return list.Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The link list as the code edits it at run time.</summary>
    public partial class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly LinkList list;
        internal BarItemLinkCollection(LinkList list) { this.list = list; }
        public int Count { get { return list.Items.Count; } }
        public BarItemLink this[int index] { get { return list.Items[index].Link; } }
        public BarItemLink Add(BarItem item)
        {
            var info = new LinkPersistInfo(item);
            list.Add(info);
            return info.Link;
        }
        public void Clear() { list.Clear(); }
        public IEnumerator<BarItemLink> GetEnumerator()
        {
            foreach (var info in list.Items) yield return info.Link;
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// A strip item made for one link, remembered by its bar item so that caption, state and visibility
    /// changes reach it.
    /// </summary>
    internal sealed class BarView
    {
        internal BarItem Item;
        internal BarItemLink Link;
        internal ToolStripItem Strip;
        internal bool InMenu;
        internal BarManager Manager;
        internal MenuHost Child;

        internal void Detach()
        {
            if (Item != null) Item.views.Remove(this);
            if (Child != null) { Child.Detach(); Child = null; }
        }
    }

    /// <summary>
    /// Keeps a strip's item collection filled from link lists, and fills it again when a list or a shown
    /// item changes shape.
    /// </summary>
    internal sealed class MenuHost
    {
        readonly ToolStripItemCollection target;
        readonly Func<IEnumerable<LinkPersistInfo>> source;
        readonly Func<IEnumerable<LinkList>> lists;
        readonly Func<Control> owner;
        readonly bool inMenu;
        internal BarManager Manager;
        readonly List<LinkList> watchedLists = new List<LinkList>();
        readonly List<BarItem> watchedItems = new List<BarItem>();
        bool pending, detached;

        /// <summary>A null entry in the source starts a new group.</summary>
        internal MenuHost(ToolStripItemCollection target, Func<IEnumerable<LinkPersistInfo>> source,
            Func<IEnumerable<LinkList>> lists, bool inMenu, BarManager manager, Func<Control> owner)
        {
            this.target = target;
            this.source = source;
            this.lists = lists;
            this.inMenu = inMenu;
            this.owner = owner;
            Manager = manager;
        }

        internal void Refill()
        {
            pending = false;
            if (detached) return;
            Unwatch();
            BarRender.Clear(target);
            bool group = false;
            foreach (var info in source())
            {
                if (info == null) { group = true; continue; }
                var item = info.Item;
                if (item == null) continue;
                item.StructureChanged += OnChanged;
                watchedItems.Add(item);
                if ((group || info.BeginGroup) && target.Count > 0) target.Add(new ToolStripSeparator());
                group = false;
                item.AddViews(target, info.Link, inMenu, Manager);
            }
            foreach (var l in lists())
            {
                l.Changed += OnChanged;
                watchedLists.Add(l);
            }
        }

        void OnChanged(object sender, EventArgs e)
        {
            if (detached || pending) return;
            Control c = owner == null ? null : owner();
            if (c != null && c.IsHandleCreated && !c.IsDisposed)
            {
                pending = true;
                try
                {
                    c.BeginInvoke((MethodInvoker)delegate { if (pending) Refill(); });
                    return;
                }
                catch (InvalidOperationException) { pending = false; }
            }
            Refill();
        }

        void Unwatch()
        {
            foreach (var i in watchedItems) i.StructureChanged -= OnChanged;
            foreach (var l in watchedLists) l.Changed -= OnChanged;
            watchedItems.Clear();
            watchedLists.Clear();
        }

        internal void Detach()
        {
            detached = true;
            Unwatch();
            BarRender.Clear(target);
        }
    }

    internal static class BarRender
    {
        internal static void Clear(ToolStripItemCollection target)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem ti in target) old.Add(ti);
            target.Clear();
            foreach (var ti in old) Forget(ti);
        }

        static void Forget(ToolStripItem ti)
        {
            var v = ti.Tag as BarView;
            if (v != null) v.Detach();
            var dd = ti as ToolStripDropDownItem;
            if (dd != null && dd.HasDropDownItems && (v == null || v.Child == null)) Clear(dd.DropDownItems);
        }

        internal static Image ImageOf(BarManager manager, int index)
        {
            if (manager == null || index < 0) return null;
            var il = manager.Images as ImageList;
            if (il != null) return index < il.Images.Count ? il.Images[index] : null;
            var ic = manager.Images as DevExpress.Utils.ImageCollection;
            if (ic != null) return index < ic.Images.Count ? ic.Images[index] : null;
            return null;
        }
    }

    /// <summary>Base of every item that can be placed in a bar or menu.</summary>
    public partial class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        int imageIndex = -1;
        BarItemPaintStyle paintStyle;
        internal BarManager manager;
        internal readonly List<BarView> views = new List<BarView>();

        public BarItem() { }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                foreach (var v in views.ToArray()) v.Strip.Text = caption;
            }
        }
        public object Tag { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public Guid CategoryGuid { get; set; }
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; foreach (var v in views.ToArray()) ApplyLook(v); }
        }
        public BarItemPaintStyle PaintStyle
        {
            get { return paintStyle; }
            set { paintStyle = value; foreach (var v in views.ToArray()) ApplyLook(v); }
        }
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                foreach (var v in views.ToArray()) v.Strip.Available = IsShown(v.InMenu);
                OnVisibilityChanged();
            }
        }
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (var v in views.ToArray()) v.Strip.Enabled = value;
            }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raised when the item must be shown differently (style or contents changed).</summary>
        internal event EventHandler StructureChanged;
        internal void OnStructureChanged()
        {
            var h = StructureChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        internal virtual BarItemLink CreateLink() { return new BarItemLink(this); }

        internal virtual void OnVisibilityChanged() { }

        internal void RefreshLook() { foreach (var v in views.ToArray()) ApplyLook(v); }

        internal bool IsShown(bool inMenu)
        {
            if (visibility == BarItemVisibility.Never) return false;
            if (visibility == BarItemVisibility.OnlyInMenus) return inMenu;
            return true;
        }

        /// <summary>Adds the strip items that show one link of this item.</summary>
        internal virtual void AddViews(ToolStripItemCollection target, BarItemLink link, bool inMenu, BarManager mgr)
        {
            var v = new BarView { Item = this, Link = link, InMenu = inMenu, Manager = mgr ?? manager };
            v.Strip = CreateStrip(v);
            v.Strip.Tag = v;
            v.Strip.Name = Name;
            v.Strip.Text = caption;
            v.Strip.Enabled = enabled;
            v.Strip.Available = IsShown(inMenu);
            ApplyLook(v);
            views.Add(v);
            target.Add(v.Strip);
        }

        internal virtual ToolStripItem CreateStrip(BarView v)
        {
            ToolStripItem ti = v.InMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            ti.Click += delegate { ClickFrom(v); };
            return ti;
        }

        internal virtual void ApplyLook(BarView v)
        {
            Image img = BarRender.ImageOf(v.Manager ?? manager, imageIndex);
            v.Strip.Image = img;
            if (!v.InMenu)
                v.Strip.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text
                    : (paintStyle == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image);
            if (!v.InMenu && img != null && paintStyle != BarItemPaintStyle.CaptionGlyph) v.Strip.ToolTipText = caption;
        }

        /// <summary>A click on a shown link.</summary>
        internal void ClickFrom(BarView v)
        {
            if (v.Link != null) v.Link.LastView = v.Strip;
            OnViewClick(v.Link);
        }

        internal virtual void OnViewClick(BarItemLink link) { RaiseItemClick(link); }

        internal void RaiseItemClick(BarItemLink link)
        {
            var h = ItemClick;
            if (h != null) h(this, new ItemClickEventArgs(this, link));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var v in views.ToArray())
                {
                    var parent = v.Strip.Owner;
                    if (parent != null) parent.Items.Remove(v.Strip);
                    v.Detach();
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A command button; as a check button it keeps Down, as a drop-down it opens its popup menu.</summary>
    public partial class BarButtonItem : BarItem
    {
        BarButtonStyle buttonStyle;
        bool down, actAsDropDown;
        PopupMenu dropDownControl;

        public BarButtonItem() { }

        public BarButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set { if (buttonStyle != value) { buttonStyle = value; OnStructureChanged(); } }
        }
        public bool ActAsDropDown
        {
            get { return actAsDropDown; }
            set { if (actAsDropDown != value) { actAsDropDown = value; OnStructureChanged(); } }
        }
        public PopupMenu DropDownControl
        {
            get { return dropDownControl; }
            set { if (dropDownControl != value) { dropDownControl = value; OnStructureChanged(); } }
        }
        public bool Down
        {
            get { return down; }
            set
            {
                down = value;
                foreach (var v in views.ToArray()) SetChecked(v.Strip, buttonStyle == BarButtonStyle.Check && down);
            }
        }

        /// <summary>Raises ItemClick as a click on the item would.</summary>
        public void PerformClick() { RaiseItemClick(null); }

        internal override BarItemLink CreateLink() { return new BarButtonItemLink(this); }

        bool HasDropDown { get { return buttonStyle == BarButtonStyle.DropDown && dropDownControl != null; } }

        internal override ToolStripItem CreateStrip(BarView v)
        {
            if (HasDropDown)
            {
                ToolStripDropDownItem dd;
                if (v.InMenu) dd = new ToolStripMenuItem();
                else if (actAsDropDown) dd = new ToolStripDropDownButton();
                else dd = new ToolStripSplitButton();
                var pm = dropDownControl;
                v.Child = new MenuHost(dd.DropDownItems, () => pm.links.Items, () => new[] { pm.links }, true,
                    pm.Manager ?? v.Manager, () => dd.DropDown);
                v.Child.Refill();
                if (dd is ToolStripSplitButton) ((ToolStripSplitButton)dd).ButtonClick += delegate { ClickFrom(v); };
                else if (!actAsDropDown) dd.Click += delegate { ClickFrom(v); };
                return dd;
            }
            ToolStripItem ti;
            if (v.InMenu) ti = new ToolStripMenuItem();
            else ti = new ToolStripButton();
            SetChecked(ti, buttonStyle == BarButtonStyle.Check && down);
            ti.Click += delegate { ClickFrom(v); };
            return ti;
        }

        static void SetChecked(ToolStripItem ti, bool value)
        {
            var b = ti as ToolStripButton;
            if (b != null) b.Checked = value;
            var m = ti as ToolStripMenuItem;
            if (m != null) m.Checked = value;
        }

        internal override void OnViewClick(BarItemLink link)
        {
            if (buttonStyle == BarButtonStyle.Check) Down = !down;
            RaiseItemClick(link);
        }
    }

    /// <summary>A large command button: shown like a button.</summary>
    public partial class BarLargeButtonItem : BarButtonItem
    {
        public BarLargeButtonItem() { }
    }

    /// <summary>A check item: a click turns Checked over, then ItemClick is raised.</summary>
    public partial class BarCheckItem : BarItem
    {
        bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) { this.manager = manager; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                foreach (var v in views.ToArray())
                {
                    var b = v.Strip as ToolStripButton;
                    if (b != null) b.Checked = value;
                    var m = v.Strip as ToolStripMenuItem;
                    if (m != null) m.Checked = value;
                }
            }
        }

        internal override ToolStripItem CreateStrip(BarView v)
        {
            ToolStripItem ti;
            if (v.InMenu) ti = new ToolStripMenuItem { Checked = isChecked };
            else ti = new ToolStripButton { Checked = isChecked };
            ti.Click += delegate { ClickFrom(v); };
            return ti;
        }

        internal override void OnViewClick(BarItemLink link)
        {
            Checked = !isChecked;
            RaiseItemClick(link);
        }
    }

    /// <summary>An item holding other links: in a menu they are shown in its place, in a bar as a drop-down.</summary>
    public partial class BarLinkContainerItem : BarItem
    {
        internal readonly LinkList links = new LinkList();
        LinksInfo persist;
        BarItemLinkCollection itemLinks;

        public BarLinkContainerItem()
        {
            links.Changed += delegate { if (ShowsInline) OnStructureChanged(); };
        }

        public LinksInfo LinksPersistInfo { get { return persist ?? (persist = new LinksInfo(links)); } }
        public BarItemLinkCollection ItemLinks { get { return itemLinks ?? (itemLinks = new BarItemLinkCollection(links)); } }

        internal virtual bool ShowsInline { get { return true; } }

        internal override void OnVisibilityChanged() { if (ShowsInline) OnStructureChanged(); }

        internal override void AddViews(ToolStripItemCollection target, BarItemLink link, bool inMenu, BarManager mgr)
        {
            if (!inMenu || !ShowsInline)
            {
                base.AddViews(target, link, inMenu, mgr);
                return;
            }
            if (!IsShown(true)) return;
            foreach (var info in links.Items)
            {
                if (info.Item == null || info.Item == this) continue;
                if (info.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                info.Item.AddViews(target, info.Link, true, mgr ?? manager);
            }
        }

        internal override ToolStripItem CreateStrip(BarView v)
        {
            ToolStripDropDownItem dd = v.InMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.Child = new MenuHost(dd.DropDownItems, () => links.Items, () => new[] { links }, true, v.Manager, () => dd.DropDown);
            v.Child.Refill();
            dd.Click += delegate { ClickFrom(v); };
            return dd;
        }
    }

    /// <summary>A sub-menu: its links drop down from it.</summary>
    public partial class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        internal override bool ShowsInline { get { return false; } }
    }

    /// <summary>A group of buttons shown side by side; in menus its buttons stand in its place.</summary>
    public partial class BarButtonGroup : BarLinkContainerItem
    {
        public BarButtonGroup() { }
    }

    /// <summary>Options of a bar: held only.</summary>
    public partial class BarOptions
    {
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar: a ToolStrip placed in the manager's dock control on its side.</summary>
    public partial class Bar : Component
    {
        internal readonly LinkList links = new LinkList();
        LinksInfo persist;
        internal BarManager manager;
        ToolStrip strip;
        MenuHost host;
        string text = "";

        public Bar() { }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get { return persist ?? (persist = new LinksInfo(links)); } }
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; if (strip != null) strip.Text = text; }
        }

        /// <summary>The strip that shows the bar, filled from its links.</summary>
        internal ToolStrip Strip
        {
            get
            {
                if (strip == null)
                {
                    strip = new ToolStrip();
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                    strip.Dock = System.Windows.Forms.DockStyle.Top;
                    strip.CanOverflow = true;
                    strip.Text = text;
                    strip.Stretch = true;
                    host = new MenuHost(strip.Items, () => links.Items, () => new[] { links }, false, manager, () => strip);
                    host.Refill();
                    strip.SizeChanged += delegate
                    {
                        var dc = strip.Parent as BarDockControl;
                        if (dc != null) dc.FitToBars();
                    };
                }
                else if (host.Manager != manager)
                {
                    host.Manager = manager;
                    host.Refill();
                }
                return strip;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null)
            {
                host.Detach();
                strip.Dispose();
                strip = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The area along one side of the form where bars are shown.</summary>
    public partial class BarDockControl : System.Windows.Forms.Control
    {
        public BarDockControl()
        {
            TabStop = false;
        }

        /// <summary>Sizes the dock area to the strips it holds.</summary>
        internal void FitToBars()
        {
            int total = 0;
            bool any = false;
            foreach (Control c in Controls)
            {
                if (!(c is ToolStrip) || !c.Visible && c.IsHandleCreated) continue;
                any = true;
                total += (Dock == DockStyle.Left || Dock == DockStyle.Right) ? c.PreferredSize.Width : c.PreferredSize.Height;
            }
            if (!any) return;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = total;
            else Height = total;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FitToBars();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            FitToBars();
        }
    }

    /// <summary>A customisation category: held only.</summary>
    public partial class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }
        public string Name { get; private set; }
        public Guid Guid { get; private set; }
    }

    public partial class BarCollection : Collection<Bar>
    {
        readonly BarManager owner;
        internal BarCollection(BarManager owner) { this.owner = owner; }
        public void AddRange(Bar[] bars) { if (bars != null) foreach (var b in bars) Add(b); }
        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            if (item != null) item.manager = owner;
            owner.LayoutBars();
        }
    }

    public partial class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories) { if (categories != null) foreach (var c in categories) Add(c); }
    }

    public partial class BarDockControls : Collection<BarDockControl>
    {
        readonly BarManager owner;
        internal BarDockControls(BarManager owner) { this.owner = owner; }
        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            owner.LayoutBars();
        }
    }

    public partial class BarItems : Collection<BarItem>
    {
        readonly BarManager owner;
        internal BarItems(BarManager owner) { this.owner = owner; }
        public void AddRange(BarItem[] items) { if (items != null) foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            if (item != null) item.manager = owner;
        }
    }

    /// <summary>Owns the bars of a form and places each in the dock control on its side.</summary>
    public partial class BarManager : Component, ISupportInitialize
    {
        int initDepth;
        Control form;

        public BarManager()
        {
            Bars = new BarCollection(this);
            Categories = new BarManagerCategoryCollection();
            DockControls = new BarDockControls(this);
            Items = new BarItems(this);
        }
        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public BarCollection Bars { get; private set; }
        public BarManagerCategoryCollection Categories { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public BarItems Items { get; private set; }
        object images;

        /// <summary>An ImageList (or image collection) that ImageIndex of the items points into.</summary>
        public object Images
        {
            get { return images; }
            set
            {
                images = value;
                foreach (var item in Items) if (item != null) item.RefreshLook();
            }
        }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public Control Form
        {
            get { return form; }
            set { form = value; LayoutBars(); }
        }

        public void BeginInit() { initDepth++; }
        public void EndInit()
        {
            if (initDepth > 0) initDepth--;
            LayoutBars();
        }

        /// <summary>Puts every bar's strip into the dock control of its side (made on the form when none is given).</summary>
        internal void LayoutBars()
        {
            if (initDepth > 0) return;
            foreach (var bar in Bars)
            {
                if (bar == null) continue;
                BarDockControl dock = null;
                foreach (var dc in DockControls)
                    if (dc != null && !dc.IsDisposed && dc.Dock == DockStyle.Top) { dock = dc; break; }
                if (dock == null)
                {
                    if (form == null) continue;
                    dock = new BarDockControl { Dock = DockStyle.Top, CausesValidation = false };
                    form.Controls.Add(dock);
                    DockControls.Add(dock);
                    return;
                }
                var strip = bar.Strip;
                if (strip.Parent != dock)
                {
                    dock.Controls.Add(strip);
                    strip.BringToFront();
                }
                dock.FitToBars();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var b in Bars) if (b != null) b.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A context menu: its links shown in a ContextMenuStrip.</summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        internal readonly LinkList links = new LinkList();
        LinksInfo persist;
        ContextMenuStrip menu;
        MenuHost host;

        public PopupMenu() { }
        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public LinksInfo LinksPersistInfo { get { return persist ?? (persist = new LinksInfo(links)); } }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            if (menu == null || menu.IsDisposed)
            {
                menu = new ContextMenuStrip();
                host = new MenuHost(menu.Items, () => links.Items, () => new[] { links }, true, Manager, () => menu);
            }
            host.Manager = Manager;
            host.Refill();
            if (menu.Items.Count == 0) return;
            menu.Show(point);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null)
            {
                host.Detach();
                menu.Dispose();
                menu = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Colour and look settings shared by bars: held only.</summary>
    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The ribbon's application menu: a popup menu.</summary>
    public partial class ApplicationMenu : DevExpress.XtraBars.PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl owner;
        internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }
        public void AddRange(RibbonPage[] pages) { if (pages != null) foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            if (item != null) item.ribbon = owner;
            owner.Rebuild();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Rebuild();
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Rebuild();
        }
    }

    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage owner;
        internal RibbonPageGroupCollection(RibbonPage owner) { this.owner = owner; }
        public void AddRange(RibbonPageGroup[] groups) { if (groups != null) foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            owner.Changed();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Changed();
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Changed();
        }
    }

    /// <summary>The ribbon: a menu strip whose top entries are its pages; each page drops down its groups' items.</summary>
    public partial class RibbonControl : System.Windows.Forms.Control, ISupportInitialize
    {
        readonly MenuStrip strip;
        readonly List<MenuHost> hosts = new List<MenuHost>();
        int initDepth;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            strip = new MenuStrip { Dock = DockStyle.Fill };
            Controls.Add(strip);
            Dock = DockStyle.Top;
            Height = strip.PreferredSize.Height;
        }

        public RibbonPageCollection Pages { get; private set; }

        internal void Rebuild()
        {
            if (initDepth > 0) return;
            foreach (var h in hosts) h.Detach();
            hosts.Clear();
            strip.Items.Clear();
            foreach (var page in Pages)
            {
                if (page == null) continue;
                var top = new ToolStripMenuItem(page.Text) { Name = page.Name, Available = page.Visible };
                var p = page;
                var host = new MenuHost(top.DropDownItems, () => p.Entries(), () => p.Lists(), true, null, () => top.DropDown);
                host.Refill();
                hosts.Add(host);
                strip.Items.Add(top);
            }
            Height = strip.PreferredSize.Height;
        }

        void ISupportInitialize.BeginInit() { initDepth++; }
        void ISupportInitialize.EndInit()
        {
            if (initDepth > 0) initDepth--;
            Rebuild();
        }
    }

    /// <summary>A ribbon page: a top menu entry.</summary>
    public partial class RibbonPage : Component
    {
        internal RibbonControl ribbon;
        string text = "";
        bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { this.text = text ?? ""; }

        public RibbonPageGroupCollection Groups { get; private set; }
        public string Name { get; set; }
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        internal void Changed()
        {
            if (ribbon != null) ribbon.Rebuild();
        }

        internal IEnumerable<DevExpress.XtraBars.LinkPersistInfo> Entries()
        {
            foreach (var g in Groups)
            {
                if (g == null || !g.Visible) continue;
                yield return null;
                foreach (var info in g.links.Items) yield return info;
            }
        }

        internal IEnumerable<DevExpress.XtraBars.LinkList> Lists()
        {
            foreach (var g in Groups) if (g != null) yield return g.links;
        }
    }

    /// <summary>A group of a ribbon page: its items form one section of the page's menu.</summary>
    public partial class RibbonPageGroup : Component
    {
        internal readonly DevExpress.XtraBars.LinkList links = new DevExpress.XtraBars.LinkList();
        DevExpress.XtraBars.BarItemLinkCollection itemLinks;
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public DevExpress.XtraBars.BarItemLinkCollection ItemLinks
        {
            get { return itemLinks ?? (itemLinks = new DevExpress.XtraBars.BarItemLinkCollection(links)); }
        }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>A ribbon page category: held only.</summary>
    public partial class RibbonPageCategory : Component
    {
        public RibbonPageCategory() { }
    }

    public partial class RibbonForm : DevExpress.XtraEditors.XtraForm { }
}
