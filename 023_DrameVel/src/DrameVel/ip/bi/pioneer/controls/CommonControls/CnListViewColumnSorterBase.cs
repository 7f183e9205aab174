using System.Collections;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Sorts the items of a list view by the text of one column; derived sorters decide how two
    /// texts compare.
    /// </summary>
    public abstract class CnListViewColumnSorterBase : IComparer
    {
        /// <summary>The column to sort by (0 by default).</summary>
        public int SortColumn { get; set; }

        /// <summary>The order to sort in; with <see cref="SortOrder.None"/> all items compare equal.</summary>
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            int result = CompareTexts(GetText(itemX), GetText(itemY));

            switch (Order)
            {
                case SortOrder.Ascending:
                    return result;
                case SortOrder.Descending:
                    return -result;
                default:
                    return 0;
            }
        }

        private string GetText(ListViewItem item)
        {
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : string.Empty;
        }

        protected abstract int CompareTexts(string x, string y);
    }

    /// <summary>
    /// Compares the column texts with the current culture, ignoring case.
    /// </summary>
    public class CnListViewCurrentCultureIgnoreCaseColumnSorter : CnListViewColumnSorterBase
    {
        protected override int CompareTexts(string x, string y)
        {
            return string.Compare(x, y, System.StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>
    /// Compares the column texts ordinally, ignoring case.
    /// </summary>
    public class CnListViewOrdinalIgnoreCaseColumnSorter : CnListViewColumnSorterBase
    {
        protected override int CompareTexts(string x, string y)
        {
            return string.Compare(x, y, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
