/*
 * Holds everything a selector needs for one characteristic: the characteristic, a member cache,
 * selection capabilities, the current component list, a space restriction, an opaque context
 * object and the receiver that applies the result. The fields are protected so a subclass can fill
 * them in its own constructor, as CrSelectorContextCharacteristic does. Each property reads or
 * writes its backing field with no checks, so every value may be null until a caller or subclass
 * sets it.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
    /// <summary>
    /// This class defines the base context for all UI Selectors. It supplies
    /// the member as well as the receiver properties.
    /// </summary>
    public class CrSelectorContextProvider : ICrSelectorMemberContextProvider
    {
        /// <summary>
        /// Shared cache of member query results, so repeated member queries for the same selector
        /// need not run again.
        /// </summary>
        protected CrSelectorCachedMembers mSelectorCachedMembers;

        protected ICrCharacteristic mCharacteristic;
        protected ICrSelectorSelectionCapabilities mSelectionCapabilities;
        protected IComponentList mComponentList;
        /// <summary>
        /// Selection that restricts the space members are read from; null means the context sets no
        /// restriction.
        /// </summary>
        protected ISelection mSpaceRestriction;
        /// <summary>
        /// Opaque value handed around with the context; this class never reads it.
        /// </summary>
        protected object mContextObject;
        /// <summary>
        /// Object that receives the chosen components; null until a subclass or caller assigns one.
        /// </summary>
        protected ICrSelectorMemberReceiver mReceiver;

        /// <summary>
        /// Every reference starts null, so a bare provider has no characteristic, capabilities or
        /// receiver until its properties are set.
        /// </summary>
        public CrSelectorContextProvider()
        {
            mCharacteristic = null;
            mSelectorCachedMembers = null;
            mComponentList = null;
            mSelectionCapabilities = null;
            mSpaceRestriction = null;
            mContextObject = null;
            mReceiver = null;
        }

        /// <summary>
        /// Sets the ICrCharacteristic object that minds the dimension/characteristic
        /// </summary>
        public ICrCharacteristic Characteristic
        {
            set
            {
                mCharacteristic = value;
            }
            get
            {
                return mCharacteristic;
            }
        }

        /// <summary>
        /// Sets the cache that avoids repeated execution for member queries
        /// </summary>
        public CrSelectorCachedMembers SelectorCachedMembers
        {
            set
            {
                mSelectorCachedMembers = value;
            }
            get
            {
                return mSelectorCachedMembers;
            }
        }

        /// <summary>
        /// Auto-property with no backing field; it starts null and the constructor leaves it
        /// untouched.
        /// </summary>
        public string SearchString { get; set; }

        /// <summary>
        /// Starts false, so the range selector is off unless a caller turns it on.
        /// </summary>
        public bool UseRangeSelector { get; set; }

        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            set
            {
                mSelectionCapabilities = value;
            }
            get
            {
                return mSelectionCapabilities;
            }
        }

        public IComponentList ComponentList
        {
            set
            {
                mComponentList = value;
            }
            get
            {
                return mComponentList;
            }
        }

        public ISelection SpaceRestriction
        {
            set
            {
                mSpaceRestriction = value;
            }
            get
            {
                return mSpaceRestriction;
            }
        }

        public object ContextObject
        {
            set
            {
                mContextObject = value;
            }
            get
            {
                return mContextObject;
            }
        }

        public ICrSelectorMemberReceiver Receiver
        {
            set
            {
                mReceiver = value;
            }
            get
            {
                return mReceiver;
            }
        }
    }
}
