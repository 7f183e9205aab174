/*
 * Builds legacy selector members and fills the characteristic's component list from the selector's
 * current check states, choosing ranges, search results, the hierarchy or a flat list by display
 * mode. UpdateComponentList counts the checked members it writes and clears the component list in
 * some cases. CacheAndAssignMemberParents climbs the hierarchy parent chain so each ancestor
 * selector member receives the chain seen so far. UpdateParentCheckstate uses this when the
 * hierarchy loads partially, then links the member to a parent selector member.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;
namespace dramevel.ip.bi.pioneer.core.selector
{
    public class CrSelectorCharacteristicLegacy : CrSelectorCharacteristicBase
    {
        #region constructor
        public CrSelectorCharacteristicLegacy(ICrCharacteristic cCharacteristic) : base(cCharacteristic)
        {
        }

        public CrSelectorCharacteristicLegacy(ICrCharacteristic cCharacteristic, IComponentList cComponentList) : base(cCharacteristic, cComponentList)
        {
        }
        #endregion

        /// <summary>
        /// Each factory overload passes this selector as the owner, so every member it creates is a
        /// CrSelectorMemberLegacy tied to this characteristic.
        /// </summary>
        public override ICrSelectorMember CreateSelectorMember(CrCharacteristicMember member)
        {
            return new CrSelectorMemberLegacy(this, member);
        }

        public override ICrSelectorMember CreateSelectorMember(ICharacteristicMember bicsMember)
        {
            return new CrSelectorMemberLegacy(this, bicsMember);
        }
        public override ICrSelectorMember CreateSelectorMember(CrCharacteristicMember member, ICrSelectorMember parentMember)
        {                                                                                               
            return new CrSelectorMemberLegacy(this, member, parentMember);
        }

        /// <summary>
        /// Writes each checked member into the component list by calling
        /// UpdateComponentListForMember, which returns whether that member was written.
        /// </summary>
        public override void UpdateComponentList()
        {
            // In multi-value mode the existing selection is cleared before rebuilding; in
            // single-value mode it is kept at this point.
            if (!SingleValueSelection)
            {
                this.ClearSelection();
            }
            // Range modes have their own component-list logic and skip the member-list handling
            // below.
            if (this.mMemberDisplayMode == CrSelectorMemberDisplayMode.Range)
            {
                this.UpdateComponentListForRanges();
                return;
            }
            if (this.mMemberDisplayMode == CrSelectorMemberDisplayMode.Range2)
            {
                this.UpdateComponentListForMassDataSelectorRanges();
                return;
            }

            List<ICrSelectorMember> memberList;
            int updateCount;
            // When only search results count, the search list is captured before ClearSelection
            // runs.
            if (this.mMemberDisplayMode == CrSelectorMemberDisplayMode.Search && this.UseOnlySearchResultsForSelection)
            {
                memberList = this.GetMemberList();
                this.ClearSelection();
            }
            else if (this.IsHierarchyAssigned())
            {


                memberList = this.GetMemberListHier();

                // In single-value mode, members already in Members that the hierarchy list lacks
                // are appended, so a selection outside the loaded hierarchy is still considered.
                if (this.SingleValueSelection)
                {
                    foreach (System.Collections.Generic.KeyValuePair<ICharacteristicMember, ICrSelectorMember> keyValuePair in this.Members)
                    {
                        ICrSelectorMember crSelectorMember = keyValuePair.Value;
                        if (!memberList.Contains(crSelectorMember))
                        {
                            memberList.Add(crSelectorMember);
                        }
                    }
                }
            }
            else
            {
                memberList = this.GetMemberListFlat();
            }

            if (memberList == null)
            {
                return;
            }
            updateCount = 0;
            foreach (ICrSelectorMember crSelectorMember2 in memberList)
            {
                // Unchecked members are skipped; only members that are checked or undetermined and
                // written by UpdateComponentListForMember raise updateCount.
                if (crSelectorMember2.CheckState != CrSelectorCheckState.UnChecked && this.UpdateComponentListForMember(crSelectorMember2))
                {
                    updateCount++;
                }
            }
            // If every listed search result was written and all nodes are selected, the components
            // are cleared. Example: 5 results, 5 written, all selected, so the list ends empty.
            if (this.MemberDisplayMode == CrSelectorMemberDisplayMode.Search && !this.UseOnlySearchResultsForSelection && updateCount == memberList.Count && this.AreAllNodesSelected())
            {
                this.mComponentList.getComponents().clear();
            }

            // Outside single-level and search modes, a select-all node in Undetermined state
            // without explicit selection clears the components, except in single-value mode with
            // exactly one member.
            if (this.MemberDisplayMode != CrSelectorMemberDisplayMode.SingleLevel && this.MemberDisplayMode != CrSelectorMemberDisplayMode.Search && this.mSelectAllNodeState == CrSelectorCheckState.Undetermined && !this.ExplicitSelection && (!this.SingleValueSelection || memberList.Count != 1))
            {
                this.mComponentList.getComponents().clear();
            }
        }

        /// <summary>
        /// Returns the hierarchy parent of the member, or null when either argument is null or the
        /// member is a root.
        /// </summary>
        private ICharacteristicMember GetBicsMemberParent(IHierarchy iHierarchy, ICharacteristicMember iBicsMember)
        {
            if (iHierarchy == null || iBicsMember == null) return null;
            ICharacteristicMember parentBics = null;

            var nParent = iHierarchy.getParent(iBicsMember);
            if (nParent != null)
                parentBics = nParent;

            return parentBics;
        }

        /// <summary>
        /// Climbs from the given member toward the root; the cache holds the chain so far and is
        /// passed to each ancestor's CacheChildrenMembers. Example: for C under B under A, B then A
        /// each get the cache.
        /// </summary>
        public void CacheAndAssignMemberParents(IHierarchy iHierarchy, ICrSelectorMember iSelectorMember)
        {            
            if (iHierarchy == null || iSelectorMember == null) return;
            ICharacteristicMember parentBicsMember;
            var iChildrenCache = new Dictionary<ICharacteristicMember, ICrSelectorMember>();
            var childBicsMember = iSelectorMember.Member.CharacteristicMember;
            //Add current member to cache:
            iChildrenCache.Add(iSelectorMember.Member.CharacteristicMember, iSelectorMember);



            do
            {
                parentBicsMember = GetBicsMemberParent(iHierarchy, childBicsMember);
                if (parentBicsMember != null)
                {

                    ICrSelectorMember childSelectorMember;
                    // After the first step the child is the previous parent, which was already
                    // cached, so a new member is created only when the lookup misses.
                    iChildrenCache.TryGetValue(childBicsMember, out childSelectorMember);
                    if (childSelectorMember == null)
                    {
                        childSelectorMember = CreateSelectorMember(childBicsMember);
                        iChildrenCache.Add(childBicsMember, childSelectorMember);
                    }

                    ICrSelectorMember parentSelectorMember;
                    // Existing selector members in Members are reused for the parent; a missing
                    // parent gets a new member that is not added to Members here.
                    Members.TryGetValue(parentBicsMember, out parentSelectorMember);

                    if (parentSelectorMember == null)
                    {

                        parentSelectorMember = CreateSelectorMember(parentBicsMember);
                    }
                    iChildrenCache.Add(parentBicsMember, parentSelectorMember);

                    parentSelectorMember.CacheChildrenMembers(iChildrenCache);
                    childBicsMember = parentBicsMember;
                }
            } while ((childBicsMember != null) && (parentBicsMember != null));            
        }


         protected override void UpdateParentCheckstate( ICharacteristicMember lBicsMember, ICrSelectorMember lSelMember)
        {
            IHierarchy iHierarchy = this.IsHierarchyAssigned() ? this.mCharacteristic.Characteristic.getHierarchy() : null;

            // Parents are linked here only when a hierarchy is assigned and it loads partially;
            // otherwise this override does nothing.
            if (iHierarchy != null  && this.IsPartiallyLoadingOfHierarchyRequired())
            {
                var nt = iHierarchy.getParent(lBicsMember);

                this.CacheAndAssignMemberParents(iHierarchy, lSelMember);

                // The BICS parent is wrapped in a CrCharacteristicMember so CreateSelectorMember
                // can build a selector member from it.
                var newCharMember = nt;
                var crCharMember = new CrCharacteristicMember();                
                crCharMember.BicsObject = newCharMember;                
                crCharMember.CrCharacteristic = mCharacteristic;

                ICrSelectorMember parentMember = null;
                // For a root member the parent is null, so the dictionary lookup is skipped and no
                // parent selector member is created.
                if (crCharMember.CharacteristicMember != null)
                {
                    this.Members.TryGetValue(crCharMember.CharacteristicMember, out parentMember);
                }
                if (parentMember == null && crCharMember.CharacteristicMember != null)
                {
                    parentMember = this.CreateSelectorMember(crCharMember);
                }
                lSelMember.ParentMember = parentMember;
            }        
        }

    }
}
