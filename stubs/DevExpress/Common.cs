// Stand-in for the DevExpress UI suite (shared styling holders): plain properties that keep what the
// program sets. Written from the program's callers; not DevExpress code.
using System.Drawing;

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
    }

    public partial class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        /// <summary>Formats a value with FormatString, as the grid and editors show it.</summary>
        public string Format(object value)
        {
            if (value == null || value == System.DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            var f = value as System.IFormattable;
            if (f == null) return value.ToString();
            string fs = FormatString;
            if (fs.StartsWith("{") && fs.EndsWith("}")) return string.Format(fs, value);
            return f.ToString(fs, null);
        }
    }
}
