// Stand-in for the DevExpress UI suite (XtraBars.Alerter part): a small message window in the corner of the
// screen with a caption, a text and buttons; a button click raises the control's ButtonClick.
// Written from the program's callers; not DevExpress code.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertButtonStyle { Button }
    public enum AlertFormShowingEffect { SlideVertical }

    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);

    public partial class AlertButtonClickEventArgs : System.EventArgs
    {
        public AlertButtonClickEventArgs(AlertButton button, AlertInfo info)
        {
            Button = button;
            Info = info;
        }
        public AlertButton Button { get; private set; }
        public AlertInfo Info { get; private set; }
        public string ButtonName { get { return Button == null ? null : Button.Name; } }
    }

    /// <summary>A button of the alert window.</summary>
    public partial class AlertButton
    {
        public AlertButton() { }
        public AlertButton(Image image) { Image = image; }
        public Image Image { get; set; }
        public string Hint { get; set; }
        public string Name { get; set; }
        public AlertButtonStyle Style { get; set; }
    }

    public partial class AlertButtonCollection : Collection<AlertButton> { }

    /// <summary>What one alert shows.</summary>
    public partial class AlertInfo
    {
        public AlertInfo(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Shows alerts; each closes by itself after AutoFormDelay milliseconds.</summary>
    public partial class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public DevExpress.Utils.AppearanceObject AppearanceCaption { get; } = new DevExpress.Utils.AppearanceObject();
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();

        public event AlertButtonClickEventHandler ButtonClick;

        /// <summary>Shows the alert window at the lower right of the working area, above the others already shown.</summary>
        public void Show(Form owner, AlertInfo info)
        {
            var form = new AlertForm(this, info);
            if (owner != null && !owner.IsDisposed && owner.IsHandleCreated) form.Show(owner);
            else form.Show();
        }

        internal void RaiseButtonClick(AlertButton button, AlertInfo info)
        {
            var h = ButtonClick;
            if (h != null) h(this, new AlertButtonClickEventArgs(button, info));
        }

        static int openCount;

        sealed class AlertForm : Form
        {
            readonly Timer timer = new Timer();

            internal AlertForm(AlertControl owner, AlertInfo info)
            {
                info = info ?? new AlertInfo("", "");
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                Text = info.Caption ?? "";
                Size = new Size(300, 120);
                BackColor = SystemColors.Info;

                var caption = new Label
                {
                    Text = info.Caption ?? "",
                    Dock = DockStyle.Top,
                    Height = 20,
                    Font = owner.AppearanceCaption.Font ?? new Font(Font, FontStyle.Bold),
                    AutoEllipsis = true
                };
                var text = new Label { Text = info.Text ?? "", Dock = DockStyle.Fill, AutoEllipsis = true };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
                var tips = new ToolTip();
                foreach (var b in owner.Buttons)
                {
                    if (b == null) continue;
                    var btn = new Button { Size = new Size(28, 24), Image = b.Image, Name = b.Name ?? "" };
                    if (b.Image == null) btn.Text = "…";
                    if (!string.IsNullOrEmpty(b.Hint)) tips.SetToolTip(btn, b.Hint);
                    var ab = b;
                    btn.Click += delegate { owner.RaiseButtonClick(ab, info); };
                    buttons.Controls.Add(btn);
                }
                Controls.Add(text);
                Controls.Add(buttons);
                Controls.Add(caption);

                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                int slot = openCount++;
                Location = new Point(area.Right - Width - 8, area.Bottom - (Height + 8) * (slot % 5 + 1));

                timer.Interval = Math.Max(owner.AutoFormDelay, 1);
                timer.Tick += delegate { timer.Stop(); Close(); };
                timer.Start();
            }

            protected override bool ShowWithoutActivation { get { return true; } }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                timer.Stop();
                timer.Dispose();
                if (openCount > 0) openCount--;
                base.OnFormClosed(e);
            }
        }
    }
}
