/*
 * Wraps one characteristic for a member selector. It turns the characteristic's members or
 * hierarchy nodes into cached selector members with check states, and turns those check states,
 * ranges and search hits back into entries of a selection component list. Members are fetched
 * lazily for each display mode (flat, hierarchical, single level, search, range) and kept in the
 * Members dictionary, which the flat and hierarchy lists are built from, so ClearMembersCache
 * resets them together. Ranges live in two list-plus-hash-set pairs chosen by the current display
 * mode, so the mode must be set before ranges are added or read. Search hits are ranked into nine
 * tiers by how the lowercased member value matches the pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using java.util;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.selector
{
    public abstract partial class CrSelectorCharacteristicBase : IObject, ICrPresentable,
        ICrSelectorCharacteristic, ICrSelectorAncestorPathNodes
    {
        /// <summary>
        /// Namespace and name of the custom parameter on the backend characteristic that holds the
        /// explicit-selection flag for characteristics without a hierarchy; the constructor reads
        /// it and the ExplicitSelection setter writes it.
        /// </summary>
        public const string PARAMETERS_SELECTOR_NAMESPACE = "dramevel.ip.bi.bics.office.selector";
        public const string PARAMETER_NAME_EXPLICIT_SELECTION = "EXPLICIT_SELECTION";
        /// <summary>
        /// Check and uncheck calls go through SelectionMapperIncluding; the default mapper adds or
        /// removes the member's backend object in this selector's component list.
        /// </summary>
        public bool BasedOnIncluding { get; set; } = true;
        public ICrSelectionMapper SelectionMapperIncluding { get; set; }  = new DefaultSelectionMapper(); 
        public ICrSelectionMapper SelectionMapperExcluding { get; set; } = new DefaultSelectionMapper(); 
        public bool UseMemberAccessPresentations { get; set; } = true;
        /// <summary>
        /// mRanges and mAddedRanges form a pair used in Range display mode: the list keeps the
        /// order ranges were added in, and the hash set answers the duplicate check in AddRange
        /// without scanning the list.
        /// </summary>
        private readonly HashSet<CrSelectorRange> mAddedRanges;
        /// <summary>
        /// Same list-plus-set pair as above, but used while the display mode is Range2, for example
        /// by the mass data selector conversion.
        /// </summary>
        private readonly HashSet<CrSelectorRange> mAddedRanges2;
        /// <summary>
        /// Target list for ranked search hits; ProcessSearchResults appends to it, so it must
        /// already exist before that method runs. ClearMembersCache sets it back to null.
        /// </summary>
        private List<ICrSelectorMember> mCachedSearch;
        private CrSearchArguments mCachedSearchArguments;
        protected readonly ICrCharacteristic mCharacteristic;
        protected readonly IComponentList mComponentList;
        /// <summary>
        /// Backing field of EmptySelection; its getter hides a true value while the display mode is
        /// Range.
        /// </summary>
        private bool mEmptySelection;
        /// <summary>
        /// Value of ExceedsFetchMemberLimit taken when the flat list was last fetched from the
        /// backend or copied in with SetCachedMembers; GetMemberListFlat restores the public flag
        /// from it when it reuses the cached list.
        /// </summary>
        private bool mExceedsFetchMemberLimitInitialValue;
        protected bool mExplicitSelection;
        /// <summary>
        /// Shared by the flat list and the single-level list, so changing HierarchyLevel or making
        /// an attribute visible sets it to null to force a rebuild.
        /// </summary>
        protected List<ICrSelectorMember> mFlatMembers;
        private CrSelectorHierarchyLevel mHierarchyLevel;
        /// <summary>
        /// Root nodes of the hierarchy wrapped as cached selector members; built once by
        /// GetMemberListHier and reset only by ClearMembersCache.
        /// </summary>
        protected List<ICrSelectorMember> mHierMembers;
        /// <summary>
        /// When set, the flat fetch asks the backend for all members instead of the limit plus one,
        /// and the hierarchy and level lists do not update ExceedsFetchMemberLimit.
        /// </summary>
        private bool mIgnoreFetchMemberLimit;

        private readonly List<CrSelectorRange> mRanges;
        private readonly List<CrSelectorRange> mRanges2;
        private CrSearchArguments mSearchArguments;
        private CrSelectorSelectionDisplayMode mSelectionDisplayMode;
        /// <summary>
        /// Turned off while GetAttributes builds the attribute lists, so the index and visibility
        /// handlers ignore changes raised during creation.
        /// </summary>
        private bool mAttributeEventsEnabled = true;
        private IList<CrSelectorAttribute> mMemberAccessAttributes;
        private IList<CrSelectorAttribute> mMemberAccessAttributesSorted;
        /// <summary>
        /// Snapshots of check states taken by StoreCheckStatesOfCachedMembers, keyed by selector
        /// member for the flat and hierarchy lists and by backend member for Members;
        /// RestoreCheckStatesOfCachedMembers writes them back when search mode is left.
        /// </summary>
        private Dictionary<ICrSelectorMember, CrSelectorCheckState> _checkStatesFlatMembers;
        private Dictionary<ICrSelectorMember, CrSelectorCheckState> _checkStatesHierMembers;
        private Dictionary<ICharacteristicMember, CrSelectorCheckState> _checkStatesMembers;
        protected CrSelectorMemberDisplayMode mMemberDisplayMode;
        private Dictionary<ICharacteristicMember, ICrSelectorMember> mMembers;
        private bool mPropagateSelectionInHierarchies = true;
        private bool mShowParentInfo;
        protected CrSelectorCheckState mSelectAllNodeState = CrSelectorCheckState.UnChecked;
        private bool mSingleValueSelection;
        private bool mSkipBuildNodes;
        /// <summary>
        /// Cached root nodes of the hierarchy; set back to null whenever the member or text/key
        /// display mode changes, because the nodes were fetched under the old mode.
        /// </summary>
        private IUnmodifiableList _hierarchyRootNodes;
        private CrSelectorSorting mSorting;
        /// <summary>
        /// Set by SelectOrDeselectAllMembers to true after a deselect-all and to false after a
        /// select-all.
        /// </summary>
        private bool mUserDeselectedAll;

        /// <summary>
        /// Builds the selector around a characteristic. With a hierarchy assigned it starts in
        /// hierarchical display mode, applies the characteristic's member access mode to the
        /// hierarchy when the hierarchy supports such modes, and takes explicit selection from the
        /// selector configuration; without a hierarchy it takes explicit selection from the custom
        /// parameter, if present.
        /// </summary>
        public CrSelectorCharacteristicBase(ICrCharacteristic cCharacteristic)
        {
            mRanges = new List<CrSelectorRange>();
            mAddedRanges = new HashSet<CrSelectorRange>();
            mRanges2 = new List<CrSelectorRange>();
            mAddedRanges2 = new HashSet<CrSelectorRange>();
            // mCharacteristic and mComponentList are only set when a characteristic is passed; the
            // later IsHierarchyAssigned calls tolerate a null characteristic because they check it
            // first.
            if (cCharacteristic != null)
            {
                mCharacteristic = cCharacteristic;
                // Goes through the MemberDisplayMode setter, which sets the field and raises the
                // change events; no handler can be attached yet at this point.
                if (IsHierarchyAssigned())
                {
                    MemberDisplayMode = CrSelectorMemberDisplayMode.Hierarchical;
                }

                // Seeds the text/key mode from the characteristic's own member access mode; the
                // setter skips all work when the value is already the effective one.
                TextKeyDisplayMode = mCharacteristic.GetMemberAccessKeyTextMode();
                // Each selector owns a fresh selection component list created by the backend
                // characteristic; the second constructor fills it from a given list.
                mComponentList = ((IInfoObject) mCharacteristic.Characteristic)
                    .createSelectionComponentList();
            }

            // A new SelectorConfiguration instance is read here and again by
            // ResetFetchMemberLimit, so the limit reflects the configuration at the moment of the
            // call.
            FetchMemberLimit = new SelectorConfiguration().FetchMemberLimit.Value;
            
            if (IsHierarchyAssigned())
            {
                IMemberAccessMode memberAccessMode = ((ICrInfoObjectMemberAccessor) mCharacteristic)
                    .GetMemberAccessMode();
                // The mode is only applied when the characteristic has one and the hierarchy, seen
                // as a member accessor, reports support for member access modes;
                // SetMemberAccessMode then looks the mode up by name among the hierarchy's modes.
                if (memberAccessMode != null && ((IInfoObjectMemberAccessor) mCharacteristic.Characteristic.
                    getHierarchy()).supportsMemberAccessModes())
                {
                    SetMemberAccessMode(mCharacteristic.Characteristic.getHierarchy(), memberAccessMode.getName());
                }
                
                // For hierarchies explicit selection comes only from the configuration; the custom
                // parameter below is consulted only for characteristics without a hierarchy.
                mExplicitSelection = new SelectorConfiguration().DoSelectorHierarchyExplicitSelection.Value;
            }
            else if ( CrUtils.HasCustomParameter(cCharacteristic.Characteristic, PARAMETERS_SELECTOR_NAMESPACE, PARAMETER_NAME_EXPLICIT_SELECTION) )
            {
                    // Writes the field directly, so no ExplicitSelectionChanged event is raised
                    // and the parameter is not written back.
                    mExplicitSelection = cCharacteristic.Characteristic.getCustomParameters(PARAMETERS_SELECTOR_NAMESPACE).getBooleanValue(PARAMETER_NAME_EXPLICIT_SELECTION);
            }
        }

        /// <summary>
        /// Runs the main constructor first, then replaces the freshly created component list's
        /// content with a copy of the given list, or empties it when null is passed.
        /// </summary>
        public CrSelectorCharacteristicBase(ICrCharacteristic cCharacteristic, IComponentList cComponentList) : this(cCharacteristic)
        {
            if (cComponentList != null)
            {
                mComponentList.copyContent(cComponentList);
            }
            else
            {
                mComponentList.getComponents().clear();
            }
        }

        /// <summary>
        /// Factory for selector members; these overloads are virtual so derived selectors can
        /// return their own member type, and every member this class creates goes through one of
        /// them.
        /// </summary>
        public virtual ICrSelectorMember CreateSelectorMember(CrCharacteristicMember member)
        {
            return new CrSelectorMember(this, member);
        }

        public virtual ICrSelectorMember CreateSelectorMember(ICharacteristicMember bicsMember)
        {
            return new CrSelectorMember(this, bicsMember);
        }

        public virtual ICrSelectorMember CreateSelectorMember(CrCharacteristicMember member, ICrSelectorMember parentMember)
        {
            return new CrSelectorMember(this,member, parentMember);
        }

        /// <summary>
        /// Decides whether checking a hierarchy node propagates to its subtree. Single value
        /// selection turns propagation off. For structures, the selection capabilities decide: if
        /// nodes can be excluded the configuration value is used, otherwise propagation is forced
        /// on together with explicit selection. Multi-value selection on other characteristics
        /// keeps the current setting.
        /// </summary>
        public void InitializeSelectionPropagation(ICrSelectorSelectionCapabilities selectionCapabilities , bool singleValueSelection)
        {
            if (singleValueSelection)
            {
                PropagateSelectionInHierarchies = false;
            }
            else
            {
                if (mCharacteristic.Characteristic.isStructure())
                {
                    if (selectionCapabilities.supportsExcludingOfNodes())
                    {
                        PropagateSelectionInHierarchies = new SelectorConfiguration().PropagateSelectionInStructures.Value;
                    }
                    else
                    {
                        // Goes through the ExplicitSelection setter, which for a characteristic
                        // without a hierarchy also persists the value as a custom parameter and
                        // raises ExplicitSelectionChanged.
                        PropagateSelectionInHierarchies = true;
                        ExplicitSelection = true;
                    }
                }
            }
        }
        
        public bool HasTextPresentationInTheNodes(bool validateInactiveHierarchy = false)
        {
            return mCharacteristic.HasTextPresentationInTheNodes(validateInactiveHierarchy);
        }

        public CrPresentation GetKeyPresentationForInputParsing(string iKey)
        {
            return mCharacteristic.GetKeyPresentationForInputParsing(iKey);
        }

        public CrPresentation GetKeyPresentationForDisplayInInputField()
        {
            return mCharacteristic.GetKeyPresentationForDisplayInInputField();
        }

        public string GetText(IInfoObjectMember iBicsMember)
        {
            return mCharacteristic.GetText(iBicsMember);
        }

        public string GetKey(IInfoObjectMember iBicsMember, PresentationType iPresentationType)
        {
            return mCharacteristic.GetKey(iBicsMember, iPresentationType);
        }

        public CrSelectorTextKeyDisplayMode GetSupportedKeyTextModes()
        {
            return mCharacteristic.GetSupportedKeyTextModes();
        }

        public CrSelectorTextKeyDisplayMode GetSupportedKeyTextModesExtended(bool validateInactiveHierarchy = false)
        {
            return mCharacteristic.GetSupportedKeyTextModesExtended(validateInactiveHierarchy);
        }

        public ICollection<CrTextPresentation> GetSupportedTextPresentations()
        {
            return mCharacteristic.GetSupportedTextPresentations();
        }

        public CrTextPresentation GetTextPresentation()
        {
            return mCharacteristic.GetTextPresentation();
        }

        public void SetTextPresentation(CrTextPresentation iTextPresentation)
        {
            mCharacteristic.SetTextPresentation(iTextPresentation);
        }

        public CrSelectorTextKeyDisplayMode GetResultSetKeyTextMode()
        {
            return mCharacteristic.GetResultSetKeyTextMode();
        }

        public void SetResultSetKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
        {
            // The result set text/key mode is read-only here; the TextKeyDisplayMode setter
            // reaches this call when UseMemberAccessPresentations is false, so setting the mode
            // that way ends in this exception.
            throw new NotSupportedException("The Selector Characteristic does not support changing the ResultSetKeyTextMode!");
        }

        public CrSelectorTextKeyDisplayMode GetMemberAccessKeyTextMode()
        {
            return mCharacteristic.GetMemberAccessKeyTextMode();
        }

        public void SetMemberAccessKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
        {
            mCharacteristic.SetMemberAccessKeyTextMode(iTextKeyDisplayMode);
        }

        public CrSelectorTextKeyDisplayMode GetSelectionKeyTextMode()
        {
            return mCharacteristic.GetSelectionKeyTextMode();
        }

        public void SetSelectionKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode, bool iAdjustHierachieNodes)
        {
            mCharacteristic.SetSelectionKeyTextMode(iTextKeyDisplayMode, iAdjustHierachieNodes);
        }

        public void CopyResultSetToMemberAccess()
        {
            mCharacteristic.CopyResultSetToMemberAccess();
        }

        /// <summary>
        /// Replaces any previous sorting with one built for the current characteristic and text/key
        /// mode; GetMemberList and GetMemberListFlat use it only when it is not null.
        /// </summary>
        public void InitSorting()
        {
            mSorting = new CrSelectorSorting(Characteristic, TextKeyDisplayMode);
        }

        public ICrSelectorMember GetMember(string iKey)
        {
            return GetMember(null, iKey);
        }

        /// <summary>
        /// Looks a member up by key. With a hierarchy, the node key is built as node type, a slash
        /// and the key, where the node type defaults to one of two fixed names chosen by whether
        /// the hierarchy is transient. If no node is found, or there is no hierarchy, the key is
        /// looked up on the characteristic as member accessor. A hit is returned as a cached
        /// selector member, created and initialized on first use; a miss returns null.
        /// </summary>
        public ICrSelectorMember GetMember(string iNodeTypeName, string iKey)
        {
            ICrSelectorMember selMember = null;
            ICharacteristicMember bicsMember = null;
            if (IsHierarchyAssigned())
            {
                IHierarchy hierarchy = mCharacteristic.Characteristic.getHierarchy();
                string preferredNodeType = iNodeTypeName;
                if (string.IsNullOrEmpty(preferredNodeType))
                {
                    preferredNodeType = GetNodeTypeForTextNodes(hierarchy);
                }

                // For a node type name T and key K the node key is "T/K"; the hierarchy's getNode
                // resolves the combined string.
                string completeNodeKey = preferredNodeType + "/" + iKey;
                bicsMember = hierarchy.getNode(completeNodeKey) as ICharacteristicMember;
            }

            if (bicsMember == null)
            {
                bicsMember = ((IInfoObjectMemberAccessor) mCharacteristic.Characteristic).getMember(iKey) as
                    ICharacteristicMember;
            }

            if (bicsMember != null)
            {
                CrCharacteristicMember crMember = new CrCharacteristicMember();
                crMember.BicsObject = bicsMember;
                crMember.CrCharacteristic = mCharacteristic;
                // Reuses the selector member already cached for this backend member, so repeated
                // lookups of the same key return the same object and keep its check state.
                selMember = GetOrCreateCachedMember(crMember.CharacteristicMember, true);
            }

            return selMember;
        }

        public ICrSelectorMember GetMember(DateTime iDate)
        {
            // Date members are looked up by their key in the invariant eight-digit year, month,
            // day form, so the date's time part plays no role.
            string key = iDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            return GetMember(key);
        }

        public List<ICrSelectorMember> GetMemberList()
        {
            return GetMemberList(mMemberDisplayMode, mHierarchyLevel);
        }

        public List<ICrSelectorMember> GetMemberList(CrSelectorMemberDisplayMode iMemberDislayMode)
        {
            return GetMemberList(iMemberDislayMode, mHierarchyLevel);
        }
        /// <summary>
        /// Picks the level number for the single-level view: when the selector's own HierarchyLevel
        /// is set, the level number of iLevel is used, otherwise level 0.
        /// </summary>
        public List<ICrSelectorMember> GetMemberList(CrSelectorMemberDisplayMode iMemberDislayMode,
            CrSelectorHierarchyLevel iLevel)
        {
            if (mHierarchyLevel != null)
            {
                return GetMemberList(iMemberDislayMode, iLevel.Level);
            }

            return GetMemberList(iMemberDislayMode, 0);
        }

        /// <summary>
        /// Snapshot of the current lists and the fetch limit flag, handed to SetCachedMembers of
        /// another selector so it can skip fetching.
        /// </summary>
        public CrSelectorCachedMembers GetCachedMembers()
        {
            return new CrSelectorCachedMembers(mFlatMembers, mHierMembers, mMembers,
                ExceedsFetchMemberLimit);
        }

        /// <summary>
        /// Takes over members fetched by another selector. New selector members are created for
        /// each backend member so that they belong to this selector, and their check states are
        /// initialized here. Members is replaced even if the source has no dictionary, leaving an
        /// empty one; a null argument changes nothing.
        /// </summary>
        public void SetCachedMembers(CrSelectorCachedMembers iSelectorCachedMembers)
        {
            if (iSelectorCachedMembers == null)
            {
                return;
            }

            // A null source list leaves the destination list as it was; otherwise the destination
            // is replaced by a new list.
            CopyCachedSelectorMembers(iSelectorCachedMembers.FlatMembers, ref mFlatMembers);
            CopyCachedSelectorMembers(iSelectorCachedMembers.HierMembers, ref mHierMembers);
            ExceedsFetchMemberLimit = iSelectorCachedMembers.ExceedsFetchMemberLimit;
            // Stored as the initial value too, so a later GetMemberListFlat that reuses the copied
            // flat list restores this flag.
            mExceedsFetchMemberLimitInitialValue = ExceedsFetchMemberLimit;
            mMembers = new Dictionary<ICharacteristicMember, ICrSelectorMember>();
            if (iSelectorCachedMembers.Members != null)
            {
                foreach (var pair in iSelectorCachedMembers.Members)
                {
                    var newMember = CreateSelectorMember(pair.Value.Member);
                    // Keeps the first entry when the source holds the same key twice; the member
                    // created for the skipped pair is simply dropped.
                    if (!mMembers.ContainsKey(pair.Key))
                    {
                        mMembers.Add(pair.Key, newMember);
                        newMember.InitializeInternalCheckState();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the destination with fresh selector members wrapping the same backend members,
        /// each with its check state initialized; the ref parameter lets the method assign the
        /// caller's field.
        /// </summary>
        private void CopyCachedSelectorMembers(List<ICrSelectorMember> iSrcList, ref List<ICrSelectorMember> iDstList)
        {
            if (iSrcList == null)
            {
                return;
            }

            iDstList = new List<ICrSelectorMember>();
            foreach (ICrSelectorMember member in iSrcList)
            {
                ICrSelectorMember newMember = CreateSelectorMember(member.Member);
                iDstList.Add(newMember);
                newMember.InitializeInternalCheckState();
            }
        }

        public CrSelectorMemberDisplayMode MemberDisplayModeBeforeSearch { get; private set; }

        public List<CrSelectorSearchTerm> SearchTerms { get; private set; }


        /// <summary>
        /// Chooses the object that serves member access for searches. For a non-structure with a
        /// hierarchy it is the hierarchy if that supports member access, else null. In every other
        /// case, including structures with a hierarchy, it is the characteristic itself.
        /// </summary>
        public IInfoObjectMemberAccessor GetMemberAccessor()
        {
            if (IsHierarchyAssigned() && !mCharacteristic.Characteristic.isStructure())
            {
                if (mCharacteristic.Characteristic.getHierarchy().supportsMemberAccess())
                {
                    return mCharacteristic.Characteristic.getHierarchy();
                }
            }
            else
            {
                return mCharacteristic.Characteristic;
            }

            return null;
        }

        /// <summary>
        /// Reports whether a pattern search can run. A member accessor and a search presentation
        /// are always required. For an attribute search, the accessor must allow attribute
        /// selections, list the attribute among its selectable attributes, and the attribute itself
        /// must support patterns; otherwise the accessor must support patterns.
        /// </summary>
        public bool SearchSupported(IInfoObjectMemberAccessor iMemberAccessor, IAttribute iAttribute,
            Presentation iSearchPresentation)
        {
            var supported = iMemberAccessor != null && iSearchPresentation != null;

            if (iAttribute != null)
            {
                supported = supported && 
                         iMemberAccessor.getMemberAccessSelectionCapabilities().supportsAttributeSelections() &&
                         iMemberAccessor.getMemberAccessSelectionCapabilities().getAttributesForSelection() != null &&
                         iMemberAccessor.getMemberAccessSelectionCapabilities().getAttributesForSelection()
                             .contains(iAttribute) &&
                         iAttribute.getMemberAccessSelectionCapabilities().supportsPattern();
            }
            else
            {
                supported = supported &&
                         iMemberAccessor.getMemberAccessSelectionCapabilities().supportsPattern();
            }

            return supported;
        }

        /// <summary>
        /// Unpacks the search arguments: attribute searches pass the backend attribute behind the
        /// search attribute, all others pass null, and both use the arguments' search presentation.
        /// </summary>
        public bool SearchSupported(IInfoObjectMemberAccessor iMemberAccessor, CrSearchArguments iSearchArguments)
        {
            if (iSearchArguments.IsAttributeSearch())
            {
                return SearchSupported(iMemberAccessor, iSearchArguments.SearchAttribute.Attribute.Attribute, iSearchArguments.SearchPresentation);
            }
            
            return SearchSupported(iMemberAccessor, null, iSearchArguments.SearchPresentation);
        }

        /// <summary>
        /// Adjusts the text/key display mode to the kind of search so the matched part is visible:
        /// a key-only view becomes key and text for text searches, and a text-only view becomes
        /// text and key for key searches. Other combinations leave the mode as it is.
        /// </summary>
        private void SwitchTextKeyDisplayModeDependingOnSearchArguments(CrSearchArguments searchArgs)
        {
            if (searchArgs.IsTextSearch() && GetTextPresentation() != null &&
                TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.Key)
            {
                // in case of text search, switch to KeyText display mode, so the traget values will be depended on users selection
                // otherwise the selection will be shown as keys in the tree
                TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.KeyAndText;
            }
            else if(searchArgs.IsKeySearch() && TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.Text)
            {
                // in case of key search, switch to TextKey display mode, so the keys are shown as well
                TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.TextAndKey;
            }
        } 
        
        /// <summary>
        /// Picks the presentation in which member values are read when ranking hits. Text searches
        /// with a text presentation and all other non-key searches use the search presentation; key
        /// searches use the preferred key presentation among the characteristic's member access
        /// presentations, falling back to the display key.
        /// </summary>
        private Presentation GetPreferredSearchPresentationForDisplay(CrSearchArguments searchArgs)
        {
            // determine the values which should be returned by the backend
            Presentation postProcessingPresentation;
            if (searchArgs.IsTextSearch() && GetTextPresentation() != null)
            {
                // set postprocessing presentation to overrule the default presentation of the backend
                // otherwise the backend will only return display keys when searching for texts
                postProcessingPresentation = searchArgs.SearchPresentation;
            }
            else if (searchArgs.IsKeySearch())
            {
                // set postprocessing presentation for key search
                postProcessingPresentation = CrPresentation
                                                 .GetPreferredKeyPresentation(mCharacteristic.Characteristic.getPresentationsForType(PresentationType.MEMBER_ACCESS))
                                                 ?.Presentation ?? Presentation.DISPLAY_KEY;
            }
            else
            {
                postProcessingPresentation = searchArgs.SearchPresentation;
            }

            return postProcessingPresentation;
        }
        
        /// <summary>
        /// Sets the presentation the backend searches in: for text searches structures use the
        /// plain text presentation and other characteristics their current text presentation; for
        /// key searches it is derived from the search string, and can be null when no key
        /// presentation fits it.
        /// </summary>
        private void UpdateSearchPresentation(CrSearchArguments searchArgs)
        {
            var textPresentation = GetTextPresentation();

            if (searchArgs.IsTextSearch() && textPresentation != null)
            {
                searchArgs.SearchPresentation = mCharacteristic.Characteristic.isStructure()? Presentation.TEXT : textPresentation.Presentation;
            }
            else if (searchArgs.IsKeySearch())
            {
                searchArgs.SearchPresentation =
                    GetKeyPresentationForInputParsing(searchArgs.SearchString)?.Presentation;
            }
        }
        
        /// <summary>
        /// Performs several steps on given members list:
        /// <br />
        /// - Creates lookup tables, that distinguish the members by their characteristic to ensure, the batch request will
        /// only contain members of the same characteristic
        /// <br />
        /// - Calls getMembers() for each characteristic lookup (managed by the hierarchy or the characteristic
        /// as member accessor respectively)
        /// </summary>
        private void EnsureMembersPresentation(List membersToFilter)
        {
            // Groups the members by the characteristic they belong to, because a component list
            // created by one characteristic should only receive that characteristic's members
            // before the batch getMembers call.
            Dictionary<ICharacteristic, IComponentList> cToMembersMap = new Dictionary<ICharacteristic, IComponentList>();
            // Entries that are not characteristic members are skipped; a member whose
            // characteristic cannot create a component list is skipped too, since no list gets
            // stored for it.
            Iterator enumerator = membersToFilter.iterator();
            while (enumerator.hasNext())
            {
                if (enumerator.next() is ICharacteristicMember member)
                {
                    var ch = member.getCharacteristic();

                    IComponentList lookupCompList;
                    cToMembersMap.TryGetValue(member.getCharacteristic(), out lookupCompList);

                    if (lookupCompList == null)
                    {
                        lookupCompList = ((IInfoObject)ch).createSelectionComponentList();
                        if (lookupCompList != null)
                        {
                            cToMembersMap.Add(ch, lookupCompList);
                        }
                    }

                    if (lookupCompList != null)
                    {
                        lookupCompList.addMember(member);
                    }
                }
            }

            // now get the members for each characteristic...
            foreach (var pair in cToMembersMap)
            {
                var ch = pair.Key;
                var compList = pair.Value;
                // Members of a characteristic whose hierarchy supports member access are fetched
                // through the hierarchy, others through the characteristic as member accessor.
                if (ch.getHierarchy() != null && ch.getHierarchy().supportsMemberAccess())
                {
                    ch.getHierarchy().getMembers(compList, true);
                }
                else
                {
                    ((IInfoObjectMemberAccessor) ch).getMembers(compList, true);
                }
            }
        }

        public void ClearSelection()
        {
            mComponentList.getComponents().clear();
        }

        /// <summary>
        /// Base implementation reports no index; -2 is the value derived selectors can compare
        /// against.
        /// </summary>
        public virtual int IndexOfComponentList(IInfoObjectMember iMember)
        {
            return -2;
        }

        /// <summary>
        /// Switches to Range display mode before converting, because AddRange files ranges into the
        /// list of the current mode; structures and lists with only single members are left
        /// unchanged.
        /// </summary>
        public void CheckAndConvertRanges()
        {
            if (ComponentListContainsNonSingleMemberComponents() &&
                !mCharacteristic.Characteristic.isStructure())
            {
                MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                ConvertComponentsToRanges();
            }
        }

        /// <summary>
        /// Turns each range, interval and single-member component into a selector range and removes
        /// it from the component list. A component stays when its conversion adds nothing, for
        /// example when an equal range is already stored for the current mode or reading the single
        /// member fails. Unknown component types are logged as a warning and kept.
        /// </summary>
        public void ConvertComponentsToRanges()
        {
            Iterator iterator = mComponentList.getComponents().iterator();
            while (iterator.hasNext())
            {
                IComponent component = iterator.next() as IComponent;
                if (component != null)
                {
                    bool removeComponent = false;
                    Selection.ComponentType componentType = component.getType();
                    if (componentType == Selection.ComponentType.RANGE)
                    {
                        removeComponent = AddRangeToRanges(component);
                    }
                    else if (componentType == Selection.ComponentType.INTERVAL)
                    {
                        removeComponent = AddIntervalToRanges(component);
                    }
                    else if (componentType == Selection.ComponentType.SINGLE_MEMBER)
                    {
                        removeComponent = AddSingleMemberToRanges(component);
                    }
                    else
                    {
                        CoLogger.Write("A Mapping for the Selection.ComponentType." + componentType +
                                            "has not been defined in CrSelectorCharacteristicBase!!!", CoLogger.Severity.Warning, null);
                    }

                    // Removal goes through the iterator, which is the way to drop elements from
                    // the Java list while walking it.
                    if (removeComponent)
                    {
                        iterator.remove();
                    }
                }
            }
        }


        /// <summary>
        /// Converts single-member components into Equal ranges stored in the Range2 list, as the
        /// mass data selector expects. Literal members become literal operands; other members
        /// become new selector members that are not cached. Other component types are ignored and
        /// the component list itself stays unchanged.
        /// </summary>
        public void ConvertComponentsToRangesForMassDataSelector(IComponentList iComponentList)
        {
            List componentsList = iComponentList?.getComponents();
            if (componentsList == null)
            {
                return;
            }

            for (int i = 0; i < componentsList.size(); i++)
            {
                IInfoObjectMember member = (componentsList.@get(i) as ISingleMember)?.@get();
                if (member != null)
                {
                    CrSelectorRange range;

                    // The member type decides the operand kind: literal members carry only their
                    // name, which the range later passes back as a literal.
                    if (member.getType().Equals(MemberType.LITERAL_MEMBER))
                    {
                        var literalMember = new CrSelectorLiteralMember(member.getName(), this);
                        range = new CrSelectorRange(this, CrRangeOperatorConstants.Equal, literalMember, null);

                    }
                    else
                    {
                        ICrSelectorMember dispMember = CreateSelectorMember(member as ICharacteristicMember);
                        range = new CrSelectorRange(this, CrRangeOperatorConstants.Equal, dispMember, null);
                    }

                    // Set before every AddRange so the range lands in mRanges2; the setter does
                    // nothing once the mode is already Range2.
                    MemberDisplayMode = CrSelectorMemberDisplayMode.Range2;
                    AddRange(range);
                }
            }
        }


        public event EventHandler AttributeVisibleChanged;
        public event EventHandler NameCaptionDisplayModeChanged;
        public event EventHandler ExplicitSelectionChanged;
        public event EventHandler MemberDisplayModeChanged;
        public event EventHandler HierarchyLevelChanged;
        public event EventHandler EmptySelectionChanged;

        /// <summary>
        /// Created on first read, so this getter never returns null.
        /// </summary>
        public CrSearchArguments SearchArguments
        {
            get
            {
                if (mSearchArguments == null)
                {
                    mSearchArguments = new CrSearchArguments();
                }

                return mSearchArguments;
            }
            set { mSearchArguments = value; }
        }


        public bool SkipBuildNodes
        {
            get { return mSkipBuildNodes; }
            set { mSkipBuildNodes = value; }
        }

        public ISelection SpaceRestriction { get; set; }

        /// <summary>
        /// Write-only; derived selectors read mSelectAllNodeState directly.
        /// </summary>
        public CrSelectorCheckState SelectAllNodeState
        {
            set { mSelectAllNodeState = value; }
        }

        /// <summary>
        /// Raised by the flat, hierarchy and level fetches when the backend returns more members
        /// than FetchMemberLimit allows; ClearMembersCache resets it.
        /// </summary>
        public bool ExceedsFetchMemberLimit { get; private set; }

        public bool IgnoreFetchMemberLimit
        {
            set { mIgnoreFetchMemberLimit = value; }
        }

        public bool UserDeselectedAll
        {
            get { return mUserDeselectedAll; }
            set { mUserDeselectedAll = value; }
        }

        /// <summary>
        /// Indicator if only one single member can be selected
        /// </summary>
        public bool SingleValueSelection
        {
            get { return mSingleValueSelection; }
            set { mSingleValueSelection = value; }
        }

        /// <summary>
        /// Indicator if nodes of hierarchy or members of characteristic can be checked
        /// </summary>
        public bool SupportsNodeSelection { get; set; }

        public ICrCharacteristic Characteristic
        {
            get { return mCharacteristic; }
        }

        public IComponentList ComponentList
        {
            get { return mComponentList; }
        }

        /// <summary>
        /// Changing the display mode may do work even when the value does not change: leaving a
        /// Hierarchical mode loads the complete hierarchy first for structures or when configured.
        /// Entering Search remembers the previous mode, and leaving Search restores the cached
        /// check states if only search results were used for selection.
        /// </summary>
        public CrSelectorMemberDisplayMode MemberDisplayMode
        {
            get { return mMemberDisplayMode; }
            set
            {
                // Tests the current mode, not the new one, so the complete load happens on every
                // assignment while the selector is hierarchical, including one that keeps the
                // mode.
                if (mMemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical)
                {
                    if(mCharacteristic.Characteristic.isStructure() ||
                       new SelectorConfiguration().AlwaysLoadCompleteHierarchy.Value)
                    {
                        LoadCompleteHierarchy();
                    }
                }

                if (value == CrSelectorMemberDisplayMode.Search && mMemberDisplayMode != CrSelectorMemberDisplayMode.Search)
                {
                    MemberDisplayModeBeforeSearch = mMemberDisplayMode;
                }

                if (mMemberDisplayMode == CrSelectorMemberDisplayMode.Search &&
                    value != CrSelectorMemberDisplayMode.Search)
                {
                    if (UseOnlySearchResultsForSelection)
                    {
                        RestoreCheckStatesOfCachedMembers();
                    }

                    UseOnlySearchResultsForSelection = false;
                }

                // Re-assigning Search is not skipped, so it clears the cached root nodes and
                // raises the events again.
                if (mMemberDisplayMode == value && value != CrSelectorMemberDisplayMode.Search)
                {
                    return;
                }

                // A characteristic with a hierarchy cannot be shown as a flat list; the assignment
                // is ignored without an event.
                if (value == CrSelectorMemberDisplayMode.FlatList &&
                    mCharacteristic.Characteristic.isHierarchyAssigned())
                {
                    return;
                }

                mMemberDisplayMode = value;
                // Root nodes are cached per display mode, so they are dropped here and fetched
                // again on next use.
                _hierarchyRootNodes = null;
                if (MemberDisplayModeChanged != null)
                {
                    MemberDisplayModeChanged(this, EventArgs.Empty);
                }

                if (EmptySelectionChanged != null)
                {
                    EmptySelectionChanged(this, EventArgs.Empty);
                }
            }
        }

        public CrSelectorSorting Sorting
        {
            get { return mSorting; }
        }


        public CrSelectorSelectionDisplayMode SelectionDisplayMode
        {
            get { return mSelectionDisplayMode; }
            set
            {
                mSelectionDisplayMode = value;
            }
        }

        /// <summary>
        /// With member access presentations the effective mode is the extended mode if one was
        /// accepted, else the characteristic's member access mode; without them it is the result
        /// set mode.
        /// </summary>
        public CrSelectorTextKeyDisplayMode TextKeyDisplayMode
        {
            get
            {
                // The getter checks UseMemberAccessPresentations each time, so switching that flag
                // changes which mode is read without a set.
                if (UseMemberAccessPresentations)
                {
                    if(ExtendedModeUsed)
                    {
                        return ExtendedMode;
                    }
                    return GetMemberAccessKeyTextMode(); 
                }
                return GetResultSetKeyTextMode(); 
            }
            set
            {
                // invalidate the cached _hierarchyRootNodes, which was created with a different mode
                _hierarchyRootNodes = null;

                // Compares with the effective mode from the getter; for example, setting Text
                // while Text is already shown only clears the cached root nodes.
                if (value != TextKeyDisplayMode)
                {
                    CrSelectorTextKeyDisplayMode effectiveDisplayMode;
                    
                    if (UseMemberAccessPresentations)
                    {
                        // The characteristic may refuse or adjust the requested mode, so the mode
                        // it actually applied is read back right after.
                        SetMemberAccessKeyTextMode(value);
                        effectiveDisplayMode = GetMemberAccessKeyTextMode();

                        // check for extended mode
                        if (value != effectiveDisplayMode
                            && IsHierarchyAssigned()
                            && GetSupportedKeyTextModesExtended(true).HasFlag(value))
                        {
                            // A mode the characteristic refused is still shown when the
                            // hierarchy's extended modes, checked including an inactive hierarchy,
                            // contain it; the getter then returns this extended mode.
                            ExtendedModeUsed = true;
                            ExtendedMode = value;
                        }
                        else
                        {
                            ExtendedModeUsed = false;
                        }
                    }
                    else
                    {
                        // SetResultSetKeyTextMode throws NotSupportedException, so with
                        // UseMemberAccessPresentations off a real change of the mode ends here
                        // with that exception.
                        SetResultSetKeyTextMode(value);
                        effectiveDisplayMode = GetResultSetKeyTextMode();
                    }
                    
                    if (NameCaptionDisplayModeChanged != null)
                    {
                        NameCaptionDisplayModeChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The single-level list shares mFlatMembers, so a new level drops that list to rebuild it
        /// on next use.
        /// </summary>
        public CrSelectorHierarchyLevel HierarchyLevel
        {
            get { return mHierarchyLevel; }
            set
            {
                if (mHierarchyLevel != value)
                {
                    mHierarchyLevel = value;
                    mFlatMembers = null;
                    if (HierarchyLevelChanged != null)
                    {
                        HierarchyLevelChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at the ranges of Range mode; ranges kept for Range2 are not counted.
        /// </summary>
        public bool HasRanges
        {
            get { return mRanges != null && mRanges.Count > 0; }
        }

        /// <summary>
        /// In Range mode the selection is never reported as empty, whatever the stored flag says.
        /// </summary>
        public bool EmptySelection
        {
            get { return mEmptySelection && !(mMemberDisplayMode == CrSelectorMemberDisplayMode.Range);}
            set
            {
                if (mEmptySelection != value)
                {
                    if (value && mMemberDisplayMode == CrSelectorMemberDisplayMode.Search)
                    {
                        // we are in search representation
                        // setting EmptySelection to true has no sens
                        // because check states of cached members are restored when SearchTerm is empty
                        // so "selection of one member" (all other members will be deselected in this case)
                        // even after the search term is deleted
                        // -> EmptySelection is true, when all members are deselected!!!
                        bool isEmptySelection = true;
                        // An empty Members dictionary counts as an empty selection; the loop stops
                        // at the first member that is not unchecked.
                        using (var members = Members.Values.GetEnumerator())
                        {
                            while (isEmptySelection && members.MoveNext())
                            {
                                isEmptySelection = members.Current.CheckState == CrSelectorCheckState.UnChecked;
                            }
                        }

                        mEmptySelection = isEmptySelection;

                    }
                    else
                    {
                        mEmptySelection = value;
                    }
                    if (EmptySelectionChanged != null)
                    {
                        EmptySelectionChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// For characteristics with a hierarchy the value is only kept in memory and no event is
        /// raised; for others it is also stored as a custom parameter when it changes, and
        /// ExplicitSelectionChanged is raised on every set.
        /// </summary>
        public bool ExplicitSelection
        {
            get { return mExplicitSelection; }
            set
            {
                if (IsHierarchyAssigned())
                {
                    mExplicitSelection = value;
                }
                else
                {
                    if (!mExplicitSelection.Equals(value))
                    {
                        CrUtils.UpdateCustomParameter(Characteristic.Characteristic, PARAMETERS_SELECTOR_NAMESPACE,
                            PARAMETER_NAME_EXPLICIT_SELECTION, value);
                    }

                    mExplicitSelection = value;
                    if (ExplicitSelectionChanged != null)
                    {
                        ExplicitSelectionChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public bool PropagateSelectionInHierarchies
        {
            get { return mPropagateSelectionInHierarchies; }
            set { mPropagateSelectionInHierarchies = value; }
        }

        /// <summary>
        /// True when the component list has no components; AddComponentListEntries uses it to set
        /// EmptySelection.
        /// </summary>
        public bool ComponentListEmpty
        {
            get { return mComponentList.getComponents().isEmpty(); }
        }

        public bool ShowParentInfo
        {
            get { return mShowParentInfo; }
            set { mShowParentInfo = value; }
        }

        /// <summary>
        /// Upper bound for member lists: the flat fetch requests one more than this to detect
        /// overflow, and the level walk stops once this many members are collected.
        /// </summary>
        public int FetchMemberLimit { get; set; }

        /// <summary>
        /// True while TextKeyDisplayMode reports ExtendedMode instead of the characteristic's
        /// member access mode; only the TextKeyDisplayMode setter changes both.
        /// </summary>
        public bool ExtendedModeUsed
        {
            get; 
            private set; 
        }

        public CrSelectorTextKeyDisplayMode ExtendedMode
        {
            get; 
            private set; 
        }

        /// <summary>
        /// When set, leaving Search display mode restores the check states stored before the
        /// search, and the flag is cleared at that point.
        /// </summary>
        public bool UseOnlySearchResultsForSelection
        {
            get;
            set;
        }

        public void SelectAllMembers()
        {
            SelectOrDeselectAllMembers(true);
        }

        public void DeselectAllMembers()
        {
            SelectOrDeselectAllMembers(false);
        }

        public string Name
        {
            get { return mCharacteristic.Characteristic.getName(); }
        }

        public string Caption
        {
            get { return mCharacteristic.Characteristic.getText(); }
        }

        /// <summary>
        /// Builds the caption of the characteristic from its name and text. For name N and text T
        /// the modes give N, T, "N T" and "T N"; any other mode returns an empty string.
        /// </summary>
        public string GetDisplayText(CrSelectorTextKeyDisplayMode iTextKeyDispalyMode)
        {
            string retValue = string.Empty;
            switch (iTextKeyDispalyMode)
            {
                case CrSelectorTextKeyDisplayMode.Key:
                    retValue = Name;
                    break;
                case CrSelectorTextKeyDisplayMode.Text:
                    retValue = Caption;
                    break;
                case CrSelectorTextKeyDisplayMode.KeyAndText:
                    retValue = Name + " " + Caption;
                    break;
                case CrSelectorTextKeyDisplayMode.TextAndKey:
                    retValue = Caption + " " + Name;
                    break;
            }

            return retValue;
        }

        public string GetDisplayText()
        {
            var retValue = GetDisplayText(TextKeyDisplayMode);

            return retValue;
        }

        /// <summary>
        /// Builds both attribute lists on first call and caches them; later calls return the cached
        /// lists. Attribute events are off while building, so index and visibility changes made
        /// during creation do not reach the handlers.
        /// </summary>
        public IList<CrSelectorAttribute> GetAttributes(bool iSorted)
        {
            mAttributeEventsEnabled = false;
            if (mMemberAccessAttributes == null)
            {
                mMemberAccessAttributes = GetAttributesListsForPresentation(PresentationType.MEMBER_ACCESS, out mMemberAccessAttributesSorted);
            }
            IList<CrSelectorAttribute> retValue;
            if (iSorted)
            {
                retValue = mMemberAccessAttributesSorted;
            }
            else
            {
                retValue = mMemberAccessAttributes;
            }

            mAttributeEventsEnabled = true;
            return retValue;
        }

        /// <summary>
        /// Rewrites the backend list of member access attributes to contain the visible attributes
        /// in the order of the cached unsorted list. GetAttributes must have run first, because it
        /// creates that list.
        /// </summary>
        public void UpdateMemberAccessAttributes()
        {
            List mAccessAttributes = ((IAttributeContainer)mCharacteristic.Characteristic).getMemberAccessAttributes();
            mAccessAttributes.clear();
            foreach (CrSelectorAttribute attribute in mMemberAccessAttributes)
            {
                if (attribute.Visible)
                {
                    mAccessAttributes.add(attribute.Attribute.Attribute);
                }
            }
        }
          
        /// <summary>
        /// Safe to call before the characteristic is known: a null wrapper or null backend
        /// characteristic counts as no hierarchy.
        /// </summary>
        public bool IsHierarchyAssigned()
        {
            var hasHierarchy = false;
            if(mCharacteristic != null && mCharacteristic.Characteristic != null)
            {
                if (mCharacteristic.Characteristic.isHierarchyAssigned())
                {
                    hasHierarchy = true;
                }
            }
            return hasHierarchy;
        }

        /// <summary>
        /// True only when a hierarchy is assigned and that hierarchy is active; an assigned but
        /// inactive hierarchy returns false.
        /// </summary>
        public bool IsHierarchicalViewActive()
        {
            if (mCharacteristic.Characteristic.isHierarchyAssigned() && mCharacteristic.Characteristic.getHierarchy().isActive())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the member access mode whose name equals iAccessMode, comparing
        /// case-sensitively; returns false if the accessor, the name or the list of modes is null,
        /// or no mode matches.
        /// </summary>
        private bool SetMemberAccessMode(IInfoObjectMemberAccessor iMemberAccessor, string iAccessMode)
        {
            if (iMemberAccessor == null)
            {
                return false;
            }
            if (iAccessMode == null)
            {
                return false;
            }

            IUnmodifiableList memberAccessModes = iMemberAccessor.getMemberAccessModes();
            if (memberAccessModes == null)
            {
                return false;
            }

            Iterator memberAccess = memberAccessModes.iterator();
            while (memberAccess.hasNext())
            {
                IMemberAccessMode ma = memberAccess.next() as IMemberAccessMode;
                if (iAccessMode.Equals(ma.getName()))
                {
                    iMemberAccessor.setMemberAccessMode(ma);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True as soon as one component is not a single member, for example a range or interval;
        /// an empty list gives false.
        /// </summary>
        private bool ComponentListContainsNonSingleMemberComponents()
        {
            bool containsNonSingleMemberComponents = false;
            Iterator iterator = mComponentList.getComponents().iterator();
            while (iterator.hasNext())
            {
                IComponent component = iterator.next() as IComponent;
                if (component != null && (component.getType()) != Selection.ComponentType.SINGLE_MEMBER)
                {
                    containsNonSingleMemberComponents = true;
                    break;
                }
            }

            return containsNonSingleMemberComponents;
        }

        /// <summary>
        /// Converts a backend range into a selector range with the same operator and sign. Each
        /// bound becomes a literal operand or a new selector member, a null bound stays null, and
        /// the result is added to the ranges of the current mode. Returns false for components that
        /// are not ranges and for duplicates.
        /// </summary>
        private bool AddRangeToRanges(IComponent component)
        {
            //Type range
            IRange range = component as IRange;
            if (range == null)
            {
                return false;
            }

            // The operator and the include/exclude sign are combined into one selector operator,
            // so an excluding range keeps its sign after conversion.
            CrRangeOperator crOperator = new CrRangeOperator(range.getOperator(), range.getSign());

            //Operand 1
            ICharacteristicMember lowOperand = (ICharacteristicMember) range.getLow();
            object operand1 = GetRangeOperandValue(lowOperand);


            // Operand 2
            ICharacteristicMember highOperand = (ICharacteristicMember) range.getHigh();
            object operand2 = GetRangeOperandValue(highOperand);

            CrSelectorRange newRange = new CrSelectorRange(this, crOperator, operand1, operand2);
            return AddRange(newRange);
        }

        /// <summary>
        /// Turns a range bound into an operand: literal members become literal operands, keeping
        /// their presentation when it has a non-empty name, and other members become new selector
        /// members that are not stored in Members.
        /// </summary>
        private object GetRangeOperandValue(IInfoObjectMember bicsMember)
        {
            if (bicsMember == null)
            {
                return null;
            }

            ILiteralMember lm = bicsMember as ILiteralMember;
            object retValue;
            if (lm != null)
            {
                //Create literal member
                CrSelectorLiteralMember literalMember;
                if (string.IsNullOrEmpty(lm.getPresentation()?.getName()))
                {
                    literalMember = new CrSelectorLiteralMember(bicsMember.getName(), this);
                }
                else
                {
                    literalMember = new CrSelectorLiteralMember(bicsMember.getName(), this,
                        CrPresentation.Create(lm.getPresentation().getName()));
                }

                retValue = literalMember;
            }
            else
            {
                var crMember = new CrCharacteristicMember()
                {
                    BicsObject = bicsMember,
                    CrCharacteristic = mCharacteristic
                };

                retValue = CreateSelectorMember(crMember);
            }

            return retValue;
        }

        /// <summary>
        /// Intervals always map to the Between operator with both bounds converted like range
        /// operands; duplicates and non-interval components give false.
        /// </summary>
        private bool AddIntervalToRanges(IComponent component)
        {
            //Type interval
            IInterval interval = component as IInterval;
            if (interval == null)
            {
                return false;
            }

            CrRangeOperator crOperator = CrRangeOperatorConstants.Between;

            //Operand 1
            ICharacteristicMember lowOperand = (ICharacteristicMember) interval.getLow();
            object operand1 = GetRangeOperandValue(lowOperand);


            // Operand 2
            ICharacteristicMember highOperand = (ICharacteristicMember) interval.getHigh();
            object operand2 = GetRangeOperandValue(highOperand);

            CrSelectorRange newRange = new CrSelectorRange(this, crOperator, operand1, operand2);
            return AddRange(newRange);
        }

        /// <summary>
        /// A single member becomes an Equal range with no second operand. If reading the member
        /// fails, the error is passed to the session messenger and false keeps the component in the
        /// list.
        /// </summary>
        private bool AddSingleMemberToRanges(IComponent component)
        {
            //Single! member 
            ISingleMember singleMember = component as ISingleMember;
            if (singleMember == null)
            {
                return false;
            }

            CrRangeOperator crOperator = CrRangeOperatorConstants.Equal;

            //Operand 1
            try
            {
                IInfoObjectMember lowOperand = singleMember.get();
                object operand1 = GetRangeOperandValue(lowOperand);
                CrSelectorRange newRange = new CrSelectorRange(this, crOperator, operand1, null);
                return AddRange(newRange);
            }
            catch (Exception ex)
            {
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
                return false;
            }
        }

        /// <summary>
        /// Forces propagation on while setting all check states, so checking or unchecking reaches
        /// every node, then restores the previous setting. The component list is emptied afterwards
        /// in both cases.
        /// </summary>
        private void SelectOrDeselectAllMembers(bool select)
        {
            bool oldPropagate = mPropagateSelectionInHierarchies;
            mPropagateSelectionInHierarchies = true;
            SetSelectionForAllMembersTo(select);
            mPropagateSelectionInHierarchies = oldPropagate;
            // remove the entries inside the selection (=componentlist)
            mUserDeselectedAll = !select;
            // Component list must be altered after ComponentListIncluding.Checked propagation call in order to give
            // single member selectors a chance to run their code to update the component list.
            ((IModifiableList)mComponentList).clear();
        }


        private void SetSelectionForAllMembersTo(bool iAreSelected)
        {
            if (iAreSelected)
            {
                SetSelectionForAllMembersTo(CrSelectorCheckState.Checked);
            }
            else
            {
                SetSelectionForAllMembersTo(CrSelectorCheckState.UnChecked);
            }
        }

        public virtual void UpdateCheckStatesOfAncestorNodes(ICrSelectorMember selectorMember)
        {
        }

        public virtual void UpdateCheckStatesOfAncestorNodes(List<ICrSelectorMember> selectorMembersList)
        {
        }

        /// <summary>
        /// Sets the check state on the list of the current display mode and, unless searching, on
        /// every cached member. In a non-legacy hierarchy search the ancestors of the shown members
        /// are updated. For single value selection a deselect also unchecks the full hierarchy or
        /// flat list, which may differ from the displayed list.
        /// </summary>
        private void SetSelectionForAllMembersTo(CrSelectorCheckState iCheckState)
        {
            // GetMemberList() may fetch members from the backend first if the list for the current
            // mode has not been built yet.
            foreach (ICrSelectorMember member in GetMemberList())
            {
                member.CheckState = iCheckState;
            }

            // During a search only the hits are changed, so members outside the search keep their
            // state.
            if (MemberDisplayMode != CrSelectorMemberDisplayMode.Search)
            {
                foreach (var selMember in Members)
                {
                    selMember.Value.CheckState = iCheckState;
                }
            }

            // special handling for searched members
            if (!CrSelectorModelFactory.UseLegacyMode(mCharacteristic) && MemberDisplayMode == CrSelectorMemberDisplayMode.Search && Characteristic.Characteristic.getHierarchy() != null)
            {
                UpdateCheckStatesOfAncestorNodes(GetMemberList());
            }
            if (mSingleValueSelection && iCheckState == CrSelectorCheckState.UnChecked)
            {
                if (IsHierarchyAssigned())
                {
                    if (mHierMembers != null)
                    {
                        foreach (ICrSelectorMember member in mHierMembers)
                        {
                            member.CheckState = CrSelectorCheckState.UnChecked;
                        }
                    }
                }
                else
                {
                    if (mFlatMembers != null)
                    {
                        foreach (ICrSelectorMember member in mFlatMembers)
                        {
                            member.CheckState = CrSelectorCheckState.UnChecked;
                        }
                    }
                }
            }

        }

        public override string ToString()
        {
            return GetDisplayText();
        }

        /// <summary>
        /// Returns the attributes that have member access presentations, in creation order, and
        /// through the out parameter the same attributes ordered by Index. Attributes without
        /// presentations are made invisible and left out of both lists.
        /// </summary>
        private IList<CrSelectorAttribute> GetAttributesListsForPresentation(PresentationType iPresentationType,
            out IList<CrSelectorAttribute> iSortedAttributesList)
        {
            // If result set and member access presentation types are bound for attributes, the
            // result set binding is removed so only member access presentations apply.
            if (mCharacteristic.Characteristic
                .areAttributePresentationTypesBound(PresentationType.RESULT_SET, PresentationType.MEMBER_ACCESS))
            {
                // unbind result set presentation if member access presentation is used
                // this is necessary for new filtering framework since MassDataSelection
                // uses only member access presentations but measures AttributePresentationType.RESULTSET of attributes
                mCharacteristic.Characteristic.bindAttributePresentationType(PresentationType.RESULT_SET, null);
            }

            IList<CrSelectorAttribute> attributes = CreateAttributesForPresentation(iPresentationType);

            // store number of all available attributes
            int sizeAfterCreation = attributes.Count;

            // remove attributes with no valid presentations
            attributes = RemoveAttributesWithNoPresentations(attributes);

            // The sorted array is sized by the number of attributes before filtering, so removed
            // attributes leave empty slots; for three attributes with Index 2, 0 and 1 the array
            // is filled as positions 0, 1 and 2.
            CrSelectorAttribute[] tmpSortedAttributes = new CrSelectorAttribute[sizeAfterCreation];

            foreach (CrSelectorAttribute attribute in attributes)
            {
                tmpSortedAttributes[attribute.Index] = attribute;
            }

            // When nothing was removed there are no empty slots and the array is copied as is;
            // otherwise the null slots are skipped, keeping the order of the remaining attributes.
            if (sizeAfterCreation == attributes.Count)
            {
                iSortedAttributesList = new List<CrSelectorAttribute>(tmpSortedAttributes);
            }
            else
            {
                iSortedAttributesList = new List<CrSelectorAttribute>();

                for (int j = 0; j < tmpSortedAttributes.Length; j++)
                {
                    if (tmpSortedAttributes[j] != null)
                    {
                        iSortedAttributesList.Add(tmpSortedAttributes[j]);
                    }
                }

            }

            return attributes;
        }

        /// <summary>
        /// Keeps attributes whose backend attribute has at least one member access presentation;
        /// the others are set invisible, which with events turned off during GetAttributes triggers
        /// no handler work.
        /// </summary>
        private static IList<CrSelectorAttribute> RemoveAttributesWithNoPresentations(IList<CrSelectorAttribute> iAttributes)
        {
            IList<CrSelectorAttribute> newAttributes = new List<CrSelectorAttribute>();
            for (int i = 0; i < iAttributes.Count; i++)
            {
                if (iAttributes[i].Attribute.Attribute.getMemberAccessPresentations().size() > 0)
                {
                    newAttributes.Add(iAttributes[i]);
                }
                else
                {
                    iAttributes[i].Visible = false;
                }
            }

            return newAttributes;
        }

        /// <summary>
        /// Wraps every backend attribute into a selector attribute whose Index is its original
        /// member access position and whose visibility says whether the characteristic shows it for
        /// the presentation type. Attributes without a position get indexes after the highest one:
        /// with positions 1, -1 and 0, the second gets 2.
        /// </summary>
        private IList<CrSelectorAttribute> CreateAttributesForPresentation(PresentationType iPresentationType)
        {
            List<CrSelectorAttribute> newAttributes = new List<CrSelectorAttribute>();
            IUnmodifiableList attributes = mCharacteristic.Characteristic.getAttributes();
            List visibleAttributes = mCharacteristic.Characteristic.getAttributesForPresentationType(iPresentationType);
            Iterator iterator = attributes.iterator();
            while (iterator.hasNext())
            {
                var attribute = (iterator.next() as IAttribute);
                if (attribute != null)
                {
                    var cqAttribute = new CrQvAttribute();
                    cqAttribute.BicsObject = attribute;

                    CrSelectorAttribute sAttribute = new CrSelectorAttribute(this);
                    sAttribute.Attribute = cqAttribute;
                    sAttribute.Index = attribute.getOriginalMemberAccessPosition();
                    sAttribute.Visible = visibleAttributes.indexOf(attribute) >= 0;
                    newAttributes.Add(sAttribute);
                    
                    // add event handlers to attribute
                    sAttribute.IndexChanged += OnAttributeIndexChanged;
                    // Handlers are attached before the missing indexes are assigned below; they
                    // return early because GetAttributes turns attribute events off while
                    // building.
                    sAttribute.VisibleChanged += OnAttribute_VisibleChanged;
                }
            }
            int lastIndex = -1;
            foreach (CrSelectorAttribute sAttribute in newAttributes)
            {
                if (sAttribute.Index > lastIndex)
                {
                    lastIndex = sAttribute.Index;
                }
            }

            // Missing positions are filled in list order, each one past the last index given so
            // far.
            foreach (CrSelectorAttribute newAttribute in newAttributes)
            {
                if (newAttribute.Index < 0)
                {
                    lastIndex++;
                    newAttribute.Index = lastIndex;
                }
            }

            return newAttributes;
        }

        /// <summary>
        /// Keeps the backend list of member access attributes in step with the attribute's
        /// visibility and raises AttributeVisibleChanged. Making a hidden attribute visible also
        /// drops the cached flat list so it is fetched again.
        /// </summary>
        private void OnAttribute_VisibleChanged(CrSelectorAttribute eAttribute, bool eOldVisibile)
        {
            if (mAttributeEventsEnabled)
            {                
                if (eOldVisibile == false)
                {
                    Invalidate();                        
                }

                var restrictedModifiableList = mCharacteristic.Characteristic.getMemberAccessAttributes();
                if (restrictedModifiableList != null)
                {
                    var bicsAttribute = eAttribute.Attribute.Attribute;
                    if (eAttribute.Visible)
                    {
                        restrictedModifiableList.add(bicsAttribute);
                    }
                    else
                    {
                        restrictedModifiableList.remove(bicsAttribute);
                    }
                }
                if (AttributeVisibleChanged != null)
                {
                    AttributeVisibleChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Moves the attribute within the cached unsorted list when its Index changes. The handler
        /// detaches itself while working so setting Index back on an error does not re-enter it. An
        /// index below 0 or above the list size is undone and reported as
        /// ArgumentOutOfRangeException; an index equal to the size appends.
        /// </summary>
        private void OnAttributeIndexChanged(CrSelectorAttribute eAttribute, int eOldIndex)
        {
            if (!mAttributeEventsEnabled)
            {
                return;
            }

            eAttribute.IndexChanged -= OnAttributeIndexChanged;
            if (eAttribute.Index == eOldIndex)
            {
                return;
            }

            if (eAttribute.Index < 0 || eAttribute.Index > mMemberAccessAttributes.Count)
            {
                int temp = eAttribute.Index;
                eAttribute.Index = eOldIndex;
                throw new ArgumentOutOfRangeException("Index " + temp + " for attribute " + eAttribute + " is out of range.");
            }

            // Add at new position
            mMemberAccessAttributes.Insert(eAttribute.Index, eAttribute);

            // Remove at old position.
            if (eAttribute.Index > eOldIndex)
            {
                // Moving to a higher index inserts first, so the old entry is still at eOldIndex:
                // with [A,B,C] and A moved from 0 to 3, insert gives [A,B,C,A] and removing at 0
                // gives [B,C,A].
                mMemberAccessAttributes.RemoveAt(eOldIndex);
            }
            else if (eAttribute.Index < eOldIndex)
            {
                // Moving to a lower index shifts the old entry one place right: with C moved from
                // 2 to 0, insert gives [C,A,B,C] and removing at 3 gives [C,A,B].
                mMemberAccessAttributes.RemoveAt(eOldIndex + 1);
            }

            eAttribute.IndexChanged += OnAttributeIndexChanged;
        }
        /// <summary>
        /// The hierarchy list is checked first if it exists, else the flat list; an existing but
        /// empty list counts as all selected, and with neither list built the result is false.
        /// </summary>
        protected bool AreAllNodesSelected()
        {            
            if (mHierMembers != null)
            {
                if (mHierMembers.Where(x => x.CheckState == CrSelectorCheckState.Checked).Count() == mHierMembers.Count)
                {
                    return true;
                }
                return false;
            }
            if (mFlatMembers != null)
            {
                if (mFlatMembers.Where(x => x.CheckState == CrSelectorCheckState.Checked).Count() == mFlatMembers.Count)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Returns one of two fixed node type names depending on whether the hierarchy is
        /// transient; GetMember uses it to build the node key when no node type is given.
        /// </summary>
        private string GetNodeTypeForTextNodes(IHierarchy iHierarchy)
        {
            if (iHierarchy.isTransient() == false)
            {
                return "0HIER_NODE";
            }
            else
            {
                return "1HIER_NODE_SIMPLE";
            }
        }

        /// <summary>
        /// Adds the member to Members without checking for an existing entry, so a duplicate key
        /// makes Dictionary.Add throw; callers that may see a member twice use
        /// GetOrCreateCachedMember or CreateOrUpdateCachedMember.
        /// </summary>
        public ICrSelectorMember CreateCachedMember(ICharacteristicMember iCharacteristicMember,
            bool iInitializeInternalCheckState)
        {
            ICrSelectorMember member = CreateSelectorMember(iCharacteristicMember);
            Members.Add(iCharacteristicMember, member);

            if (iInitializeInternalCheckState)
            {
                member.InitializeInternalCheckState();
            }

            return member;
        }

        /// <summary>
        /// Returns the cached selector member for the backend member, creating it only when none
        /// exists; iInitializeInternalCheckState only matters for a new member.
        /// </summary>
        public ICrSelectorMember GetOrCreateCachedMember(ICharacteristicMember iCharacteristicMember,
            bool iInitializeInternalCheckState)
        {
            ICrSelectorMember member = GetCachedMember(iCharacteristicMember);

            if (member == null)
            {
                member = CreateCachedMember(iCharacteristicMember, iInitializeInternalCheckState);
            }

            return member;
        }

        /// <summary>
        /// Like GetOrCreateCachedMember, but an existing member also gets a new member wrapper
        /// around the given backend object. memberWasCreated tells the caller whether the check
        /// state was initialized here.
        /// </summary>
        public ICrSelectorMember CreateOrUpdateCachedMember(ICharacteristicMember characteristicMember,
            bool initializeInternalCheckState, out bool memberWasCreated)
        {
            memberWasCreated = false;
            ICrSelectorMember member = GetCachedMember(characteristicMember);

            if (member == null)
            {
                member = CreateCachedMember(characteristicMember, initializeInternalCheckState);
                memberWasCreated = true;
            }

            CrCharacteristicMember crMember = new CrCharacteristicMember
            {
                BicsObject = characteristicMember,
                CrCharacteristic = mCharacteristic
            };

            member.Member = crMember;
            return member;
        }

        public ICrSelectorMember CreateOrUpdateCachedMember(ICharacteristicMember characteristicMember,
            bool initializeInternalCheckState)
        {
            bool memberWasCreated;
            return CreateOrUpdateCachedMember(characteristicMember, initializeInternalCheckState, out memberWasCreated);
        }

        /// <summary>
        /// Lookup by backend member using the dictionary's key comparison; returns null when
        /// absent.
        /// </summary>
        protected ICrSelectorMember GetCachedMember(ICharacteristicMember iCharacteristicMember)
        {
            ICrSelectorMember retValue = null;
            Members.TryGetValue(iCharacteristicMember, out retValue);
            return retValue;
        }

        /// <summary>
        /// Dispatches to the list builder for the display mode. Node building is suppressed while
        /// the list is built and re-enabled in the finally block even if fetching throws. Range
        /// uses the flat list, and modes without a case, such as Range2, return null.
        /// </summary>
        private List<ICrSelectorMember> GetMemberList(CrSelectorMemberDisplayMode iMemberDislayMode, int iLevel)
        {
            try
            {
                mSkipBuildNodes = true;
                List<ICrSelectorMember> memberList = null;

                // Marks the sorting as used for fetched members before any list is built.
                if (Sorting != null)
                {
                    Sorting.FetchedMembers = true;
                }

                switch (iMemberDislayMode)
                {
                    case CrSelectorMemberDisplayMode.FlatList:
                    case CrSelectorMemberDisplayMode.Date:
                    {
                        memberList = GetMemberListFlat();
                        break;
                    }
                    case CrSelectorMemberDisplayMode.Range:
                    {
                       memberList = GetMemberListFlat();
                       break;
                    }
                    case CrSelectorMemberDisplayMode.Hierarchical:
                    {
                        memberList = GetMemberListHier();
                        break;
                    }
                    case CrSelectorMemberDisplayMode.SingleLevel:
                    {
                        memberList = GetMemberListLevel(iLevel);
                        break;
                    }
                    case CrSelectorMemberDisplayMode.Search:
                    {
                        // SearchArguments creates an instance on demand, so this branch is taken
                        // and the flat list is not reached here.
                        if (SearchArguments != null)
                        {
                            memberList = GetMemberList(SearchArguments, false);
                        }
                        else
                        {
                            memberList = GetMemberListFlat();
                        }

                        break;
                    }
                }

                return memberList;
            }
            finally
            {
                // Resets to false, not to an earlier value, so nested calls end with node building
                // enabled.
                mSkipBuildNodes = false;
            }
        }

        /// <summary>
        /// Fetches the flat member list when none is cached or the sorting needs a backend re-sort,
        /// wraps each member as a cached selector member, and adds cached members selected in the
        /// component list. Whatever was built, the list returned is refilled from all values in
        /// Members.
        /// </summary>
        protected List<ICrSelectorMember> GetMemberListFlat()
        {
            if (mFlatMembers == null || (Sorting != null && Sorting.ResortByBackendRequired()))
            {
                mFlatMembers = new List<ICrSelectorMember>();

                if (Sorting != null)
                    Sorting.GetMembersSortingFromBackend();

                List members;
                // With the limit ignored every member is fetched; the overflow flag is still set
                // when there are more than FetchMemberLimit, but none are dropped.
                if (mIgnoreFetchMemberLimit)
                {
                    members = mCharacteristic.Characteristic.getMembers(SpaceRestriction, (IComponent) null);
                    if (members.size() > FetchMemberLimit)
                    {
                        mExceedsFetchMemberLimitInitialValue = true;
                        ExceedsFetchMemberLimit = true;
                    }
                }
                else
                {
                    // One more member than the limit is requested to detect overflow: with a limit
                    // of 500, getting 501 sets the flag and removes the last, leaving 500.
                    members = mCharacteristic.Characteristic.getMembers(SpaceRestriction, (IComponent) null, FetchMemberLimit + 1);
                    if (members.size() > FetchMemberLimit)
                    {
                        mExceedsFetchMemberLimitInitialValue = true;
                        ExceedsFetchMemberLimit = true;
                        members.remove(members.size() - 1);
                    }
                }

                Iterator iterator = members.iterator();

                while (iterator.hasNext())
                {
                    if (iterator.next() is ICharacteristicMember lBicsMember)
                    {
                        var characteristicMember = new CrCharacteristicMember
                        {
                            BicsObject = lBicsMember,
                            CrCharacteristic = mCharacteristic
                        };
                        var selMember = CreateOrUpdateCachedMember(characteristicMember.CharacteristicMember, true);
                        mFlatMembers.Add(selMember);
                    }
                }

                Iterator components = mComponentList.getComponents().iterator();

                while (components.hasNext())
                {
                    if (components.next() is IComponent component)
                    {
                        IComponent crComponent = component;
                        // Only single-member components are considered, and only members that were
                        // already cached get added; unknown members in the selection are not
                        // created here.
                        if (crComponent.isSingleMemberSelection())
                        {
                            if (crComponent.getSingleMember() is ICharacteristicMember lBicsMember)
                            {
                                CrCharacteristicMember characteristicMember = new CrCharacteristicMember();
                                characteristicMember.BicsObject = lBicsMember;
                                characteristicMember.CrCharacteristic = mCharacteristic;
                                ICrSelectorMember cachedMember = GetCachedMember(characteristicMember.CharacteristicMember);
                                if (cachedMember != null)
                                {
                                    mFlatMembers.Add(cachedMember);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reusing the cached list restores the overflow flag from the last fetch, since
                // the hierarchy or level builders may have changed it meanwhile.
                ExceedsFetchMemberLimit = mExceedsFetchMemberLimitInitialValue;
            }


            // The list is refilled from the Members dictionary, so members cached by searches or
            // lookups also appear, in the dictionary's order.
            mFlatMembers.Clear();
            foreach (var memberItem in Members.Values)
            {
                mFlatMembers.Add(memberItem);
            }

            return mFlatMembers;
        }
        
        /// <summary>
        /// Drops the cached flat list so the next GetMemberListFlat fetches it again.
        /// </summary>
        private void Invalidate()
        {
            mFlatMembers = null;
        }




        /// <summary>
        /// Builds the list of hierarchy root nodes once, as cached selector members with
        /// initialized check states. Unless the limit is ignored, the overflow flag is recomputed
        /// on every call: with a limit of 3 and 3 roots it is set.
        /// </summary>
        protected List<ICrSelectorMember> GetMemberListHier()
        {
           
            if (mHierMembers == null)
            {
                mHierMembers = new List<ICrSelectorMember>();

                IHierarchy hierarchy = mCharacteristic.Characteristic.getHierarchy();

                // Root nodes come from the cache for the current mode, or from the hierarchy if
                // the cache was dropped.
                Iterator rootNodes = GetHierarchyRootNodes(hierarchy).iterator();
                while (rootNodes.hasNext())
                {
                    if (rootNodes.next() is ICharacteristicMember rootNode)
                    {
                        CrCharacteristicMember crCharacteristicMember = new CrCharacteristicMember();
                        crCharacteristicMember.BicsObject = rootNode;
                        crCharacteristicMember.CrCharacteristic = mCharacteristic;

                        var selMember = CreateOrUpdateCachedMember(crCharacteristicMember.CharacteristicMember, true);
                        mHierMembers.Add(selMember);
                    }
                }
                
            }

            if (!mIgnoreFetchMemberLimit)
            {
                ExceedsFetchMemberLimit = mHierMembers.Count >= FetchMemberLimit;
            }

            return mHierMembers;
        }

        /// <summary>
        /// Builds the list of nodes at one level, collected depth first from every root, and stores
        /// it in mFlatMembers. The root list is fetched first if needed. The list is reused until
        /// mFlatMembers is dropped, for example by setting HierarchyLevel.
        /// </summary>
        private List<ICrSelectorMember> GetMemberListLevel(int iLevel)
        {
            if (mFlatMembers == null)
            {
                mFlatMembers = new List<ICrSelectorMember>();
                if (mHierMembers == null)
                {
                    GetMemberListHier();
                }

                foreach (ICrSelectorMember member in mHierMembers)
                {
                    ReadMembersForLevel(iLevel, member, 0, mFlatMembers);
                }

                // Uses greater-or-equal, so reaching the limit exactly counts as exceeding it,
                // matching the walk that stops at the limit.
                if (!mIgnoreFetchMemberLimit)
                {
                    ExceedsFetchMemberLimit = mFlatMembers.Count >= FetchMemberLimit;
                }

                return mFlatMembers;
            }

            return mFlatMembers;
        }

        /// <summary>
        /// Walks the subtree depth first, adding iNode when it is at the target level, or, for a
        /// target of -1, when it has no children. For target 1, each root at level 0 is expanded
        /// and its children at level 1 are added. The walk stops as soon as the list holds
        /// FetchMemberLimit entries.
        /// </summary>
        private void ReadMembersForLevel(int iTargetLevel, ICrSelectorMember iNode, int iCurrentLevel,
            List<ICrSelectorMember> cTargetList)
        {
            if (cTargetList.Count >= FetchMemberLimit)
            {
                return;
            }

            if (iTargetLevel == iCurrentLevel)
            {
                cTargetList.Add(iNode);
            }
            else
            {
                // Target level -1 collects leaves: nodes without children are added, and inner
                // nodes are expanded further.
                if (iTargetLevel == -1 && iNode.HasChildren() == false)
                {
                    cTargetList.Add(iNode);
                    if (cTargetList.Count == FetchMemberLimit)
                    {
                        CoLogger.Write("Show Leaves: Reached fetch member limit", CoLogger.Severity.Verbose, null);

                        return;
                    }
                }
                else
                {
                    CoLogger.Write("Show Leaves: Read children of subnode " + iNode.Name, CoLogger.Severity.Verbose, null);

                    // GetMemberList on the node loads its children, which can reach the backend
                    // for nodes not expanded yet.
                    foreach (ICrSelectorMember member in iNode.GetMemberList())
                    {
                        if (cTargetList.Count >= FetchMemberLimit)
                        {
                            return;
                        }

                        ReadMembersForLevel(iTargetLevel, member, iCurrentLevel + 1, cTargetList);
                    }
                }
            }
        }

        /// <summary>
        /// A pattern counts as exact when it is wrapped in double quotes and longer than one
        /// character; two quotes alone give an empty pattern after stripping.
        /// </summary>
        private bool IsExactMatch(string iPattern)
        {
            return iPattern.Length > 1 && iPattern.StartsWith("\"") && iPattern.EndsWith("\"");
        }

        /// <summary>
        /// Hook for derived selectors to set the parent's check state for a newly created search
        /// hit; used only in legacy mode.
        /// </summary>
        protected virtual void UpdateParentCheckstate(ICharacteristicMember lBicsMember, ICrSelectorMember lSelMember)
        {
        }

        /// <summary>
        /// Ranks search hits and appends them to mCachedSearch in nine tiers. Each backend member
        /// is handled once, wrapped as a cached selector member, and its value is read in the
        /// postprocessing presentation, from the attribute member for attribute searches, then
        /// lowercased. With AND logic a member is dropped unless every search term matches; the
        /// tier is then chosen by comparing the value with the pattern.
        /// </summary>
        private void ProcessSearchResults(List iMembersToFilter, IInfoObject iSearchBaseInfoObject, CrSearchArguments iSearchArgs, Presentation postProcessingPresentation, 
            bool iUseAnd)
        {

            List<ICrSelectorMember> mRanking1List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking2List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking3List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking4List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking5List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking6List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking7List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking8List = new List<ICrSelectorMember>();
            List<ICrSelectorMember> mRanking9List = new List<ICrSelectorMember>();
            // Members already handled are remembered here so a member listed twice is ranked only
            // once; the check scans this list.
            List<ICharacteristicMember> sortingBlacklist = new List<ICharacteristicMember>();

            string pattern = iSearchArgs.SearchString;

            if (iMembersToFilter != null)
            {
                Iterator iterator = iMembersToFilter.iterator();

                while (iterator.hasNext())
                {
                    ICharacteristicMember lBicsMember = (ICharacteristicMember) iterator.next();

                    // The cast assumes every entry of the backend list is a characteristic member.
                    if (sortingBlacklist.Contains(lBicsMember))
                    {
                        CoLogger.Write("Filter Search - Skipped duplicate selector member " + lBicsMember.getName(), CoLogger.Severity.Verbose, null);
                        continue;
                    }
                    else
                    {
                        sortingBlacklist.Add(lBicsMember);
                    }

                    var characteristicMember = new CrCharacteristicMember
                    {
                        BicsObject = lBicsMember,
                        CrCharacteristic = mCharacteristic
                    };

                    // Check states are not initialized by the call itself; for new members the
                    // lines below initialize them only outside single value selection.
                    ICrSelectorMember lSelMember = CreateOrUpdateCachedMember(characteristicMember.CharacteristicMember, false, out bool memberWasCreated );
                    if (memberWasCreated)
                    {
                        if (CrSelectorModelFactory.UseLegacyMode(mCharacteristic))
                        {
                            UpdateParentCheckstate(lBicsMember, lSelMember);
                        }

                        // CreateOrUpdateCachedMember has already stored new members in Members, so
                        // this branch only adds the member if the dictionary was replaced
                        // meanwhile.
                        if (!Members.ContainsKey(characteristicMember.CharacteristicMember))
                        {
                            Members.Add(characteristicMember.CharacteristicMember, lSelMember);
                        }

                        if (!SingleValueSelection)
                        {
                            lSelMember.InitializeInternalCheckState();
                        }
                    }

                    
                    string sortingValue;
                    if (iSearchArgs.SearchIn == SearchProperty.Attribute && iSearchBaseInfoObject is IAttribute attribute)
                    {
                        sortingValue = ((IInfoObjectMember) lSelMember.Member.CharacteristicMember
                            .getAttributeMember((IAttribute) iSearchBaseInfoObject)).getValue(postProcessingPresentation);
                    }
                    else
                    {
                        sortingValue =
                            ((IInfoObjectMember) lSelMember.Member.CharacteristicMember)
                            .getValue(postProcessingPresentation);
                    }

                    sortingValue = sortingValue.ToLower();
                    bool sortingAnd = true;
                    string sortingPattern;

                    // Each term pattern is escaped and its star turned into ".*" before matching
                    // the value anywhere in it; for "b*x" the value "abcx" matches. With OR logic
                    // no term is tested and every member is ranked.
                    if (iUseAnd)
                    {
                        foreach (CrSelectorSearchTerm term in SearchTerms)
                        {
                            Regex sortRegex = new Regex(Regex.Escape(term.Pattern.ToLower()).Replace("\\*", ".*"),
                                RegexOptions.IgnoreCase);
                            Match sortRegexMatch = sortRegex.Match(sortingValue);

                            sortingAnd = sortingAnd && sortRegexMatch.Success;
                            if (!sortingAnd)
                            {
                                break;
                            }
                        }
                    }
                    
                    // The ranking compares with the whole search string, not with the single terms
                    // used for the AND filter.
                    sortingPattern = pattern;

                     
                        // A member that failed a term under AND logic falls through here and is
                        // not added to any tier.
                        if (sortingAnd)
                        {
                            sortingPattern = sortingPattern.ToLower();

                            //Prepare for exact match patterns
                            if (IsExactMatch(sortingPattern))
                            {
                                //remove quotes
                                sortingPattern = sortingPattern.Substring(1, sortingPattern.Length - 2);
                            }

                            //Rule 1: Exact match of value
                            string[] terms = sortingValue.Split(new[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
                            // For the pattern "red": value "red" goes to tier 1, "red car" to tier
                            // 2, "big red" to tier 3, "big red car" to tier 4, "redcar" to tier 5,
                            // "bigred" to tier 6, "a redcar b" to tier 7, "a bigred b" to tier 8,
                            // and anything else to tier 9.
                            if (sortingValue.Equals(sortingPattern))
                            {
                                mRanking1List.Add(lSelMember);
                                continue;
                            }

                            //Rule 2: Value starts with search pattern followed by a blank or 
                            //a tabulator sign
                            if (terms.Length > 0)
                            {
                                // Terms are the value split at blanks and tabs with empty entries
                                // removed, so the first term is the word before the first gap.
                                if (terms[0].Equals(sortingPattern))
                                {
                                    mRanking2List.Add(lSelMember);
                                    continue;
                                }
                            }

                            //Rule 3: Value ends with search pattern preceded by a blank or
                            //a tabulator sign
                            if (terms.Length > 0)
                            {
                                if (terms[terms.Length - 1].Equals(sortingPattern))
                                {
                                    mRanking3List.Add(lSelMember);
                                    continue;
                                }
                            }

                            //Rule 4: Any term equals the search pattern
                            if (SortHelper1(terms, sortingPattern))
                            {
                                mRanking4List.Add(lSelMember);
                                continue;
                            }

                            //Rule 5: Value starts with search pattern
                            if (sortingValue.StartsWith(sortingPattern))
                            {
                                mRanking5List.Add(lSelMember);
                                continue;
                            }

                            //Rule 6: Value ends with search pattern
                            if (sortingValue.EndsWith(sortingPattern))
                            {
                                mRanking6List.Add(lSelMember);
                                continue;
                            }

                            //Rule 7: any term starts with search patter
                            if (SortHelper2(terms, sortingPattern))
                            {
                                mRanking7List.Add(lSelMember);
                                continue;
                            }

                            //Rule 8: any term ends with search pattern
                            if (SortHelper3(terms, sortingPattern))
                            {
                                mRanking8List.Add(lSelMember);
                                continue;
                            }

                            //Rule 9: search pattern is contained
                            //all other items are matching 
                            mRanking9List.Add(lSelMember);

                            continue;
                        }
                }
            }

            // Tiers are appended in order, so all tier 1 hits come before tier 2 hits, and within
            // a tier the backend order is kept.
            mCachedSearch.AddRange(mRanking1List);
            mCachedSearch.AddRange(mRanking2List);
            mCachedSearch.AddRange(mRanking3List);
            mCachedSearch.AddRange(mRanking4List);
            mCachedSearch.AddRange(mRanking5List);
            mCachedSearch.AddRange(mRanking6List);
            mCachedSearch.AddRange(mRanking7List);
            mCachedSearch.AddRange(mRanking8List);
            mCachedSearch.AddRange(mRanking9List);
        }

        /// <summary>
        /// Splits the search string into search terms and reports whether they combine with AND.
        /// For "\"ab c\" x*y*z OR w": "ab c" becomes an exact term and is cut out first, x*y*z gets
        /// StartsWith "x", EndsWith "z" and Contains ["y"], "OR" switches to OR logic for the whole
        /// search, and "w" is built by StarPatternSearchTermBuilder.
        /// </summary>
        private bool ExtractCrSelectorSearchTerms(string iSearchString)
        {
            bool useAnd = true;
            SearchTerms = new List<CrSelectorSearchTerm>();

            // Matches one double-quoted span, allowing backslash-escaped characters inside it;
            // each match is removed and the search repeated until none is left.
            Regex exactMatchfinder = new Regex("\"[^\"\\\\]*(?:\\\\.[^\"\\\\]*)*\"");
            Match exactMatch = exactMatchfinder.Match(iSearchString);
            while (exactMatch.Length > 0)
            {
                string contains = exactMatch.Value.Substring(1, exactMatch.Value.Length - 2);
                SearchTerms.Add(new CrSelectorSearchTerm(contains, true));
                iSearchString = iSearchString.Remove(exactMatch.Index, exactMatch.Value.Length);
                exactMatch = exactMatchfinder.Match(iSearchString);
            }

            foreach (var st in iSearchString.Split(new []{' '}, StringSplitOptions.RemoveEmptyEntries))
            {
                string usableSt = st;
                // Only the upper-case word OR, compared case-sensitively, switches the logic; it
                // is not added as a term, and one OR anywhere makes the result false.
                if (st.Equals("OR"))
                {
                    useAnd = false;
                }

                else if (usableSt.Contains('*'))
                {
                    var term = new CrSelectorSearchTerm(usableSt, false);
                    // The text before the first star becomes StartsWith and is cut off, leaving
                    // the rest from that star on.
                    if (!usableSt.StartsWith("*"))
                    {
                        term.StartsWith = st.Substring(0, usableSt.IndexOf('*'));
                        usableSt = usableSt.Substring(usableSt.IndexOf('*'));
                    }

                    // The text after the last star becomes EndsWith and is cut off, so the
                    // remaining part starts and ends with a star.
                    if (!usableSt.EndsWith("*"))
                    {
                        int lastStar = usableSt.LastIndexOf('*');
                        term.EndsWith = usableSt.Substring(lastStar + 1);
                        usableSt = usableSt.Substring(0, lastStar + 1);
                    }

                    // The pieces between stars become the Contains parts; for "*y*" that is ["y"],
                    // and for "**" it is empty.
                    term.Contains = usableSt.Split(new[] {'*'}, StringSplitOptions.RemoveEmptyEntries);
                    SearchTerms.Add(term);
                }
                else
                {
                    SearchTerms.Add(StarPatternSearchTermBuilder.BuildSearchTerm(Characteristic, usableSt));
                }
            }

            return useAnd;
        }

        /// <summary>
        /// Partial loading is needed only for multi-value selection with propagation in hierarchies
        /// turned on.
        /// </summary>
        protected bool IsPartiallyLoadingOfHierarchyRequired()
        {
            if (SingleValueSelection)
            {
                return false;
            }

            if (!PropagateSelectionInHierarchies)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The three helpers test each term from the last to the first and stop at the first hit:
        /// equality here, prefix and suffix in the next two. An empty term array gives false.
        /// </summary>
        private bool SortHelper1(string[] iTerms, string iPattern)
        {
            bool found = false;
            for (int i = iTerms.Length; found == false && i-- > 0;)
            {
                found = iTerms[i].Equals(iPattern);
            }

            return found;
        }

        private bool SortHelper2(string[] iTerms, string iPattern)
        {
            bool found = false;
            for (int i = iTerms.Length; found == false && i-- > 0;)
            {
                found = iTerms[i].StartsWith(iPattern);
            }

            return found;
        }

        private bool SortHelper3(string[] iTerms, string iPattern)
        {
            bool found = false;
            for (int i = iTerms.Length; found == false && i-- > 0;)
            {
                found = iTerms[i].EndsWith(iPattern);
            }

            return found;
        }


        /// <summary>
        /// Base implementation does nothing; derived selectors write their check states into the
        /// component list here.
        /// </summary>
        public virtual void UpdateComponentList()
        {
        }
        
        /// <summary>
        /// Adds one backend component to the component list for each range of the current display
        /// mode. The operand kinds are encoded in a bitmask, bit 1 for a literal first operand and
        /// bit 2 for a literal second operand, which picks the CreateBicsRange overload.
        /// </summary>
        protected void UpdateComponentListForRanges()
        {
            foreach (var crRange in GetRangesForMemberDisplayMode())
            {
                // Interval ranges are created with an open upper boundary; other ranges with a
                // closed one.
                bool upperIntervalBoundaryOpen = crRange is CrSelectorInterval;

                CrCharacteristicMember lMember1 = null;
                CrCharacteristicMember lMember2 = null;
                CrSelectorLiteralMember lLiteralMember1 = null;
                CrSelectorLiteralMember lLiteralMember2 = null;

                int bitmask = 0;

                // An operand that is not a selector member is taken as a literal member; for
                // Between with a literal low and a member high the bitmask ends up as 1.
                var operand1 = crRange.Operand1.Value as ICrSelectorMember;
                if (operand1 == null)
                {
                    lLiteralMember1 = crRange.Operand1.Value as CrSelectorLiteralMember;
                    bitmask = 1;
                }
                else
                {
                    lMember1 = operand1.Member;
                }

                // Operators with one operand leave the second member and literal null and keep bit
                // 2 clear, so only cases 0 and 1 occur for them.
                if (!crRange.RangeOperator.HasOneOperand)
                {
                    var operand2 = crRange.Operand2.Value as ICrSelectorMember;
                    if (operand2 == null)
                    {
                        lLiteralMember2 = crRange.Operand2.Value as CrSelectorLiteralMember;
                        bitmask |= 2;
                    }
                    else
                    {
                        lMember2 = operand2.Member;
                    }
                }

                IComponent comp;
                switch (bitmask)
                {
                    case 0:
                        // member then member
                        comp = crRange.RangeOperator.CreateBicsRange(mCharacteristic,
                            lMember1, lMember2, upperIntervalBoundaryOpen);
                        break;
                    case 1:
                        // literal then member
                        comp = crRange.RangeOperator.CreateBicsRange(mCharacteristic,
                            lLiteralMember1.Name, lLiteralMember1.Presentation, lMember2,
                            upperIntervalBoundaryOpen);
                        break;
                    case 2:
                        // member then literal
                        comp = crRange.RangeOperator.CreateBicsRange(mCharacteristic, lMember1,
                            lLiteralMember2.Name, lLiteralMember2.Presentation, upperIntervalBoundaryOpen);
                        break;
                    default:
                        // literal then literal
                        comp = crRange.RangeOperator.CreateBicsRange(mCharacteristic, lLiteralMember1.Name,
                            lLiteralMember1.Presentation, lLiteralMember2.Name, lLiteralMember2.Presentation,
                            upperIntervalBoundaryOpen);
                        break;
                }

                mComponentList.getComponents().add(comp);
            }
        }
        
        /// <summary>
        /// Writes the range components and then replaces each component of RANGE type with a single
        /// member made from its low bound, as the mass data selector sets selections from single
        /// members.
        /// </summary>
        protected void UpdateComponentListForMassDataSelectorRanges()
        {
            UpdateComponentListForRanges();
            // Replace each range by its low member as a single member in order to allow the selection(s)
            // being set in the Mass Data Selector.
            List<IInfoObjectMember> memberList = new List<IInfoObjectMember>();
            // Low members are collected first and added after the walk, so the list is not
            // extended while it is being iterated; the range components are removed through the
            // iterator.
            Iterator it = mComponentList.getComponents().iterator();
            while (it.hasNext())
            {
                if (it.next() is IComponent lComponent)
                {
                    if (lComponent.getType() == Selection.ComponentType.RANGE)
                    {
                        IInfoObjectMember member = ((IRange) lComponent).getLow();
                        memberList.Add(member);
                        it.remove();
                    }
                }
            }

            foreach (var member in memberList)
            {
                mComponentList.addMember(member);
            }
        }

        /// <summary>
        /// Writes one member's check state into the component list and recurses into cached
        /// children. With propagation, a checked node is checked as a whole and its children are
        /// skipped, while a partly checked node only recurses. Without propagation, a checked node
        /// is added and its children are still visited. An unchecked node is removed. The result is
        /// true only when a propagated check was written.
        /// </summary>
        protected bool UpdateComponentListForMember(ICrSelectorMember iMember)
        {
            bool changes = false;
            if (mPropagateSelectionInHierarchies)
            {
                if (iMember.CheckState == CrSelectorCheckState.Checked)
                {
                    Check(iMember);
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoTicker.StaticNextEntry(iMember.ToString(), CoLogger.Severity.Verbose);
                    }
                    changes = true;
                }
                else if (iMember.CheckState == CrSelectorCheckState.SomeSubNodesChecked && iMember.ChildrenCached)
                {
                    var childs = iMember.GetMemberList();
                    if (childs != null)
                    {
                        foreach (var childNode in childs)
                        {
                            UpdateComponentListForMember(childNode);
                        }
                    }
                }
            }
            else if (iMember.CheckState == CrSelectorCheckState.Checked)
            {
                // For single value selection only the first checked member is added; once the
                // component list holds an entry, later checked members are skipped.
                if (mSingleValueSelection == false || mComponentList.size() == 0)
                {
                    Check(iMember);
                }

                // Only children already loaded are visited, so nothing is fetched from the backend
                // here.
                if (iMember.ChildrenCached)
                {
                    var childs = iMember.GetMemberList();
                    if (childs != null)
                    {
                        foreach (var childNode in childs)
                        {
                            UpdateComponentListForMember(childNode);
                        }
                    }
                }
            }
            else if (iMember.CheckState == CrSelectorCheckState.SomeSubNodesChecked)
            {
                if (iMember.ChildrenCached)
                {
                    var childs = iMember.GetMemberList();
                    if (childs != null)
                    {
                        foreach (var childNode in childs)
                        {
                            UpdateComponentListForMember(childNode);
                        }
                    }
                }
            }
            else
            {
                // Uncheck does nothing under single value selection, so there unchecked members
                // stay in the list until it is cleared.
                Uncheck(iMember);
            }

            return changes;
        }

        /// <summary>
        /// Returns the members whose check states are to be written into the component list. For
        /// multi-value selection this is the hierarchy or flat list. For single value selection it
        /// is the current single member if Members holds an equal value, and otherwise all cached
        /// members; the component list is cleared in both cases.
        /// </summary>
        private List<ICrSelectorMember> GetMemberListForUpdateComponentList()
        {
            var memberList = new List<ICrSelectorMember>();
            if (SingleValueSelection)
            {
                List componentList = mComponentList;
                bool clearSelection = true;
                if (componentList != null && componentList.size() > 0)
                {
                    // Only a single-member component at position 0 is considered; a new selector
                    // member is created and set checked before the lookup.
                    var component = componentList?.get(0) as ISingleMember;
                    if (component != null)
                    {
                        IInfoObjectMember member = component.get();
                        var selMember = CreateSelectorMember(member as ICharacteristicMember);
                        selMember.CheckState = CrSelectorCheckState.Checked;
                        if (Members.ContainsValue(selMember))
                        {
                            memberList.Add(selMember);
                            ClearSelection();
                            clearSelection = false;
                        }
                    }
                }

                if (clearSelection)
                {
                    ClearSelection();
                    // backend limitation for hierarchy single value prevents selection of multiple nodes per time
                    // workaround: members are cached, so a selected member is changed by ChangedSelectionWatcher
                    memberList.AddRange(Members.Values);
                }
            }
            else
            {
                if (IsHierarchyAssigned())
                {
                    // fetch members
                    memberList = GetMemberListHier();
                }
                else
                {
                    // fetch members
                    memberList = GetMemberListFlat();
                }
            }

            return memberList;
        }

        /// <summary>
        /// Asks every node for its children, depth first, so the whole tree below iMember is loaded
        /// into selector members.
        /// </summary>
        private void LoadNodesRecursively(ICrSelectorMember iMember)
        {
            foreach (ICrSelectorMember member in iMember.GetMemberList())
            {
                LoadNodesRecursively(member);
            }
        }

        /// <summary>
        /// Range mode uses mRanges and Range2 mode mRanges2; any other mode gets a new empty list,
        /// so changes made to it are lost.
        /// </summary>
        protected List<CrSelectorRange> GetRangesForMemberDisplayMode()
        {
            switch (mMemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.Range:
                {
                    return mRanges;
                }
                case CrSelectorMemberDisplayMode.Range2:
                {
                    return mRanges2;
                }
                default:
                {
                    return new List<CrSelectorRange>();
                }
            }
        }

        /// <summary>
        /// The duplicate check follows the same mode switch as the range lists, and outside the
        /// range modes nothing counts as already added.
        /// </summary>
        public bool DoesAddedRangesDictionaryContains(CrSelectorRange iRange)
        {
            switch (mMemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.Range:
                {
                    return mAddedRanges.Contains(iRange);
                }
                case CrSelectorMemberDisplayMode.Range2:
                {
                    return mAddedRanges2.Contains(iRange);
                }
                default:
                {
                    return false;
                }
            }
        }

        private void AddToAddedRangesDictionary(CrSelectorRange iRange)
        {
            switch (mMemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.Range:
                {
                    mAddedRanges.Add(iRange);
                    break;
                }
                case CrSelectorMemberDisplayMode.Range2:
                {
                    mAddedRanges2.Add(iRange);
                    break;
                }
            }
        }

        private void RemoveFromAddedRangesDictionary(CrSelectorRange iRange)
        {
            switch (mMemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.Range:
                {
                    mAddedRanges.Remove(iRange);
                    break;
                }
                case CrSelectorMemberDisplayMode.Range2:
                {
                    mAddedRanges2.Remove(iRange);
                    break;
                }
            }
        }

        private void ClearAddedRangesDictionary()
        {
            switch (mMemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.Range:
                {
                    mAddedRanges.Clear();
                    break;
                }
                case CrSelectorMemberDisplayMode.Range2:
                {
                    mAddedRanges2.Clear();
                    break;
                }
            }
        }

        /// <summary>
        /// Caches the root nodes of the first call; a null hierarchy returns null without caching.
        /// The cache is not tied to iHierarchy, so a later call with another hierarchy gets the
        /// cached nodes until the cache is dropped.
        /// </summary>
        public IUnmodifiableList GetHierarchyRootNodes(IHierarchy iHierarchy)
        {
            IUnmodifiableList rootNodes = _hierarchyRootNodes;
            if (rootNodes == null)
            {
                rootNodes = iHierarchy?.getRootNodes();
                _hierarchyRootNodes = rootNodes;
            }

            return rootNodes;
        }

        /// <summary>
        /// The following hooks have empty or false-returning base implementations, so selectors
        /// without ancestor path handling report no matches.
        /// </summary>
        public virtual void PrecacheMembersForComponentList()
        {
        }

        public virtual void UpdateAncestorsPathNodesForComponentList()
        {
        }

        public virtual bool IsMemberIncludedInAnyAncestorPathNodesList(ICharacteristicMember characteristicMember)
        {
            return false;
        }

        public virtual bool IsMemberIncludedInAncestorPathNodesList(List<object> lAncestorPathNodes, ICharacteristicMember iMember)
        {
            return false;
        }

        /// <summary>
        /// Compares members by their global member identifier, ordinal and case-sensitive; a null
        /// on either side is false, even when both are null.
        /// </summary>
        public bool AreMembersEqual(IInfoObjectMember member1, IInfoObjectMember member2)
        {
            if (member1 == null || member2 == null)
            {
                return false;
            }

            return string.Equals(member1.getGlobalMemberIdentifier(), member2.getGlobalMemberIdentifier(), StringComparison.Ordinal);
        }

        #region Selection Mapper

        public void Uncheck(ICrSelectorMember iMember)
        {
            // Under single value selection unchecking leaves the component list as it is.
            if (!SingleValueSelection)
            {
                SelectionMapperIncluding.uncheck(iMember);
            }
        }

        public void Check(ICrSelectorMember iMember)
        {
            SelectionMapperIncluding.check(iMember);
        }

        public bool IsChecked(ICrSelectorMember iMember)
            => SelectionMapperIncluding.isChecked(iMember);

        #endregion

        #region AddedRanges

        public List<CrSelectorRange> GetRangeList()
        {
            return GetRangesForMemberDisplayMode();
        }

        /// <summary>
        /// Adds the range unless an equal one is already in the set for the current mode, and
        /// reports whether it was added. Outside the range modes the range goes into a list that is
        /// discarded, while the method still returns true.
        /// </summary>
        public bool AddRange(CrSelectorRange iRange)
        {
            bool retValue = false;
            var addedRanges = GetRangesForMemberDisplayMode();

            if (!DoesAddedRangesDictionaryContains(iRange))
            {
                addedRanges.Add(iRange);
                AddToAddedRangesDictionary(iRange);
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Removes the range from the current mode's list and rebuilds the set from the list, so
        /// the set again mirrors the list.
        /// </summary>
        public bool RemoveRange(CrSelectorRange range)
        {
            bool removed = GetRangesForMemberDisplayMode().Remove(range);
            if (removed)
            {
                RebuildAddedRangesHashSet();
            }
            return removed;
        }

        /// <summary>
        /// Clears either both range pairs or only the pair of the current display mode.
        /// </summary>
        public void RemoveAllRanges(bool iForAllDisplayModes = false)
        {
            if (iForAllDisplayModes)
            {
                mRanges.Clear();
                mAddedRanges.Clear();
                mRanges2.Clear();
                mAddedRanges2.Clear();
            }
            else
            {
                GetRangesForMemberDisplayMode().Clear();
                ClearAddedRangesDictionary();
            }
        }

        /// <summary>
        /// Reads a new configuration instance, so the limit set at construction and any later
        /// override are replaced.
        /// </summary>
        public void ResetFetchMemberLimit()
        {
            FetchMemberLimit = new SelectorConfiguration().FetchMemberLimit.Value;
        }

        /// <summary>
        /// Created empty on first read, so assigning null as ClearMembersCache does is only a
        /// reset.
        /// </summary>
        public Dictionary<ICharacteristicMember, ICrSelectorMember> Members
        {
            get
            {
                if (mMembers == null)
                {
                    mMembers = new Dictionary<ICharacteristicMember, ICrSelectorMember>();
                }

                return mMembers;
            }
            set { mMembers = value; }
        }

        /// <summary>
        /// Structures that contain key figures use the localized word for measures, other
        /// structures have no title part, and characteristics use their caption. An empty result
        /// falls back to the name, and the localized suffix follows after a colon, giving something
        /// like "Caption: Filter By Member".
        /// </summary>
        public string DialogTitle
        {
            get
            {
                string title = string.Empty;
                IMdStructure structure = null;
                if (Characteristic.Characteristic.isStructure())
                {
                    structure = Characteristic.Characteristic as IMdStructure;
                }

                if (structure != null)
                {
                    // The cast assumes every structure here also implements the key figure check
                    // interface.
                    if (((IStructureWithKeyFigureCheck) structure).containsKeyfigures())
                    {
                        title = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measure");
                    }
                }
                else
                {
                    title = Caption;
                }

                if (string.IsNullOrEmpty(title))
                {
                    title = Name;
                }

                title = title + ": " + CoLanguageOptions.GetLocalizedText("lbl.selector.filterByMem", "Filter By Member");
                return title;
            }
        }

        /// <summary>
        /// Copies the result set presentations only when member access presentations are in use;
        /// otherwise this does nothing.
        /// </summary>
        public void CopyResultSetPresentations()
        {
            if (UseMemberAccessPresentations)
            {
                CopyResultSetToMemberAccess();
            }
        }

        /// <summary>
        /// Structures always support member access, characteristics without a hierarchy too, and
        /// with a hierarchy it depends on the hierarchy.
        /// </summary>
        public bool IsMemberAccessSupported
        {
            get
            {
                if (mCharacteristic.Characteristic.isStructure())
                {
                    return true;
                }

                return !IsHierarchyAssigned() || mCharacteristic.Characteristic.getHierarchy().supportsMemberAccess();
            }
        }

        /// <summary>
        /// Drills a member access drill manager to the deepest level and reads its nodes, then asks
        /// every node of the current member list for its children recursively, so the whole tree is
        /// present as selector members. Throws NotSupportedException without a hierarchy.
        /// </summary>
        public void LoadCompleteHierarchy()
        {
            if (IsHierarchyAssigned())
            {
                IHierarchy hierarchy = mCharacteristic.Characteristic.getHierarchy();
                int maximumLevel = hierarchy.getMaximumLevel().getLevelNumber();
                IDrillManager drillManager = hierarchy.createMemberAccessDrillManager();
                drillManager.drillToLevel(maximumLevel);
                drillManager.getNodes();
                // GetMemberList() follows the current display mode, so in hierarchical mode this
                // starts from the root nodes.
                foreach (ICrSelectorMember member in GetMemberList())
                {
                    LoadNodesRecursively(member);
                }
            }
            else
            {
                throw new NotSupportedException("Hierarchy can not be expanded because there is no hierarchy assigned!");
            }
        }

        /// <summary>
        /// Drops all cached members, lists, root nodes, search hits and ranges of both modes and
        /// resets the overflow flags; the component list is kept. Members is recreated empty on
        /// next read.
        /// </summary>
        public void ClearMembersCache()
        {
            ExceedsFetchMemberLimit = false;
            mExceedsFetchMemberLimitInitialValue = false;
            mRanges.Clear();
            mAddedRanges.Clear();
            mRanges2.Clear();
            mAddedRanges2.Clear();
            Members = null;
            mFlatMembers = null;
            mHierMembers = null;
            _hierarchyRootNodes = null;
            mCachedSearch = null;
        }

        /// <summary>
        /// Refills the set of the current mode from its list; used after removals so duplicates are
        /// again detected correctly.
        /// </summary>
        private void RebuildAddedRangesHashSet()
        {
            switch (mMemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.Range:
                    {
                        mAddedRanges.Clear();
                        foreach (var range in mRanges)
                        {
                            mAddedRanges.Add(range);
                        }
                        break;
                    }
                case CrSelectorMemberDisplayMode.Range2:
                    {
                        mAddedRanges2.Clear();
                        foreach (var range in mRanges2)
                        {
                            mAddedRanges2.Add(range);
                        }
                        break;
                    }
            }
        }

        #endregion AddedRanges

        #region Cached members

        /// <summary>
        /// Takes snapshots of the check states of the flat list, the hierarchy list and the cached
        /// members so they can be restored after a search.
        /// </summary>
        private void StoreCheckStatesOfCachedMembers()
        {
            if (mFlatMembers != null)
            {
                _checkStatesFlatMembers =
                    mFlatMembers.ToDictionary(x => x, x => x.CheckState);
            }

            if (mHierMembers != null)
            {
                _checkStatesHierMembers =
                    mHierMembers.ToDictionary(x => x, x => x.CheckState);
            }

            if (Members != null)
            {
                _checkStatesMembers = Members.ToDictionary(x => x.Key, x => x.Value.CheckState);
            }
        }

        /// <summary>
        /// Writes back the check states stored by StoreCheckStatesOfCachedMembers for the flat and
        /// hierarchy lists. For flat members the restored state is also copied to the matching
        /// cached member; for hierarchies the snapshot of the cached members is restored as well.
        /// Members without a stored state keep their current one.
        /// </summary>
        private void RestoreCheckStatesOfCachedMembers()
        {
            if (mFlatMembers != null)
            {
                foreach (var selMember in mFlatMembers)
                {
                    if (_checkStatesFlatMembers.ContainsKey(selMember))
                    {
                        selMember.CheckState = _checkStatesFlatMembers[selMember];
                    }

                    if (Members.ContainsKey(selMember.Member.CharacteristicMember))
                    {
                        Members[selMember.Member.CharacteristicMember].CheckState = selMember.CheckState;
                    }
                }
            }

            if (mHierMembers != null)
            {
                foreach (var selMember in mHierMembers)
                {
                    if (_checkStatesHierMembers.ContainsKey(selMember))
                    {
                        selMember.CheckState = _checkStatesHierMembers[selMember];
                    }
                }

                foreach (var selMember in Members)
                {
                    if (_checkStatesMembers.ContainsKey(selMember.Key))
                    {
                        selMember.Value.CheckState = _checkStatesMembers[selMember.Key];
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Replaces the cached members and ranges and appends the given components to the component
        /// list. EmptySelection then follows whether the list is empty. If forced, or if the list
        /// holds non-single components and this is no structure, the display mode is switched to
        /// Range unless already Range or Range2, and the components are converted to ranges.
        /// </summary>
        public void AddComponentListEntries(IComponentList iComponentList, bool iForceConvertToRanges = false)
        {
            // Clearing first also empties both range pairs, so the conversion below starts from no
            // ranges.
            ClearMembersCache();
            if (iComponentList != null)
            {
                mComponentList.getComponents().addAll(iComponentList);
                EmptySelection = ComponentListEmpty;
                if (iForceConvertToRanges || (ComponentListContainsNonSingleMemberComponents() &&
                                              !mCharacteristic.Characteristic.isStructure()))
                {
                    // The mode must be a range mode before converting, since AddRange files ranges
                    // by the current mode; Range2 is kept so mass data selector ranges stay
                    // together.
                    if (mMemberDisplayMode != CrSelectorMemberDisplayMode.Range &&
                        mMemberDisplayMode != CrSelectorMemberDisplayMode.Range2)
                    {
                        MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                    }

                    ConvertComponentsToRanges();
                }
            }
        }

        /// <summary>
        /// These lower-case methods pass straight through to the backend characteristic.
        /// </summary>
        public string getAlternativeName()
        {
            return mCharacteristic.Characteristic.getAlternativeName();
        }

        public string getName()
        {
            return mCharacteristic.Characteristic.getName();
        }

        public string getText()
        {
            return mCharacteristic.Characteristic.getText();
        }

        public bool hasAlternativeName()
        {
            return mCharacteristic.Characteristic.hasAlternativeName();
        }

        /// <summary>
        /// Maps check states onto the component list of the selector that owns the member, using
        /// the member's backend object: check adds it, uncheck removes it, and isChecked reports
        /// whether the list contains it.
        /// </summary>
        private class DefaultSelectionMapper : ICrSelectionMapper
        {
            public void uncheck(ICrSelectorMember iMember)
            {
                var member = (ICharacteristicMember) iMember.Member.BicsObject;
                iMember.Characteristic.ComponentList.removeMember(member);
            }

            public void check(ICrSelectorMember iMember)
            {
                var member = (ICharacteristicMember) iMember.Member.BicsObject;

                iMember.Characteristic.ComponentList.addMember(member);
            }

            public bool isChecked(ICrSelectorMember iMember)
            {
                var member = (ICharacteristicMember) iMember.Member.BicsObject;

                return iMember.Characteristic.ComponentList
                    .containsMember(member);
            }
        }
    }
}
