/*
 * Shows a title preceded by a small square marker; Bind_Text sets the title text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;



namespace selvalin.UC
{
    public partial class ucTitleLbl : XtraUserControl
    {
        private string lblTitle_text;

        public ucTitleLbl()
        {
            InitializeComponent();
        }

        public string Bind_Text
        {
            get { return lbl_title.Text; }
            set
            {
                lblTitle_text = value;
                lbl_title.Text = lblTitle_text;
            }
        }

        private void ucTitleLbl_Resize(object sender, EventArgs e)
        {
            Size psize = new Size();
            // Keeps the title filling the width beside the 6-pixel marker: a 200-wide control
            // gives a 194-wide title label.
            psize.Width = base.Size.Width-6;
            psize.Height = base.Size.Height;
            lbl_title.Size = psize;
        }
    }
}
