// Stand-in for the DevExpress UI suite (XtraScheduler part): a storage of appointments read from a DataTable,
// and a plain view listing the appointments of the shown days. Adding, changing and deleting appointments go
// through the storage, which writes the rows and raises its Appointments* events.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, Week, Month, Timeline }

    /// <summary>
    /// One appointment. Its values are kept here; the storage copies them from and to its row (columns
    /// UniqueID/Id, StartDate/Start, EndDate/End, Subject, Description, Location, AllDay, Status, Label; any
    /// other column is reached through CustomFields).
    /// </summary>
    public partial class Appointment
    {
        internal SchedulerStorage storage;
        internal DataRow row;

        public Appointment()
        {
            Subject = "";
            Description = "";
            Location = "";
            CustomFields = new CustomFieldCollection();
        }
        public Appointment(DateTime start, DateTime end) : this()
        {
            Start = start;
            End = end;
        }
        public Appointment(DateTime start, DateTime end, string subject) : this(start, end) { Subject = subject ?? ""; }

        /// <summary>The row's key (null for an appointment not yet stored).</summary>
        public object Id { get; internal set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDay { get; set; }
        public int StatusId { get; set; }
        public int LabelId { get; set; }
        /// <summary>Recurrence is not kept here: always false.</summary>
        public bool IsRecurring { get { return false; } }
        public CustomFieldCollection CustomFields { get; private set; }
    }

    /// <summary>Values of the row's other columns, by column name.</summary>
    public partial class CustomFieldCollection
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public object this[string name]
        {
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; }
        }
        internal IEnumerable<string> Names { get { return values.Keys; } }
    }

    public partial class AppointmentCollection : ReadOnlyCollection<Appointment>
    {
        internal AppointmentCollection(IList<Appointment> list) : base(list) { }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    /// <summary>The appointments added, changed or deleted.</summary>
    public partial class PersistentObjectsEventArgs : System.EventArgs
    {
        public PersistentObjectsEventArgs(IList objects) { Objects = objects ?? new ArrayList(); }
        public IList Objects { get; private set; }
    }

    /// <summary>The appointments of a storage, taken from its DataSource (a DataTable or DataView).</summary>
    public partial class AppointmentStorage
    {
        readonly SchedulerStorage owner;
        object dataSource;
        internal readonly List<Appointment> items = new List<Appointment>();

        internal AppointmentStorage(SchedulerStorage owner) { this.owner = owner; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                owner.RefreshData();
            }
        }

        public int Count { get { return items.Count; } }
        public Appointment this[int index] { get { return items[index]; } }

        /// <summary>True for an appointment that is not (yet) in this storage.</summary>
        public bool IsNewAppointment(Appointment apt)
        {
            return apt != null && !items.Contains(apt);
        }

        internal DataTable Table
        {
            get
            {
                var t = dataSource as DataTable;
                if (t != null) return t;
                var v = dataSource as DataView;
                if (v != null) return v.Table;
                var ds = dataSource as DataSet;
                if (ds != null && ds.Tables.Count > 0) return ds.Tables[0];
                return null;
            }
        }
    }

    /// <summary>Holds the appointments and tells the code when they are inserted, changed or deleted.</summary>
    public partial class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage(this);
        }
        public SchedulerStorage(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public AppointmentStorage Appointments { get; private set; }

        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsDeleted;

        /// <summary>The views shown from this storage listen here.</summary>
        internal event EventHandler DataChanged;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Reads the appointments again from the data source.</summary>
        public void RefreshData()
        {
            var items = Appointments.items;
            foreach (var a in items) { a.storage = null; a.row = null; }
            items.Clear();
            DataTable t = Appointments.Table;
            if (t != null)
            {
                foreach (DataRow r in t.Rows)
                {
                    if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;
                    var a = new Appointment { storage = this, row = r };
                    Load(a, r);
                    items.Add(a);
                }
            }
            OnDataChanged();
        }

        internal void OnDataChanged()
        {
            var h = DataChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>Adds a new appointment: a new row is written and AppointmentsInserted raised.</summary>
        internal void Insert(Appointment apt)
        {
            if (apt == null || Appointments.items.Contains(apt)) return;
            DataTable t = Appointments.Table;
            if (t != null)
            {
                DataRow r = t.NewRow();
                Save(apt, r);
                t.Rows.Add(r);
                apt.row = r;
                apt.Id = Read(r, IdColumns);
            }
            apt.storage = this;
            Appointments.items.Add(apt);
            Raise(AppointmentsInserted, apt);
            OnDataChanged();
        }

        /// <summary>Writes a changed appointment to its row; AppointmentsChanged is raised when a value changed.</summary>
        internal void Change(Appointment apt)
        {
            if (apt == null || !Appointments.items.Contains(apt)) return;
            bool changed = true;
            if (apt.row != null && apt.row.RowState != DataRowState.Deleted && apt.row.RowState != DataRowState.Detached)
            {
                var before = new Appointment();
                Load(before, apt.row);
                changed = !Same(before, apt);
                if (changed) Save(apt, apt.row);
            }
            if (changed) Raise(AppointmentsChanged, apt);
            OnDataChanged();
        }

        /// <summary>Deletes an appointment's row and raises AppointmentsDeleted.</summary>
        internal void Delete(Appointment apt)
        {
            if (apt == null || !Appointments.items.Contains(apt)) return;
            Appointments.items.Remove(apt);
            if (apt.row != null && apt.row.RowState != DataRowState.Deleted && apt.row.RowState != DataRowState.Detached)
                apt.row.Delete();
            apt.storage = null;
            Raise(AppointmentsDeleted, apt);
            OnDataChanged();
        }

        /// <summary>Puts the row's values back into the appointment (an edit that was cancelled).</summary>
        internal void Revert(Appointment apt)
        {
            if (apt != null && apt.row != null && apt.row.RowState != DataRowState.Deleted && apt.row.RowState != DataRowState.Detached)
                Load(apt, apt.row);
        }

        void Raise(PersistentObjectsEventHandler h, Appointment apt)
        {
            if (h != null) h(this, new PersistentObjectsEventArgs(new ArrayList { apt }));
        }

        static readonly string[] IdColumns = { "UniqueID", "Id", "AppointmentId" };
        static readonly string[] StartColumns = { "StartDate", "Start" };
        static readonly string[] EndColumns = { "EndDate", "End" };
        static readonly string[] SubjectColumns = { "Subject" };
        static readonly string[] DescriptionColumns = { "Description" };
        static readonly string[] LocationColumns = { "Location" };
        static readonly string[] AllDayColumns = { "AllDay" };
        static readonly string[] StatusColumns = { "Status", "StatusId" };
        static readonly string[] LabelColumns = { "Label", "LabelId" };

        static DataColumn Find(DataTable t, string[] names)
        {
            foreach (var n in names) if (t.Columns.Contains(n)) return t.Columns[n];
            return null;
        }

        static bool IsMapped(DataColumn c)
        {
            foreach (var set in new[] { IdColumns, StartColumns, EndColumns, SubjectColumns, DescriptionColumns, LocationColumns, AllDayColumns, StatusColumns, LabelColumns })
                foreach (var n in set) if (string.Equals(n, c.ColumnName, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        static object Read(DataRow r, string[] names)
        {
            DataColumn c = Find(r.Table, names);
            if (c == null) return null;
            object v = r[c];
            return v == DBNull.Value ? null : v;
        }

        static DateTime ToDate(object v)
        {
            if (v == null) return DateTime.MinValue;
            if (v is DateTime) return (DateTime)v;
            DateTime d;
            return DateTime.TryParse(v.ToString(), out d) ? d : DateTime.MinValue;
        }

        static bool ToBool(object v)
        {
            if (v == null) return false;
            if (v is bool) return (bool)v;
            string s = v.ToString().Trim();
            bool b;
            if (bool.TryParse(s, out b)) return b;
            long n;
            return long.TryParse(s, out n) && n != 0;
        }

        static int ToInt(object v)
        {
            if (v == null) return 0;
            int n;
            return int.TryParse(v.ToString(), out n) ? n : 0;
        }

        static void Load(Appointment a, DataRow r)
        {
            a.Id = Read(r, IdColumns);
            a.Start = ToDate(Read(r, StartColumns));
            a.End = ToDate(Read(r, EndColumns));
            a.Subject = Convert.ToString(Read(r, SubjectColumns)) ?? "";
            a.Description = Convert.ToString(Read(r, DescriptionColumns)) ?? "";
            a.Location = Convert.ToString(Read(r, LocationColumns)) ?? "";
            a.AllDay = ToBool(Read(r, AllDayColumns));
            a.StatusId = ToInt(Read(r, StatusColumns));
            a.LabelId = ToInt(Read(r, LabelColumns));
            foreach (DataColumn c in r.Table.Columns)
                if (!IsMapped(c)) a.CustomFields[c.ColumnName] = r[c] == DBNull.Value ? null : r[c];
        }

        /// <summary>Writes a value in the column's own type.</summary>
        static void Write(DataRow r, string[] names, object value)
        {
            DataColumn c = Find(r.Table, names);
            if (c == null || c.ReadOnly || c.AutoIncrement) return;
            r[c] = ToColumnType(c, value);
        }

        static object ToColumnType(DataColumn c, object value)
        {
            if (value == null) return DBNull.Value;
            Type t = c.DataType;
            if (t == typeof(string))
            {
                if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                return value.ToString();
            }
            if (t == typeof(bool)) return ToBool(value);
            if (t == typeof(DateTime)) return value is DateTime ? value : (object)ToDate(value);
            if (value is bool) value = (bool)value ? 1 : 0;
            try { return Convert.ChangeType(value, t, CultureInfo.InvariantCulture); }
            catch (Exception) { return DBNull.Value; }
        }

        static void Save(Appointment a, DataRow r)
        {
            Write(r, StartColumns, a.Start);
            Write(r, EndColumns, a.End);
            Write(r, SubjectColumns, a.Subject ?? "");
            Write(r, DescriptionColumns, a.Description ?? "");
            Write(r, LocationColumns, a.Location ?? "");
            Write(r, AllDayColumns, a.AllDay);
            Write(r, StatusColumns, a.StatusId);
            Write(r, LabelColumns, a.LabelId);
            foreach (string name in new List<string>(a.CustomFields.Names))
            {
                DataColumn c = r.Table.Columns.Contains(name) ? r.Table.Columns[name] : null;
                if (c == null || c.ReadOnly || c.AutoIncrement || IsMapped(c)) continue;
                object v = ToColumnType(c, a.CustomFields[name]);
                if (!Equals(r[c], v)) r[c] = v;
            }
        }

        static bool Same(Appointment x, Appointment y)
        {
            if (x.Start != y.Start || x.End != y.End || x.AllDay != y.AllDay || x.StatusId != y.StatusId || x.LabelId != y.LabelId) return false;
            if ((x.Subject ?? "") != (y.Subject ?? "") || (x.Description ?? "") != (y.Description ?? "") || (x.Location ?? "") != (y.Location ?? "")) return false;
            foreach (string name in y.CustomFields.Names)
                if (!Equals(Convert.ToString(x.CustomFields[name]), Convert.ToString(y.CustomFields[name]))) return false;
            return true;
        }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    /// <summary>Asks the code to edit an appointment; Handled = true means the code showed its own form.</summary>
    public partial class AppointmentFormEventArgs : System.EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment)
        {
            Appointment = appointment;
            DialogResult = DialogResult.None;
        }
        public Appointment Appointment { get; private set; }
        public DialogResult DialogResult { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>An entry of the scheduler's context menu.</summary>
    public partial class SchedulerMenuItem
    {
        internal Action action;
        public SchedulerMenuItem() { Visible = true; Enabled = true; }
        public SchedulerMenuItem(string caption) : this() { Caption = caption; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>The scheduler's context menu, or a sub-menu of it.</summary>
    public partial class SchedulerPopupMenu : SchedulerMenuItem
    {
        public SchedulerPopupMenu() { Items = new Collection<SchedulerMenuItem>(); }
        public SchedulerPopupMenu(string caption) : this() { Caption = caption; }
        public Collection<SchedulerMenuItem> Items { get; private set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Lets the code change the context menu before it is shown.</summary>
    public partial class PopupMenuShowingEventArgs : System.EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; set; }
    }

    /// <summary>A month calendar beside the scheduler.</summary>
    public partial class DateNavigator : System.Windows.Forms.MonthCalendar, ISupportInitialize
    {
        public DateNavigator() { }
        /// <summary>Days Mono would leave undrawn: the calendar takes a font whose day fits its cell (Dx.DayFont).</summary>
        protected override void OnCreateControl() { base.OnCreateControl(); Font = DevExpress.XtraEditors.Dx.DayFont(Font); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A plain scheduler view: a header with the shown dates and buttons to move them, and a list of the storage's
    /// appointments that fall in those dates. Double-click opens an appointment (or makes a new one on empty space);
    /// the right button shows the context menu.
    /// </summary>
    public partial class SchedulerControl : System.Windows.Forms.Control, ISupportInitialize
    {
        readonly ListView list;
        readonly Label rangeLabel;
        readonly List<Appointment> shown = new List<Appointment>();
        SchedulerStorage storage;
        SchedulerViewType viewType = SchedulerViewType.Day;
        DateTime start = DateTime.Today;
        bool filling;

        public SchedulerControl()
        {
            LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
            list = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = true
            };
            list.Columns.Add("시작", 120);
            list.Columns.Add("종료", 120);
            list.Columns.Add("제목", 160);
            list.Columns.Add("내용", 240);
            list.SelectedIndexChanged += delegate { if (!filling) OnSelectionChanged(EventArgs.Empty); };
            list.MouseDoubleClick += List_MouseDoubleClick;
            list.MouseDown += List_MouseDown;
            list.MouseUp += List_MouseUp;

            var header = new Panel { Dock = DockStyle.Top, Height = 28 };
            var prev = new Button { Text = "◀", Size = new Size(32, 24), Location = new Point(2, 2) };
            var today = new Button { Text = "오늘", Size = new Size(48, 24), Location = new Point(36, 2) };
            var next = new Button { Text = "▶", Size = new Size(32, 24), Location = new Point(86, 2) };
            prev.Click += delegate { Start = Step(-1); };
            next.Click += delegate { Start = Step(1); };
            today.Click += delegate { Start = DateTime.Now; };
            rangeLabel = new Label { AutoSize = false, Location = new Point(124, 2), Size = new Size(400, 24), TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            header.Controls.Add(prev);
            header.Controls.Add(today);
            header.Controls.Add(next);
            header.Controls.Add(rangeLabel);

            Controls.Add(list);
            Controls.Add(header);
            Fill();
        }

        /// <summary>The storage whose appointments are shown.</summary>
        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage == value) return;
                if (storage != null) storage.DataChanged -= Storage_DataChanged;
                storage = value;
                if (storage != null) storage.DataChanged += Storage_DataChanged;
                Fill();
            }
        }

        public SchedulerViewType ActiveViewType
        {
            get { return viewType; }
            set { viewType = value; Fill(); }
        }

        /// <summary>The first shown date.</summary>
        public DateTime Start
        {
            get { return start; }
            set { start = value; Fill(); }
        }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; }

        /// <summary>The appointments selected in the list.</summary>
        public AppointmentCollection SelectedAppointments
        {
            get
            {
                var sel = new List<Appointment>();
                foreach (int i in list.SelectedIndices)
                    if (i >= 0 && i < shown.Count) sel.Add(shown[i]);
                return new AppointmentCollection(sel);
            }
        }

        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler SelectionChanged;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Fill(); }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            var h = SelectionChanged;
            if (h != null) h(this, e);
        }

        /// <summary>Makes a new appointment at the shown date and opens it; it is stored when the edit ends with OK.</summary>
        public void CreateNewAppointment()
        {
            DateTime from = RangeStart();
            DateTime now = DateTime.Now;
            DateTime s = from.Date == now.Date ? now.Date.AddHours(now.Hour + 1) : from.Date.AddHours(9);
            var apt = new Appointment(s, s.AddMinutes(30));
            ShowEditAppointmentForm(apt);
        }

        /// <summary>
        /// Opens an appointment for editing: EditAppointmentFormShowing first; when the code does not handle it,
        /// a plain edit window. On OK a new appointment is inserted into the storage, a stored one is changed.
        /// </summary>
        public void ShowEditAppointmentForm(Appointment apt)
        {
            if (apt == null) return;
            bool isNew = storage == null || storage.Appointments.IsNewAppointment(apt);
            var e = new AppointmentFormEventArgs(apt);
            var h = EditAppointmentFormShowing;
            if (h != null) h(this, e);
            DialogResult result = e.Handled ? e.DialogResult : EditForm.Edit(this, apt);
            if (storage == null) { Fill(); return; }
            if (result == DialogResult.OK)
            {
                if (isNew) storage.Insert(apt);
                else storage.Change(apt);
            }
            else if (!isNew) storage.Revert(apt);
            Fill();
        }

        /// <summary>Deletes an appointment from the storage (AppointmentsDeleted follows).</summary>
        public void DeleteAppointment(Appointment apt)
        {
            if (storage != null) storage.Delete(apt);
            Fill();
        }

        /// <summary>Prints the list of the shown appointments.</summary>
        public void Print()
        {
            var lines = new List<string> { rangeLabel.Text, "" };
            foreach (var a in shown)
                lines.Add(Times(a) + "  " + a.Subject + (string.IsNullOrEmpty(a.Description) ? "" : " - " + a.Description));
            int next = 0;
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = "일정";
                doc.PrintPage += (s, pe) =>
                {
                    using (var font = new Font("굴림", 10F))
                    {
                        float y = pe.MarginBounds.Top;
                        float lh = font.GetHeight(pe.Graphics);
                        while (next < lines.Count && y + lh <= pe.MarginBounds.Bottom)
                        {
                            pe.Graphics.DrawString(lines[next++], font, Brushes.Black, pe.MarginBounds.Left, y);
                            y += lh;
                        }
                    }
                    pe.HasMorePages = next < lines.Count;
                };
                try { doc.Print(); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "인쇄"); }
            }
        }

        void Storage_DataChanged(object sender, EventArgs e) { Fill(); }

        DateTime RangeStart()
        {
            DateTime d = start.Date;
            switch (viewType)
            {
                case SchedulerViewType.Week:
                    int diff = ((int)d.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                    return d.AddDays(-diff);
                case SchedulerViewType.Month:
                    return new DateTime(d.Year, d.Month, 1);
                default:
                    return d;
            }
        }

        DateTime RangeEnd(DateTime from)
        {
            switch (viewType)
            {
                case SchedulerViewType.Week: return from.AddDays(7);
                case SchedulerViewType.Month: return from.AddMonths(1);
                case SchedulerViewType.Timeline: return from.AddDays(7);
                default: return from.AddDays(1);
            }
        }

        DateTime Step(int dir)
        {
            switch (viewType)
            {
                case SchedulerViewType.Week:
                case SchedulerViewType.Timeline: return start.AddDays(7 * dir);
                case SchedulerViewType.Month: return start.AddMonths(dir);
                default: return start.AddDays(dir);
            }
        }

        static string Times(Appointment a)
        {
            if (a.AllDay) return a.Start.ToString("yyyy-MM-dd") + " (종일)";
            return a.Start.ToString("yyyy-MM-dd HH:mm") + " ~ " + a.End.ToString(a.End.Date == a.Start.Date ? "HH:mm" : "yyyy-MM-dd HH:mm");
        }

        /// <summary>Lists the appointments that overlap the shown dates, keeping the selection where it can.</summary>
        void Fill()
        {
            if (list == null) return;
            var keep = new HashSet<Appointment>(SelectedAppointments);
            DateTime from = RangeStart(), to = RangeEnd(from);
            string fmt = viewType == SchedulerViewType.Month ? "yyyy년 MM월" : "yyyy년 MM월 dd일";
            rangeLabel.Text = viewType == SchedulerViewType.Day || viewType == SchedulerViewType.Month
                ? from.ToString(fmt) : from.ToString(fmt) + " ~ " + to.AddDays(-1).ToString(fmt);

            var items = new List<Appointment>();
            if (storage != null)
                foreach (var a in storage.Appointments.items)
                {
                    DateTime end = a.End > a.Start ? a.End : a.Start.AddTicks(1);
                    if (a.AllDay && end <= a.Start.Date.AddDays(1)) end = a.Start.Date.AddDays(1);
                    if (a.Start < to && end > from) items.Add(a);
                }
            items.Sort((x, y) => x.Start.CompareTo(y.Start));

            bool hadSelection = keep.Count > 0;
            filling = true;
            try
            {
                list.BeginUpdate();
                list.Items.Clear();
                shown.Clear();
                foreach (var a in items)
                {
                    var li = new ListViewItem(a.AllDay ? a.Start.ToString("yyyy-MM-dd") + " (종일)" : a.Start.ToString("yyyy-MM-dd HH:mm"));
                    li.SubItems.Add(a.AllDay ? "" : a.End.ToString("yyyy-MM-dd HH:mm"));
                    li.SubItems.Add(a.Subject ?? "");
                    li.SubItems.Add(a.Description ?? "");
                    shown.Add(a);
                    list.Items.Add(li);
                    if (keep.Contains(a)) li.Selected = true;
                }
                list.EndUpdate();
            }
            finally { filling = false; }
            if (hadSelection && SelectedAppointments.Count != keep.Count) OnSelectionChanged(EventArgs.Empty);
        }

        void List_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            var hit = list.GetItemAt(e.X, e.Y);
            if (hit != null && hit.Index < shown.Count) ShowEditAppointmentForm(shown[hit.Index]);
        }

        void List_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 2 && list.GetItemAt(e.X, e.Y) == null) CreateNewAppointment();
        }

        /// <summary>Right button: the context menu, after PopupMenuShowing has had its say.</summary>
        void List_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var hit = list.GetItemAt(e.X, e.Y);
            if (hit != null && !hit.Selected)
            {
                list.SelectedItems.Clear();
                hit.Selected = true;
            }
            var menu = new SchedulerPopupMenu("일정");
            var add = new SchedulerMenuItem("새 일정") { action = CreateNewAppointment };
            menu.Items.Add(add);
            if (hit != null)
            {
                var apt = shown[hit.Index];
                menu.Items.Add(new SchedulerMenuItem("열기") { action = () => ShowEditAppointmentForm(apt) });
                menu.Items.Add(new SchedulerMenuItem("삭제") { action = () => DeleteAppointment(apt) });
            }
            menu.Items.Add(new SchedulerMenuItem("오늘로 이동") { action = () => Start = DateTime.Now });
            var views = new SchedulerPopupMenu("보기 전환");
            views.Items.Add(new SchedulerMenuItem("일") { action = () => ActiveViewType = SchedulerViewType.Day });
            views.Items.Add(new SchedulerMenuItem("주") { action = () => ActiveViewType = SchedulerViewType.Week });
            views.Items.Add(new SchedulerMenuItem("월") { action = () => ActiveViewType = SchedulerViewType.Month });
            views.Items.Add(new SchedulerMenuItem("타임라인") { action = () => ActiveViewType = SchedulerViewType.Timeline });
            menu.Items.Add(views);

            var h = PopupMenuShowing;
            var args = new PopupMenuShowingEventArgs(menu);
            if (h != null) h(this, args);
            if (args.Menu == null) return;

            var strip = new ContextMenuStrip();
            AddEntries(strip.Items, args.Menu);
            if (strip.Items.Count == 0) { strip.Dispose(); return; }
            strip.Closed += delegate { BeginInvoke((MethodInvoker)strip.Dispose); };
            strip.Show(list, e.Location);
        }

        static void AddEntries(ToolStripItemCollection target, SchedulerPopupMenu menu)
        {
            foreach (var entry in menu.Items)
            {
                if (entry == null || !entry.Visible) continue;
                var mi = new ToolStripMenuItem(entry.Caption ?? "") { Enabled = entry.Enabled };
                var sub = entry as SchedulerPopupMenu;
                if (sub != null)
                {
                    AddEntries(mi.DropDownItems, sub);
                    if (!mi.HasDropDownItems) continue;
                }
                else if (entry.action != null)
                {
                    var act = entry.action;
                    mi.Click += delegate { act(); };
                }
                target.Add(mi);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && storage != null) storage.DataChanged -= Storage_DataChanged;
            base.Dispose(disposing);
        }

        /// <summary>The plain edit window used when the code shows none of its own.</summary>
        static class EditForm
        {
            internal static DialogResult Edit(IWin32Window owner, Appointment apt)
            {
                using (var f = new Form())
                {
                    f.Text = "일정";
                    f.FormBorderStyle = FormBorderStyle.FixedDialog;
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.MinimizeBox = f.MaximizeBox = false;
                    f.ClientSize = new Size(380, 250);
                    var subject = new TextBox { Location = new Point(70, 10), Width = 295, Text = apt.Subject ?? "" };
                    var from = new DateTimePicker { Location = new Point(70, 40), Width = 180, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Value = Clamp(apt.Start) };
                    var to = new DateTimePicker { Location = new Point(70, 70), Width = 180, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Value = Clamp(apt.End) };
                    var allDay = new CheckBox { Location = new Point(260, 40), Text = "종일", Checked = apt.AllDay, AutoSize = true };
                    var desc = new TextBox { Location = new Point(70, 100), Size = new Size(295, 100), Multiline = true, Text = apt.Description ?? "" };
                    var ok = new Button { Text = "확인", DialogResult = DialogResult.OK, Location = new Point(210, 212), Width = 75 };
                    var cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(290, 212), Width = 75 };
                    f.Controls.AddRange(new Control[]
                    {
                        new Label { Text = "제목", Location = new Point(10, 13), AutoSize = true }, subject,
                        new Label { Text = "시작", Location = new Point(10, 43), AutoSize = true }, from, allDay,
                        new Label { Text = "종료", Location = new Point(10, 73), AutoSize = true }, to,
                        new Label { Text = "내용", Location = new Point(10, 103), AutoSize = true }, desc,
                        ok, cancel
                    });
                    f.AcceptButton = ok;
                    f.CancelButton = cancel;
                    DialogResult r = f.ShowDialog(owner);
                    if (r == DialogResult.OK)
                    {
                        apt.Subject = subject.Text;
                        apt.Start = from.Value;
                        apt.End = to.Value < from.Value ? from.Value : to.Value;
                        apt.AllDay = allDay.Checked;
                        apt.Description = desc.Text;
                    }
                    return r;
                }
            }

            static DateTime Clamp(DateTime d)
            {
                if (d < DateTimePicker.MinimumDateTime) return DateTimePicker.MinimumDateTime;
                if (d > DateTimePicker.MaximumDateTime) return DateTimePicker.MaximumDateTime;
                return d;
            }
        }
    }
}
