// Stand-in for the DevExpress UI suite (shared styling holders): plain properties that keep what the
// program sets. Written from the program's callers; not DevExpress code.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
    }

    public partial class AppearanceObject
    {
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        /// <summary>The horizontal alignment, as TextOptions.HAlignment.</summary>
        public HorzAlignment HAlignment { get { return TextOptions.HAlignment; } set { TextOptions.HAlignment = value; } }

        /// <summary>Gives a control the font, colours and alignment this appearance switches on.</summary>
        internal void ApplyTo(Control c, bool fontAndAlignment)
        {
            if (Options.UseBackColor && !BackColor.IsEmpty) c.BackColor = BackColor;
            if (!fontAndAlignment) return;
            if (Options.UseFont && Font != null) c.Font = Font;
            if (Options.UseForeColor && !ForeColor.IsEmpty) c.ForeColor = ForeColor;
            var bb = c as ButtonBase;
            if (bb != null && TextOptions.VAlignment == VertAlignment.Top) bb.TextAlign = ContentAlignment.TopCenter;
            HorizontalAlignment h = TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right
                : TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            if (TextOptions.HAlignment == HorzAlignment.Default) return;
            var tb = c as TextBox; if (tb != null) tb.TextAlign = h;
            var lb = c as Label;
            if (lb != null)
            {
                int col = h == HorizontalAlignment.Right ? 2 : h == HorizontalAlignment.Center ? 1 : 0;
                int row = TextOptions.VAlignment == VertAlignment.Top ? 0 : 1;
                lb.TextAlign = (ContentAlignment)(1 << (row * 4 + col));
            }
        }
    }

    public partial class FormatInfo
    {
        FormatType formatType; string formatString;
        public string FormatString { get { return formatString; } set { formatString = value; Changed?.Invoke(); } }
        public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(); } }
        /// <summary>Raised when the format changes, so an editor can show its value again.</summary>
        internal System.Action Changed;
        /// <summary>Formats a value with FormatString, as the grid and editors show it.</summary>
        public string Format(object value)
        {
            if (value == null || value == System.DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            var f = value as System.IFormattable;
            if (f == null) return value.ToString();
            string fs = FormatString;
            try
            {
                if (fs.Contains("{0")) return string.Format(fs, value);
                return f.ToString(fs, null);
            }
            catch (System.FormatException) { return value.ToString(); }
        }
    }
}
