// Stand-in for the DevExpress UI suite (XtraScheduler part): plain WinForms types with the members the program uses.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public partial class Appointment { }
    public partial class AppointmentFormEventArgs : System.EventArgs { }
    public partial class DateNavigator : System.Windows.Forms.Control { }
    public partial class PersistentObjectsEventArgs : System.EventArgs { }
    public partial class PopupMenuShowingEventArgs : System.EventArgs { }
    public partial class SchedulerControl : System.Windows.Forms.Control { }
    public partial class SchedulerMenuItem { }
    public partial class SchedulerPopupMenu { }
    public partial class SchedulerStorage { }
    public enum SchedulerViewType { Day, Month, Week, Timeline }
}

