namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// List view item that holds a typed object; the object is also its <see cref="System.Windows.Forms.ListViewItem.Tag"/>.
    /// </summary>
    public class CnGenericListViewItem<T> : CnListViewItem
    {
        public CnGenericListViewItem(T item)
        {
            Item = item;
            Tag = item;
        }

        public CnGenericListViewItem(T item, string[] subItems)
            : base(subItems)
        {
            Item = item;
            Tag = item;
        }

        public T Item { get; private set; }
    }
}
