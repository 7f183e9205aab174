using System;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.models.items
{
    /// <summary>
    /// CrModelItem is the base class of items referencing a DataProvider instance.
    /// </summary>
    [Serializable]
    public abstract class CrModelItemDataProvider : CrModelItem
    {
        /// <summary>
        /// The data provider is not serialized; after deserialization it is null until assigned
        /// again.
        /// </summary>
        [NonSerialized]
        private ICrDataProvider mDataProvider;

        /// <summary>
        /// Constructs a CrModelItemDataProvider instance.
        /// </summary>
        /// <param name="iParent">Parent</param>
        /// <param name="iKey">Unique reference key.</param>
        /// 
        public CrModelItemDataProvider(ICrModel iParent, String iKey)
            : base(iParent, iKey)
        {
        }

        /// <summary>
        /// Gets the assigned DataProvider
        /// </summary>
        public ICrDataProvider DataProvider
        {
            get { return mDataProvider; }
        }

        public enum EventType
        {
            DataProviderAssigned,
            BeforeDataProviderRemove
        }

        public class EventArgs : CoEventArgs
        {
            private EventType mType;
            private CrModelItemDataProvider mModelItem;
            public EventType Type { get { return mType; } set { mType = value; } }
            public CrModelItemDataProvider ModelItem { get { return mModelItem; } set { mModelItem = value; } }

            public EventArgs(EventType iType, CrModelItemDataProvider iModelItem)
            {
                mType = iType;
                mModelItem = iModelItem;
            }
        }

        public bool IsSyncRequested()
        {
            // With no provider assigned a sync always counts as requested.
            return mDataProvider == null || mDataProvider.SyncRequested;
        }

        public bool IsResultSetAvailable(bool iCheckForPossibleNewLines = true, bool iSkipCleanflag = false)
        {
            if (mDataProvider == null)
            {
                return false;
            }
            return mDataProvider.IsResultSetAvailable(iCheckForPossibleNewLines , iSkipCleanflag);
        }

        public void UnassignDataProvider()
        {
            if (mDataProvider != null)
            {
                // Listeners are told before the item leaves the provider list and while
                // DataProvider still returns it.
                OnBeforeDataProviderRemoveEvent();
                if (mDataProvider.ItemList.Contains(this))
                {
                    mDataProvider.ItemList.Remove(this);
                }
            }
            // Cleared even if no provider was set, so this can be called repeatedly.
            mDataProvider = null;
        }

        /// <summary>
        /// Providers are compared by key; assigning one with the same key keeps the current
        /// provider and raises no event. iDataProvider must not be null when a provider is already
        /// set.
        /// </summary>
        public void AssignDataProvider(ICrDataProvider iDataProvider)
        {
            bool loDoAssignment = false;
            if (mDataProvider == null)
            {
                loDoAssignment = true;
            }
            else if (!mDataProvider.Key.StringValue.Equals(iDataProvider.Key.StringValue))
            {
                UnassignDataProvider();
                loDoAssignment = true;
            }

            if (loDoAssignment)
            {
                mDataProvider = iDataProvider;
                // The item registers in the provider list so the provider knows its items before
                // axis sharing is updated.
                mDataProvider.ItemList.Add(this);
                mDataProvider.UpdateAxisSharingInfo();
                OnDataProviderAssignedEvent();
            }
        }

        /// <summary>
        /// Deletes the object by releasing all references in the model and calling the releases event.
        /// Afterwards it calls a further cleanup in the base class.
        /// </summary>
        public override void Delete()
        {
            if (!Deleted)
            {
                Release();

                // Removes the item from the provider list and unsubscribes without raising the
                // remove event.
                if (DataProvider != null)
                {
                    DataProvider.ModelChangedEvent -= new CommonEventHandler(EhDataProviderChanged);
                }
                if (DataProvider != null && DataProvider.ItemList.Contains(this))
                {
                    DataProvider.ItemList.Remove(this);
                }

                base.Delete();
            }
        }

        /// <summary>
        /// Fills the properties of this object with the properties of the templateobject.
        /// This method is only for recreating items in case of application restart.
        /// No business logic should be attached to set, since only variable part of model is stored.
        /// </summary>
        /// <param name="iTemplate">The templateobject that contains the variable parts of this object.</param>
        public void FillFromTemplate(CrModelItemDataProvider iTemplate)
        {
            base.FillFromTemplate(iTemplate);
        }

        protected virtual void OnBeforeDataProviderRemoveEvent()
        {
            // Must run before the field is cleared, since it unsubscribes from the current
            // provider.
            mDataProvider.ModelChangedEvent -= new CommonEventHandler(EhDataProviderChanged);

            EventArgs vEventArgs = new EventArgs(EventType.BeforeDataProviderRemove, this);
            OnModelChangedEvent(vEventArgs);
        }

        protected virtual void OnDataProviderAssignedEvent()
        {
            // A new delegate for the same method lets the matching removal find and detach it.
            mDataProvider.ModelChangedEvent += new CommonEventHandler(EhDataProviderChanged);

            var vEventArgs = new CrModelItemDataProvider.EventArgs(CrModelItemDataProvider.EventType.DataProviderAssigned, this);
            OnModelChangedEvent(vEventArgs);
        }

        protected virtual void EhDataProviderChanged(CoEventArgs iArgs)
        {
        }
    }
}
