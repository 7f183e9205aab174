namespace dramevel.ip.bi.pioneer.core.selector
{
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Object to store details about members
    /// </summary>
    public class CrSelectorCachedMembers
    {
        /// <summary>
        /// Keeps track of whether the list of members exceeds the configured max.
        /// </summary>
        private Boolean mExceedsFetchMemberLimit = false;

        /// <summary>
        /// The flat members
        /// </summary>
        private List<ICrSelectorMember> mFlatMembers;

        /// <summary>
        /// The hier members
        /// </summary>
        private List<ICrSelectorMember> mHierMembers;

        /// <summary>
        ///  Members with current search results marked as matched.
        /// </summary>
        private Dictionary<ICharacteristicMember, ICrSelectorMember> mMembers;

        /// <summary>
        /// Gets or sets a value indicating whether [exceeds fetch member limit].
        /// </summary>
        /// <value>
        /// <c>true</c> if [exceeds fetch member limit]; otherwise, <c>false</c>.
        /// </value>
        public Boolean ExceedsFetchMemberLimit
        {
            // Only a flag; nothing here enforces the limit or trims the lists.
            get { return this.mExceedsFetchMemberLimit; }
            set { this.mExceedsFetchMemberLimit = value; }
        }

        /// <summary>
        /// Gets or sets the members with current search results marked as matched.
        /// </summary>
        /// <value>
        /// The members.
        /// </value>
        public Dictionary<ICharacteristicMember, ICrSelectorMember> Members
        {
            // The dictionary is keyed by ICharacteristicMember, so lookups depend on that type's
            // equality; the reference is stored as given, not copied.
            get { return this.mMembers; }
            set { this.mMembers = value; }
        }

        /// <summary>
        /// Gets or sets the flat members.
        /// </summary>
        /// <value>
        /// The flat members.
        /// </value>
        public List<ICrSelectorMember> FlatMembers
        {
            // The lists are held by reference, so changes a caller makes to them later show up in
            // this cache.
            get { return this.mFlatMembers; }
            set { this.mFlatMembers = value; }
        }

        /// <summary>
        /// Gets or sets the hier members.
        /// </summary>
        /// <value>
        /// The hier members.
        /// </value>
        public List<ICrSelectorMember> HierMembers
        {
            get { return this.mHierMembers; }
            set { this.mHierMembers = value; }
        }

        /// <summary>
        /// Constructor for CrSelectorCachedMembers
        /// </summary>
        /// <param name="iFlatMembers">List of flat members</param>
        /// <param name="iHierMembers">List of hier members</param>
        /// <param name="iMembers">Dictionary of all member with current search result marked as matched.</param>
        /// <param name="iExceedsFetchMemberLimit">The maximum number of members has been exceeded.</param>
        public CrSelectorCachedMembers(List<ICrSelectorMember> iFlatMembers, List<ICrSelectorMember> iHierMembers, Dictionary<ICharacteristicMember, ICrSelectorMember> iMembers, Boolean iExceedsFetchMemberLimit)
        {
            // No argument is checked, so any of the collections may be null and readers must allow
            // for that.
            this.mFlatMembers = iFlatMembers;
            this.mHierMembers = iHierMembers;
            this.mMembers = iMembers;
            this.mExceedsFetchMemberLimit = iExceedsFetchMemberLimit;
        }
    }
}
