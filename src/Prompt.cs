/*
 * Builds and shows a small modal dialog that asks for a number and returns it as a decimal. The
 * caller gets the entered value only when the confirm button closes the dialog.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace selvalin
{
    public static class Prompt
    {
        public static decimal ShowDialog(string caption, string text = "")
        {
    
            Form prompt = new XtraForm()
            {
                Width = 200,
                Height = 120,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                BackColor= Color.FromArgb(188,199,216),
                MinimizeBox = false,
                MaximizeBox = false,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };

            // The upper limit is 1000, and the lower limit keeps the NumericUpDown default of 0.
            NumericUpDown inputBox = new NumericUpDown() { Left = 17, Top = 20, Width = 160, Maximum = 1000, TextAlign = HorizontalAlignment.Right };

            SimpleButton confirmation = new SimpleButton() { Text = "생성", Left = 40, Width = 70, Top = 60, DialogResult = DialogResult.OK };
            SimpleButton cancle = new SimpleButton() { Text = "취소", Left = 115, Width = 70, Top = 60,DialogResult= DialogResult.Cancel };

            // Each button also carries a DialogResult, which sets the value that ShowDialog
            // returns.
            confirmation.Click += (sender, e) => { prompt.Close(); };
            cancle.Click += (sender, e) => { prompt.Close(); };

            prompt.Controls.Add(inputBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(cancle);

            // Setting AcceptButton makes Enter confirm the dialog.
            prompt.AcceptButton= confirmation;
            inputBox.Select();
            // Cancelling or closing the window returns 0, so the caller cannot tell it apart from
            // an entered 0.
            return prompt.ShowDialog() == DialogResult.OK? inputBox.Value :0;
        }
    }
}
