// Stand-in for the DevExpress UI suite (XtraGrid part: the grid control, its columns, find panel, localizer and
// hit information). The grid shows its main view's rows through a WinForms DataGridView in virtual mode; the
// view (XtraGridViews.cs) keeps the data, the row handles, sorting, filtering and the events.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>
    /// The grid: a control that shows its MainView. The rows are drawn by a DataGridView (virtual mode) that
    /// fills the control; a find panel and a footer are docked above and below it when the view asks for them.
    /// </summary>
    public partial class GridControl : System.Windows.Forms.Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly DataGridView Grid;
        internal readonly Panel Footer;
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        internal int InitCount;

        public GridControl()
        {
            Grid = new GridDataView();
            Grid.Dock = DockStyle.Fill;
            Grid.VirtualMode = true;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.AllowUserToOrderColumns = true;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            Grid.StandardTab = true;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.BorderStyle = BorderStyle.FixedSingle;
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
            Footer.Paint += (s, e) => { var v = MainView as ColumnView; if (v != null) v.PaintFooter(e.Graphics); };
            Controls.Add(Footer);
            Controls.Add(Grid);
            Grid.BringToFront();
            ViewCollection = new ViewRepositoryCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new ControlNavigator(this);
            LookAndFeel = new UserLookAndFeel();
            Size = new Size(400, 200);
            HookGrid();
        }

        /// <summary>The rows shown: a DataTable, DataView, DataSet (first table or DataMember) or list.</summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value)) { var same = MainView as ColumnView; if (same != null) same.RefreshData(); return; }
                dataSource = value;
                if (value != null && MainView == null) MainView = new GridView();
                var v = MainView as ColumnView;
                if (v != null) v.OnGridDataSourceChanged();
                OnDataSourceChanged(EventArgs.Empty);
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; var v = MainView as ColumnView; if (v != null) v.OnGridDataSourceChanged(); }
        }

        public event EventHandler DataSourceChanged;
        protected virtual void OnDataSourceChanged(EventArgs e) { DataSourceChanged?.Invoke(this, e); }

        /// <summary>The view shown. Setting it ties the view to this grid and shows the grid's data through it.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (ReferenceEquals(mainView, value)) return;
                var old = mainView as ColumnView;
                mainView = value;
                if (old != null) old.DetachGrid();
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (!ReferenceEquals(value.GridControl, this)) value.GridControl = this;
                var v = value as ColumnView;
                if (v != null) v.AttachGrid();
            }
        }

        public BaseView DefaultView { get { return MainView; } }
        public BaseView FocusedView { get { return MainView; } set { } }
        public ViewRepositoryCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public ControlNavigator EmbeddedNavigator { get; private set; }
        public bool UseEmbeddedNavigator { get; set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public bool ShowOnlyPredefinedDetails { get; set; }

        ToolTipController toolTipController;
        /// <summary>The tooltip controller asked for tips while the mouse moves over the rows.</summary>
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                if (ReferenceEquals(toolTipController, value)) return;
                toolTipController = value;
                if (value != null) value.Attach(this, Grid);
            }
        }

        public void BeginInit() { InitCount++; }
        public void EndInit()
        {
            if (InitCount > 0) InitCount--;
            var v = MainView as ColumnView;
            if (InitCount == 0 && v != null) v.LayoutChanged();
        }

        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public void ForceInitialize() { var v = MainView as ColumnView; if (v != null) v.EnsureSynced(); }
        public void RefreshDataSource() { var v = MainView as ColumnView; if (v != null) v.RefreshData(); }

        public override void Refresh()
        {
            var v = MainView as ColumnView;
            if (v != null) v.EnsureSynced();
            base.Refresh();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            var v = MainView as ColumnView;
            if (v != null) v.EnsureSynced();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Grid.CanFocus) Grid.Focus();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Grid.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Grid.Font = Font; }

        /// <summary>Shows a view's find panel above the rows, or takes it away.</summary>
        internal void ShowFindControl(Control panel, bool show)
        {
            if (panel == null) return;
            if (show)
            {
                if (panel.Parent != this) { panel.Dock = DockStyle.Top; Controls.Add(panel); Grid.BringToFront(); }
                panel.Visible = true;
            }
            else if (panel.Parent == this) panel.Visible = false;
        }

        /// <summary>A point of this control as a point of the inner DataGridView.</summary>
        internal Point ToGrid(Point p) { return new Point(p.X - Grid.Left, p.Y - Grid.Top); }

        MouseEventArgs FromGrid(MouseEventArgs e) { return new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta); }

        ColumnView View { get { return MainView as ColumnView; } }

        /// <summary>Passes the DataGridView's events to the main view, and its mouse and key events on to this control.</summary>
        void HookGrid()
        {
            Grid.CellValueNeeded += (s, e) => { if (View != null) View.G_CellValueNeeded(e); };
            Grid.CellValuePushed += (s, e) => { if (View != null) View.G_CellValuePushed(e); };
            Grid.CellFormatting += (s, e) => { if (View != null) View.G_CellFormatting(e); };
            Grid.CellParsing += (s, e) => { if (View != null) View.G_CellParsing(e); };
            Grid.CellBeginEdit += (s, e) => { if (View != null) View.G_CellBeginEdit(e); };
            Grid.CellEndEdit += (s, e) => { if (View != null) View.G_CellEndEdit(e); };
            Grid.CurrentCellChanged += (s, e) => { if (View != null) View.G_CurrentCellChanged(); };
            Grid.CurrentCellDirtyStateChanged += (s, e) => { if (View != null) View.G_DirtyStateChanged(); };
            Grid.CellMouseClick += (s, e) => { if (View != null && e.Clicks <= 1) View.G_CellMouseClick(e, 1); };
            Grid.CellMouseDoubleClick += (s, e) => { if (View != null) View.G_CellMouseClick(e, 2); };
            Grid.CellClick += (s, e) => { if (View != null) View.G_CellClick(e); };
            Grid.CellContentClick += (s, e) => { if (View != null) View.G_CellContentClick(e); };
            Grid.ColumnHeaderMouseClick += (s, e) => { if (View != null) View.G_HeaderClick(e); };
            Grid.ColumnWidthChanged += (s, e) => { if (View != null) View.G_ColumnWidthChanged(e); };
            Grid.ColumnDisplayIndexChanged += (s, e) => { if (View != null) View.G_ColumnDisplayIndexChanged(e); };
            Grid.DataError += (s, e) => { e.ThrowException = false; };
            Grid.Scroll += (s, e) => { if (Footer.Visible) Footer.Invalidate(); };
            Grid.Click += (s, e) => { OnClick(e); if (View != null) View.RaiseClick(e); };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); if (View != null) View.RaiseDoubleClick(e); };
            Grid.MouseClick += (s, e) => OnMouseClick(FromGrid(e));
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(FromGrid(e));
            Grid.MouseDown += (s, e) => { var a = FromGrid(e); OnMouseDown(a); if (View != null) View.RaiseMouseDown(a); };
            Grid.MouseUp += (s, e) => { var a = FromGrid(e); OnMouseUp(a); if (View != null) View.RaiseMouseUp(a); };
            Grid.MouseMove += (s, e) => { var a = FromGrid(e); OnMouseMove(a); if (View != null) View.RaiseMouseMove(a); };
            Grid.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && View != null) View.RaiseKeyDown(e); };
            Grid.KeyUp += (s, e) => { OnKeyUp(e); if (!e.Handled && View != null) View.RaiseKeyUp(e); };
            Grid.KeyPress += (s, e) => { OnKeyPress(e); if (!e.Handled && View != null) View.RaiseKeyPress(e); };
            Grid.GotFocus += (s, e) => { if (View != null) View.RaiseGotFocus(e); };
            Grid.LostFocus += (s, e) => { if (View != null) View.RaiseLostFocus(e); };
        }

        /// <summary>The DataGridView inside the grid, double-buffered.</summary>
        class GridDataView : DataGridView
        {
            public GridDataView() { DoubleBuffered = true; }
        }
    }

    /// <summary>The views a grid holds (its main view and detail views).</summary>
    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        readonly List<BaseView> items = new List<BaseView>();
        readonly GridControl owner;
        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public BaseView this[int index] { get { return items[index]; } }
        public bool Contains(BaseView view) { return items.Contains(view); }
        public void Add(BaseView view)
        {
            if (view == null || items.Contains(view)) return;
            items.Add(view);
            if (view.GridControl == null) view.GridControl = owner;
        }
        public void AddRange(BaseView[] views) { if (views != null) foreach (var v in views) Add(v); }
        public void Remove(BaseView view) { items.Remove(view); }
        public IEnumerator<BaseView> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The editor settings a grid holds for its columns.</summary>
    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        readonly List<RepositoryItem> items = new List<RepositoryItem>();
        public int Count { get { return items.Count; } }
        public RepositoryItem this[int index] { get { return items[index]; } }
        public void Add(RepositoryItem item) { if (item != null && !items.Contains(item)) items.Add(item); }
        public void AddRange(RepositoryItem[] range) { if (range != null) foreach (var r in range) Add(r); }
        public IEnumerator<RepositoryItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The grid's navigator; its buttons act on the main view (EndEdit posts the cell being edited).</summary>
    public class ControlNavigator
    {
        internal ControlNavigator(GridControl owner) { Buttons = new NavigatorButtons(owner); }
        public NavigatorButtons Buttons { get; private set; }
        public bool Visible { get; set; }
    }

    public class NavigatorButton
    {
        internal readonly string Kind;
        internal NavigatorButton(string kind) { Kind = kind; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string Hint { get; set; }
    }

    public class NavigatorButtons
    {
        readonly GridControl owner;
        internal NavigatorButtons(GridControl owner)
        {
            this.owner = owner;
            First = new NavigatorButton("First"); Prev = new NavigatorButton("Prev"); Next = new NavigatorButton("Next");
            Last = new NavigatorButton("Last"); Append = new NavigatorButton("Append"); Remove = new NavigatorButton("Remove");
            EndEdit = new NavigatorButton("EndEdit"); CancelEdit = new NavigatorButton("CancelEdit");
        }
        public NavigatorButton First { get; private set; }
        public NavigatorButton Prev { get; private set; }
        public NavigatorButton Next { get; private set; }
        public NavigatorButton Last { get; private set; }
        public NavigatorButton Append { get; private set; }
        public NavigatorButton Remove { get; private set; }
        public NavigatorButton EndEdit { get; private set; }
        public NavigatorButton CancelEdit { get; private set; }

        /// <summary>Does what the button does when clicked.</summary>
        public void DoClick(NavigatorButton button)
        {
            var v = owner.MainView as ColumnView;
            if (v == null || button == null) return;
            switch (button.Kind)
            {
                case "EndEdit": v.CloseEditor(); v.UpdateCurrentRow(); break;
                case "CancelEdit": v.CancelUpdateCurrentRow(); break;
                case "First": v.MoveFirst(); break;
                case "Last": v.MoveLast(); break;
                case "Prev": v.MovePrev(); break;
                case "Next": v.MoveNext(); break;
                case "Append": v.AddNewRow(); break;
                case "Remove": v.DeleteRow(v.FocusedRowHandle); break;
            }
        }
    }

    /// <summary>A column's summary (footer) value, worked out from the rows shown.</summary>
    public class GridColumnSummaryItem
    {
        internal GridColumn Column;
        internal object CustomValue;
        public GridColumnSummaryItem() { DisplayFormat = ""; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat)
        { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }

        internal bool HasSummary
        {
            get { string t = SummaryType.ToString(); return t != "None" && t != "0" && (t != "Custom" || !string.IsNullOrEmpty(DisplayFormat)); }
        }

        /// <summary>Sum, Count, Min, Max or Average of the column over the rows shown; a custom summary keeps what was set.</summary>
        public object SummaryValue
        {
            get
            {
                var view = Column == null ? null : Column.View;
                string type = SummaryType.ToString();
                if (view == null) return CustomValue;
                string field = string.IsNullOrEmpty(FieldName) ? Column.FieldName : FieldName;
                int n = view.RowCount;
                if (type == "Count") return n;
                if (type != "Sum" && type != "Min" && type != "Max" && type != "Average") return CustomValue;
                decimal sum = 0, min = 0, max = 0; int count = 0;
                for (int i = 0; i < n; i++)
                {
                    object v = view.GetRowCellValue(i, field);
                    if (v == null || v == DBNull.Value) continue;
                    decimal d;
                    try { d = Convert.ToDecimal(v); } catch { continue; }
                    if (count == 0) { min = max = d; }
                    sum += d; min = Math.Min(min, d); max = Math.Max(max, d); count++;
                }
                switch (type)
                {
                    case "Sum": return sum;
                    case "Min": return count == 0 ? (object)null : min;
                    case "Max": return count == 0 ? (object)null : max;
                    default: return count == 0 ? 0m : sum / count;
                }
            }
        }

        /// <summary>The footer text: DisplayFormat with the value put in.</summary>
        public string GetDisplayText()
        {
            object v = SummaryValue;
            string f = DisplayFormat;
            if (string.IsNullOrEmpty(f)) return v == null ? "" : Convert.ToString(v);
            try { return string.Format(f, v); } catch (FormatException) { return f; }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column filter: a condition in the DataColumn expression language, e.g. "[num] > 3".</summary>
    public partial class ColumnFilterInfo
    {
        public ColumnFilterInfo() { FilterString = ""; DisplayText = ""; }
        public ColumnFilterInfo(string filterString) : this(filterString, filterString) { }
        public ColumnFilterInfo(string filterString, string displayText)
        { FilterString = filterString ?? ""; DisplayText = displayText ?? ""; }
        public string FilterString { get; private set; }
        public string DisplayText { get; private set; }
    }

    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        internal Action Changed;
        bool allowEdit = true, readOnly, allowSize = true, showCaption = true, fixedWidth;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get { return allowSize; } set { allowSize = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; Changed?.Invoke(); } }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Changed?.Invoke(); } }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; } = DefaultBoolean.Default;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>
    /// A grid column: which field it shows (FieldName), its header (Caption), whether and where it is shown
    /// (Visible / VisibleIndex, kept by the view in display order), its width, display format and editor.
    /// </summary>
    public partial class GridColumn
    {
        string fieldName = "", caption = "", name = "";
        int width = 75;
        bool detachedVisible;
        int detachedIndex = -1;
        RepositoryItem columnEdit;
        FixedStyle fixedStyle;
        ColumnSortMode sortMode;
        internal bool AutoCreated;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            DisplayFormat.Changed = Invalidate;
            OptionsColumn = new OptionsColumn();
            OptionsColumn.Changed = Layout;
            OptionsFilter = new OptionsColumnFilter();
            SummaryItem = new GridColumnSummaryItem();
            SummaryItem.Column = this;
        }

        /// <summary>The view the column belongs to (set when added to its Columns).</summary>
        public ColumnView View { get; internal set; }

        public string Name { get { return name; } set { name = value ?? ""; } }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public string UnboundExpression { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; if (View != null) View.OnColumnFieldChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; if (View != null) View.OnColumnCaptionChanged(this); }
        }

        /// <summary>The header text shown: the caption, or the field name when there is none.</summary>
        public string GetCaption() { return caption.Length > 0 ? caption : fieldName; }

        public string CustomizationCaption { get; set; }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); if (View != null) View.OnColumnWidthSet(this); }
        }
        internal void SetWidthFromGrid(int w) { width = w; }

        public bool Visible
        {
            get { return View != null ? View.VisibleOrder.Contains(this) : detachedVisible; }
            set
            {
                if (View != null) { View.SetColumnVisible(this, value); return; }
                detachedVisible = value;
                if (!value) detachedIndex = -1;
            }
        }

        /// <summary>Position among the shown columns, -1 when hidden. Setting a negative index hides the column.</summary>
        public int VisibleIndex
        {
            get { return View != null ? View.VisibleOrder.IndexOf(this) : (detachedVisible ? Math.Max(detachedIndex, 0) : -1); }
            set
            {
                if (View != null) { View.SetColumnVisibleIndex(this, value); return; }
                detachedIndex = value;
                detachedVisible = value >= 0;
            }
        }
        internal int DetachedIndex { get { return detachedIndex; } }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Layout(); }
        }
        public RepositoryItem RealColumnEdit { get { return columnEdit; } }

        public ColumnSortMode SortMode { get { return sortMode; } set { sortMode = value; } }

        public ColumnSortOrder SortOrder
        {
            get { return View == null ? ColumnSortOrder.None : View.SortInfo.OrderOf(this); }
            set { if (View != null) View.SortInfo.SetOrder(this, value); }
        }
        public int SortIndex
        {
            get { return View == null ? -1 : View.SortInfo.IndexOf(this); }
        }

        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; Layout(); } }

        /// <summary>The index of the column in its view's Columns.</summary>
        public int ColumnHandle { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public int AbsoluteIndex { get { return ColumnHandle; } }
        public Type ColumnType { get { return View == null ? typeof(object) : View.FieldType(fieldName); } }

        public void BestFit() { if (View != null) View.BestFitColumn(this); }

        void Layout() { if (View != null) View.LayoutChanged(); }
        void Invalidate() { if (View != null) View.Invalidate(); }

        public override string ToString() { return GetCaption(); }
    }

    /// <summary>A column and its sort direction, as the view's SortInfo holds them.</summary>
    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>The view's sort columns, in order of precedence. Changing it sorts the rows again.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public int Count { get { return items.Count; } }
        public GridColumnSortInfo this[int index] { get { return items[index]; } }
        public GridColumnSortInfo this[GridColumn column] { get { return items.Find(s => s.Column == column); } }

        public void Add(GridColumnSortInfo info)
        {
            if (info == null || info.Column == null) return;
            items.RemoveAll(s => s.Column == info.Column);
            if (info.SortOrder != ColumnSortOrder.None) items.Add(info);
            view.OnSortChanged();
        }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder sortOrder)
        {
            var info = new GridColumnSortInfo(column, sortOrder);
            Add(info);
            return info;
        }
        public void AddRange(GridColumnSortInfo[] range) { if (range != null) foreach (var r in range) Add(r); }
        public void Clear() { items.Clear(); view.OnSortChanged(); }
        public void ClearAndAddRange(GridColumnSortInfo[] range) { items.Clear(); AddRange(range); view.OnSortChanged(); }
        public void Remove(GridColumn column) { items.RemoveAll(s => s.Column == column); view.OnSortChanged(); }
        public int IndexOf(GridColumn column) { return items.FindIndex(s => s.Column == column); }

        internal ColumnSortOrder OrderOf(GridColumn column)
        {
            var s = this[column];
            return s == null ? ColumnSortOrder.None : s.SortOrder;
        }
        internal void SetOrder(GridColumn column, ColumnSortOrder order)
        {
            int i = IndexOf(column);
            if (order == ColumnSortOrder.None) { if (i >= 0) { items.RemoveAt(i); view.OnSortChanged(); } return; }
            if (i >= 0) items[i].SortOrder = order; else items.Add(new GridColumnSortInfo(column, order));
            view.OnSortChanged();
        }
        /// <summary>Drops the entries of columns no longer in the view.</summary>
        internal void Prune() { items.RemoveAll(s => s.Column.View != view); }
        public IEnumerator<GridColumnSortInfo> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>
    /// A view's columns. The indexer by string finds a column by FieldName, then by Name. Adding a column that
    /// was made visible before it joined puts it at the VisibleIndex it was given.
    /// </summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> items = new List<GridColumn>();
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count { get { return items.Count; } }
        public GridColumn this[int index] { get { return items[index]; } }
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            if (fieldName == null) return null;
            return items.Find(c => c.FieldName == fieldName)
                ?? items.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }
        public GridColumn ColumnByName(string columnName) { return items.Find(c => c.Name == columnName); }
        public int IndexOf(GridColumn column) { return items.IndexOf(column); }
        public bool Contains(GridColumn column) { return items.Contains(column); }

        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void Add(GridColumn column) { Insert(items.Count, column); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { return AddVisible(fieldName, fieldName); }
        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true };
            Add(c);
            return c;
        }
        public void AddRange(GridColumn[] columns)
        {
            if (columns == null) return;
            view.BeginUpdate();
            try { foreach (var c in columns) Add(c); } finally { view.EndUpdate(); }
        }

        public void Insert(int index, GridColumn column)
        {
            if (column == null || items.Contains(column)) return;
            if (column.View != null) column.View.Columns.Remove(column);
            bool visible = column.Visible;
            int vi = column.DetachedIndex;
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), column);
            column.View = view;
            if (visible) view.InsertVisible(column, vi < 0 ? int.MaxValue : vi);
            view.OnColumnsChanged();
        }

        public void Remove(GridColumn column)
        {
            if (column == null || !items.Remove(column)) return;
            bool visible = view.VisibleOrder.Remove(column);
            column.View = null;
            column.VisibleIndex = -1;
            if (visible) column.Visible = true;
            view.OnColumnsChanged();
        }
        public void RemoveAt(int index) { Remove(items[index]); }

        public void Clear()
        {
            if (items.Count == 0) return;
            foreach (var c in items) { bool vis = view.VisibleOrder.Contains(c); c.View = null; c.VisibleIndex = -1; c.Visible = vis; }
            items.Clear();
            view.VisibleOrder.Clear();
            view.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The shown columns in display order (read only).</summary>
    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> items;
        internal GridColumnReadOnlyCollection(List<GridColumn> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public GridColumn this[int index] { get { return items[index]; } }
        public GridColumn this[string fieldName] { get { return items.Find(c => c.FieldName == fieldName); } }
        public int IndexOf(GridColumn column) { return items.IndexOf(column); }
        public IEnumerator<GridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Controls
{
    /// <summary>
    /// The find panel shown above a view's rows: a caption and a box whose words must all be found in a row's
    /// shown text, with find, clear and close buttons. A subclass gets the parts through lciFind,
    /// lciCloseButton and lciClearButton.
    /// </summary>
    public partial class FindControl : System.Windows.Forms.Control
    {
        readonly FlowLayoutPanel flow;
        readonly TextBox findEdit;
        readonly Button findButton, clearButton, closeButton;
        protected LayoutControlItem lciFind;
        protected LayoutControlItem lciFindButton;
        protected LayoutControlItem lciClearButton;
        protected LayoutControlItem lciCloseButton;

        public FindControl(ColumnView view, object findPanelProperties)
        {
            View = view;
            Properties = findPanelProperties;
            Height = 30;
            flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(2, 3, 2, 0) };
            closeButton = new Button { Text = "×", Width = 24, Height = 22, FlatStyle = FlatStyle.Flat, TabStop = false };
            var caption = new Label { AutoSize = true, Margin = new Padding(3, 6, 0, 0), Visible = false };
            findEdit = new TextBox { Width = 220 };
            findButton = new Button { Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlFindButton), AutoSize = true, Height = 22 };
            clearButton = new Button { Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlClearButton), AutoSize = true, Height = 22 };
            flow.Controls.AddRange(new Control[] { closeButton, caption, findEdit, findButton, clearButton });
            Controls.Add(flow);
            lciFind = new LayoutControlItem(caption, findEdit);
            lciFindButton = new LayoutControlItem(null, findButton);
            lciClearButton = new LayoutControlItem(null, clearButton);
            lciCloseButton = new LayoutControlItem(null, closeButton);

            findEdit.TextChanged += (s, e) => { if (View != null && !View.FindOnClickOnly) View.ApplyFindFilter(findEdit.Text); };
            findEdit.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { if (View != null) View.ApplyFindFilter(findEdit.Text); e.Handled = e.SuppressKeyPress = true; }
                else if (e.KeyCode == Keys.Escape) { findEdit.Text = ""; e.Handled = e.SuppressKeyPress = true; }
                else if (e.KeyCode == Keys.Down && View != null && View.GridControl != null) { View.GridControl.Grid.Focus(); e.Handled = true; }
            };
            findButton.Click += (s, e) => { if (View != null) View.ApplyFindFilter(findEdit.Text); };
            clearButton.Click += (s, e) => { findEdit.Text = ""; if (View != null) View.ApplyFindFilter(""); };
            closeButton.Click += (s, e) => { if (View != null) View.HideFindPanel(); };
        }

        public ColumnView View { get; private set; }
        public object Properties { get; private set; }
        /// <summary>The box the find text is typed into.</summary>
        public TextBox FindEdit { get { return findEdit; } }
        public string FindText { get { return findEdit.Text; } set { findEdit.Text = value ?? ""; } }
        public void FocusFindEdit() { findEdit.Focus(); findEdit.SelectAll(); }

        /// <summary>One part of the find panel: a control with an optional caption in front of it.</summary>
        public class LayoutControlItem
        {
            readonly Label label;
            readonly Control control;
            DevExpress.XtraLayout.Utils.LayoutVisibility visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            bool textVisible;
            internal LayoutControlItem(Label label, Control control) { this.label = label; this.control = control; }
            public Control Control { get { return control; } }
            public string Text
            {
                get { return label == null ? "" : label.Text; }
                set { if (label != null) label.Text = value ?? ""; }
            }
            public bool TextVisible
            {
                get { return textVisible; }
                set { textVisible = value; Apply(); }
            }
            public DevExpress.XtraLayout.Utils.LayoutVisibility Visibility
            {
                get { return visibility; }
                set { visibility = value; Apply(); }
            }
            void Apply()
            {
                bool shown = visibility != DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if (control != null) control.Visible = shown;
                if (label != null) label.Visible = shown && textVisible;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>The grid's texts. Active holds the localizer in use; a subclass overrides GetLocalizedString.</summary>
    public partial class GridLocalizer
    {
        static GridLocalizer active;
        public static GridLocalizer Active
        {
            get { return active ?? (active = new GridLocalizer()); }
            set { active = value; }
        }

        public virtual string Language { get { return "Korean"; } }

        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.FindControlFindButton: return "찾기";
                case GridStringId.FindControlClearButton: return "지우기";
                case GridStringId.FindNullPrompt: return "검색어 입력";
                case GridStringId.MenuColumnSortAscending: return "오름차순 정렬";
                case GridStringId.MenuColumnSortDescending: return "내림차순 정렬";
                default: return id.ToString();
            }
        }
    }

    public enum GridStringId
    {
        MenuColumnSortAscending = 13,
        MenuColumnSortDescending = 14,
        FindControlFindButton = 168,
        FindControlClearButton = 169,
        FindNullPrompt = 170,
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnPanel, RowIndicator, RowCell, Row, EmptyRow, Footer, FindPanel, VScrollBar, HScrollBar }

    /// <summary>What lies under a point of the grid: a row (RowHandle), a column header or cell (Column).</summary>
    public partial class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public Point HitPoint { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; internal set; }
        public DevExpress.XtraGrid.Views.Base.BaseView View { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }
}
