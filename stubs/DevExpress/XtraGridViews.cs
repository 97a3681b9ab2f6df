// Stand-in for the DevExpress UI suite (XtraGrid views: BaseView, ColumnView, GridView, BandedGridView, their
// options and event arguments). A ColumnView keeps the rows of its grid's DataSource as a list of row handles
// (the visible rows, after the active filter, the find text and the sort) and drives the grid's DataGridView.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid: a component tied to a GridControl, with the mouse and key events of its rows.</summary>
    public partial class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        internal int InitCount;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (ReferenceEquals(gridControl, value)) return;
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string LevelName { get; set; }
        public string ViewCaption { get; set; }
        public bool IsFocusedView { get { return gridControl != null && ReferenceEquals(gridControl.MainView, this) && gridControl.ContainsFocus; } }

        public virtual void BeginInit() { InitCount++; }
        public virtual void EndInit() { if (InitCount > 0) InitCount--; if (InitCount == 0) LayoutChanged(); }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public void BeginDataUpdate() { BeginInit(); }
        public void EndDataUpdate() { EndInit(); RefreshData(); }

        public void Focus()
        {
            if (gridControl == null) return;
            gridControl.Focus();
            if (gridControl.Grid.CanFocus) gridControl.Grid.Focus();
        }

        public virtual void LayoutChanged() { }
        public virtual void Invalidate() { }
        public virtual void RefreshData() { }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;

        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
        internal void RaiseLostFocus(EventArgs e) { LostFocus?.Invoke(this, e); }
    }

    /// <summary>The view's filter: column conditions in the DataColumn expression language, joined with AND.</summary>
    public class ViewFilter : IEnumerable<ViewColumnFilterInfo>
    {
        readonly List<ViewColumnFilterInfo> items = new List<ViewColumnFilterInfo>();
        readonly ColumnView view;
        string nonColumnFilter = "";
        internal ViewFilter(ColumnView view) { this.view = view; }

        public int Count { get { return items.Count; } }
        public bool IsEmpty { get { return items.Count == 0 && nonColumnFilter.Length == 0; } }
        public ViewColumnFilterInfo this[int index] { get { return items[index]; } }

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            items.RemoveAll(f => column != null && f.Column == column);
            if (filter != null && filter.FilterString.Length > 0) items.Add(new ViewColumnFilterInfo(column, filter));
            view.OnFilterChanged();
        }
        public void Remove(GridColumn column) { items.RemoveAll(f => f.Column == column); view.OnFilterChanged(); }
        public void Clear() { items.Clear(); nonColumnFilter = ""; view.OnFilterChanged(); }

        public string NonColumnFilter
        {
            get { return nonColumnFilter; }
            set { nonColumnFilter = value ?? ""; view.OnFilterChanged(); }
        }

        /// <summary>The whole filter as one expression ("" when there is none).</summary>
        public string Expression
        {
            get
            {
                var parts = items.Select(f => f.Filter.FilterString).ToList();
                if (nonColumnFilter.Length > 0) parts.Add(nonColumnFilter);
                if (parts.Count == 0) return "";
                if (parts.Count == 1) return parts[0];
                return string.Join(" AND ", parts.Select(p => "(" + p + ")"));
            }
        }

        public IEnumerator<ViewColumnFilterInfo> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ViewColumnFilterInfo
    {
        public ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter) { Column = column; Filter = filter; }
        public GridColumn Column { get; private set; }
        public ColumnFilterInfo Filter { get; private set; }
    }

    public class ColumnViewOptionsFind : Grid.ViewOptionsBase
    {
        FindMode findMode; string findFilterColumns = "*"; bool alwaysVisible;
        public FindMode FindMode { get { return findMode; } set { Set(ref findMode, value); } }
        public string FindFilterColumns { get { return findFilterColumns; } set { Set(ref findFilterColumns, value); } }
        public bool AlwaysVisible { get { return alwaysVisible; } set { Set(ref alwaysVisible, value); } }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public bool ClearFindOnClose { get; set; } = true;
        public int FindDelay { get; set; } = 1000;
        public string FindNullPrompt { get; set; }
    }

    /// <summary>
    /// A view with columns. Row handles are the indexes of the rows shown (after filter, find text and sort);
    /// a row's data source index is its index in the bound list (for a DataTable, its DefaultView).
    /// </summary>
    public partial class ColumnView : BaseView
    {
        internal readonly List<GridColumn> VisibleOrder = new List<GridColumn>();
        object ownSource;
        IList list;
        PropertyDescriptorCollection props;
        readonly Dictionary<string, PropertyDescriptor> propCache = new Dictionary<string, PropertyDescriptor>();
        IBindingList notifier;
        List<int> rows = new List<int>();
        readonly Dictionary<object, Dictionary<string, object>> unbound = new Dictionary<object, Dictionary<string, object>>();
        bool dataDirty, rowsPending, layoutPending = true, posted, refreshing, rowModified, positionPosted;
        int suppress;
        int focused = GridControl.InvalidRowHandle;
        int lastNewRowHandle = GridControl.InvalidRowHandle;
        string findText = "";
        Point editCell = new Point(-1, -1);
        FindControl findPanel;
        GridColumn focusedColumn;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            ActiveFilter = new ViewFilter(this);
            OptionsBehavior = new GridOptionsBehavior { Changed = LayoutChanged };
            OptionsCustomization = new GridOptionsCustomization { Changed = LayoutChanged };
            OptionsFind = new ColumnViewOptionsFind { Changed = OnFindOptionsChanged };
            OptionsMenu = new GridOptionsMenu();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsSelection = new GridOptionsSelection { Changed = LayoutChanged };
            OptionsView = new GridOptionsView { Changed = LayoutChanged };
            OptionsFilter = new GridOptionsFilter();
            Appearance = new GridViewAppearances();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public ViewFilter ActiveFilter { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public ColumnViewOptionsFind OptionsFind { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridViewAppearances Appearance { get; private set; }

        public string ActiveFilterString
        {
            get { return ActiveFilter.Expression; }
            set { ActiveFilter.Clear(); ActiveFilter.NonColumnFilter = value; }
        }
        bool activeFilterEnabled = true;
        public bool ActiveFilterEnabled { get { return activeFilterEnabled; } set { activeFilterEnabled = value; OnFilterChanged(); } }
        public void ClearColumnsFilter() { ActiveFilter.Clear(); }

        /// <summary>The data shown: the grid's DataSource, or the one given to PopulateColumns when there is no grid.</summary>
        public object DataSource { get { return GridControl != null ? GridControl.DataSource : ownSource; } }

        /// <summary>The shown columns, in display order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(DisplayColumns()); } }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                focusedColumn = value;
                var g = Grid;
                if (g == null || value == null || focused < 0) return;
                EnsureSynced();
                int ci = GridColumnIndex(value);
                if (ci >= 0 && focused < g.RowCount) { suppress++; try { g.CurrentCell = g.Rows[focused].Cells[ci]; } catch { } finally { suppress--; } }
            }
        }

        // ---- events ----
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowAllowEventHandler BeforeLeaveRow;
        public event ValidateRowEventHandler ValidateRow;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler ColumnPositionChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler DataSourceChanged;
        public event EventHandler RowCountChanged;
        public event InitNewRowEventHandler InitNewRow;

        internal DataGridView Grid
        {
            get { return GridControl != null && ReferenceEquals(GridControl.MainView, this) ? GridControl.Grid : null; }
        }

        bool Initializing { get { return InitCount > 0 || (GridControl != null && GridControl.InitCount > 0); } }

        // ---- data ----

        /// <summary>Called by the grid when its DataSource (or DataMember) changes, and when this view becomes its main view.</summary>
        internal void OnGridDataSourceChanged()
        {
            SetList(DataSource);
            AutoPopulate();
            int prev = focused;
            focused = GridControl.InvalidRowHandle;
            RefreshRows(true);
            LayoutChanged();
            EnsureSynced();
            if (prev != focused || focused >= 0) RaiseFocusedRowChanged(prev, focused);
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        void SetList(object source)
        {
            if (notifier != null) notifier.ListChanged -= OnListChanged;
            list = ResolveList(source, GridControl == null ? "" : GridControl.DataMember);
            props = null;
            if (list != null) { try { props = ListBindingHelper.GetListItemProperties(list); } catch { props = null; } }
            propCache.Clear();
            unbound.Clear();
            notifier = list as IBindingList;
            if (notifier != null) notifier.ListChanged += OnListChanged;
        }

        static IList ResolveList(object source, string member)
        {
            if (source == null) return null;
            var ds = source as DataSet;
            if (ds != null && string.IsNullOrEmpty(member)) source = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (source == null) return null;
            object l;
            try { l = ListBindingHelper.GetList(source, member ?? ""); } catch { l = source; }
            var il = l as IList;
            if (il != null) return il;
            var en = l as IEnumerable;
            if (en == null) return null;
            var copy = new ArrayList();
            foreach (object o in en) copy.Add(o);
            return copy;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    Invalidate();
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    try { props = ListBindingHelper.GetListItemProperties(list); } catch { }
                    propCache.Clear();
                    MarkDirty();
                    LayoutChanged();
                    break;
                default:
                    MarkDirty();
                    break;
            }
        }

        void AutoPopulate()
        {
            if (!OptionsBehavior.AutoPopulateColumns || props == null) return;
            bool allAuto = Columns.Count > 0 && Columns.All(c => c.AutoCreated);
            if (Columns.Count == 0) PopulateColumnsCore();
            else if (allAuto)
            {
                var fields = FieldProps().Select(p => p.Name).ToList();
                if (!fields.SequenceEqual(Columns.Select(c => c.FieldName))) PopulateColumnsCore();
            }
        }

        IEnumerable<PropertyDescriptor> FieldProps()
        {
            if (props == null) yield break;
            foreach (PropertyDescriptor p in props)
                if (!typeof(IList).IsAssignableFrom(p.PropertyType) && !typeof(IListSource).IsAssignableFrom(p.PropertyType)) yield return p;
        }

        void PopulateColumnsCore()
        {
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (var p in FieldProps())
                {
                    var c = new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name };
                    c.AutoCreated = true;
                    c.Visible = true;
                    Columns.Add(c);
                }
            }
            finally { EndUpdate(); }
        }

        /// <summary>Makes one shown column for each field of the data shown.</summary>
        public void PopulateColumns() { if (props == null) SetList(DataSource); PopulateColumnsCore(); }

        /// <summary>Makes one column for each field of <paramref name="dataSource"/>; without a grid, the view shows that data.</summary>
        public void PopulateColumns(object dataSource)
        {
            if (GridControl == null || GridControl.DataSource == null)
            {
                ownSource = dataSource;
                SetList(dataSource);
                PopulateColumnsCore();
                focused = GridControl.InvalidRowHandle;
                RefreshRows(true);
                return;
            }
            var saved = props;
            try { props = ListBindingHelper.GetListItemProperties(ResolveList(dataSource, "")); PopulateColumnsCore(); }
            finally { props = saved; propCache.Clear(); }
        }

        PropertyDescriptor Prop(string field)
        {
            if (string.IsNullOrEmpty(field) || props == null) return null;
            PropertyDescriptor p;
            if (!propCache.TryGetValue(field, out p))
            {
                p = props.Find(field, false) ?? props.Find(field, true);
                propCache[field] = p;
            }
            return p;
        }

        internal Type FieldType(string field)
        {
            var p = Prop(field);
            return p == null ? typeof(object) : p.PropertyType;
        }

        static object Key(object item)
        {
            var drv = item as DataRowView;
            return drv != null ? drv.Row : item;
        }

        int ListIndexOf(object key)
        {
            if (key == null || list == null) return -1;
            for (int i = 0; i < list.Count; i++) if (Equals(Key(list[i]), key)) return i;
            return -1;
        }

        object ListValue(int listIndex, string field)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count || string.IsNullOrEmpty(field)) return null;
            object item = list[listIndex];
            var p = Prop(field);
            if (p != null) { try { return p.GetValue(item); } catch { return null; } }
            Dictionary<string, object> d;
            object v;
            if (unbound.TryGetValue(Key(item), out d) && d.TryGetValue(field, out v)) return v;
            return null;
        }

        void SetListValue(int listIndex, string field, object value)
        {
            object item = list[listIndex];
            var drv = item as DataRowView;
            if (drv != null && drv.Row.Table.Columns.Contains(field))
            {
                var dc = drv.Row.Table.Columns[field];
                drv.Row[dc] = ConvertTo(value, dc.DataType) ?? DBNull.Value;
                return;
            }
            var p = Prop(field);
            if (p != null && !p.IsReadOnly) { p.SetValue(item, ConvertTo(value, p.PropertyType)); return; }
            Dictionary<string, object> d;
            if (!unbound.TryGetValue(Key(item), out d)) unbound[Key(item)] = d = new Dictionary<string, object>();
            d[field] = value;
            Invalidate();
        }

        /// <summary>A value as the field's type; "" and null become null (DBNull for a DataRow).</summary>
        static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(object) || t.IsInstanceOfType(value)) return value;
            var s = value as string;
            if (s != null && s.Trim().Length == 0 && t != typeof(string)) return null;
            try { return Convert.ChangeType(value, t, CultureInfo.CurrentCulture); }
            catch
            {
                decimal d;
                if (s != null && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                {
                    try { return Convert.ChangeType(d, t, CultureInfo.InvariantCulture); } catch { }
                }
                return value;
            }
        }

        void MarkDirty()
        {
            dataDirty = true;
            Post();
        }

        /// <summary>Brings the grid up to date once the current message is handled.</summary>
        void Post()
        {
            if (posted || Grid == null || !GridControl.IsHandleCreated) return;
            posted = true;
            var owner = GridControl;
            try
            {
                owner.BeginInvoke(new MethodInvoker(() =>
                {
                    posted = false;
                    if (owner.IsDisposed || !ReferenceEquals(owner.MainView, this)) return;
                    try { EnsureSynced(); } catch (Exception) { }
                }));
            }
            catch { posted = false; }
        }

        void EnsureData() { if (dataDirty && !refreshing) RefreshRows(false); }

        /// <summary>Brings the rows, and the DataGridView when this is the main view, up to date.</summary>
        internal void EnsureSynced()
        {
            EnsureData();
            if (Initializing || Grid == null) return;
            if (layoutPending) SyncColumns();
            else if (rowsPending) SyncRows();
        }

        /// <summary>Builds the row handles again: filter, find text, sort; keeps the focused row where it can.</summary>
        void RefreshRows(bool resetFocus)
        {
            if (refreshing) return;
            object focusKey = resetFocus ? null : Key(ItemAt(focused));
            int prevFocused = focused, prevCount = rows.Count;
            var newRows = new List<int>();
            refreshing = true;
            try
            {
                if (list != null)
                {
                    HashSet<DataRow> allowed = FilterSet();
                    string[] words = findText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    List<GridColumn> findColumns = words.Length > 0 ? FindColumns() : null;
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (allowed != null)
                        {
                            var drv = list[i] as DataRowView;
                            if (drv == null || !allowed.Contains(drv.Row)) continue;
                        }
                        if (words.Length > 0 && !MatchesFind(i, words, findColumns)) continue;
                        newRows.Add(i);
                    }
                    SortRows(newRows);
                }
            }
            finally { refreshing = false; }
            rows = newRows;
            dataDirty = false;
            rowsPending = true;

            int nf = GridControl.InvalidRowHandle;
            if (rows.Count > 0)
            {
                if (focusKey != null) { int li = ListIndexOf(focusKey); nf = li >= 0 ? rows.IndexOf(li) : -1; }
                if (nf < 0)
                {
                    if (prevFocused >= 0) nf = Math.Min(prevFocused, rows.Count - 1);
                    else nf = (resetFocus || prevCount == 0) ? 0 : GridControl.InvalidRowHandle;
                }
            }
            focused = nf;
            if (rows.Count != prevCount) RowCountChanged?.Invoke(this, EventArgs.Empty);
            if (!resetFocus && (nf != prevFocused || !Equals(focusKey, Key(ItemAt(nf))))) RaiseFocusedRowChanged(prevFocused, nf);
        }

        HashSet<DataRow> FilterSet()
        {
            string expr = activeFilterEnabled ? ActiveFilter.Expression : "";
            var dv = list as DataView;
            if (expr.Length == 0 || dv == null) return null;
            try
            {
                var filtered = new DataView(dv.Table, expr, "", DataViewRowState.CurrentRows);
                var set = new HashSet<DataRow>();
                foreach (DataRowView r in filtered) set.Add(r.Row);
                return set;
            }
            catch { return null; }
        }

        List<GridColumn> FindColumns()
        {
            string spec = OptionsFind.FindFilterColumns ?? "*";
            if (spec.Trim() == "*" || spec.Trim().Length == 0) return DisplayColumns();
            var result = new List<GridColumn>();
            foreach (string part in spec.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var c = Columns.ColumnByFieldName(part.Trim().Trim('[', ']'));
                if (c != null) result.Add(c);
            }
            return result.Count > 0 ? result : DisplayColumns();
        }

        bool MatchesFind(int listIndex, string[] words, List<GridColumn> columns)
        {
            foreach (string w in words)
            {
                bool found = false;
                foreach (var c in columns)
                {
                    string text;
                    try { text = DisplayText(listIndex, c, ListValue(listIndex, c.FieldName)); } catch { text = ""; }
                    if (text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0) { found = true; break; }
                }
                if (!found) return false;
            }
            return true;
        }

        void SortRows(List<int> r)
        {
            var sorts = SortInfo.Where(s => s.Column != null && s.Column.View == this && s.SortOrder != ColumnSortOrder.None).ToList();
            if (sorts.Count == 0 || r.Count < 2) return;
            StartSorting?.Invoke(this, EventArgs.Empty);
            Comparison<int> cmp = (a, b) =>
            {
                foreach (var s in sorts)
                {
                    var col = s.Column;
                    object v1 = ListValue(a, col.FieldName), v2 = ListValue(b, col.FieldName);
                    int res = 0; bool handled = false;
                    if (col.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                    {
                        var e = new CustomColumnSortEventArgs(col, v1, v2, a, b, s.SortOrder);
                        CustomColumnSort(this, e);
                        if (e.Handled) { res = e.Result; handled = true; }
                    }
                    if (!handled)
                        res = col.SortMode == ColumnSortMode.DisplayText
                            ? string.Compare(DisplayText(a, col, v1), DisplayText(b, col, v2), StringComparison.CurrentCulture)
                            : CompareValues(v1, v2);
                    if (s.SortOrder == ColumnSortOrder.Descending) res = -res;
                    if (res != 0) return res;
                }
                return a.CompareTo(b);
            };
            try
            {
                int[] arr = r.ToArray();
                MergeSort(arr, new int[arr.Length], 0, arr.Length, cmp);
                r.Clear();
                r.AddRange(arr);
            }
            catch { }
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        static void MergeSort(int[] a, int[] tmp, int lo, int hi, Comparison<int> cmp)
        {
            if (hi - lo < 2) return;
            int mid = (lo + hi) / 2;
            MergeSort(a, tmp, lo, mid, cmp);
            MergeSort(a, tmp, mid, hi, cmp);
            int i = lo, j = mid, k = lo;
            while (i < mid && j < hi) tmp[k++] = cmp(a[j], a[i]) < 0 ? a[j++] : a[i++];
            while (i < mid) tmp[k++] = a[i++];
            while (j < hi) tmp[k++] = a[j++];
            Array.Copy(tmp, lo, a, lo, hi - lo);
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a == DBNull.Value, nb = b == null || b == DBNull.Value;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte;
        }

        // ---- text ----

        static string DefaultText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (value is DateTime) return ((DateTime)value).ToString("d");
            return Convert.ToString(value);
        }

        /// <summary>The text a cell shows: DisplayFormat applied, then CustomColumnDisplayText.</summary>
        internal string DisplayText(int listIndex, GridColumn col, object value)
        {
            string text;
            var f = col.DisplayFormat;
            if (f.FormatType != FormatType.None && !string.IsNullOrEmpty(f.FormatString) && value != null && value != DBNull.Value)
                text = f.Format(value);
            else text = DefaultText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(col, value, text, listIndex);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        // ---- row handles ----

        object ItemAt(int handle)
        {
            if (handle == GridControl.NewItemRowHandle) handle = lastNewRowHandle;
            if (list == null || handle < 0 || handle >= rows.Count) return null;
            int li = rows[handle];
            return li < list.Count ? list[li] : null;
        }

        int ListIndex(int handle)
        {
            if (handle == GridControl.NewItemRowHandle) handle = lastNewRowHandle;
            if (handle < 0 || handle >= rows.Count) return -1;
            return rows[handle];
        }

        public int RowCount { get { EnsureData(); return rows.Count; } }
        public int DataRowCount { get { EnsureData(); return rows.Count; } }

        public bool IsValidRowHandle(int rowHandle) { EnsureData(); return rowHandle >= 0 && rowHandle < rows.Count; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsGroupRow(int rowHandle) { return false; }

        public int GetDataSourceRowIndex(int rowHandle) { EnsureData(); return ListIndex(rowHandle); }
        public int GetRowHandle(int dataSourceIndex) { EnsureData(); int h = rows.IndexOf(dataSourceIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public int GetVisibleRowHandle(int rowVisibleIndex) { return rowVisibleIndex; }

        public object GetRow(int rowHandle) { EnsureData(); return ItemAt(rowHandle); }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        public DataRow GetDataRow(int rowHandle)
        {
            if (!refreshing) EnsureData();
            object item = ItemAt(rowHandle);
            var drv = item as DataRowView;
            return drv != null ? drv.Row : item as DataRow;
        }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (!refreshing) EnsureData();
            return ListValue(ListIndex(rowHandle), fieldName);
        }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            if (!refreshing) EnsureData();
            int li = ListIndex(rowHandle);
            if (li < 0) return "";
            return DisplayText(li, column, ListValue(li, column.FieldName));
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            var c = Columns.ColumnByFieldName(fieldName);
            if (c != null) return GetRowCellDisplayText(rowHandle, c);
            if (!refreshing) EnsureData();
            return DefaultText(ListValue(ListIndex(rowHandle), fieldName));
        }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value, column);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            SetRowCellValue(rowHandle, fieldName, value, Columns.ColumnByFieldName(fieldName));
        }
        void SetRowCellValue(int rowHandle, string fieldName, object value, GridColumn column)
        {
            EnsureData();
            int li = ListIndex(rowHandle);
            if (li < 0 || li >= list.Count) return;
            SetListValue(li, fieldName, value);
            if (rowHandle == GridControl.NewItemRowHandle) rowHandle = lastNewRowHandle;
            var g = Grid;
            if (g != null && rowHandle < g.RowCount) g.InvalidateRow(rowHandle);
            InvalidateFooter();
            object stored = Prop(fieldName) != null ? ListValue(li, fieldName) : value;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, stored));
        }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }

        // ---- focus and selection ----

        /// <summary>The focused row's handle; GridControl.InvalidRowHandle when no row is focused.</summary>
        public int FocusedRowHandle
        {
            get { EnsureData(); return focused; }
            set
            {
                EnsureData();
                int v = value == GridControl.NewItemRowHandle ? lastNewRowHandle : value;
                v = (v < 0 || rows.Count == 0) ? GridControl.InvalidRowHandle : Math.Min(v, rows.Count - 1);
                if (v == focused) return;
                if (!TryLeaveRow()) return;
                int prev = focused;
                focused = v;
                EnsureSynced();
                var g = Grid;
                if (g != null && !layoutPending) { suppress++; try { ApplyFocusToGrid(g); } finally { suppress--; } }
                RaiseFocusedRowChanged(prev, v);
            }
        }

        public int TopRowIndex
        {
            get { var g = Grid; return g == null ? 0 : Math.Max(0, g.FirstDisplayedScrollingRowIndex); }
            set { var g = Grid; if (g == null) return; EnsureSynced(); try { g.FirstDisplayedScrollingRowIndex = value; } catch { } }
        }

        public void MakeRowVisible(int rowHandle)
        {
            var g = Grid;
            if (g == null || rowHandle < 0) return;
            EnsureSynced();
            try { if (rowHandle < g.RowCount && (rowHandle < g.FirstDisplayedScrollingRowIndex || rowHandle >= g.FirstDisplayedScrollingRowIndex + g.DisplayedRowCount(false))) g.FirstDisplayedScrollingRowIndex = rowHandle; } catch { }
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { if (focused < RowCount - 1) FocusedRowHandle = focused + 1; }
        public void MovePrev() { if (focused > 0) FocusedRowHandle = focused - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, focused + delta); }

        bool MultiSelect { get { return OptionsSelection.MultiSelect; } }

        public int[] GetSelectedRows()
        {
            EnsureData();
            var g = Grid;
            if (MultiSelect && g != null)
            {
                EnsureSynced();
                var set = new SortedSet<int>();
                foreach (DataGridViewRow r in g.SelectedRows) if (r.Index >= 0 && r.Index < rows.Count) set.Add(r.Index);
                foreach (DataGridViewCell c in g.SelectedCells) if (c.RowIndex >= 0 && c.RowIndex < rows.Count) set.Add(c.RowIndex);
                return set.ToArray();
            }
            return focused >= 0 && focused < rows.Count ? new[] { focused } : new int[0];
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public void SelectRow(int rowHandle)
        {
            var g = Grid;
            if (MultiSelect && g != null) { EnsureSynced(); if (rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = true; }
            else FocusedRowHandle = rowHandle;
        }
        public void UnselectRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = false;
        }
        public bool IsRowSelected(int rowHandle) { return Array.IndexOf(GetSelectedRows(), rowHandle) >= 0; }
        public void ClearSelection() { var g = Grid; if (g != null) g.ClearSelection(); }
        public void SelectAll() { var g = Grid; if (g != null && MultiSelect) { EnsureSynced(); g.SelectAll(); } }

        bool TryLeaveRow()
        {
            if (focused < 0) return true;
            var e = new RowAllowEventArgs(focused, true);
            BeforeLeaveRow?.Invoke(this, e);
            if (!e.Allow) return false;
            return ValidateFocusedRow();
        }

        bool ValidateFocusedRow()
        {
            if (!rowModified) return true;
            var e = new ValidateRowEventArgs(focused, ItemAt(focused));
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                MessageBox.Show(string.IsNullOrEmpty(e.ErrorText) ? "입력한 값이 올바르지 않습니다." : e.ErrorText, "확인",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            rowModified = false;
            return true;
        }

        void RaiseFocusedRowChanged(int prev, int now)
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        // ---- editing ----

        public bool IsEditing { get { var g = Grid; return g != null && g.IsCurrentCellInEditMode; } }
        public void ShowEditor() { var g = Grid; if (g != null) { EnsureSynced(); g.BeginEdit(true); } }
        public void HideEditor() { var g = Grid; if (g != null && g.IsCurrentCellInEditMode) { g.CancelEdit(); g.EndEdit(); } }
        public void CloseEditor() { var g = Grid; if (g != null && g.IsCurrentCellInEditMode) g.EndEdit(); }
        public bool PostEditor() { CloseEditor(); return true; }
        public bool UpdateCurrentRow() { CloseEditor(); return ValidateFocusedRow(); }
        public void CancelUpdateCurrentRow() { var g = Grid; if (g != null) g.CancelEdit(); rowModified = false; }

        /// <summary>Adds a row to the data (a new DataRow for a DataTable) and focuses it.</summary>
        public void AddNewRow()
        {
            EnsureData();
            if (list == null) return;
            object key = null;
            try
            {
                var dv = list as DataView;
                var bl = list as IBindingList;
                if (dv != null) { var r = dv.Table.NewRow(); dv.Table.Rows.Add(r); key = r; }
                else if (bl != null && bl.AllowNew) { object o = bl.AddNew(); var ce = bl as ICancelAddNew; if (ce != null) ce.EndNew(bl.IndexOf(o)); key = o; }
                else if (!list.IsFixedSize && list.Count > 0 && list[0] != null) { object o = Activator.CreateInstance(list[0].GetType()); list.Add(o); key = o; }
            }
            catch { return; }
            if (key == null) return;
            MarkDirty();
            EnsureData();
            int li = ListIndexOf(key);
            lastNewRowHandle = li < 0 ? GridControl.InvalidRowHandle : rows.IndexOf(li);
            if (lastNewRowHandle == -1) lastNewRowHandle = GridControl.InvalidRowHandle;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(lastNewRowHandle));
            FocusedRowHandle = lastNewRowHandle;
        }

        public void DeleteRow(int rowHandle)
        {
            EnsureData();
            int li = ListIndex(rowHandle);
            if (li < 0) return;
            var drv = list[li] as DataRowView;
            if (drv != null) drv.Row.Delete();
            else if (!list.IsFixedSize) list.RemoveAt(li);
            MarkDirty();
            EnsureSynced();
        }

        public void DeleteSelectedRows()
        {
            EnsureData();
            var keys = GetSelectedRows().Select(h => ItemAt(h)).Where(o => o != null).ToList();
            foreach (var item in keys)
            {
                var drv = item as DataRowView;
                if (drv != null) drv.Row.Delete(); else if (!list.IsFixedSize) list.Remove(item);
            }
            MarkDirty();
            EnsureSynced();
        }

        // ---- find panel ----

        /// <summary>Makes the find panel; a subclass returns its own.</summary>
        protected virtual FindControl CreateFindPanel(object findPanelProperties)
        {
            return new FindControl(this, findPanelProperties);
        }

        public bool IsFindPanelVisible { get { return findPanel != null && findPanel.Visible && findPanel.Parent != null; } }

        public void ShowFindPanel()
        {
            if (GridControl == null) return;
            if (findPanel == null) findPanel = CreateFindPanel(null);
            if (findPanel == null) return;
            GridControl.ShowFindControl(findPanel, true);
            findPanel.FocusFindEdit();
        }

        public void HideFindPanel()
        {
            if (findPanel == null || GridControl == null) return;
            GridControl.ShowFindControl(findPanel, false);
            if (findPanel.FindText.Length > 0) findPanel.FindText = "";
            ApplyFindFilter("");
            Focus();
        }

        public string FindFilterText
        {
            get { return findText; }
            set { if (findPanel != null) findPanel.FindText = value ?? ""; ApplyFindFilter(value); }
        }

        /// <summary>Shows only the rows in whose shown text every word of <paramref name="text"/> is found.</summary>
        public void ApplyFindFilter(string text)
        {
            text = text ?? "";
            if (text == findText) return;
            findText = text;
            MarkDirty();
            EnsureSynced();
        }

        internal bool FindOnClickOnly { get { return OptionsFind.FindMode.ToString() == "FindClick"; } }

        void OnFindOptionsChanged()
        {
            if (OptionsFind.AlwaysVisible && Grid != null && !IsFindPanelVisible) ShowFindPanel();
            if (findText.Length > 0) MarkDirty();
        }

        // ---- notifications from columns, sort and filter ----

        internal void OnColumnsChanged()
        {
            SortInfo.Prune();
            if (findText.Length > 0) dataDirty = true;
            LayoutChanged();
        }

        internal void OnColumnFieldChanged() { propCache.Clear(); LayoutChanged(); }

        internal void OnColumnCaptionChanged(GridColumn col)
        {
            var g = Grid;
            int ci = GridColumnIndex(col);
            if (g != null && ci >= 0) g.Columns[ci].HeaderText = col.GetCaption();
        }

        internal void OnColumnWidthSet(GridColumn col)
        {
            var g = Grid;
            int ci = GridColumnIndex(col);
            if (g == null || ci < 0) return;
            suppress++;
            try
            {
                var c = g.Columns[ci];
                if (c.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill) c.FillWeight = Math.Max(1, col.Width);
                else c.Width = Math.Max(c.MinimumWidth, col.Width);
            }
            catch { }
            finally { suppress--; }
            InvalidateFooter();
        }

        internal void SetColumnVisible(GridColumn col, bool visible)
        {
            if (visible == VisibleOrder.Contains(col)) return;
            if (visible) VisibleOrder.Add(col); else VisibleOrder.Remove(col);
            LayoutChanged();
        }

        internal void SetColumnVisibleIndex(GridColumn col, int index)
        {
            VisibleOrder.Remove(col);
            if (index >= 0) VisibleOrder.Insert(Math.Min(index, VisibleOrder.Count), col);
            LayoutChanged();
        }

        internal void InsertVisible(GridColumn col, int index)
        {
            VisibleOrder.Remove(col);
            VisibleOrder.Insert(Math.Max(0, Math.Min(index, VisibleOrder.Count)), col);
        }

        internal void OnSortChanged() { MarkDirty(); }

        internal void OnFilterChanged()
        {
            MarkDirty();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void LayoutChanged()
        {
            layoutPending = true;
            if (!Initializing) Post();
        }

        public override void Invalidate()
        {
            var g = Grid;
            if (g != null) g.Invalidate();
            InvalidateFooter();
        }

        public override void RefreshData()
        {
            MarkDirty();
            EnsureSynced();
            Invalidate();
        }

        public void RefreshRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.InvalidateRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRows() { Invalidate(); }

        // ---- the DataGridView ----

        /// <summary>The shown columns in the order they are drawn.</summary>
        internal virtual List<GridColumn> DisplayColumns() { return new List<GridColumn>(VisibleOrder); }

        internal virtual bool IsFixedLeft(GridColumn col) { return col.Fixed == FixedStyle.Left; }

        internal void AttachGrid()
        {
            OnGridDataSourceChanged();
            if (OptionsFind.AlwaysVisible) ShowFindPanel();
        }

        internal void DetachGrid()
        {
            if (findPanel != null && findPanel.Parent != null) findPanel.Parent.Controls.Remove(findPanel);
            layoutPending = true;
        }

        int GridColumnIndex(GridColumn col)
        {
            var g = Grid;
            if (g == null || col == null) return -1;
            for (int i = 0; i < g.Columns.Count; i++) if (ReferenceEquals(g.Columns[i].Tag, col)) return i;
            return -1;
        }

        GridColumn ColAt(int columnIndex)
        {
            var g = Grid;
            if (g == null || columnIndex < 0 || columnIndex >= g.Columns.Count) return null;
            return g.Columns[columnIndex].Tag as GridColumn;
        }

        bool IsCheckColumn(GridColumn col)
        {
            if (col.ColumnEdit != null) return col.ColumnEdit is RepositoryItemCheckEdit;
            Type t = FieldType(col.FieldName);
            return t == typeof(bool) || t == typeof(bool?);
        }

        bool CanEdit(GridColumn col)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && col.OptionsColumn.AllowEdit && !col.OptionsColumn.ReadOnly;
        }

        bool CanSort(GridColumn col)
        {
            return col != null && OptionsCustomization.AllowSort && col.OptionsColumn.AllowSort != DefaultBoolean.False;
        }

        static DataGridViewContentAlignment Align(AppearanceObject a, DataGridViewContentAlignment dflt)
        {
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return dflt;
            }
        }

        static void ApplyStyle(AppearanceObject a, DataGridViewCellStyle style)
        {
            if (a == null) return;
            if (a.Font != null) style.Font = a.Font;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
        }

        /// <summary>Builds the DataGridView's columns from the shown columns, then its rows.</summary>
        void SyncColumns()
        {
            var g = Grid;
            if (g == null) return;
            layoutPending = false;
            suppress++;
            try
            {
                if (g.IsCurrentCellInEditMode) g.EndEdit();
                ClearCurrentCell(g);
                if (g.RowCount > 0) g.Rows.Clear();
                g.Columns.Clear();
                ApplyGridOptions(g);
                var cols = DisplayColumns();
                int lastFixed = -1;
                bool fill = OptionsView.ColumnAutoWidth;
                for (int i = 0; i < cols.Count; i++)
                {
                    var col = cols[i];
                    DataGridViewColumn c;
                    if (IsCheckColumn(col)) c = new DataGridViewCheckBoxColumn { ThreeState = false };
                    else c = new DataGridViewTextBoxColumn { ValueType = typeof(string) };
                    c.Tag = col;
                    c.Name = string.IsNullOrEmpty(col.Name) ? col.FieldName : col.Name;
                    c.HeaderText = col.GetCaption();
                    c.SortMode = DataGridViewColumnSortMode.Programmatic;
                    c.MinimumWidth = 5;
                    c.ReadOnly = !CanEdit(col);
                    c.Resizable = col.OptionsColumn.AllowSize && !col.OptionsColumn.FixedWidth && OptionsCustomization.AllowColumnResizing
                        ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (fill && !col.OptionsColumn.FixedWidth) { c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; c.FillWeight = Math.Max(1, col.Width); }
                    c.Width = Math.Max(c.MinimumWidth, col.Width);
                    c.DefaultCellStyle.Alignment = Align(col.AppearanceCell, DataGridViewContentAlignment.MiddleLeft);
                    ApplyStyle(Appearance.HeaderPanel, c.HeaderCell.Style);
                    ApplyStyle(col.AppearanceHeader, c.HeaderCell.Style);
                    c.HeaderCell.Style.Alignment = Align(col.AppearanceHeader, DataGridViewContentAlignment.MiddleCenter);
                    if (!string.IsNullOrEmpty(col.ToolTip) && col.ToolTip.Contains(" ")) c.ToolTipText = col.ToolTip;
                    if (IsFixedLeft(col)) lastFixed = i;
                    g.Columns.Add(c);
                }
                float weights = g.Columns.Cast<DataGridViewColumn>().Where(c => c.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill).Sum(c => c.FillWeight);
                if (weights > 60000)
                    foreach (DataGridViewColumn c in g.Columns)
                        if (c.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill) c.FillWeight = Math.Max(1, c.FillWeight * 60000 / weights);
                if (lastFixed >= 0) g.Columns[lastFixed].Frozen = true;
                UpdateSortGlyphs(g);
            }
            finally { suppress--; }
            GridControl.Footer.Visible = OptionsView.ShowFooter;
            SyncRows();
        }

        void ApplyGridOptions(DataGridView g)
        {
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidthCore > 0) g.RowHeadersWidth = Math.Max(4, IndicatorWidthCore);
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            g.CellBorderStyle = OptionsView.ShowHorizontalLines == DefaultBoolean.False
                ? (OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleVertical)
                : (OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.Single);
            ApplyStyle(Appearance.Row, g.DefaultCellStyle);
            ApplyStyle(Appearance.Empty, g.RowsDefaultCellStyle);
            if (!Appearance.Empty.BackColor.IsEmpty) g.BackgroundColor = Appearance.Empty.BackColor;
            if (Appearance.EvenRow.BackColor.IsEmpty == false && OptionsView.EnableAppearanceEvenRow)
                g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            if (!Appearance.FocusedRow.BackColor.IsEmpty) g.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (!Appearance.FocusedRow.ForeColor.IsEmpty) g.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
        }

        internal virtual int IndicatorWidthCore { get { return 0; } }

        void UpdateSortGlyphs(DataGridView g)
        {
            foreach (DataGridViewColumn c in g.Columns)
            {
                var order = SortInfo.OrderOf((GridColumn)c.Tag);
                c.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        /// <summary>Gives the DataGridView the number of rows shown and the focused row.</summary>
        void SyncRows()
        {
            var g = Grid;
            rowsPending = false;
            if (g == null) return;
            suppress++;
            try
            {
                if (g.IsCurrentCellInEditMode) g.EndEdit();
                int n = g.Columns.Count == 0 ? 0 : rows.Count;
                if (g.RowCount != n)
                {
                    if (n < g.RowCount) { ClearCurrentCell(g); g.Rows.Clear(); }
                    if (n > 0) g.RowCount = n;
                }
                UpdateSortGlyphs(g);
                ApplyFocusToGrid(g);
                g.Invalidate();
            }
            finally { suppress--; }
            InvalidateFooter();
        }

        static void ClearCurrentCell(DataGridView g)
        {
            try { if (g.CurrentCell != null) g.CurrentCell = null; } catch { }
        }

        void ApplyFocusToGrid(DataGridView g)
        {
            try
            {
                if (focused >= 0 && focused < g.RowCount && g.Columns.Count > 0)
                {
                    int ci = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : -1;
                    if (ci < 0) ci = GridColumnIndex(focusedColumn);
                    if (ci < 0) ci = 0;
                    if (g.CurrentCell == null || g.CurrentCell.RowIndex != focused) g.CurrentCell = g.Rows[focused].Cells[ci];
                    if (!g.MultiSelect && !g.Rows[focused].Selected) g.Rows[focused].Selected = true;
                }
                else
                {
                    if (g.CurrentCell != null) g.CurrentCell = null;
                    g.ClearSelection();
                }
            }
            catch { }
        }

        void InvalidateFooter()
        {
            if (GridControl != null && ReferenceEquals(GridControl.MainView, this) && GridControl.Footer.Visible) GridControl.Footer.Invalidate();
        }

        /// <summary>Draws each column's summary text under the column.</summary>
        internal void PaintFooter(Graphics gr)
        {
            var g = Grid;
            if (g == null) return;
            EnsureData();
            foreach (DataGridViewColumn c in g.Columns)
            {
                var col = c.Tag as GridColumn;
                if (col == null || !col.SummaryItem.HasSummary) continue;
                Rectangle r = g.GetColumnDisplayRectangle(c.Index, false);
                if (r.Width <= 0) continue;
                r = new Rectangle(r.X + g.Left, 2, r.Width - 4, GridControl.Footer.Height - 4);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                    (col.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right :
                     col.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                string text;
                try { text = col.SummaryItem.GetDisplayText(); } catch { text = ""; }
                TextRenderer.DrawText(gr, text, g.Font, r, g.ForeColor, flags);
            }
        }

        internal GridHitInfo CalcHitInfoCore(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt, View = this };
            var g = Grid;
            if (g == null) return hi;
            EnsureSynced();
            Point p = GridControl.ToGrid(pt);
            if (!new Rectangle(Point.Empty, g.Size).Contains(p))
            {
                if (GridControl.Footer.Visible && GridControl.Footer.Bounds.Contains(pt)) hi.HitTest = GridHitTest.Footer;
                else if (findPanel != null && findPanel.Visible && findPanel.Bounds.Contains(pt)) hi.HitTest = GridHitTest.FindPanel;
                return hi;
            }
            var h = g.HitTest(p.X, p.Y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell:
                    hi.HitTest = GridHitTest.RowCell; hi.RowHandle = h.RowIndex; hi.Column = ColAt(h.ColumnIndex); break;
                case DataGridViewHitTestType.ColumnHeader:
                    hi.HitTest = GridHitTest.Column; hi.Column = ColAt(h.ColumnIndex); break;
                case DataGridViewHitTestType.RowHeader:
                    hi.HitTest = GridHitTest.RowIndicator; hi.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.TopLeftHeader:
                    hi.HitTest = GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.HorizontalScrollBar:
                    hi.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar:
                    hi.HitTest = GridHitTest.VScrollBar; break;
                default:
                    hi.HitTest = GridHitTest.EmptyRow; break;
            }
            return hi;
        }

        /// <summary>Sizes each shown column to its content.</summary>
        public void BestFitColumns()
        {
            var g = Grid;
            if (g == null) return;
            EnsureSynced();
            var mode = rows.Count > 2000 ? DataGridViewAutoSizeColumnMode.DisplayedCells : DataGridViewAutoSizeColumnMode.AllCells;
            foreach (DataGridViewColumn c in g.Columns)
            {
                var col = (GridColumn)c.Tag;
                if (col.OptionsColumn.FixedWidth) continue;
                try
                {
                    if (c.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill) c.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    g.AutoResizeColumn(c.Index, mode);
                    if (c.Width < 30) c.Width = 30;
                }
                catch { }
            }
        }

        internal void BestFitColumn(GridColumn col)
        {
            var g = Grid;
            int ci = GridColumnIndex(col);
            if (g == null || ci < 0) return;
            try { g.AutoResizeColumn(ci, DataGridViewAutoSizeColumnMode.AllCells); } catch { }
        }

        // DataGridView events (passed on by the GridControl while this is its main view)

        internal void G_CellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var col = ColAt(e.ColumnIndex);
            if (col == null || e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            object v = ListValue(rows[e.RowIndex], col.FieldName);
            e.Value = IsCheckColumn(col) ? ToCheck(col, v) : EditText(v);
        }

        object ToCheck(GridColumn col, object v)
        {
            var ri = col.ColumnEdit as RepositoryItemCheckEdit;
            if (ri != null) return Same(v, ri.ValueChecked);
            if (v == null || v == DBNull.Value) return false;
            try { return Convert.ToBoolean(v); } catch { return false; }
        }

        static bool Same(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null && b == null;
            return a.Equals(b) || string.Equals(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        object FromCheck(GridColumn col, object cellValue)
        {
            var ri = col.ColumnEdit as RepositoryItemCheckEdit;
            bool on = cellValue is CheckState ? (CheckState)cellValue == CheckState.Checked : cellValue is bool && (bool)cellValue;
            if (ri == null) return on;
            return on ? ri.ValueChecked : ri.ValueUnchecked;
        }

        internal void G_CellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var col = ColAt(e.ColumnIndex);
            if (col == null || e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            int li = rows[e.RowIndex];
            object raw = ListValue(li, col.FieldName);
            string text = null;
            if (!IsCheckColumn(col))
            {
                bool editing = editCell.X == e.ColumnIndex && editCell.Y == e.RowIndex;
                try { text = editing ? EditText(raw) : DisplayText(li, col, raw); }
                catch { text = DefaultText(raw); }
                e.Value = text;
                e.FormattingApplied = true;
            }
            e.CellStyle.Alignment = Align(col.AppearanceCell, e.CellStyle.Alignment);
            ApplyStyle(col.AppearanceCell, e.CellStyle);
            try
            {
                var rowApp = RowAppearance(e.RowIndex);
                if (rowApp != null) ApplyStyle(rowApp, e.CellStyle);
                var cellApp = CellAppearance(e.RowIndex, col, raw, text);
                if (cellApp != null) ApplyStyle(cellApp, e.CellStyle);
            }
            catch { }
        }

        static string EditText(object raw)
        {
            if (raw == null || raw == DBNull.Value) return "";
            return Convert.ToString(raw);
        }

        /// <summary>The row's appearance from the RowStyle event (GridView), or null.</summary>
        internal virtual AppearanceObject RowAppearance(int rowHandle) { return null; }
        /// <summary>The cell's appearance from the CustomDrawCell event (GridView), or null.</summary>
        internal virtual AppearanceObject CellAppearance(int rowHandle, GridColumn col, object value, string text) { return null; }
        internal virtual void OnRowClickCore(MouseEventArgs e, int rowHandle) { }

        internal void G_CellParsing(DataGridViewCellParsingEventArgs e)
        {
            var col = ColAt(e.ColumnIndex);
            if (col == null || IsCheckColumn(col)) return;
            e.Value = ConvertTo(e.Value, FieldType(col.FieldName)) ?? DBNull.Value;
            e.ParsingApplied = true;
        }

        internal void G_CellValuePushed(DataGridViewCellValueEventArgs e)
        {
            var col = ColAt(e.ColumnIndex);
            if (col == null || e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            object v = IsCheckColumn(col) ? FromCheck(col, e.Value) : e.Value;
            object old = ListValue(rows[e.RowIndex], col.FieldName);
            if (Same(old, v) && (old == null || v == null || old.GetType() == v.GetType())) return;
            try
            {
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, col, v));
                SetRowCellValue(e.RowIndex, col.FieldName, v, col);
                rowModified = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        internal void G_CellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var col = ColAt(e.ColumnIndex);
            if (col == null || !CanEdit(col)) { e.Cancel = true; return; }
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel) { e.Cancel = true; return; }
            editCell = new Point(e.ColumnIndex, e.RowIndex);
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        internal void G_CellEndEdit(DataGridViewCellEventArgs e)
        {
            editCell = new Point(-1, -1);
            var g = Grid;
            if (g != null) g.InvalidateCell(e.ColumnIndex, e.RowIndex);
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        internal void G_CellContentClick(DataGridViewCellEventArgs e)
        {
            var g = Grid;
            if (g != null && g.CurrentCell is DataGridViewCheckBoxCell && g.IsCurrentCellInEditMode) g.EndEdit();
        }

        internal void G_DirtyStateChanged()
        {
            var g = Grid;
            if (g != null && g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        internal void G_CurrentCellChanged()
        {
            if (suppress > 0) return;
            var g = Grid;
            if (g == null) return;
            var cell = g.CurrentCell;
            if (cell == null) return;
            focusedColumn = ColAt(cell.ColumnIndex);
            int r = cell.RowIndex;
            if (r == focused || r < 0 || r >= rows.Count) return;
            if (!TryLeaveRow())
            {
                if (GridControl.IsHandleCreated)
                    GridControl.BeginInvoke(new MethodInvoker(() => { suppress++; try { ApplyFocusToGrid(g); } finally { suppress--; } }));
                return;
            }
            int prev = focused;
            focused = r;
            RaiseFocusedRowChanged(prev, r);
        }

        internal void G_CellClick(DataGridViewCellEventArgs e)
        {
            var g = Grid;
            var col = ColAt(e.ColumnIndex);
            if (g == null || col == null || e.RowIndex < 0) return;
            if (!g.IsCurrentCellInEditMode && !(g.CurrentCell is DataGridViewCheckBoxCell) && g.CurrentCell != null
                && g.CurrentCell.RowIndex == e.RowIndex && g.CurrentCell.ColumnIndex == e.ColumnIndex && CanEdit(col) && !g.ReadOnly)
                g.BeginEdit(true);
        }

        internal void G_CellMouseClick(DataGridViewCellMouseEventArgs e, int clicks)
        {
            var g = Grid;
            if (g == null || e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            Rectangle r = e.ColumnIndex >= 0 ? g.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : g.GetRowDisplayRectangle(e.RowIndex, false);
            var m = new MouseEventArgs(e.Button, clicks, r.X + e.X + g.Left, r.Y + e.Y + g.Top, e.Delta);
            OnRowClickCore(m, e.RowIndex);
        }

        internal void G_HeaderClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            var col = ColAt(e.ColumnIndex);
            if (!CanSort(col)) return;
            var next = SortInfo.OrderOf(col) == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) SortInfo.SetOrder(col, next);
            else SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(col, next) });
            EnsureSynced();
        }

        internal void G_ColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (suppress > 0) return;
            var col = e.Column.Tag as GridColumn;
            if (col == null) return;
            if (e.Column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill && Control.MouseButtons != MouseButtons.Left) return;
            col.SetWidthFromGrid(e.Column.Width);
            ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(col));
            InvalidateFooter();
        }

        internal void G_ColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            if (suppress > 0) return;
            var g = Grid;
            if (g == null) return;
            var ordered = g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => (GridColumn)c.Tag).ToList();
            if (ordered.Count != VisibleOrder.Count) return;
            VisibleOrder.Clear();
            VisibleOrder.AddRange(ordered);
            if (positionPosted || !GridControl.IsHandleCreated) return;
            positionPosted = true;
            GridControl.BeginInvoke(new MethodInvoker(() => { positionPosted = false; ColumnPositionChanged?.Invoke(this, EventArgs.Empty); InvalidateFooter(); }));
        }
    }

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; private set; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : System.EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; GroupRowHandle = 0; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; private set; }
        public int GroupRowHandle { get; private set; }
        public bool IsForGroupRow { get { return false; } }
    }

    public partial class CustomColumnSortEventArgs : System.EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1, int listSourceRowIndex2, ColumnSortOrder sortOrder)
        {
            Column = column; Value1 = value1; Value2 = value2;
            ListSourceRowIndex1 = listSourceRowIndex1; ListSourceRowIndex2 = listSourceRowIndex2; SortOrder = sortOrder;
        }
        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public int ListSourceRowIndex1 { get; private set; }
        public int ListSourceRowIndex2 { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public partial class FocusedRowChangedEventArgs : System.EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public partial class RowAllowEventArgs : System.EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
        public int RowHandle { get; private set; }
        public bool Allow { get; set; }
    }

    public partial class RowCellCustomDrawEventArgs : System.EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText, AppearanceObject appearance)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public Graphics Graphics { get { return null; } }
        public Rectangle Bounds { get { return Rectangle.Empty; } }
        public bool Handled { get; set; }
    }

    public partial class ValidateRowEventArgs : System.EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; Valid = true; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>Options holder; setting a property lets the view lay itself out again.</summary>
    public class ViewOptionsBase
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Changed?.Invoke();
        }
    }

    public class GridOptionsBehavior : ViewOptionsBase
    {
        bool editable = true, readOnly;
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
    }

    public class GridOptionsCustomization : ViewOptionsBase
    {
        bool moving = true, resizing = true, sort = true;
        public bool AllowColumnMoving { get { return moving; } set { Set(ref moving, value); } }
        public bool AllowColumnResizing { get { return resizing; } set { Set(ref resizing, value); } }
        public bool AllowSort { get { return sort; } set { Set(ref sort, value); } }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowChangeColumnParent { get; set; }
    }

    public class GridOptionsMenu : ViewOptionsBase
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DefaultBoolean ShowAddNewSummaryItem { get; set; } = DefaultBoolean.Default;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
    }

    public class GridOptionsNavigation : ViewOptionsBase
    {
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool UseOfficePageNavigation { get; set; } = true;
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsSelection : ViewOptionsBase
    {
        bool multiSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
    }

    public class GridOptionsView : ViewOptionsBase
    {
        bool headers = true, indicator = true, footer, autoWidth = true, evenRow;
        DefaultBoolean hLines = DefaultBoolean.Default, vLines = DefaultBoolean.Default;
        public bool AllowHtmlDrawGroups { get; set; } = true;
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool ShowColumnHeaders { get { return headers; } set { Set(ref headers, value); } }
        public bool ShowIndicator { get { return indicator; } set { Set(ref indicator, value); } }
        public bool ShowFooter { get { return footer; } set { Set(ref footer, value); } }
        public bool ColumnAutoWidth { get { return autoWidth; } set { Set(ref autoWidth, value); } }
        public bool EnableAppearanceEvenRow { get { return evenRow; } set { Set(ref evenRow, value); } }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean ShowHorizontalLines { get { return hLines; } set { Set(ref hLines, value); } }
        public DefaultBoolean ShowVerticalLines { get { return vLines; } set { Set(ref vLines, value); } }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool ShowBands { get; set; } = true;
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsFilter : ViewOptionsBase
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    /// <summary>The view's appearances; Row, HeaderPanel, FocusedRow, EvenRow and Empty are used when drawing.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
    }

    /// <summary>The plain grid view: rows and columns, with row events and hit information.</summary>
    public partial class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        int indicatorWidth = -1;
        public GridView() { }
        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public int IndicatorWidth { get { return indicatorWidth; } set { indicatorWidth = value; LayoutChanged(); } }
        internal override int IndicatorWidthCore { get { return indicatorWidth; } }
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; }
        public string GroupPanelText { get; set; }
        public string ChildGridLevelName { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public string NewItemRowText { get; set; }

        /// <summary>Horizontal scroll position in pixels.</summary>
        public int LeftCoord
        {
            get { var g = Grid; return g == null ? 0 : g.HorizontalScrollingOffset; }
            set { var g = Grid; if (g == null) return; EnsureSynced(); try { g.HorizontalScrollingOffset = Math.Max(0, value); } catch { } }
        }

        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;
        public event DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>What lies under a point given in the grid control's coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt) { return CalcHitInfoCore(pt); }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfoCore(new Point(x, y)); }

        internal override AppearanceObject RowAppearance(int rowHandle)
        {
            if (RowStyle == null) return null;
            var e = new RowStyleEventArgs(rowHandle, new AppearanceObject());
            RowStyle(this, e);
            return e.Appearance;
        }

        internal override AppearanceObject CellAppearance(int rowHandle, GridColumn col, object value, string text)
        {
            if (CustomDrawCell == null) return null;
            var e = new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs(rowHandle, col, value, text, new AppearanceObject());
            CustomDrawCell(this, e);
            return e.Appearance;
        }

        internal override void OnRowClickCore(MouseEventArgs e, int rowHandle)
        {
            RowClick?.Invoke(this, new RowClickEventArgs(e, rowHandle));
        }
    }

    public partial class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }

    public partial class RowStyleEventArgs : System.EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool HighPriority { get; set; }
    }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column of a banded view; OwnerBand is the band it is shown under.</summary>
    public partial class BandedGridColumn : DevExpress.XtraGrid.Columns.GridColumn
    {
        GridBand ownerBand;
        public GridBand OwnerBand
        {
            get { return ownerBand; }
            set
            {
                if (ReferenceEquals(ownerBand, value)) return;
                if (ownerBand != null) ownerBand.Columns.Remove(this);
                if (value != null) value.Columns.Add(this);
            }
        }
        internal void SetOwnerBand(GridBand band) { ownerBand = band; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public bool AutoFillDown { get; set; }
    }

    /// <summary>A band: a header over a group of columns. A band fixed to the left keeps its columns in view.</summary>
    public partial class GridBand
    {
        DevExpress.XtraGrid.Columns.FixedStyle fixedStyle;
        string caption = "";
        bool visible = true;
        internal BandedGridView View;
        internal GridBand ParentBand;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null, this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; } }
        public string ToolTip { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandOptions OptionsBand { get; } = new GridBandOptions();
        public GridBandColumnCollection Columns { get; private set; }
        public GridBandCollection Children { get; private set; }
        public bool HasChildren { get { return Children.Count > 0; } }

        public DevExpress.XtraGrid.Columns.FixedStyle Fixed
        {
            get { return ParentBand != null ? ParentBand.Fixed : fixedStyle; }
            set { fixedStyle = value; Changed(); }
        }

        internal BandedGridView OwnerView { get { return ParentBand != null ? ParentBand.OwnerView : View; } }
        internal void Changed() { var v = OwnerView; if (v != null) v.LayoutChanged(); }
    }

    public class GridBandOptions
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridBandColumnCollection : IEnumerable<BandedGridColumn>
    {
        readonly List<BandedGridColumn> items = new List<BandedGridColumn>();
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public int Count { get { return items.Count; } }
        public BandedGridColumn this[int index] { get { return items[index]; } }
        public void Add(BandedGridColumn column)
        {
            if (column == null || items.Contains(column)) return;
            if (column.OwnerBand != null) column.OwnerBand.Columns.Remove(column);
            items.Add(column);
            column.SetOwnerBand(band);
            band.Changed();
        }
        public void AddRange(BandedGridColumn[] columns) { if (columns != null) foreach (var c in columns) Add(c); }
        public void Remove(BandedGridColumn column)
        {
            if (column != null && items.Remove(column)) { column.SetOwnerBand(null); band.Changed(); }
        }
        public void Clear() { foreach (var c in items.ToArray()) Remove(c); }
        public bool Contains(BandedGridColumn column) { return items.Contains(column); }
        public IEnumerator<BandedGridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class GridBandCollection : IEnumerable<GridBand>
    {
        readonly List<GridBand> items = new List<GridBand>();
        readonly BandedGridView view;
        readonly GridBand parent;
        internal GridBandCollection(BandedGridView view, GridBand parent) { this.view = view; this.parent = parent; }
        public int Count { get { return items.Count; } }
        public GridBand this[int index] { get { return items[index]; } }
        public GridBand this[string name] { get { return items.Find(b => b.Name == name) ?? items.Find(b => b.Caption == name); } }
        public GridBand Add(GridBand band)
        {
            if (band == null || items.Contains(band)) return band;
            items.Add(band);
            band.View = view;
            band.ParentBand = parent;
            band.Changed();
            return band;
        }
        public GridBand AddBand(string caption) { return Add(new GridBand { Caption = caption }); }
        public void AddRange(GridBand[] bands) { if (bands != null) foreach (var b in bands) Add(b); }
        public void Remove(GridBand band) { if (items.Remove(band)) { band.Changed(); band.View = null; band.ParentBand = null; } }
        public void Clear() { foreach (var b in items.ToArray()) Remove(b); }
        public IEnumerator<GridBand> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A grid view whose columns are grouped under bands; shown as plain columns in band order.</summary>
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridBandCollection Bands { get; private set; }
        public int BandPanelRowHeight { get; set; } = -1;

        IEnumerable<GridBand> LeafBands(IEnumerable<GridBand> bands)
        {
            foreach (var b in bands)
            {
                if (!b.Visible) continue;
                yield return b;
                foreach (var c in LeafBands(b.Children)) yield return c;
            }
        }

        internal override List<DevExpress.XtraGrid.Columns.GridColumn> DisplayColumns()
        {
            if (Bands.Count == 0) return base.DisplayColumns();
            var result = new List<DevExpress.XtraGrid.Columns.GridColumn>();
            foreach (var band in LeafBands(Bands))
                foreach (var c in VisibleOrder.Where(c => c is BandedGridColumn && ReferenceEquals(((BandedGridColumn)c).OwnerBand, band)))
                    result.Add(c);
            foreach (var c in VisibleOrder) if (!result.Contains(c) && !(c is BandedGridColumn && ((BandedGridColumn)c).OwnerBand != null)) result.Add(c);
            return result;
        }

        internal override bool IsFixedLeft(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            var bc = col as BandedGridColumn;
            if (bc != null && bc.OwnerBand != null) return bc.OwnerBand.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
            return base.IsFixedLeft(col);
        }
    }
}
