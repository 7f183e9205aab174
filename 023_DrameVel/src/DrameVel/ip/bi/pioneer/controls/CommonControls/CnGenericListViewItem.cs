using System.Collections.Generic;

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

        /// <summary>
        /// Selects the item when it holds the given object; returns whether it does.
        /// </summary>
        public bool TrySelectByObjectInTag(T item)
        {
            if (Tag == null || !Tag.Equals(item))
            {
                return false;
            }
            Selected = true;
            return true;
        }

        /// <summary>
        /// Selects the item when it holds one of the given objects; returns whether it does.
        /// </summary>
        public bool TrySelectByObjectInTag(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                if (TrySelectByObjectInTag(item))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
