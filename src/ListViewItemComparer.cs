using System;
using System.Collections;
using System.Windows.Forms;

namespace selvalin
{
    /// <summary>
    /// 리스트뷰 컬럼 오름차순 정렬. Compares the text of one column; rows that lack that column
    /// compare as empty text.
    /// </summary>
    public class ListViewItemComparerASC : IComparer
    {
        private int col;

        public ListViewItemComparerASC(int column)
        {
            col = column;
        }

        public int Compare(object x, object y)
        {
            return ListViewItemText.Compare(x, y, col);
        }
    }

    /// <summary>
    /// 리스트뷰 컬럼 내림차순 정렬.
    /// </summary>
    public class ListViewItemComparerDESC : IComparer
    {
        private int col;

        public ListViewItemComparerDESC(int column)
        {
            col = column;
        }

        public int Compare(object x, object y)
        {
            return -ListViewItemText.Compare(x, y, col);
        }
    }

    internal static class ListViewItemText
    {
        /// <summary>
        /// Two texts that both read as numbers (thousands separators allowed, as in the amount
        /// columns) compare by value; anything else compares as text.
        /// </summary>
        internal static int Compare(object x, object y, int col)
        {
            string a = Text(x as ListViewItem, col);
            string b = Text(y as ListViewItem, col);
            double da, db;
            if (double.TryParse(a.Replace(",", ""), out da) && double.TryParse(b.Replace(",", ""), out db))
                return da.CompareTo(db);
            return string.Compare(a, b, StringComparison.CurrentCulture);
        }

        private static string Text(ListViewItem item, int col)
        {
            if (item == null || col < 0 || col >= item.SubItems.Count) return "";
            return item.SubItems[col].Text;
        }
    }
}
