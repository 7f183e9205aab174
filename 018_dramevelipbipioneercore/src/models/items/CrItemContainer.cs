using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.models.items
{
    /// <summary>
    /// CrItemContainer is the model container for items of the same category (like all conditions, all formulas)
    /// It maintains a list of all model instances.
    /// </summary>
    [Serializable]
    public class CrItemContainer : CrModelBase
    {
        /// <summary>
        /// Name for a container key when no specific category is given.
        /// </summary>
        public const string DEFAULT = "Default";

        private List<CrModelItem> mItemList = new List<CrModelItem>();

        /// <summary>
        /// Constructs a CrItemContainer instance.
        /// </summary>
        /// <param name="iParent">Its parent in column model hierarchy.</param>
        public CrItemContainer(ICrModel iParent, String iKey) : base(iParent, iKey)
        {
        }

        public List<CrModelItem> ItemList
        {
            get { return mItemList; }
        }

        /// <summary>
        /// Deletes the object by releasing all model objects it references.
        /// This method is called when application  is restarting.
        /// </summary>
        public override void Delete()
        {
            // Release empties ItemList, so the items are deleted from the copy taken just before.
            if (!Deleted)
            {
                // Item deletion can change the list, so iterating over a snapshot avoids modifying
                // it during enumeration.
                var loItemList = new List<CrModelItem>(ItemList);
                Release();

                foreach (var loItem in loItemList)
                {
                    loItem.Delete();
                }

                base.Delete();
            }
        }

        /// <summary>
        /// Releases the object by setting all referenced models  to null.
        /// It must not be used any longer.
        /// </summary>
        public override void Release()
        {
            // Only drops the references; items themselves are deleted in Delete.
            ItemList.Clear();
            base.Release();
        }

        /// <summary>
        /// Every contained item counts as a direct dependent of the container.
        /// </summary>
        public override void FindDirectlyDependingModels(List<ICrModel> cDepending)
        {
            foreach (var item in ItemList)
            {
                cDepending.Add(item);
            }
        }
    }
}
