using System;
using System.Runtime.InteropServices;

namespace selvalin
{
    public partial class DIAGRAM
    {
        /// <summary>
        /// Used to send a key to a date picker so that its calendar drops down (F12 acts as F4).
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr handle, uint message, int wParam, int lParam);
    }
}
