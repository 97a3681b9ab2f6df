using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace selvalin
{
    public partial class INPUTTRADE
    {
        /// <summary>
        /// Used to send a key to the slip date picker so that its calendar drops down (F12 acts as
        /// F4).
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr handle, uint message, int wParam, int lParam);

        /// <summary>
        /// Makes the barcode box that the slip kind's auto-barcode setting picks ("0": 거래처 바코드,
        /// otherwise 상품 바코드) the active control. Unlike Focus(), this also holds while the
        /// window is not shown yet, so the first scan goes to that box.
        /// </summary>
        private void SetFocus()
        {
            string setting = dt_config.Rows[0][type.Substring(0, 2) == "매출" ? "sautobarcode" : "bautobarcode"].ToString();
            Control box = setting == "0" ? (Control)Textbox_obacode : Textbox_pbacode;
            this.ActiveControl = box;
        }
    }
}
