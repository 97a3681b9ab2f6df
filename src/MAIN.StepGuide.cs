/*
 * Shows or hides, in one call, the step-guide labels on the main ribbon form: steps one to five
 * and the exit label.
 */
using System.Net.Mail;
using System.Timers;
using System.Web.UI;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

using Excel = Microsoft.Office.Interop.Excel;

namespace selvalin
{
    public partial class MAIN : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region SET_RIBBONBUTTON_ENABLED
        private void panelStepShow(bool isVisible)
        {
            // The chained assignment gives all six labels the same value, so after a call none of
            // them differs from the others.
            this.lblStep1.Visible =
            this.lblStep2.Visible =
            this.lblStep3.Visible =
            this.lblStep4.Visible =
            this.lblStep5.Visible =
            this.lblStepExit.Visible = isVisible;
        }
        #endregion
    }
}
