// Stand-in for the DevExpress UI suite (XtraEditors part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class ButtonEdit : System.Windows.Forms.Control { }
    public partial class CheckButton : System.Windows.Forms.Control { }
    public partial class CheckEdit : System.Windows.Forms.Control { }
    public partial class ComboBoxEdit : System.Windows.Forms.Control { }
    public partial class DateEdit : System.Windows.Forms.Control { }
    public enum FindMode { Always }
    public partial class GridLookUpEdit : System.Windows.Forms.Control { }
    public partial class GroupControl : System.Windows.Forms.Control { }
    public enum LabelAutoSizeMode { None, Horizontal, Vertical }
    public partial class LabelControl : System.Windows.Forms.Control { }
    public partial class ListBoxControl : System.Windows.Forms.Control { }
    public partial class LookUpEdit : System.Windows.Forms.Control { }
    public partial class MemoEdit : System.Windows.Forms.Control { }
    public partial class PanelControl : System.Windows.Forms.Control { }
    public partial class PopupContainerControl : System.Windows.Forms.Control { }
    public partial class PopupContainerEdit : System.Windows.Forms.Control { }
    public enum PopupFilterMode { Contains }
    public partial class RadioGroup : System.Windows.Forms.Control { }
    public partial class SimpleButton : System.Windows.Forms.Control { }
    public partial class SpinEdit : System.Windows.Forms.Control { }
    public partial class SplitterControl : System.Windows.Forms.Control { }
    public partial class TextEdit : System.Windows.Forms.Control { }
    public partial class XtraForm : System.Windows.Forms.Form { }
    public partial class XtraMessageBox { }
    public partial class XtraUserControl : System.Windows.Forms.UserControl { }
}

namespace DevExpress.XtraEditors.Calendar
{
    public partial class CalendarHitInfo { }
    public enum CalendarHitInfoType { MonthNumber }
    public partial class DayNumberCellInfo { }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Office2003 }
    public enum ButtonPredefines { Combo, DropDown, Plus }
    public partial class ButtonPressedEventArgs : System.EventArgs { }
    public partial class ChangingEventArgs : System.EventArgs { }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public partial class CustomDisplayTextEventArgs : System.EventArgs { }
    public enum DateEditCalendarViewType { YearInfo }
    public enum EditValueChangedFiringMode { Default }
    public partial class EditorButton { }
    public partial class LookUpColumnInfo { }
    public enum ResizeMode { FrameResize }
    public enum StyleIndeterminate { Unchecked }
    public enum TextEditStyles { DisableTextEditor, Standard }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { RegEx }
}

namespace DevExpress.XtraEditors.Popup
{
    public partial class PopupDateEditForm : System.Windows.Forms.Form { }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem { }
    public partial class RepositoryItemCheckEdit { }
}

