using System.Drawing;
using System.Drawing.Drawing2D;

namespace selvalin.Properties
{
    /// <summary>
    /// 프로그램 이미지. The images the forms use, drawn in code; each read gives a new Bitmap.
    /// </summary>
    internal class Resources
    {
        /// <summary>INFORMATION 배경 (stretched over the window): a blank placeholder in one dark colour, on which its white lines read.</summary>
        internal static Bitmap loading
        {
            get
            {
                Bitmap bmp = new Bitmap(400, 240);
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(27, 41, 62));
                return bmp;
            }
        }

        /// <summary>검색 버튼 (16x16 magnifier).</summary>
        internal static Bitmap context_search
        {
            get
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen glass = new Pen(Color.FromArgb(27, 41, 62), 2))
                using (Pen handle = new Pen(Color.FromArgb(27, 41, 62), 3))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.Transparent);
                    g.FillEllipse(Brushes.White, 2, 2, 9, 9);
                    g.DrawEllipse(glass, 2, 2, 9, 9);
                    g.DrawLine(handle, 10, 10, 14, 14);
                }
                return bmp;
            }
        }

        /// <summary>알림 버튼 (16x16 bell).</summary>
        internal static Bitmap Alram
        {
            get
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                using (SolidBrush bell = new SolidBrush(Color.FromArgb(230, 160, 20)))
                using (Pen edge = new Pen(Color.FromArgb(120, 80, 0)))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.Transparent);
                    Point[] shape = { new Point(8, 1), new Point(12, 4), new Point(12, 10), new Point(14, 12), new Point(2, 12), new Point(4, 10), new Point(4, 4) };
                    g.FillPolygon(bell, shape);
                    g.DrawPolygon(edge, shape);
                    g.FillEllipse(bell, 6, 12, 4, 3);
                }
                return bmp;
            }
        }

        /// <summary>인쇄 미리보기 로고 (gray).</summary>
        internal static Bitmap easyLogo_gray
        {
            get
            {
                Bitmap bmp = new Bitmap(120, 32);
                using (Graphics g = Graphics.FromImage(bmp))
                using (SolidBrush mark = new SolidBrush(Color.FromArgb(160, 160, 160)))
                using (SolidBrush bar = new SolidBrush(Color.FromArgb(200, 200, 200)))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.Transparent);
                    g.FillEllipse(mark, 2, 2, 28, 28);
                    g.FillRectangle(bar, 36, 8, 80, 6);
                    g.FillRectangle(bar, 36, 18, 56, 6);
                }
                return bmp;
            }
        }
    }
}
