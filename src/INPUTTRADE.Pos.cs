using System;
using System.Data;
using System.Windows.Forms;

namespace selvalin
{
    /// <summary>
    /// The sales slip as INPUTTRADE_POS drives it: the POS window keeps a hidden 매출전표 and enters
    /// its sales through the slip's own partner, barcode, cash and save steps.
    /// </summary>
    public partial class INPUTTRADE
    {
        /// <summary>
        /// The lines of the slip, for the POS list.
        /// </summary>
        internal DataTable pos_lines
        {
            get { return Dt_product; }
        }

        /// <summary>
        /// What the slip comes to.
        /// </summary>
        internal string pos_total
        {
            get { fill_money(""); return Textbox_bprice.Text; }
        }

        /// <summary>
        /// The partner of the slip (the settings' default sales partner to begin with).
        /// </summary>
        internal string pos_office_name
        {
            get { return officename; }
        }

        internal void pos_office(string num, string name)
        {
            set_office(num, name);
        }

        /// <summary>
        /// A scanned barcode, as the slip's product barcode box takes it.
        /// </summary>
        internal void pos_scan(string barcode)
        {
            Textbox_pbacode.Text = barcode;
            Textbox_pbacode_KeyUp(Textbox_pbacode, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Pays what is left in cash (the 현금결제 button) and saves; a saved sale starts the next
        /// one with the same partner.
        /// </summary>
        internal bool pos_save()
        {
            Button_cash_Click(Button_cash, EventArgs.Empty);
            if (!save_input()) return false;
            string num = office_num, name = officename;
            clean_up();
            if (num != "0") set_office(num, name);
            return true;
        }
    }
}
