/*
 * Sends the invoice held in doc to a printer and draws each page in millimetres. Print_go shows a
 * print dialog for doc, prints on OK, and sets the shared is_printing flag. doc_PrintPage fills
 * shared fields g, mar_t and mar_l, switches pens and brushes to black when colour is off, and
 * hands g to the drawing routine for the current type.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace selvalin
{
    public partial class Print_tax : DevExpress.XtraEditors.XtraForm
    {
        public Boolean Print_go()
        {
            using (PrintDialog printDlg = new PrintDialog())
            {
                // Allow the user to choose the page range he or she would
                // like to print.
                printDlg.AllowSomePages = true;



                // The flag is set before the dialog opens and stays true after a confirmed print,
                // because the return comes before the reset below.
                is_printing = true;

                printDlg.Document = doc;



                // Determine if the user selected a printer.
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    // If so, send the document to the printer.
                    doc.PrinterSettings = printDlg.PrinterSettings;
                    doc.Print();

                    return true;
                }


            }



            // Reached only when the dialog ends with anything other than OK.
            is_printing = false;
            return false;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            g = e.Graphics;
            // Millimetre units make the margins and pen widths such as 0.2f and 0.5f physical
            // sizes.
            g.PageUnit = GraphicsUnit.Millimeter;

            mar_t = tax_margin_top;
            mar_l = tax_margin_left;

            // Only the exact text "False" forces black output; any other value keeps the existing
            // pens and brushes.
            if (dt_config.Rows[0]["colors"].ToString() == "False")
            {
                pn_blue = new Pen(System.Drawing.Color.Black, 0.2f);
                pn2_blue = new Pen(System.Drawing.Color.Black, 0.5f);

                pn_red = new Pen(System.Drawing.Color.Black, 0.2f);
                pn2_red = new Pen(System.Drawing.Color.Black, 0.5f);

                br = Brushes.Black;
                br_red = Brushes.Black;
                br_blue = Brushes.Black;
            }

            // A type matching none of these branches leaves the page blank.
            if (type == "세금계산서" || type == "세금계산서2")
            {
                tax_print(g);
            }
            else if (type == "세금계산서3")
            {
                tax_3_print(g);
            }
            else if (type == "세금계산서_spd")
            {
                tax_spd_print(g);
            }
            else if (type == "세금계산서_money")
            {
                tax_money_print(g);
            }

            // Drops the shared reference to this event's Graphics once drawing is done.
            g = null;
        }
    }
}
