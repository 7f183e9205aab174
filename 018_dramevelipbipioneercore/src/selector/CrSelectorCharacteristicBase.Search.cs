using System.Collections.Generic;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// The search of the member list and the selector characteristic's part of the model contract.
    /// </summary>
    public abstract partial class CrSelectorCharacteristicBase
    {
        /// <summary>
        /// Ancestor paths of the members in the component list; only the hierarchical selector
        /// keeps them.
        /// </summary>
        public virtual List<List<object>> AncestorPathNodesForComponentList { get; set; }

        public CoPropertyString Key
        {
            get { return mCharacteristic.Key; }
        }

        /// <summary>
        /// The selector characteristic adds no rule of its own, so the result stays as the caller
        /// passed it.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        /// <summary>
        /// Drops the cached members and searches; the characteristic is not used afterwards.
        /// </summary>
        public void Delete()
        {
            ClearMembersCache();
            mCachedSearchArguments = null;
        }

        /// <summary>
        /// Members that match the search string, best matches first. The same arguments give the
        /// cached result of the previous search; with iUseFetchMemberLimit the backend is asked for
        /// at most the fetch member limit.
        /// </summary>
        public List<ICrSelectorMember> GetMemberList(CrSearchArguments iSearchArgs, bool iUseFetchMemberLimit = false)
        {
            if (mCachedSearch != null && mCachedSearchArguments != null && mCachedSearchArguments.Equals(iSearchArgs))
            {
                return mCachedSearch;
            }

            IInfoObjectMemberAccessor accessor = GetMemberAccessor();
            UpdateSearchPresentation(iSearchArgs);

            mCachedSearch = new List<ICrSelectorMember>();
            mCachedSearchArguments = (CrSearchArguments)iSearchArgs.Clone();

            if (!iSearchArgs.IsValidForSearch() || !SearchSupported(accessor, iSearchArgs))
            {
                iSearchArgs.HasResults = false;
                return mCachedSearch;
            }

            SwitchTextKeyDisplayModeDependingOnSearchArguments(iSearchArgs);
            bool useAnd = ExtractCrSelectorSearchTerms(iSearchArgs.SearchString);

            List members = iUseFetchMemberLimit && !mIgnoreFetchMemberLimit
                ? accessor.getMembers(SpaceRestriction, (IComponent)null, FetchMemberLimit + 1)
                : accessor.getMembers(SpaceRestriction, (IComponent)null);

            IInfoObject searchBase = iSearchArgs.IsAttributeSearch()
                ? (IInfoObject)iSearchArgs.SearchAttribute.Attribute.Attribute
                : mCharacteristic.Characteristic;
            ProcessSearchResults(members, searchBase, iSearchArgs, GetPreferredSearchPresentationForDisplay(iSearchArgs), useAnd);

            iSearchArgs.HasResults = mCachedSearch.Count > 0;
            return mCachedSearch;
        }
    }
}
