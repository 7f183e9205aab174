using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using System;
using System.Collections.Generic;
using System.Linq;
using IntersectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType;

namespace dramevel.ip.bi.pioneer.core.selector
{
    [Serializable]
    public class CrSelectorMember : ICoModel, ICrSelectorMember, ICrSelectorMemberBase
    {
        #region private

        /// <summary>
        /// Additional processing step to avoid multiple expansion of children
        /// where children are already cached
        /// </summary>        
        [NonSerialized]
        protected List<ICrSelectorMember> mCachedChildMembers;

        [NonSerialized]
        private ICrSelectorCharacteristic mCharacteristic;
        [NonSerialized]
        private CrCharacteristicMember mMember;

        [NonSerialized]
        private ICrSelectorMember mParentMember = null;

        [NonSerialized]
        protected CrSelectorCheckState mInternalCheckState = CrSelectorCheckState.Undetermined;

        #endregion        

        #region constructors

        /// <summary>
        /// Craetes a new Selection List Member
        /// </summary>
        /// <param name="iSelectorCharacteristic">Characteristic List</param>
        /// <param name="iBicsMember">Bics Characteristic Member</param>
        public CrSelectorMember(ICrSelectorCharacteristic iSelectorCharacteristic, ICharacteristicMember iBicsMember)
        {
            CrCharacteristicMember charMemberTemp = new CrCharacteristicMember();
            charMemberTemp.BicsObject = iBicsMember;
            charMemberTemp.CrCharacteristic = iSelectorCharacteristic.Characteristic;

            mCharacteristic = iSelectorCharacteristic;
            mMember = charMemberTemp;
        }

        public CrSelectorMember(ICrSelectorCharacteristic iCharacteristic, CrCharacteristicMember iMember)
        {
            mCharacteristic = iCharacteristic;
            this.mMember = iMember;
        }

        public CrSelectorMember(ICrSelectorCharacteristic iCharacteristic, CrCharacteristicMember iMember, ICrSelectorMember iParentMember)
            : this(iCharacteristic, iMember)
        {
            mParentMember = iParentMember;
        }

        #endregion

        #region properties
        /// <summary>
        /// Returns the detail object of the characteristic of which this member belongs to
        /// </summary>
        public ICrSelectorCharacteristic Characteristic
        {
            get { return mCharacteristic; }
        }

        /// <summary>
        /// Gets or sets the underlying member
        /// </summary>
        public CrCharacteristicMember Member
        {
            get { return mMember; }
            set { mMember = value; }
        }

        /// <summary>
        /// Returns the member that is the parent of this member
        /// </summary>
        public ICrSelectorMember ParentMember
        {
            get
            {
                return mParentMember;
            }
            set
            {
                mParentMember = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the children of the member are cached
        /// </summary>
        public bool ChildrenCached
        {
            get { return AreChildrenCached(); }
            set
            {
                if (!value)
                {
                    mCachedChildMembers?.Clear();
                    mCachedChildMembers = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the CheckState of a Member
        /// </summary>
        public CrSelectorCheckState CheckState
        {
            get
            {
                CrSelectorCheckState tempCheckState = CrSelectorCheckState.UnChecked;
                if (!HasChildren() || !AreChildrenCached())
                {
                    return mInternalCheckState;
                }
                // Recalculate state only if children are cached
                tempCheckState = GetCheckStateFromChildren();

                // With explicit selection on an assigned hierarchy, a Checked result from the
                // children is replaced by the stored state, so a parent whose children are all
                // checked can still read as unchecked or partly checked.
                if (mCharacteristic.ExplicitSelection && mCharacteristic.IsHierarchyAssigned())
                {
                    if (tempCheckState == CrSelectorCheckState.Checked)
                    {
                        // Special case where User direcly sets the value to Select in the selection L.                       
                        if (GetMemberList().Count == 1 && mInternalCheckState == CrSelectorCheckState.UnChecked)
                        {
                            mInternalCheckState = CrSelectorCheckState.SomeSubNodesChecked;
                        }
                        tempCheckState = mInternalCheckState;
                    }
                    else
                    {
                        // Storing the derived state here means a later Checked result from the
                        // children is compared against this value, not against the original BICS
                        // state.
                        mInternalCheckState = tempCheckState;
                    }
                }
                return tempCheckState;
            }

            set
            {
                // Undetermined is only an initial marker; allowing it through the setter would
                // push it down to cached children.
                if (value == CrSelectorCheckState.Undetermined)
                {
                    string stateName = value.GetType().Name + "." + Enum.GetName(value.GetType(), value);
                    throw new ArgumentException("CheckState can not be set to " + stateName);
                }
                CrSelectorCheckState iCheckState = value;

                SetCheckState(this, iCheckState);
            }
        }

        private CrSelectorCheckState GetCheckStateFromChildren()
        {
            CrSelectorCheckState tempCheckState = CrSelectorCheckState.UnChecked;
            
            List<ICrSelectorMember> childMemberList = GetMemberList();
            // An empty or missing child list falls back to the stored state rather than returning
            // UnChecked.
            if (childMemberList == null || childMemberList.Count == 0)
            {
                return mInternalCheckState;
            }

            int checkedNodeCount = 0;
            int subNodesCheckedCount = 0;
            // Reading child.CheckState recurses into every cached descendant, so the cost grows
            // with the size of the cached subtree.
            foreach (ICrSelectorMember child in childMemberList)
            {                
                CrSelectorCheckState tempState = child.CheckState;
                if (tempState == CrSelectorCheckState.Checked)
                {
                    checkedNodeCount++;
                }
                if (tempState == CrSelectorCheckState.SomeSubNodesChecked)
                {
                    subNodesCheckedCount++;
                }
            }
            // Example: 3 children with 3 Checked gives Checked; 0 Checked and 0 partial gives
            // UnChecked; 1 Checked, or only one partial child, gives SomeSubNodesChecked.
            if (checkedNodeCount == childMemberList.Count)
            {
                tempCheckState = CrSelectorCheckState.Checked;
            }
            else if (checkedNodeCount == 0 && subNodesCheckedCount == 0)
            {
                tempCheckState = CrSelectorCheckState.UnChecked;
            }
            else
            {
                tempCheckState = CrSelectorCheckState.SomeSubNodesChecked;
            }

            //If hierarchy request of BICS does not support propagation or selection propagation is not enabled
            // Then return the explicitly set state for all children
            if (!mCharacteristic.PropagateSelectionInHierarchies)
            {
                if (mInternalCheckState == CrSelectorCheckState.Checked)
                {
                    tempCheckState = CrSelectorCheckState.Checked;
                }
                else if (tempCheckState == CrSelectorCheckState.Checked)
                {
                    tempCheckState = CrSelectorCheckState.SomeSubNodesChecked;
                }
            }
            else if (mCharacteristic.ExplicitSelection && !mCharacteristic.IsHierarchyAssigned())
            {
                if (mInternalCheckState == CrSelectorCheckState.Checked)
                {
                    tempCheckState = CrSelectorCheckState.Checked;
                }
                else if (tempCheckState == CrSelectorCheckState.Checked)
                {
                    tempCheckState = CrSelectorCheckState.SomeSubNodesChecked;
                }
            }

            return tempCheckState;
        }

        #endregion

        #region private methods
        
        /// <summary>
        /// Converts the BICS object into a string format
        /// </summary>
        /// <param name="iObject">Member or Node</param>
        /// <returns></returns>
        private string GetMemberPath(object iObject)
        {
            string result = null;

            CrCharacteristicMember temp = null;

            INode memberNode = null;

            if (iObject is CrCharacteristicMember)
            {
                temp = (CrCharacteristicMember)iObject;
                if (temp != null)
                {
                    memberNode = temp.CharacteristicMember as INode;
                }
            }
            else if (iObject is INode)
            {
                memberNode = (INode)iObject;
            }
            //If we are not able to read Member and Node, we will attempt to read reference object
            //Root Node Name will be obtained from the reference node
            if (memberNode == null && temp == null)
            {
                // Null starts the path from this member itself; any other object that is neither a
                // member nor a node ends the recursion with an empty segment.
                if (iObject == null)
                {
                    temp = mMember;
                }
                else
                {
                    // a leaf node
                    return string.Empty;
                }
            }

            if (memberNode != null)
            {
                if (!memberNode.hasParent())
                {
                    result = memberNode.getNodeName();
                }
                else
                {
                    result = GetMemberPath(memberNode.getParent()) + "\\\\" + memberNode.getNodeName();
                }
            }
            else if (mParentMember == null || mParentMember.Member == null || mParentMember.Member.CharacteristicMember == null)
            {
                result = temp.GetName();
            }
            else
            {
                result = GetMemberPath(mParentMember.Member) + "\\\\" + temp.GetName();
            }
            return result;
        }

        private IntersectionType GetBICSCheckStateOfStructureMember(ICharacteristicMember member)
        {
            // Structure nodes ask BICS directly; with propagation the whole subtree is tested,
            // otherwise only the node at its own path.
            INode node = member as INode;
            if (node != null)
            {
                if (mCharacteristic.PropagateSelectionInHierarchies)
                {
                    return node.descendantsContainedInSelection(mCharacteristic.ComponentList);
                }
                else
                {
                    return node.containedInSelection(mCharacteristic.ComponentList, GetMemberPath(node));
                }
            }
            return mMember.CharacteristicMember.containedInSelection(mCharacteristic.ComponentList, GetMemberPath(null));
        }

        private IntersectionType GetBICSCheckStateOfMember(ICharacteristicMember member)
        {
            // The three calls differ only in whether children are checked for a prefix match;
            // non-node members never reach the child check.
            INode node = member as INode;
            if (node != null)
            {
                if (mCharacteristic.PropagateSelectionInHierarchies)
                {
                    return ContainedInSelection(mCharacteristic.AncestorPathNodesForComponentList, node, true /* check prefix match in children as well */ );
                }
                else
                {
                    return ContainedInSelection(mCharacteristic.AncestorPathNodesForComponentList, node, false /* exact match only */ );
                }
            }
            return ContainedInSelection(mCharacteristic.AncestorPathNodesForComponentList, member, false /* N.A */ );
        }

        public CrSelectorCheckState GetBICSCheckState()
        {
            IntersectionType checkState = IntersectionType.NOT_CONTAINED;
            // Any failure while asking BICS is reported through the session exception helper, and
            // the member then counts as not contained, which maps to UnChecked.
            try
            {               
                if (mCharacteristic.Characteristic.Characteristic.isStructure())
                {
                    //Structure are not considering ComponentListEmpty
                    checkState = GetBICSCheckStateOfStructureMember(mMember.CharacteristicMember);                    
                }
                else
                {
                    checkState = GetBICSCheckStateOfMember(mMember.CharacteristicMember);
                }
            }            
            catch (Exception ex)
            {
                int messageID = 104001;

                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Success, messageID);                
                config.Exception = ex;
                CrSession.Instance.ExceptionHelper.TrySuppressException(ex, config, CoLogger.Severity.Error, true);
            }
            // Maps BICS intersection types to check marks: CONTAINED becomes Checked,
            // PARTIALLY_CONTAINED becomes SomeSubNodesChecked, and everything else becomes
            // UnChecked.
            CrSelectorCheckState returnState = CrSelectorCheckState.UnChecked;
            if (checkState.Equals(IntersectionType.CONTAINED))
            {
                returnState = CrSelectorCheckState.Checked;
            }
            else if (checkState.Equals(IntersectionType.PARTIALLY_CONTAINED))
            {
                returnState = CrSelectorCheckState.SomeSubNodesChecked;
            }
            else    // if(checkState == IntersectionType.NOT_CONTAINED)
            {
                returnState = CrSelectorCheckState.UnChecked;
            }
            return returnState;
        }

        /// <summary>
        /// Determines presence of given member as origin in any of the ancestor path node list.
        /// </summary>
        /// <param name="member"></param>
        /// <returns>Contained if given member is present as origin in any of the ancestor path node list</returns>
        private IntersectionType IsOriginOfAnyAncestorPath(ICharacteristicMember member)
        {
            if (member == null)
            {
                throw new ArgumentNullException("ICharacteristicMember member is NULL");
            }
            // Each path list must hold at least one entry, because index 0 is read without a count
            // check.
            foreach (List<object> nodeList in mCharacteristic.AncestorPathNodesForComponentList)
            {
                ICharacteristicMember ancestorPathRootNode = nodeList[0] as ICharacteristicMember;
                if (ancestorPathRootNode != null)
                {
                    //found the ancestor path node list where given node is origin
                    if (mCharacteristic.AreMembersEqual(ancestorPathRootNode, member))
                    {                        
                        return IntersectionType.CONTAINED;
                    }                    
                }
            }

            // given node not found
            return IntersectionType.PARTIALLY_CONTAINED;
        }

        private List<object> GetAncestorsPathNodes(ICharacteristicMember member)
        {
            // Requires the concrete CrSelectorCharacteristic; any other ICrSelectorCharacteristic
            // implementation throws InvalidCastException here.
            CrSelectorCharacteristic selectionCharacteristic = (CrSelectorCharacteristic)mCharacteristic;

            // Root members, and members that already have cached paths, use their own ancestor
            // paths; any other member falls back to its parent's cached paths.
            if (!(mParentMember != null) || selectionCharacteristic.AncestorPathNodesLists.ContainsKey(member))
            {
                return (selectionCharacteristic).GetAncestorPathNodesAndAddToCache(member);
            }
            else
            {
                return (selectionCharacteristic).GetAncestorPathNodesAndAddToCache(mParentMember.Member.CharacteristicMember);
            }
        }

        private IntersectionType ContainedInSelection(List<List<object>> iAncestorPathNodesComponentList, ICharacteristicMember iMember, bool iCheckChildren)
        {
            // An empty component list means nothing restricts the selection, so every member
            // counts as fully contained.
            if (mCharacteristic.ComponentListEmpty)
            {
                return IntersectionType.CONTAINED;
            }
            if (iMember.getCharacteristic().isHierarchyAssigned())
            {
                if (mCharacteristic.SingleValueSelection)
                {
                    // In single value mode, stored ancestor paths are searched first; the
                    // component list index is used only when no paths exist.
                    if (iAncestorPathNodesComponentList != null && iAncestorPathNodesComponentList.Count > 0)
                    {
                        if (((CrSelectorCharacteristic)mCharacteristic).IsMemberIncludedInComponentList(iMember))
                        {
                            return IntersectionType.CONTAINED;
                        }
                    }
                    else if (mCharacteristic.IndexOfComponentList(iMember) != -1)
                    {
                        return IntersectionType.CONTAINED;
                    }
                    return IntersectionType.NOT_CONTAINED;
                }
                else
                {
                    // A direct hit in the component list wins before any ancestor path is
                    // examined.
                    if (mCharacteristic.IndexOfComponentList(iMember) != -1)
                    {
                        return IntersectionType.CONTAINED;
                    }
                    IntersectionType ancestorPathCheckResult = IntersectionType.NOT_CONTAINED;
                    if (mCharacteristic.PropagateSelectionInHierarchies)
                    {                       
                        List<object> ancestorPathsForConsideration = GetAncestorsPathNodes(iMember);
                        // A component path whose nodes all appear in this member's considered
                        // ancestor paths means an ancestor was selected, so the member is
                        // contained.
                        foreach (List<object> compAncestorPath in iAncestorPathNodesComponentList)
                        {
                            if (mCharacteristic.IsMemberIncludedInAncestorPathNodesList(compAncestorPath, iMember))
                            {
                                ancestorPathCheckResult = IntersectionType.CONTAINED;                                
                                //If child nodes are to be processed
                                INode node = iMember as INode;
                                if (node == null)
                                {
                                    // no need to iterate over children if it is a leaf node
                                    return ancestorPathCheckResult;
                                }
                                if (iCheckChildren)
                                {
                                    // We want to calculate state for children nodes only when all
                                    // the node children are cached
                                    // So that we need to evaluate INode 
                                    if (ChildrenCached)
                                    {
                                        // Evaluates the node's real BICS children against the
                                        // component list, not the cached selector children.
                                        ancestorPathCheckResult = AllChildrenCountainedInSelection(iAncestorPathNodesComponentList,
                                                                                                   node.getChildren());                                        
                                    }
                                    else
                                    {
                                        // Node children NOT cached

                                        // If given node is origin of any ancestor path node list, then don't calculate
                                        // state, instead return Indetermined. State evaluation of three state check box
                                        // will be done later, after loading Children nodes.

                                        // If given node is not origin of any ancestor path node list, then return the 
                                        // state for given node itself, state will be full checked, that get passed to children.
                                        return IsOriginOfAnyAncestorPath(iMember);
                                    }
                                }
                                else
                                {
                                    // No need to Check For Children Nodes
                                    return ancestorPathCheckResult;
                                }
                            }
                            //If ancestor path is child of any predicted ancestor path 
                            if (!compAncestorPath.Except(ancestorPathsForConsideration).Any())
                            {
                                return IntersectionType.CONTAINED;
                            }                            
                        }                        
                    }
                    else
                    {                        
                        //Check in complete ancestor path component list only for origin node 
                        //and ignore the remaining nodes of the ancestor path node list. as processing is above the hierarchy level.
                        if (mCharacteristic.IsMemberIncludedInAnyAncestorPathNodesList(iMember))
                        {
                            return IntersectionType.PARTIALLY_CONTAINED;
                        }
                        else
                        {
                            ancestorPathCheckResult = IntersectionType.NOT_CONTAINED;   
                        }
                    }
                    return ancestorPathCheckResult;
                }                
            }
            else
            {
                // Without an assigned hierarchy, BICS decides containment against the flat
                // component list.
                return iMember.containedInSelection(mCharacteristic.ComponentList);
            }
        }

        private static bool AreEqual(ICharacteristicMember ancestorPathRootNode, ICharacteristicMember iMember)
        {
            // Falls back to matching characteristic name, member name and, for two nodes, node
            // type name, when reference equality or Equals fails.
            if (iMember.Equals(ancestorPathRootNode))
            {
                return true;
            }
            bool result = false;
            if (ancestorPathRootNode != null)
            {
                bool sameCharacteristic = ancestorPathRootNode.getCharacteristic().getName().Equals(iMember.getCharacteristic().getName());
                bool sameName = ancestorPathRootNode.getName().Equals(iMember.getName());
                bool sameType = true;
                if (ancestorPathRootNode is INode && iMember is INode)
                {
                    INode node1 = (INode)ancestorPathRootNode;
                    INode node2 = (INode)iMember;

                    sameType = node1.getNodeType().getName().Equals(node2.getNodeType().getName());
                }
                result = sameCharacteristic && sameName && sameType;
            }
            return result;
        }

        private IntersectionType AllChildrenCountainedInSelection(List<List<object>> iAncestorPathNodesComponentList, IUnmodifiableList iChildren)
        {            
            IUnmodifiableList children = iChildren;
            int count = children.size();
            // Zero or one child counts as fully contained without asking BICS, because the
            // parent's own match already covers a single child.
            if (count < 2)
            {                
                return IntersectionType.CONTAINED;
            }
            Iterator iter = children.iterator();
            int containedCount = 0;
            while (iter.hasNext())
            {
                // Assumes every child is an ICharacteristicMember; any other element becomes null
                // and throws on the next line.
                ICharacteristicMember child = iter.next() as ICharacteristicMember;

                if (child.containedInSelection(mCharacteristic.ComponentList).Equals(IntersectionType.CONTAINED))
                {
                    containedCount++;
                }
            }

            if (containedCount == 0)
            {
                return IntersectionType.NOT_CONTAINED;
            }
            else if (containedCount == count)
            {
                return IntersectionType.CONTAINED;
            }
            return IntersectionType.PARTIALLY_CONTAINED;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Returns whether the reference member has child members
        /// </summary>
        /// <returns></returns>
        public bool HasChildren()
        {
            // Only non-leaf hierarchy nodes report children; the INode cast relies on the type
            // check before it.
            return mMember.CharacteristicMember.getType() == ICharacteristicMember.TYPE_HIERARCHY_NODE &&
            !((INode)mMember.CharacteristicMember).isLeaf();
        }

        private bool AreChildrenCached()
        {
            return (mCachedChildMembers != null);
        }

        public bool HasParent()
        {
            return mParentMember != null;
        }

        /// <summary>
        /// Adds a child to the opened member
        /// </summary>
        /// <param name="iSelectorMember">child that will be added</param>
        public void AddChild(ICrSelectorMember iSelectorMember, bool iOverwrite)
        {
            // Overwriting keeps the child's position, so display order is preserved; Contains and
            // IndexOf use Equals, which compares the BICS objects.
            if (mCachedChildMembers == null)
            {
                mCachedChildMembers = new List<ICrSelectorMember>();
            }

            // member that will be added is already in the list
            if (mCachedChildMembers.Contains(iSelectorMember))
            {
                if (iOverwrite)
                {
                    int i = mCachedChildMembers.IndexOf(iSelectorMember);

                    mCachedChildMembers.RemoveAt(i);
                    mCachedChildMembers.Insert(i, iSelectorMember);
                }
            }
            else
            {
                mCachedChildMembers.Add(iSelectorMember);
                
                // Also registers the child in the characteristic-wide member map so that
                // GetMemberList can later reuse the same instance.
                if (!mCharacteristic.Members.ContainsKey(iSelectorMember.Member.CharacteristicMember))
                {
                    mCharacteristic.Members.Add(iSelectorMember.Member.CharacteristicMember, iSelectorMember);                    
                }
            }
        }

        /// <summary>
        /// Fills the children from the BICS node. Children found in iExistingChildren are reused
        /// and replace equal cached entries; other children are created and read their state from
        /// the selection.
        /// </summary>
        public void CacheChildrenMembers(Dictionary<ICharacteristicMember, ICrSelectorMember> iExistingChildren)
        {
            IUnmodifiableList children = ((INode)mMember.CharacteristicMember).getChildren();
            for (int i = 0; i < children.size(); i++)
            {
                ICharacteristicMember child = (ICharacteristicMember)children.get(i);
                ICrSelectorMember selectorMember = null;
                iExistingChildren?.TryGetValue(child, out selectorMember);
                bool isAlreadyCached = selectorMember != null;
                if (!isAlreadyCached)
                {
                    selectorMember = mCharacteristic.CreateSelectorMember(child);
                    selectorMember.InitializeInternalCheckState();
                }
                AddChild(selectorMember, isAlreadyCached);
            }
        }

        /// <summary>
        /// Access list of children member with caching
        /// </summary>
        /// <returns>List of children</returns>
        public List<ICrSelectorMember> GetMemberList()
        {
            // The list is created before the HasChildren check, so a leaf is marked as cached with
            // no children and is never expanded again.
            if (mCachedChildMembers == null)
            {
                mCachedChildMembers = new List<ICrSelectorMember>();
                if (!HasChildren())
                {
                    return mCachedChildMembers;
                }
                if (mMember.CharacteristicMember.getType() == MemberType.HIERARCHY_NODE)
                {
                    IUnmodifiableList children = ((INode)mMember.CharacteristicMember).getChildren();
                    for (int i = 0; i < children.size(); i++)
                    {
                        ICharacteristicMember node = (ICharacteristicMember)children.get(i);
                        CrCharacteristicMember iMemberTemp = new CrCharacteristicMember();
                        iMemberTemp.BicsObject = node;
                        iMemberTemp.CrCharacteristic = mCharacteristic.Characteristic;

                        ICrSelectorMember existingMember;
                        // Reuses the instance already registered for this BICS member, so its
                        // check state survives collapsing and re-expanding; only a new instance
                        // gets its state from BICS.
                        mCharacteristic.Members.TryGetValue(iMemberTemp.CharacteristicMember, out existingMember);
                        ICrSelectorMember selectorMemberChild = existingMember as CrSelectorMember;
                        if (selectorMemberChild == null)
                        {
                            selectorMemberChild = mCharacteristic.CreateSelectorMember(iMemberTemp, this);
                            mCharacteristic.Members.Add(iMemberTemp.CharacteristicMember, selectorMemberChild);

                            selectorMemberChild.InitializeInternalCheckState();

                            // Parents are checked so that children
                            // should also reflect same state.
                            if (!mCharacteristic.Characteristic.Characteristic.isStructure() 
                                && mCharacteristic.PropagateSelectionInHierarchies)
                            {
                               
                                // A new child copies a definite parent state over its BICS state;
                                // a SomeSubNodesChecked or Undetermined parent leaves the child's
                                // BICS state unchanged.
                                if (mInternalCheckState == CrSelectorCheckState.UnChecked)
                                {
                                    selectorMemberChild.SetInternalCheckState(CrSelectorCheckState.UnChecked);
                                }
                                else if (mInternalCheckState == CrSelectorCheckState.Checked)
                                {
                                    selectorMemberChild.SetInternalCheckState(CrSelectorCheckState.Checked);
                                }
                            }
                        }
                        mCachedChildMembers.Add(selectorMemberChild);
                    }
                }
            }
            return mCachedChildMembers;
        }
      

        /// <summary>
        /// Calculates the check state of a Member
        /// </summary>
        public void InitializeInternalCheckState()
        {
            // The BICS state is only the starting point; the following overrides always run in
            // this order, and each can force UnChecked.
            mInternalCheckState = GetBICSCheckState();

            if (!mCharacteristic.PropagateSelectionInHierarchies
                && mCharacteristic.UserDeselectedAll)
            {
                mInternalCheckState = CrSelectorCheckState.UnChecked;
            }

            // if user has cleared the selection,
            if (mCharacteristic.EmptySelection)
            {
                // all root nodes are considered as Unselected, unless hierarcy propagation is allowed
                if (mCharacteristic.PropagateSelectionInHierarchies || mCharacteristic.ComponentListEmpty)
                {
                    mInternalCheckState = CrSelectorCheckState.UnChecked;
                }
            }            
        }

        /// <summary>
        /// Returns the value for the attribute of this member
        /// </summary>
        /// <param name="iAttribute">Attribute of the Characteristic</param>
        /// <param name="iPresentation">DisplayKey, Key or Text</param>
        /// <returns>Attribute Value</returns>
        public string GetAttributeValueForPresentation(CrSelectorAttribute iAttribute, Presentation iPresentation)
        {
            IAttributeMember attribute = mMember.CharacteristicMember.getAttributeMember(iAttribute.Attribute.Attribute);

            string sAttribut = String.Empty;
            if (attribute != null)
            {
                //Take member attribute value
                if (iPresentation != null)
                {
                    sAttribut = attribute.getValue(iPresentation);
                }

                //Try to take key if member attribute value is empty
                if (String.IsNullOrEmpty(sAttribut))
                {
                    sAttribut = attribute.getValue(Presentation.DISPLAY_KEY);
                }
            }
            return sAttribut;
        }

        /// <summary>
        /// Gets the key of the selection list member
        /// </summary>
        public string Name
        {
            get
            {
                if (mMember.CharacteristicMember == null)
                {
                    return String.Empty;
                }

                // For ChMembers of type LEEF the Text has been removed.
                return CrSelectorTextHelper.RemoveFormatting(mCharacteristic.GetKey(mMember.CharacteristicMember, PresentationType.MEMBER_ACCESS));
            }
        }

        /// <summary>
        /// Gets the caption of the selection list member
        /// </summary>
        public string Caption
        {
            get { return CrSelectorTextHelper.RemoveFormatting(mCharacteristic.GetText(mMember.CharacteristicMember)); }
        }

        /// <summary>
        /// Determines how the key and the text should be returned
        /// </summary>
        public override string ToString()
        {
            string result = String.Empty;

            if (mMember.CharacteristicMember != null)
            {
                string key = Name;

                // Every mode falls back to the key alone when the caption is empty, so no
                // separator space is left behind; an unknown mode yields an empty string.
                switch (mCharacteristic.TextKeyDisplayMode)
                {

                    case CrSelectorTextKeyDisplayMode.Key:
                        result = key;
                        break;
                    case CrSelectorTextKeyDisplayMode.Text:
                        if (String.IsNullOrEmpty(Caption))
                        {
                            result = key;
                        }
                        else
                        {
                            result = Caption;
                        }
                        break;
                    case CrSelectorTextKeyDisplayMode.KeyAndText:
                        if (String.IsNullOrEmpty(Caption))
                        {
                            result = key;
                        }
                        else
                        {
                            result = key + " " + Caption;
                        }
                        break;
                    case CrSelectorTextKeyDisplayMode.TextAndKey:
                        if (String.IsNullOrEmpty(Caption))
                        {
                            result = key;
                        }
                        else
                        {
                            result = Caption + " " + key;
                        }
                        break;
                }
            }
            return result;
        }

        public override bool Equals(object obj)
        {
            CrSelectorMember other = obj as CrSelectorMember;
            if (other != null)
            {
                // Two members with null BICS objects compare equal, but GetHashCode throws for
                // them, so such members must not be used as dictionary or hash set keys.
                if (other.mMember.BicsObject == null && mMember.BicsObject == null)
                {
                    return true;
                }
                if ((other.mMember.BicsObject == null && mMember.BicsObject != null) ||
                    (other.mMember.BicsObject != null && mMember.BicsObject == null))
                {
                    return false;
                }

                return other.mMember.BicsObject.Equals(mMember.BicsObject);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return mMember.BicsObject.GetHashCode();
        }

        /// <summary>
        /// Sets Checkstate to every member in the children tree
        /// </summary>
        /// <param name="iMember">Selection List Member</param>
        /// <param name="iCheckState">Checkstate</param>
        private void SetCheckState(ICrSelectorMember iMember, CrSelectorCheckState iCheckState)
        {
            // Assumes a CrSelectorMember; any other implementation becomes null here and throws on
            // the next line.
            CrSelectorMember member = iMember as CrSelectorMember;
            member.mInternalCheckState = iCheckState;
            
            //Selection states are only propagated to children if member children are cached and hierarchy
            // propagation is not configured
            if (member.AreChildrenCached() && 
                mCharacteristic.PropagateSelectionInHierarchies &&
                // someSubNodesChecked should not be propagated to children
                // e.g. user explicitly deselects one node from checked collapsed parent with multiple Childern
                // PS: needed because AreChildrenCached updated for partially Collapsed/Expanded Nodes
                iCheckState != CrSelectorCheckState.SomeSubNodesChecked)
            {
                List<ICrSelectorMember> childList = member.GetMemberList();
                if (childList != null)
                {
                    foreach (ICrSelectorMember childMember in childList)
                    {
                        SetCheckState(childMember as CrSelectorMember, iCheckState);
                    }
                }
            }
        }
        #endregion

        #region From CoModel

        /// <summary>
        /// Returns the Key of the member in the form of a CoPropertyString
        /// </summary>
        /// <remarks>
        /// </remarks>
        public CoPropertyString Key
        {
            get { return new CoPropertyString { Value = Name }; }
        }

        /// <summary>
        /// Checks whether the command is allowed for the Member
        /// </summary>
        /// <param name="iCommand">Command</param>
        /// <param name="iCommandContext">Command Context</param>
        /// <param name="cResult">Result</param>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
            cResult = CoeCommandAllowed.Yes;
        }

        public void Delete()
        {
        }

        #endregion


        #region Get iPathStr with all parents member 

        public string GetPath()
        {
            return Member.CharacteristicMember.getInputStringForSelection();
        }

        public void SetInternalCheckState(CrSelectorCheckState iSelectorCheckState)
        {
            this.mInternalCheckState = iSelectorCheckState;
        }        
        #endregion
    }
}
