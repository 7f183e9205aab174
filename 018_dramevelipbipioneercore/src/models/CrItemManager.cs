using System;


using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// CrItemManager handles the communication of renderes for all Items within a model.
    /// </summary>
    [Serializable()]
    public class CrItemManager : CrModelBase, IEnumerable<CrModelItem>, IReleasable
    {
        /// <summary>
        /// EventType to destinguish the different ItemManager Events.
        /// </summary>
        public enum EventType {
			BeforeItemRemove = 0,
			ItemAdded = 1,
			BeforeContainerRemove = 2,
			ContainerAdded = 3,

		};

		/// <summary>
		/// EventArgs class for CrItemManager events.
		/// </summary>
		public class EventArgs : CoEventArgs {
			/// <summary>
			/// Only one of Item and ItemContainer is set, depending on which constructor was used.
			/// The other stays null.
			/// </summary>
			private EventType mType;
			private CrModelItem mItem;
			private CrItemContainer mItemContainer;

			/// <summary>
			/// Type of the event.
			/// </summary>
			public EventType Type { get { return mType; } set { mType = value; } }
			/// <summary>
			/// Model item effected by the event, this may be null for some event types, e.g. when a container is added/removed.
			/// </summary>
			public CrModelItem Item { get { return mItem; } set { mItem = value; } }
			/// <summary>
			/// Item container effected by the event.
			/// </summary>
			public CrItemContainer ItemContainer { get { return mItemContainer; } set { mItemContainer = value; } }

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="iType">Event type.</param>
			/// <param name="iItem">Model item affected by event.</param>
			public EventArgs(EventType iType, CrModelItem iItem) {
				mType = iType;
				mItem = iItem;
			}

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="iType">Event type.</param>
			/// <param name="iItemContainer">Model item container affected by event.</param>
			public EventArgs(EventType iType, CrItemContainer iItemContainer) {
				mType = iType;
				mItemContainer = iItemContainer;
			}
        }

        /// <summary>
        /// Dictionary of this ItemContainer. This dictionary holds this container's item containers ordered by its keys.
        /// </summary>
        /// <returns>
        /// Returns a Dictionary containing the modelitems of this itemmanager with the items keys as keys.
        /// </returns>
        [NonSerialized]
        private Dictionary<string, CrModelItem> mItems = new Dictionary<string, CrModelItem>();


        /// <summary>
        /// The Dictionary of this Item managers Item Containers.
        /// </summary>
        /// <returns>
        /// Returns the Dictionary of this Item managers ItemContainers.
        /// </returns>
        [NonSerialized]
        private Dictionary<object, CrItemContainer> mItemsByContainer = new Dictionary<object, CrItemContainer>();


        /// <summary>
        /// Sorted Item Container Keys.
        /// </summary>
        /// <returns>
        /// Returns the Keys of this Item Manager's ItemContainer Dictionary sorted by their containers hierarchylevel.
        /// </returns>
        [NonSerialized]
        protected IList mSortedContainerKeys;


        /// <summary>
        /// Maps each item key to the container that holds the item. AddItem, RemoveItemInternal and
        /// key renames keep it in step with mItems.
        /// </summary>
        protected Dictionary<string, CrItemContainer> mItemKeyToContainerDic = new Dictionary<string, CrItemContainer>();


        /// <summary>
        /// Dictionary of this ItemContainer. This dictionary holds this container's item containers ordered by its keys.
        /// </summary>
        public Dictionary<string, CrModelItem> Items { get { return mItems; } }


        /// <summary>
        /// Dictionary of this ItemManager's ItemContainer. This dictionary holds this manager's item containers ordered by their key objects.
        /// </summary>
        public Dictionary<object, CrItemContainer> ItemsByContainer { get { return mItemsByContainer; } }


        /// <param name="iParent"></param>
        public CrItemManager(ICrModel iParent)
            : base(iParent)
        { 
        }


        /// <summary>
        /// Adds a new item to the model, and as a consequence to the renderes of it.
        /// </summary>
        /// <param name="iItem">The item to add.</param>
        /// <param name="iContainerKey">The Key of the container to add this item to</param>
        public virtual void AddItem(CrModelItem iItem, object iContainerKey) {

            // to make sure that we are assigning new objects (or objects from caches) to the actual connection context (multiple context only - otherwise same behaviour)
            ModelApplication.AssignConnectivityContext(false);

            // Dictionary.Add throws on a duplicate key, so each item key can be registered only
            // once.
            mItems.Add(iItem.Key.StringValue, iItem);

			CrItemContainer lItemContainer;
            mItemsByContainer.TryGetValue(iContainerKey, out lItemContainer);

            // The container key must already be registered through AddContainer.
            if (lItemContainer == null) {
                throw new CoArgumentException(103005);
            }
            lItemContainer.ItemList.Add(iItem);
            mItemKeyToContainerDic.Add(iItem.Key.StringValue, lItemContainer);

            // Item changes are forwarded through this manager's ModelChanged handling, which also
            // re-keys the dictionaries when an item's Key changes.
            iItem.ModelChangedEvent += this.EhModelChanged;
            OnItemAddedEvent(new EventArgs(EventType.ItemAdded, iItem));
        }



        /// <summary>
        /// Adds an ItemContainer to this ItemManager.
        /// </summary>
        /// <param name="iContainerKey">The ContainerKey of this ItemContainer within this ItemManager.</param>
        /// <param name="iContainer">The ItemContainer to add.</param>
        public virtual void AddContainer(Object iContainerKey, CrItemContainer iContainer) {

            // Dictionary.Add throws if a container is already registered under this key.
            mItemsByContainer.Add(iContainerKey, iContainer);
            OnContainerAddedEvent(new EventArgs(EventType.ContainerAdded, iContainer));
        }


        /// <summary>
        /// Removes an ItemContainer from this ItemManager.
        /// </summary>
        /// <param name="iContainerKey">The Key of the ItemContainer to remove from this ItemManager.</param>
        internal void RemoveContainer(Object iContainerKey) {

            RemoveContainerInternal(iContainerKey);
        }

        protected virtual void RemoveContainerInternal(Object iContainerKey) {

            CrItemContainer lContainer;
            mItemsByContainer.TryGetValue(iContainerKey, out lContainer);

            if (lContainer != null) {
                // Raised before removal so listeners can still reach the container through this
                // manager.
                OnBeforeContainerRemoveEvent(new EventArgs(EventType.BeforeContainerRemove, lContainer));

                mItemsByContainer.Remove(iContainerKey);
            }
        }



        /// <summary>
        /// Creates a container, unless a container existst for the given container key.
        /// </summary>
        /// <param name="iContainerKey">The ContainerKey of the requested/created ItemContainer.</param>
        /// <returns>An ItemContainer for the specified Key</returns>
        public virtual CrItemContainer CheckCreateContainer(Object iContainerKey) {

            // The base manager cannot create containers and always throws. Subclasses that create
            // containers on demand must override this.
            throw new CoException(103011);
        }








        /// <summary>
        /// Retrieves an item from the ItemManager.
        /// </summary>
        /// <param name="iKey">The key of the item to be retrieved.</param>
        /// <returns>The item with the specified key.</returns>
        public CrModelItem GetItem(string iKey) {

			CrModelItem lItem;
            mItems.TryGetValue(iKey, out lItem);
            return lItem;
		}



        /// <summary>
        /// Removes an item from the ItemManager.
        /// </summary>
		/// <param name="iKey">The key of the item to be removed.</param>
        internal void RemoveItem(string iKey) {

            RemoveItemInternal(iKey);
        }

        protected virtual void RemoveItemInternal(string iKey) {

            CrModelItem lModelItem;
            mItems.TryGetValue(iKey, out lModelItem);

            if (lModelItem != null) {
                // Raised before removal so listeners can still look the item up by its key.
                OnBeforeItemRemoveEvent(new EventArgs(EventType.BeforeItemRemove, lModelItem));
                mItems.Remove(iKey);
                lModelItem.ModelChangedEvent -= this.EhModelChanged;
            }

            CrItemContainer lParentContainer;
            mItemKeyToContainerDic.TryGetValue(iKey, out lParentContainer);
            // The container link is removed even when no item was registered under the key.
            if (lParentContainer != null) {
                lParentContainer.ItemList.Remove(lModelItem);
            }
            mItemKeyToContainerDic.Remove(iKey);
        }


        ///<summary>
        /// Handles "key-prefix"-changes that have come from model changes (adding/remove)
        ///</summary>
        public override void OnModelChangedEvent(CoEventArgs eventArgs) {

			CoPropertyBase.EventArgs lPropertyEventArgs = eventArgs as CoPropertyBase.EventArgs;
			if( lPropertyEventArgs != null ) {
				// Handles a Key change on an owned item: OldValue holds the previous key, and the
				// owner's Key holds the new one.
				if( lPropertyEventArgs.Property.Name.Equals( PROPERTY_KEY ) ) {
					CrModelItem lItem = null;
					mItems.TryGetValue((string)lPropertyEventArgs.OldValue, out lItem);
					
                    if(lItem != null) {
						mItems.Remove((string)lPropertyEventArgs.OldValue);
						mItems.Add(lPropertyEventArgs.Property.Owner.Key.StringValue, lItem);
                    }

					CrItemContainer lItemContainer = null;
					mItemKeyToContainerDic.TryGetValue((string)lPropertyEventArgs.OldValue, out lItemContainer);
					mItemKeyToContainerDic.Remove((string)lPropertyEventArgs.OldValue);
					// The new key is added only if the old key had a container entry.
					if(lItemContainer != null) {
						mItemKeyToContainerDic.Add(lPropertyEventArgs.Property.Owner.Key.StringValue, lItemContainer);
					}
				}
			}

            // Re-keying is finished before the event goes to the base, so both dictionaries
            // already use the new key at that point.
            base.OnModelChangedEvent(eventArgs);
        }



		/// <summary>
		/// Returns a list of all items' keys sorted by the items location within the whole grid.
		/// </summary>
		/// <param name="iDoReSort">Indicates whether the items' keys should be re-sorted. If set to false the cached list of this items' keys is returned, if any.</param>
		/// <returns>List of sorted item keys of grid item's cells.</returns>
		public virtual IList GetSortedContainerKeys(bool iDoReSort) {

			// The cached list is not updated by AddContainer or RemoveContainer. Pass true after
			// containers change.
			if(iDoReSort || mSortedContainerKeys == null) { 

				mSortedContainerKeys = new System.Collections.ArrayList();

				// Keys are copied in the dictionary's enumeration order. No sorting is applied
				// here.
				foreach(object lKey in mItemsByContainer.Keys) {
					mSortedContainerKeys.Add(lKey);
				}
			}

			return mSortedContainerKeys;
		}



		/// <summary>
		/// Returns the item container with the given key from the Items Property.
		/// </summary>
		/// <param name="iModelKey">The key of the ItemContainer to return.</param>
		/// <returns>ItemContainer with the given key.</returns>
		public virtual CrItemContainer GetContainerByModelKey(string iModelKey) {

            // Linear search by the container's own Key property, not by the object key used in
            // ItemsByContainer. Returns null if there is no match.
            CrItemContainer lContainer = null;
            foreach (CrItemContainer lItemContainer in ItemsByContainer.Values) {
                if (lItemContainer.Key.StringValue == iModelKey) {
                    lContainer = lItemContainer;
                    break;
                }
            }
            return lContainer;
        }

        /// <summary>
        /// Returns the item container with the given key from the Items Property.
        /// </summary>
        /// <param name="iItemKey">The key of the ModelItem to return the corresponding ItemContainer of.</param>
        /// <returns>ItemContainer holding the CrModelItem with the given key.</returns>
        public virtual CrItemContainer GetContainerByItemKey(string iItemKey) {

            CrItemContainer lContainer;
            mItemKeyToContainerDic.TryGetValue(iItemKey, out lContainer);
            return lContainer;
        }



        /// <summary>
        /// Generates a unique key for an item with the given prefix.
        /// </summary>
        /// <param name="iPrefix">A string that should be leading the new key.</param>
        /// <returns>The new key.</returns>
        public string GenerateNewItemKey(string iPrefix) {

			// Numbering starts at 1 and counts up until a free key is found.
			int i = 0;
			bool lFound = true;
			string lKey = "";
			string lAdditionalPrefix = null;

			// For "Crosstab" the "CrossTab" spelling with the same number must also be free.
			// Example: with "CrossTab1" taken, "Crosstab2" is returned.
			if(iPrefix == "Crosstab") {
				lAdditionalPrefix = "CrossTab";
			}

			while(lFound) {
				i++;
				lKey = iPrefix + i;
				if(GetItem(lKey) == null) {

					if(lAdditionalPrefix != null) {
						if(GetItem(lAdditionalPrefix + i) == null) {
							lFound = false;
						}
					}
					else {
						lFound = false;
					}
				}
			}

			return lKey;
		}

        public override void Release() {

            // A second call returns at once, so Release is safe to repeat.
            if (IsReleased) {
                return;
            }
            try {
                // call release on all items:				
                foreach (CrModelItem itemToRelease in this.Items.Values) {
                    ModelApplicationHelper.TryRelease(itemToRelease, "Release");
                }

                // call release on all item containers:
                foreach (CrItemContainer itemContainerToRelease in this.ItemsByContainer.Values) {
                    ModelApplicationHelper.TryRelease(itemContainerToRelease, "Release");
                }

                this.Items.Clear();
                this.ItemsByContainer.Clear();
            }
            finally {
                // Runs even if releasing or clearing throws, so the base is always released.
                base.Release();
            }
        }


        /// <summary>
        /// Do Calculations.
        /// </summary>
        public override void DoPendingCalculations() {
            // The base work runs first, then only items flagged as grid containers calculate.
            base.DoPendingCalculations();
            foreach (CrModelItem lItem in mItems.Values) {
                if (lItem.IsGridContainer) {
                    lItem.DoPendingCalculations();
                }
            }

        }


        #region IEnumerable<CrModelItem> Members


        /// <summary>
        /// Returns an enumerator that traverses the item manager.
        /// </summary>
        /// <returns>Enumerator that can be used for foreach-loops.</returns>
        public IEnumerator<CrModelItem> GetEnumerator() {
            // Enumerates the live dictionary, so adding or removing items during a foreach throws
            // InvalidOperationException.
            foreach (CrModelItem lItem in mItems.Values) {
                yield return lItem;
            }
        }


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            foreach (CrModelItem lItem in mItems.Values) {
                yield return lItem;
            }
        }



        /// <summary>
        /// Raises a ModelChanged event.
        /// </summary>
        /// <param name="iEventArgs">The event to be raised.</param>
        protected virtual void OnItemAddedEvent(EventArgs iEventArgs) {

            this.OnModelChangedEvent(iEventArgs);
        }

        /// <summary>
        /// Raises a ModelChanged event.
        /// </summary>
        /// <param name="iEventArgs">The event to be raised.</param>
        protected virtual void OnBeforeItemRemoveEvent(EventArgs iEventArgs) {

            this.OnModelChangedEvent(iEventArgs);
        }

        /// <summary>
        /// Raises a ModelChanged event.
        /// </summary>
        /// <param name="iEventArgs">The event to be raised.</param>
        protected virtual void OnContainerAddedEvent(EventArgs iEventArgs) {

            this.OnModelChangedEvent(iEventArgs);
        }

        /// <summary>
        /// Raises a ModelChanged event.
        /// </summary>
        /// <param name="iEventArgs">The event to be raised.</param>
        protected virtual void OnBeforeContainerRemoveEvent(EventArgs iEventArgs) {

            this.OnModelChangedEvent(iEventArgs);
        }







        protected void EhModelChanged(CoEventArgs iEventArgs) {
            OnModelChangedEvent(iEventArgs);
        }


        /// <summary>
        /// Default: no pending client values. Subclasses that hold grid input override this.
        /// </summary>
        public virtual bool HasNewValuesAtClient() {
            return false;
        }
        /// <summary>
        /// Default: reports no new-line values and transfers nothing.
        /// </summary>
        public virtual bool CheckNewValuesOfNewLines(bool forceCheck, bool iTransferValues, bool ignoreEmptyCells = false, bool checkNewLinesValuesTransfer = false) {
            return false;
        }
        public virtual void SkipNextSaveNewLinesToBufferForGridsWithEmptyNewLines() {
        }

        #endregion

    }

}
