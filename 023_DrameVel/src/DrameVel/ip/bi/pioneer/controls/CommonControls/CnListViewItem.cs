using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Item of a <see cref="CnListView"/>; the object it shows is kept in <see cref="ListViewItem.Tag"/>.
    /// </summary>
    public class CnListViewItem : ListViewItem
    {
        public CnListViewItem()
        {
        }

        public CnListViewItem(string text)
            : base(text)
        {
        }

        public CnListViewItem(string[] items)
            : base(items)
        {
        }
    }
}
