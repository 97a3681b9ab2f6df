/*
 * Starts the application and styles its controls. Main turns the command-line arguments into
 * start-up flags and uses a named mutex so only one instance runs. It then sets the DevExpress
 * skin and runs the MAIN form with those flags. The style helper walks a control tree recursively
 * and gives most buttons, group boxes and labels the system flat style.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;
using System.Threading;
using NetFwTypeLib;

namespace selvalin
{
    public partial class MAIN : RibbonForm
    {

        [STAThread]
        static void Main(string[] args)
        {
            // Defaults when no argument pattern matches, including a run with exactly two
            // arguments.
            bool load_form = false;
            string start_no = "-1";
            string start_title = "";
            bool load_data = true;

            if (args.Length == 1 && args[0] == "ApplicationRun")
            {
                load_data = false;
                load_form = true;
            }

            // For example, "ApplicationRun 5 Daily|Report" gives start_no "5" and start_title
            // "Daily Report", while load_form stays false.
            if (args.Length >= 3 && (args[0] == "ApplicationRun"))
            {
                load_data = false;
                start_no = args[1];
                start_title = args[2].Replace("|"," ");
            }

            try
            {
                bool createNew;
                // The mutex name is the product name, and the new mutex is owned at once, so
                // createNew is false when another process already holds it.
                Mutex mutex = new Mutex(true, Application.ProductName, out createNew);

                if (createNew)
                {
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "vs2010";
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.UseDefaultLookAndFeel = false;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MAIN(load_data, load_form, start_no, start_title));
                    // Released only after Application.Run returns, so the lock lasts for the
                    // form's whole lifetime.
                    mutex.ReleaseMutex();
                }
                else
                {
                    // A second instance shows a message box and then leaves Main without opening a
                    // form.
                    MessageBox.Show("프로그램이 이미 실행되어 있습니다.");
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void style(System.Windows.Forms.Control parent)
        {
            try
            {
                foreach (System.Windows.Forms.Control c in parent.Controls)
                {
                    System.Windows.Forms.Button bt = c as System.Windows.Forms.Button;
                    System.Windows.Forms.GroupBox gb = c as System.Windows.Forms.GroupBox;
                    System.Windows.Forms.Label label = c as System.Windows.Forms.Label;

                    if (bt != null)
                    {
                        // Buttons named b1, b2 and b3 keep their existing FlatStyle.
                        if (bt.Name == "b1" || bt.Name == "b2" || bt.Name == "b3")
                        {

                        }
                        else
                        {
                            bt.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        }
                    }
                    else if (gb != null)
                    {
                        gb.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    }
                    else if (label != null)
                    {
                        if (label.Name == "l1" || label.Name == "l2" || label.Name == "l3")
                        {

                        }
                        else
                        {
                            label.FlatStyle = System.Windows.Forms.FlatStyle.System;
                        }
                    }

                    // Recursion covers every control, not only the restyled ones, so controls
                    // nested inside panels and group boxes are reached too.
                    style(c);
                }
            }
            catch (Exception ex1)
            {
                exception(ex1.ToString());
            }
        }
    }
}
