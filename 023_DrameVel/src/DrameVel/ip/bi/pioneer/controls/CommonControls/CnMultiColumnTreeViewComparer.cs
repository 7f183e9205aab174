using System;
using System.Collections;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Compares two nodes of a <see cref="CnMultiColumnTreeView"/> by the text of one column:
    /// column 0 is the node's own text, column n its n-th sub item.
    /// </summary>
    public class CnMultiColumnTreeViewComparer : IComparer
    {
        public CnMultiColumnTreeViewComparer(int sortColumn, bool ascending)
        {
            SortColumn = sortColumn;
            Ascending = ascending;
        }

        public int SortColumn { get; private set; }

        public bool Ascending { get; private set; }

        public int Compare(object x, object y)
        {
            int result = string.Compare(GetText(x as TreeNodeAdv), GetText(y as TreeNodeAdv), StringComparison.CurrentCultureIgnoreCase);
            return Ascending ? result : -result;
        }

        private string GetText(TreeNodeAdv node)
        {
            if (node == null)
            {
                return string.Empty;
            }
            if (SortColumn == 0)
            {
                return node.Text ?? string.Empty;
            }
            return SortColumn - 1 < node.SubItems.Count ? node.SubItems[SortColumn - 1].Text ?? string.Empty : string.Empty;
        }
    }
}
