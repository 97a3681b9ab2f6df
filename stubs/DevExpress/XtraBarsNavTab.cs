// Stand-in for the DevExpress UI suite (XtraNavBar and XtraTab parts): the navigation bar as a list of group
// headers with link labels, the tab control as a WinForms TabControl.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>A clicked link of the navigation bar.</summary>
    public partial class NavBarLinkEventArgs : System.EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    /// <summary>An item placed in a group.</summary>
    public partial class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item, NavBarGroup group)
        {
            Item = item;
            Group = group;
        }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; private set; }
        public string Caption { get { return Item == null ? "" : Item.Caption; } }
    }

    /// <summary>A command of the navigation bar; its LinkClicked is raised with the item as sender.</summary>
    public partial class NavBarItem : Component
    {
        string caption = "";
        bool visible = true, enabled = true;
        internal NavBarControl navBar;

        public NavBarItem() { }
        public NavBarItem(string caption) { this.caption = caption ?? ""; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }
        public object Tag { get; set; }
        public string Name { get; set; }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            var h = LinkClicked;
            if (h != null) h(this, new NavBarLinkEventArgs(link));
        }

        void Changed() { if (navBar != null) navBar.RequestRebuild(); }
    }

    public partial class NavBarItemLinkCollection : IEnumerable<NavBarItemLink>
    {
        readonly NavBarGroup group;
        readonly List<NavBarItemLink> links = new List<NavBarItemLink>();
        internal NavBarItemLinkCollection(NavBarGroup group) { this.group = group; }
        public int Count { get { return links.Count; } }
        public NavBarItemLink this[int index] { get { return links[index]; } }
        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item, group);
            links.Add(link);
            group.Changed();
            return link;
        }
        public void AddRange(NavBarItem[] items)
        {
            if (items == null) return;
            foreach (var i in items) links.Add(new NavBarItemLink(i, group));
            group.Changed();
        }
        public void Clear()
        {
            links.Clear();
            group.Changed();
        }
        public IEnumerator<NavBarItemLink> GetEnumerator() { return links.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A group: a header that shows its links below it while Expanded.</summary>
    public partial class NavBarGroup : Component
    {
        string caption = "";
        bool expanded, visible = true;
        internal NavBarControl navBar;

        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }
        public NavBarGroup(string caption) : this() { this.caption = caption ?? ""; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }
        public string Name { get; set; }
        public bool Expanded
        {
            get { return expanded; }
            set { if (expanded != value) { expanded = value; Changed(); } }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }
        public NavBarItemLinkCollection ItemLinks { get; private set; }

        internal void Changed() { if (navBar != null) navBar.RequestRebuild(); }
    }

    public partial class NavBarGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }

        /// <summary>The group of that name (or, failing that, caption); null when there is none.</summary>
        public NavBarGroup this[string name]
        {
            get
            {
                foreach (var g in this) if (g != null && g.Name == name) return g;
                foreach (var g in this) if (g != null && g.Caption == name) return g;
                return null;
            }
        }
        public void AddRange(NavBarGroup[] groups) { if (groups != null) foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            if (item != null) item.navBar = owner;
            owner.RequestRebuild();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.RequestRebuild();
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            owner.RequestRebuild();
        }
    }

    public partial class NavBarItemCollection : Collection<NavBarItem>
    {
        readonly NavBarControl owner;
        internal NavBarItemCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarItem[] items) { if (items != null) foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, NavBarItem item)
        {
            base.InsertItem(index, item);
            if (item != null) item.navBar = owner;
        }
    }

    /// <summary>
    /// The navigation bar: group headers, each followed by its links while expanded. Pressing a header sets
    /// PressedGroup and raises Click; clicking a link raises the item's LinkClicked.
    /// </summary>
    public partial class NavBarControl : System.Windows.Forms.Control, ISupportInitialize
    {
        readonly Panel body;
        int initDepth;
        bool rebuildPending;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            body = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.Window };
            Controls.Add(body);
        }

        public NavBarGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; private set; }

        Font headerFont;
        Font HeaderFont { get { return headerFont ?? (headerFont = new Font(Font, FontStyle.Bold)); } }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            headerFont = null;
            RequestRebuild();
        }
        /// <summary>The group whose header is being pressed; null otherwise.</summary>
        public NavBarGroup PressedGroup { get; private set; }

        void ISupportInitialize.BeginInit() { initDepth++; }
        void ISupportInitialize.EndInit()
        {
            if (initDepth > 0) initDepth--;
            Rebuild();
        }

        /// <summary>Shows the groups again; deferred while a header or link of the bar is being clicked.</summary>
        internal void RequestRebuild()
        {
            if (initDepth > 0 || rebuildPending) return;
            if (IsHandleCreated && !IsDisposed)
            {
                rebuildPending = true;
                BeginInvoke((MethodInvoker)Rebuild);
            }
            else Rebuild();
        }

        void Rebuild()
        {
            rebuildPending = false;
            if (IsDisposed) return;
            body.SuspendLayout();
            var old = new List<Control>();
            foreach (Control c in body.Controls) old.Add(c);
            body.Controls.Clear();
            foreach (var c in old) c.Dispose();
            int y = 0, w = Math.Max(body.ClientSize.Width, 60);
            foreach (var group in Groups)
            {
                if (group == null || !group.Visible) continue;
                var header = new Label
                {
                    Text = (group.Expanded ? "▼ " : "▶ ") + group.Caption,
                    Location = new Point(0, y),
                    Size = new Size(w, 24),
                    Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = SystemColors.ControlDark,
                    ForeColor = SystemColors.ControlLightLight,
                    Font = HeaderFont,
                    Tag = group
                };
                var g = group;
                header.MouseDown += delegate { PressedGroup = g; };
                header.Click += delegate
                {
                    PressedGroup = g;
                    OnClick(EventArgs.Empty);
                    PressedGroup = null;
                };
                body.Controls.Add(header);
                y += header.Height + 1;
                if (!group.Expanded) continue;
                foreach (var link in group.ItemLinks)
                {
                    var item = link.Item;
                    if (item == null || !item.Visible) continue;
                    var label = new LinkLabel
                    {
                        Text = item.Caption,
                        Location = new Point(12, y),
                        Size = new Size(Math.Max(w - 12, 20), 20),
                        Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Enabled = item.Enabled,
                        LinkBehavior = LinkBehavior.HoverUnderline,
                        Tag = link
                    };
                    var l = link;
                    label.LinkClicked += delegate { l.Item.RaiseLinkClicked(l); };
                    body.Controls.Add(label);
                    y += label.Height;
                }
                y += 2;
            }
            body.ResumeLayout(true);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }
    }
}

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class TabPageChangedEventArgs : System.EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    /// <summary>Fonts and colours of the tab headers and pages: held only.</summary>
    public partial class PageAppearance
    {
        public DevExpress.Utils.AppearanceObject Header { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject HeaderActive { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject HeaderDisabled { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject HeaderHotTracked { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject PageClient { get; } = new DevExpress.Utils.AppearanceObject();
    }

    /// <summary>A tab control; SelectedPageChanged follows every change of the selected page.</summary>
    public partial class XtraTabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        XtraTabPage lastPage, pendingPage;

        public XtraTabControl() { }

        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        /// <summary>The selected page; a page not yet added is selected once it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get
            {
                int index = SelectedIndex;
                return index >= 0 && index < Controls.Count ? Controls[index] as XtraTabPage : null;
            }
            set
            {
                if (value != null && !TabPages.Contains(value))
                {
                    pendingPage = value;
                    return;
                }
                pendingPage = null;
                SelectedTab = value;
                CheckPageChanged();
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set
            {
                pendingPage = null;
                if (value >= TabPages.Count) return;
                SelectedIndex = value;
                CheckPageChanged();
            }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (pendingPage != null && e.Control == pendingPage)
            {
                var p = pendingPage;
                pendingPage = null;
                SelectedTab = p;
            }
            CheckPageChanged();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            CheckPageChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckPageChanged();
        }

        /// <summary>Raises SelectedPageChanged once per change of the selected page, however it came about.</summary>
        void CheckPageChanged()
        {
            XtraTabPage now = null;
            int index = SelectedIndex;
            if (index >= 0 && index < TabPages.Count && index < Controls.Count) now = Controls[index] as XtraTabPage;
            if (now == lastPage) return;
            var prev = lastPage;
            lastPage = now;
            var h = SelectedPageChanged;
            if (h != null) h(this, new TabPageChangedEventArgs(prev, now));
        }
    }

    /// <summary>A tab page.</summary>
    public partial class XtraTabPage : System.Windows.Forms.TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
    }
}
