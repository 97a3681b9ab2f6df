// Stand-in for the DevExpress UI suite (XtraEditors part): each editor derives from the WinForms control it
// resembles, so typing and clicking work; values, events and the Properties objects hold what the program
// sets and reads back. Styling members are plain properties. Written from the program's callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum FindMode { Default, Always }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum PopupFilterMode { Default, Contains }

    /// <summary>Value helpers shared by the editors.</summary>
    internal static class Dx
    {
        /// <summary>Key comparison as a lookup does it: 5 (int) finds 5 (long), "5" finds 5.</summary>
        internal static bool KeyEquals(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { }
            }
            return a.ToString() == b.ToString();
        }

        /// <summary>
        /// A calendar's font under Mono: it gives a day the height of its font's Height and draws no day whose line
        /// is taller, so the font is made smaller until a day's line fits.
        /// </summary>
        internal static Font DayFont(Font font)
        {
            while (font.Size > 6 && TextRenderer.MeasureText("30", font).Height > font.Height) font = new Font(font.FontFamily, font.Size - 0.25f, font.Style);
            return font;
        }

        internal static decimal ToDecimal(object v)
        {
            if (v == null || v == DBNull.Value) return 0m;
            var s = v as string;
            if (s != null)
            {
                decimal d;
                return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0m;
            }
            return Convert.ToDecimal(v);
        }

        /// <summary>The rows of a lookup's DataSource (DataTable, DataView, list).</summary>
        internal static IEnumerable Rows(object dataSource)
        {
            var ls = dataSource as IListSource;
            if (ls != null) return ls.GetList();
            return dataSource as IEnumerable ?? new object[0];
        }

        internal static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? null : p.GetValue(row);
        }

        /// <summary>Draws text on one line, centred on the box's height and cut at its edges, aligned across as align says.</summary>
        internal static void DrawText(Graphics g, string text, Font font, Color color, Rectangle box, ContentAlignment align)
        {
            int a = (int)align;
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center,
                Alignment = (a & 0x444) != 0 ? StringAlignment.Far : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near })
                g.DrawString(text, font, brush, box, format);
        }

        /// <summary>Enter moves on to the next control when the editor asks for it.</summary>
        internal static void EnterMoves(Control c, bool enabled, KeyEventArgs e)
        {
            if (!enabled || e.KeyCode != Keys.Enter || e.Handled || c.Parent == null) return;
            c.Parent.SelectNextControl(c, true, true, true, true);
            e.Handled = true;
        }
    }

    public partial class XtraForm : System.Windows.Forms.Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        // A window that was never disposed is left to the collector: under Mono, Form's finalizer path can fail in GDI+
        // once its owner is gone and end the process.
        protected override void Dispose(bool disposing) { if (disposing) base.Dispose(true); }
    }

    public partial class XtraUserControl : System.Windows.Forms.UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, false); }
    }

    public partial class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        { return MessageBox.Show(text, caption, buttons, icon); }
    }

    public partial class LabelControl : System.Windows.Forms.Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, true); }

        /// <summary>Mono draws no line taller than the label's box; DevExpress draws it, cut at the box's edges.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (AutoSize || Height >= TextRenderer.MeasureText(Text, Font).Height) { base.OnPaint(e); return; }
            Dx.DrawText(e.Graphics, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, ClientRectangle, TextAlign);
        }
    }

    public partial class SimpleButton : System.Windows.Forms.Button
    {
        bool captionHidden;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public override string Text { get { return captionHidden ? "" : base.Text; } set { base.Text = value; } }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, true); }

        /// <summary>Mono draws no caption taller than the button's inside; DevExpress draws it, cut at the edges.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Height - 8 >= TextRenderer.MeasureText(Text, Font).Height) { base.OnPaint(e); return; }
            captionHidden = true;
            try { base.OnPaint(e); } finally { captionHidden = false; }
            Dx.DrawText(e.Graphics, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, ClientRectangle, TextAlign);
        }
    }

    /// <summary>A toggle button: a CheckBox drawn as a button.</summary>
    public partial class CheckButton : System.Windows.Forms.CheckBox
    {
        public CheckButton() { base.Appearance = System.Windows.Forms.Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get; set; } = true;
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, true); }
    }

    public partial class PanelControl : System.Windows.Forms.Panel, ISupportInitialize
    {
        BorderStyles borderStyle = BorderStyles.Simple;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, false); }
    }

    public partial class GroupControl : System.Windows.Forms.GroupBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, false); }
    }

    public partial class SplitterControl : System.Windows.Forms.Splitter { }

    public partial class ListBoxControl : System.Windows.Forms.ListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, true); }
    }

    /// <summary>The panel a PopupContainerEdit drops down. Hidden on its form until its editor shows it.</summary>
    public partial class PopupContainerControl : System.Windows.Forms.Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool UseDisabledStatePainter { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this, false); }
    }

    /// <summary>
    /// Text editor. EditValue is what the code set until the user types; then it is the typed text. A RegEx
    /// mask refuses keys that would make the text stop matching it.
    /// </summary>
    public partial class TextEdit : System.Windows.Forms.TextBox, ISupportInitialize
    {
        readonly RepositoryItemTextEdit properties;
        object editValue;
        bool settingText;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.Changed = ApplyProperties;
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }
        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        void SetEditValue(object value, bool showIt)
        {
            bool changed = !Equals(value, editValue);
            editValue = value;
            if (showIt)
            {
                settingText = true;
                try { Text = DisplayText(value); } finally { settingText = false; }
            }
            if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        string DisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            return Focused || properties.DisplayFormat.FormatType == FormatType.None ? value.ToString() : properties.DisplayFormat.Format(value);
        }

        void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            if (properties.MaxLength >= 0) MaxLength = properties.MaxLength == 0 ? 32767 : properties.MaxLength;
            PasswordChar = properties.PasswordChar;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText) SetEditValue(Text, false);
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var mask = properties.Mask;
            if (mask.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(mask.EditMask) && !char.IsControl(e.KeyChar) && !ReadOnly)
            {
                string next = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
                if (!Regex.IsMatch(next, "^(?:" + mask.EditMask + ")$")) { e.Handled = true; return; }
            }
            base.OnKeyPress(e);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); properties.Appearance.ApplyTo(this, true); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true; AcceptsReturn = true; WordWrap = true; ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>Text editor with buttons at its right edge; a click (or F4) raises ButtonClick.</summary>
    public partial class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (EditorButton b in Properties.Buttons)
            {
                var eb = b;
                var btn = new Button
                {
                    Dock = DockStyle.Right, Width = 18, TabStop = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.System,
                    Text = b.Kind == ButtonPredefines.Plus ? "+" : b.Kind == ButtonPredefines.Ellipsis ? "…" : "▼"
                };
                btn.Click += (s, e) => OnButtonClick(new ButtonPressedEventArgs(eb));
                Controls.Add(btn);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && Properties.Buttons.Count > 0 && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)))
            {
                OnButtonClick(new ButtonPressedEventArgs(Properties.Buttons[0]));
                e.Handled = true;
            }
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) { ButtonClick?.Invoke(this, e); }
    }

    /// <summary>Drops its PopupControl down under itself when its button is pressed.</summary>
    public partial class PopupContainerEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        public PopupContainerEdit() : base(new RepositoryItemPopupContainerEdit()) { }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            ShowPopup();
        }

        public void ShowPopup()
        {
            var pc = Properties.PopupControl;
            if (pc == null || !Enabled) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
                pc.Visible = true;
                pc.Location = Point.Empty;
                dropDown.Items.Add(new ToolStripControlHost(pc) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = pc.Size });
            }
            dropDown.Show(this, new Point(0, Height));
        }

        public void ClosePopup() { if (dropDown != null) dropDown.Close(); }
    }

    /// <summary>
    /// Combo box. EditValue is the chosen item, or the typed text; Properties.Items are the ComboBox items.
    /// TextEditStyle DisableTextEditor makes it a drop-down list.
    /// </summary>
    public partial class ComboBoxEdit : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        readonly RepositoryItemComboBox properties;
        object editValue;
        bool syncing;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
            properties.Changed = () =>
            {
                syncing = true;
                try { DropDownStyle = properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
                finally { syncing = false; }
                if (properties.DropDownRows > 0) MaxDropDownItems = properties.DropDownRows;
                ShowValue();
            };
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return editValue; }
            set
            {
                SetValue(value);
                ShowValue();
            }
        }

        /// <summary>An index past the items selects nothing instead of throwing.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value >= -1 && value < Items.Count ? value : -1; }
        }

        /// <summary>Selects the item equal to EditValue (items may be added after the value was set).</summary>
        void ShowValue()
        {
            syncing = true;
            try
            {
                int i = -1;
                for (int k = 0; k < Items.Count && i < 0; k++) if (Dx.KeyEquals(Items[k], editValue)) i = k;
                if (base.SelectedIndex != i) base.SelectedIndex = i;
                if (i < 0 && DropDownStyle == ComboBoxStyle.DropDown) Text = editValue == null ? "" : editValue.ToString();
            }
            finally { syncing = false; }
        }

        void SetValue(object value)
        {
            if (Equals(value, editValue)) return;
            editValue = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && SelectedIndex >= 0) SetValue(SelectedItem);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing && DropDownStyle == ComboBoxStyle.DropDown)
                SetValue(SelectedIndex >= 0 && GetItemText(SelectedItem) == Text ? SelectedItem : Text);
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Dx.EnterMoves(this, EnterMoveNextControl, e); }
        protected override void OnCreateControl() { base.OnCreateControl(); properties.Appearance.ApplyTo(this, true); ShowValue(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Date editor on a DateTimePicker. EditValue is a DateTime or null (shown blank); DateTime reads
    /// DateTime.MinValue while it is null. The display format follows DisplayFormat or the mask.
    /// </summary>
    public partial class DateEdit : System.Windows.Forms.DateTimePicker, ISupportInitialize, IPopupControl
    {
        readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        object editValue;
        bool syncing;
        PopupDateEditForm popupForm;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            properties.Changed = ShowValue;
            ShowValue();
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public event EventHandler Popup;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.DateTime DateTime
        {
            get { return editValue is System.DateTime ? (System.DateTime)editValue : System.DateTime.MinValue; }
            set { EditValue = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return editValue; }
            set
            {
                object v = value == DBNull.Value ? null : value;
                System.DateTime parsed;
                if (v is string) v = System.DateTime.TryParse((string)v, out parsed) ? (object)parsed : null;
                if (Equals(v, editValue)) return;
                editValue = v;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        string DateFormat()
        {
            string f = properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) f = properties.Mask.EditMask;
            if (string.IsNullOrEmpty(f)) return "yyyy-MM-dd";
            if (f.Length == 1)
            {
                try { return CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(f[0])[0]; } catch (FormatException) { return "yyyy-MM-dd"; }
            }
            return f;
        }

        void ShowValue()
        {
            syncing = true;
            try
            {
                if (editValue is System.DateTime)
                {
                    var d = (System.DateTime)editValue;
                    Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d;
                    CustomFormat = DateFormat();
                }
                else CustomFormat = " ";
            }
            finally { syncing = false; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!syncing) { editValue = Value; CustomFormat = DateFormat(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
            base.OnValueChanged(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            Popup?.Invoke(this, e);
        }

        protected override void OnCloseUp(EventArgs e)
        {
            // Picking the date already shown leaves Value unchanged; an empty editor takes it all the same.
            if (editValue == null) { editValue = Value; CustomFormat = DateFormat(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
            base.OnCloseUp(e);
        }

        /// <summary>The drop-down calendar belongs to the DateTimePicker; there is nothing more to close.</summary>
        public void ClosePopup() { }

        Form IPopupControl.PopupWindow { get { return popupForm ?? (popupForm = new PopupDateEditForm(this)); } }

        /// <summary>The drop-down calendar takes the editor's font, made small enough for Mono's day cell (Dx.DayFont).</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            properties.Appearance.ApplyTo(this, true);
            CalendarFont = Dx.DayFont(Font);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Number editor on a NumericUpDown. Value/EditValue are decimal; EditValueChanging runs before a change
    /// and can cancel it. Decimal places and thousands separators follow the mask or DisplayFormat.
    /// </summary>
    public partial class SpinEdit : System.Windows.Forms.NumericUpDown
    {
        const decimal Limit = 1000000000000000000m;
        readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            Minimum = -Limit; Maximum = Limit; TextAlign = HorizontalAlignment.Right;
            // Mono docks the text box before the spin buttons, under them; docked after them it ends where they begin.
            // Mono keeps a one-line box at its font's Height, a row short of the line it draws (a comma's tail is cut):
            // a box of many lines without Enter or wrapping fills the editor and takes keys as the one-line box does.
            var box = (TextBox)Controls[1];
            box.BringToFront();
            box.Multiline = true; box.AcceptsReturn = false; box.WordWrap = false;
            properties.Changed = ApplyProperties;
        }

        public RepositoryItemSpinEdit Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public new decimal Value
        {
            get { return base.Value; }
            set { ChangeTo(value); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return base.Value; }
            set { ChangeTo(Dx.ToDecimal(value)); }
        }

        /// <summary>Setting a number's text sets Value.</summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                decimal d;
                if (string.IsNullOrEmpty(value)) ChangeTo(0m);
                else if (decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) ChangeTo(d);
                else base.Text = value;
            }
        }

        bool ChangeTo(decimal v)
        {
            v = Math.Max(Minimum, Math.Min(Maximum, v));
            if (v == base.Value) return true;
            var args = new ChangingEventArgs(base.Value, v);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel) return false;
            base.Value = v;
            return true;
        }

        public override void UpButton() { ChangeTo(base.Value + Increment); }
        public override void DownButton() { ChangeTo(base.Value - Increment); }

        /// <summary>Mono leaves ChangingText set when the text stays the same, and the next key typed is then not the user's.</summary>
        protected override void UpdateEditText() { base.UpdateEditText(); ChangingText = false; }

        protected override void ValidateEditText()
        {
            decimal d;
            bool typed = UserEdit;
            UserEdit = false;
            if (typed && decimal.TryParse(base.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) ChangeTo(d);
            UpdateEditText();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void ApplyProperties()
        {
            decimal max = properties.MaxValue, min = properties.MinValue;
            if (max == 0 && min == 0) { max = Limit; min = -Limit; }
            Minimum = min; Maximum = max;
            string f = properties.Mask.EditMask;
            if (string.IsNullOrEmpty(f)) f = properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) return;
            int places = 0;
            var m = Regex.Match(f, @"^[nNfF](\d*)$");
            if (m.Success) places = m.Groups[1].Value.Length > 0 ? int.Parse(m.Groups[1].Value) : 2;
            else if (f.IndexOf('.') >= 0) places = f.Length - f.IndexOf('.') - 1;
            DecimalPlaces = Math.Min(places, 10);
            ThousandsSeparator = f.StartsWith("n") || f.StartsWith("N") || f.IndexOf(',') >= 0;
        }

        protected override void OnCreateControl() { base.OnCreateControl(); properties.Appearance.ApplyTo(this, true); }
    }

    /// <summary>Check box. EditValue maps Checked to Properties.ValueChecked / ValueUnchecked.</summary>
    public partial class CheckEdit : System.Windows.Forms.CheckBox, ISupportInitialize
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            properties.Changed = () => { if (properties.Caption != null) Text = properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return CheckState == CheckState.Indeterminate ? properties.ValueGrayed : Checked ? properties.ValueChecked : properties.ValueUnchecked; }
            set { Checked = Dx.KeyEquals(value, properties.ValueChecked); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); properties.Appearance.ApplyTo(this, true); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Lookup on a ComboBox bound to Properties.DataSource: the list shows DisplayMember, EditValue is the
    /// ValueMember of the chosen row (null when none).
    /// </summary>
    public partial class LookUpEditBase : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        readonly RepositoryItemLookUpEditBase properties;
        object editValue;
        bool syncing;

        internal LookUpEditBase(RepositoryItemLookUpEditBase properties)
        {
            this.properties = properties;
            BindingContext = new BindingContext(); // its own row position: lookups on one table stay apart
            properties.Changed = ApplyProperties;
            ApplyProperties();
        }

        public RepositoryItemLookUpEditBase Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Popup;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == DBNull.Value) value = null;
                if (!Equals(value, editValue))
                {
                    var args = new ChangingEventArgs(editValue, value);
                    EditValueChanging?.Invoke(this, args);
                    if (args.Cancel) { ShowValue(); return; }
                    editValue = value;
                    ShowValue();
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
                else ShowValue();
            }
        }

        int IndexOf(object key)
        {
            if (key == null) return -1;
            for (int i = 0; i < Items.Count; i++)
                if (Dx.KeyEquals(Dx.Field(Items[i], properties.ValueMember), key)) return i;
            return -1;
        }

        void ShowValue()
        {
            syncing = true;
            try
            {
                int i = IndexOf(editValue);
                if (SelectedIndex != i) SelectedIndex = i;
                if (i < 0 && DropDownStyle == ComboBoxStyle.DropDown) Text = "";
            }
            finally { syncing = false; }
        }

        void ApplyProperties()
        {
            syncing = true;
            try
            {
                DropDownStyle = FreeText ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (!ReferenceEquals(DataSource, properties.DataSource)) DataSource = properties.DataSource;
                if (DisplayMember != (properties.DisplayMember ?? "")) DisplayMember = properties.DisplayMember ?? "";
            }
            finally { syncing = false; }
            ShowValue();
        }

        /// <summary>Whether text may be typed freely (a search box) rather than only picked from the list.</summary>
        internal virtual bool FreeText { get { return properties.TextEditStyle != TextEditStyles.DisableTextEditor; } }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            syncing = true;
            try { base.OnBindingContextChanged(e); } finally { syncing = false; }
            ShowValue();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && SelectedIndex >= 0) EditValue = Dx.Field(SelectedItem, properties.ValueMember);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDropDown(EventArgs e) { base.OnDropDown(e); Popup?.Invoke(this, e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Dx.EnterMoves(this, EnterMoveNextControl, e); }
        protected override void OnCreateControl() { base.OnCreateControl(); properties.Appearance.ApplyTo(this, true); ShowValue(); }

        public void ShowPopup() { if (IsHandleCreated && Enabled) DroppedDown = true; }
        public void ClosePopup() { if (IsHandleCreated) DroppedDown = false; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class LookUpEdit : LookUpEditBase
    {
        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }
        internal override bool FreeText { get { return false; } }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    }

    public partial class GridLookUpEdit : LookUpEditBase
    {
        public GridLookUpEdit() : base(new RepositoryItemGridLookUpEdit()) { }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
    }

    /// <summary>Radio buttons for Properties.Items, laid out in one row; EditValue is the chosen item's Value.</summary>
    public partial class RadioGroup : System.Windows.Forms.Panel, ISupportInitialize
    {
        readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;
        bool building;

        public RadioGroup() { properties.Items.Changed = Rebuild; }
        public RepositoryItemRadioGroup Properties { get { return properties; } }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                ShowChecks();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : null; }
            set
            {
                int i = -1;
                for (int k = 0; k < properties.Items.Count && i < 0; k++) if (Dx.KeyEquals(properties.Items[k].Value, value)) i = k;
                SelectedIndex = i;
            }
        }

        void Rebuild()
        {
            building = true;
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                var rb = new RadioButton { Text = properties.Items[i].Description, AutoSize = false };
                rb.CheckedChanged += (s, e) => { if (!building && rb.Checked) SelectedIndex = index; };
                buttons.Add(rb);
                Controls.Add(rb);
            }
            building = false;
            LayoutButtons();
            ShowChecks();
        }

        void ShowChecks()
        {
            building = true;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
            building = false;
        }

        void LayoutButtons()
        {
            int n = buttons.Count;
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = new Rectangle(i * ClientSize.Width / n, 0, ClientSize.Width / n, ClientSize.Height);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutButtons(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Calendar
{
    public partial class CalendarHitInfo
    {
        public CalendarHitInfoType InfoType { get; internal set; }
        public object HitObject { get; internal set; }
        public System.DateTime HitDate { get; internal set; }
    }
    public enum CalendarHitInfoType { Unknown, Number, MonthNumber }
    public partial class DayNumberCellInfo
    {
        public System.DateTime Date { get; internal set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Office2003 }
    public enum ButtonPredefines { Ellipsis, Combo, DropDown, Plus }
    public enum DateEditCalendarViewType { MonthInfo, YearInfo }
    public enum EditValueChangedFiringMode { Default }
    public enum ResizeMode { Default, FrameResize }
    public enum StyleIndeterminate { Default, Unchecked }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public partial class ButtonPressedEventArgs : System.EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class CustomDisplayTextEventArgs : System.EventArgs
    {
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }

    public partial class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; Visible = true; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName; Caption = caption; Width = width; FormatType = formatType; FormatString = formatString;
            Visible = visible; Alignment = alignment;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName]
        {
            get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; }
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>The calendar of a date editor's drop-down. In year view a click on a day picks its month.</summary>
    public class CalendarControl : MonthCalendar
    {
        public CalendarControl() { MaxSelectionCount = 1; }
        public DateEditCalendarViewType View { get; set; }
        public CalendarHitInfo GetHitInfo(MouseEventArgs e)
        {
            var info = new CalendarHitInfo();
            var hit = HitTest(e.X, e.Y);
            if (hit.HitArea == HitArea.Date)
            {
                bool year = View == DateEditCalendarViewType.YearInfo;
                info.InfoType = year ? CalendarHitInfoType.MonthNumber : CalendarHitInfoType.Number;
                info.HitDate = year ? new System.DateTime(hit.Time.Year, hit.Time.Month, 1) : hit.Time.Date;
                info.HitObject = new DayNumberCellInfo { Date = info.HitDate };
            }
            return info;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        string editMask; MaskType maskType;
        internal Action Changed;
        public string EditMask { get { return editMask; } set { editMask = value; Changed?.Invoke(); } }
        public MaskType MaskType { get { return maskType; } set { maskType = value; Changed?.Invoke(); } }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool SaveLiteral { get; set; }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>A date editor's drop-down window with its calendar; choosing a day sets the editor's value.</summary>
    public partial class PopupDateEditForm : System.Windows.Forms.Form
    {
        public PopupDateEditForm(DateEdit owner)
        {
            FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual;
            Calendar = new CalendarControl { Location = Point.Empty };
            Controls.Add(Calendar);
            ClientSize = Calendar.Size;
            Calendar.DateSelected += (s, e) => { if (Calendar.View == DateEditCalendarViewType.MonthInfo) { owner.EditValue = e.Start; ClosePopup(); } };
        }
        public CalendarControl Calendar { get; private set; }
        public void ClosePopup() { Hide(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings. Changes that the editor shows are passed to it through Changed.</summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal Action Changed;
        protected void OnChanged() { Changed?.Invoke(); }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public AccessibleRole AccessibleRole { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public string NullText { get; set; }
        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar;
        public RepositoryItemTextEdit()
        {
            Mask.Changed = OnChanged; DisplayFormat.Changed = OnChanged; EditFormat.Changed = OnChanged;
        }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        readonly ComboBoxEdit owner;
        int dropDownRows;
        internal RepositoryItemComboBox(ComboBoxEdit owner) { this.owner = owner; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
        public int DropDownRows { get { return dropDownRows; } set { dropDownRows = value; OnChanged(); } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeaderHighlight { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHighlight { get; } = new AppearanceObject();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal maxValue, minValue;
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        /// <summary>The edit mask, as Mask.EditMask.</summary>
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public DevExpress.XtraEditors.Controls.ResizeMode PopupResizeMode { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        object dataSource; string displayMember, valueMember;
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnChanged(); } }
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public PopupFilterMode PopupFilterMode { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        /// <summary>DisplayMember of the DataSource row whose ValueMember equals the key; "" when none does.</summary>
        public string GetDisplayTextByKeyValue(object keyValue)
        {
            foreach (object row in Dx.Rows(DataSource))
                if (Dx.KeyEquals(Dx.Field(row, ValueMember), keyValue))
                    return Convert.ToString(Dx.Field(row, DisplayMember));
            return "";
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        DevExpress.XtraGrid.Views.Grid.GridView view;
        public DevExpress.XtraGrid.Views.Grid.GridView View
        {
            get { return view ?? (view = new DevExpress.XtraGrid.Views.Grid.GridView()); }
            set { view = value; }
        }

        /// <summary>Fills View with one visible column for each field of DataSource.</summary>
        public void PopulateViewColumns()
        {
            View.Columns.Clear();
            if (DataSource == null) return;
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(DataSource))
                View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = p.Name, Caption = p.DisplayName, Visible = true });
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
}
