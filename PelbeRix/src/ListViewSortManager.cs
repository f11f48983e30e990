using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace PelbeRix
{
    /// <summary>
    /// Sorts a list view when a column header is clicked, with the comparer type given for that
    /// column. A second click on the same column reverses the order.
    /// </summary>
    public class ListViewSortManager
    {
        private ListView list;
        private Type[] comparers;
        private int column = -1;
        private SortOrder order = SortOrder.None;

        public ListViewSortManager(ListView list, Type[] comparers)
            : this(list, comparers, -1, SortOrder.None)
        {
        }

        public ListViewSortManager(ListView list, Type[] comparers, int column, SortOrder order)
        {
            this.list = list;
            this.comparers = comparers;
            list.ColumnClick += new ColumnClickEventHandler(list_ColumnClick);
            if (column >= 0)
                Sort(column, order);
        }

        private void list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Sort(e.Column, e.Column == column && order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
        }

        public void Sort(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
            list.ListViewItemSorter = (IComparer)Activator.CreateInstance(comparers[column], column, order == SortOrder.Ascending);
            list.Sort();
        }
    }

    /// <summary>
    /// Compares two list view items by the text of one column. The other sorts read the text as a
    /// number first; text they cannot read sorts as the smallest value.
    /// </summary>
    public class ListViewTextSort : IComparer
    {
        private int column;
        private bool ascending;

        public ListViewTextSort(int column, bool ascending)
        {
            this.column = column;
            this.ascending = ascending;
        }

        public int Compare(object x, object y)
        {
            int result = Compare(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text);
            return ascending ? result : -result;
        }

        protected virtual int Compare(string x, string y)
        {
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }
    }

    public class ListViewInt32Sort : ListViewTextSort
    {
        public ListViewInt32Sort(int column, bool ascending) : base(column, ascending) { }

        protected override int Compare(string x, string y)
        {
            return ToInt32(x).CompareTo(ToInt32(y));
        }

        private static int ToInt32(string s)
        {
            int value;
            return int.TryParse(s.Trim(), out value) ? value : int.MinValue;
        }
    }

    /// <summary>
    /// Sizes as the pages write them: "350 MB", "1.5 KB", "1,023.46 bytes".
    /// </summary>
    public class ListViewSizeSort : ListViewTextSort
    {
        private static readonly string[] units = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        public ListViewSizeSort(int column, bool ascending) : base(column, ascending) { }

        protected override int Compare(string x, string y)
        {
            return ToBytes(x).CompareTo(ToBytes(y));
        }

        private static double ToBytes(string s)
        {
            string[] parts = s.Trim().Split(' ');
            double value;
            if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                return -1;
            int unit = Array.IndexOf(units, parts[1]);
            return unit < 0 ? -1 : value * Math.Pow(1024, unit);
        }
    }

    public class ListViewDateSort : ListViewTextSort
    {
        public ListViewDateSort(int column, bool ascending) : base(column, ascending) { }

        protected override int Compare(string x, string y)
        {
            return ToDate(x).CompareTo(ToDate(y));
        }

        private static DateTime ToDate(string s)
        {
            DateTime value;
            return DateTime.TryParse(s, out value) ? value : DateTime.MinValue;
        }
    }

    /// <summary>
    /// Percents such as "99.88%".
    /// </summary>
    public class ListViewPercentSort : ListViewTextSort
    {
        public ListViewPercentSort(int column, bool ascending) : base(column, ascending) { }

        protected override int Compare(string x, string y)
        {
            return ToPercent(x).CompareTo(ToPercent(y));
        }

        private static double ToPercent(string s)
        {
            double value;
            return double.TryParse(s.Replace("%", "").Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : -1;
        }
    }

    /// <summary>
    /// Times left as the downloads page writes them: "Done", "45 s", "2 m 5 s", "1 h 2 m",
    /// "1 d 1 h", "2 m 5 d" (months and days), "1 y 2 m" (years and months), "∞".
    /// </summary>
    public class ListViewETASort : ListViewTextSort
    {
        public ListViewETASort(int column, bool ascending) : base(column, ascending) { }

        protected override int Compare(string x, string y)
        {
            return ToSeconds(x).CompareTo(ToSeconds(y));
        }

        private static double ToSeconds(string s)
        {
            if (s == "Done")
                return 0;
            string[] parts = s.Trim().Split(' ');
            double seconds = 0;
            double value;
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                if (!double.TryParse(parts[i], out value))
                    return double.MaxValue;
                switch (parts[i + 1])
                {
                    case "s": seconds += value; break;
                    // "m" means months after years or before days, minutes otherwise.
                    case "m": seconds += value * ((i > 0 && parts[i - 1] == "y") || (i + 3 < parts.Length && parts[i + 3] == "d") ? 2592000 : 60); break;
                    case "h": seconds += value * 3600; break;
                    case "d": seconds += value * 86400; break;
                    case "y": seconds += value * 31104000; break;
                }
            }
            return parts.Length > 1 ? seconds : double.MaxValue;
        }
    }
}
