/*
 * Abstract base for one axis of a result set. Subclasses own the tuple storage and supply it
 * through the abstract tuple methods. This class builds parent-child detectors and master-data
 * exit presentations from the query-view axis characteristics. It finds a tuple element by walking
 * a list of members level by level, narrowing to the tuple range that each matched element covers.
 * It also exposes the provider's data-entry tuples when data entry is allowed. destroyData drops
 * the detectors and the cached data-entry list, so setupParentChildDetectors and
 * getDataEntryTuplesIterator rebuild them on later use.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	
    using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
    using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
    using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
    using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
    using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	
    using IRestrictedModifiableListBase = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase;
    using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
    using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
    using IHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy;
    using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
    using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
    using IQvCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition;
    using QvConditionList = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvConditionList;
    using Condition = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition;
    using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
    using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
    using IRsAxisTupleElementParentChildDetection = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.IRsAxisTupleElementParentChildDetection;
    using RsAxisTupleElementBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase;
    using RsAxisTupleElementParentChildDetection = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementParentChildDetection;
    using RsAxisTupleDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataEntry;
    using IProviderRsAxis = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis;
    using IProviderRsAxisDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisDataEntrySupport;
    using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
    using Iterator = java.util.Iterator;
    using List = java.util.List;
    using Collection = java.util.Collection;
	
    
	public abstract partial class RsAxisGeneric : java.lang.Object, IRsAxisCommon, IDestructible, ISessionBoundObject
	{
		///**** minimum group level of this axis
		/// <summary> *
		/// </summary>
		protected internal int rsMinGroupLevel;
		
		///**** maximum group level of this axis.
		/// <summary> * This is the number of characteristics +1
		/// </summary>
		protected internal int rsMaxGroupLevel;
		
		private bool inProcess;
		
		private bool hasBrokenTuples;
		
		private bool levelHidingLogicParentCheck;
		
		protected internal ResultSet resultSet;
		
		/// <summary>
		/// Query-view axis that supplies the characteristic count and list used by searching,
		/// detector setup and the data-entry checks; getAxis returns this same object.
		/// </summary>
		protected internal IQvAxisInternal qvAxis;
		
		protected internal IStatisticManagerBase m_statisticManager;

		/// <summary>
		/// Built lazily by getDataEntryTuplesIterator on its first call; destroyData destroys and
		/// nulls it, so the next call builds a fresh list.
		/// </summary>
		private ObjectListWithProviderObjects m_dataEntryTuples;
		
		// Parent Child related variables
		
		private IRsAxisTupleElementParentChildDetection[] m_parentChildDetectors;
		
		// Zero Suppression
		
		private bool m_hasRemovedTuplesByZeroSuppression;
		
		/// <summary>
		/// Reset to null by destroyData.
		/// </summary>
		private List groupLevels;
		
		protected internal IProviderRsAxis m_providerRsAxis;
		
		/// <summary>
		/// While this is null, isDataEntryEnabled reports false, so getDataEntryTuplesIterator
		/// throws before it would dereference it.
		/// </summary>
		private IProviderRsAxisDataEntrySupport providerDataEntrySupport;
		
		/// <summary>
		/// When true, top-level searches start after m_indexOfLastTupleFound and record each index
		/// where the search member matched.
		/// </summary>
		private bool m_usingOptimizedTupleSearch;
		
		/// <summary>
		/// Index of the most recent matching tuple; shouldAdjustStartIndex uses it only when it
		/// lies strictly between 0 and the last tuple index.
		/// </summary>
		private int m_indexOfLastTupleFound;
		
		private RsAxisGenericTupleManipulationAction tupleManipulationAction;
		
		private long m_fingerprint;
		
		private static int[] hr;
		
		protected internal abstract void createAxisBlockArtificialTuple();
		
		protected internal abstract void createAxisBlockEmpty();
		
		protected internal abstract void createAxisBlock();
		
		protected internal abstract void setLocked(bool b);
		
		public abstract int getTuplesCount();
		
		public abstract Iterator getTuplesIterator(int i);

		public abstract dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase getTuple(int index);

		protected internal abstract void setTuple(int position, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple tuple);

		/// <summary>
		/// Explicit interface implementations that forward to the abstract getTuple, so callers
		/// going through either interface get the subclass's tuple.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase.getTuple(int index)
		{
		    return getTuple(index);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getTuple(int index)
		{
		    return getTuple(index);
		}
		
		protected internal abstract void performShift(int[] iarr);
		
		protected internal abstract void clean();
		
		protected internal abstract void insertSlots(int i1, int i2);
		
		protected internal abstract void removeTuplesInternal(int i1, int i2);
		
		public abstract void resetValueCheck();
		
		public abstract int getDataCount();
		
        /// <summary>
        /// Clean up data
        /// </summary>
		protected internal virtual  void  destroyData()
		{
            // Destroying the list and nulling the field makes getDataEntryTuplesIterator rebuild
            // it from the provider on its next call.
            if (m_dataEntryTuples != null)
            {
                m_dataEntryTuples.destroy();
                m_dataEntryTuples = null;
            }
			// Each detector is destroyed before the array is dropped; setupParentChildDetectors
			// must run again before detectors are available.
			if (m_parentChildDetectors != null)
			{
				System.Collections.IEnumerator enu = m_parentChildDetectors.GetEnumerator();
				while (enu.MoveNext())
				{
					IRsAxisTupleElementParentChildDetection pc = (IRsAxisTupleElementParentChildDetection)enu.Current;
					pc.destroy();
				}
				m_parentChildDetectors = null;
			}
			// A value of -1 marks both group levels as not yet computed.
			this.rsMinGroupLevel = - 1;
			this.rsMaxGroupLevel = - 1;
			m_hasRemovedTuplesByZeroSuppression = false;
			groupLevels = null;
			hasBrokenTuples = false;
		}
		
        protected internal virtual void setupParentChildDetectors()
        {
            int nr = qvAxis.countCharacteristics();
            m_parentChildDetectors = new IRsAxisTupleElementParentChildDetection[nr];
            IRestrictedModifiableListBase characteristics = getAxis().getCharacteristics();
            // Built from the last characteristic backwards, because each detector receives the
            // detector of the next characteristic, which must already exist; the last one receives
            // null. With 3 characteristics, [2] is created with null, [1] with [2], and [0] with
            // [1].
            for (int i = nr - 1; i >= 0; i--)
                {
					if (i == nr - 1)
					{
						m_parentChildDetectors[i] = RsAxisTupleElementParentChildDetection.createDetector((IQvCharacteristic) ((IUnmodifiableList) characteristics).@get(i), null);
					}
                    else
                    {
                        m_parentChildDetectors[i] = RsAxisTupleElementParentChildDetection.createDetector((IQvCharacteristic) ((IUnmodifiableList) characteristics).@get(i), m_parentChildDetectors[i + 1]);
                    }
                }
		}
		
		protected internal virtual  void  prepareMasterDataExits()
		{
			var nr = qvAxis.countCharacteristics();
			for (int i = 0; i < nr; i++)
			{
				IQvCharacteristicInternal c = (IQvCharacteristicInternal)(object)((List) qvAxis.getCharacteristics()).@get(i);
				
				// Exit presentations are retrieved only for characteristics that have at least one
				// extension, using the members that getMembers collects for that characteristic.
				if (c.getExtensions() != null && c.getExtensions().Length > 0)
				{
					Collection members = this.getMembers(c);
					c.retrieveExitPresentations(members, PresentationType.RESULT_SET);
				}
			}
		}
		
		//*** basic method for all axis-tuple structures

		/// <returns>Number of tuples in this axis.
		/// </returns>
		public int  size()
		{
			return getTuplesCount();
		}

		/// <summary>
		/// Returns the resp. axis for this context.
		/// </summary>
		public IQvAxisInternal getAxis()
		{
			return qvAxis;
		}

        /// <summary>
        /// members holds one member per characteristic level, starting at level 0. The element at
        /// level members.size()-1 is returned, or null if there is no match.
        /// </summary>
        public IRsAxisTupleElement searchTupleElement(List members)
        {
            return searchTupleElementRecursive(members, null);
        }

        protected internal IRsAxisTupleElement searchTupleElementRecursive(List members, IRsAxisTupleElement searchFocusElement)
        {
            return this.searchTupleElementRecursive(members, searchFocusElement, false);
        }

        /// <summary>
        /// useGlobalIdentfier is passed through as nodeByNameNodeType, which enables comparison by
        /// global member identifier for node members.
        /// </summary>
        public IRsAxisTupleElement searchTupleElement(List members, bool useGlobalIdentfier)
        {
            return this.searchTupleElementRecursive(members, null, useGlobalIdentfier);
        }

        protected internal IRsAxisTupleElement searchTupleElementRecursive(List members, IRsAxisTupleElement searchFocusElement, bool nodeByNameNodeType)
        {
            ICharacteristicMember characteristicMember = null;
            int searchIndexFrom;
            int searchIndexTo;
            int level;
            // A top-level search covers the whole axis at level 0. A nested search covers only the
            // tuples spanned by the focus element, one level deeper; for example, a level-0 focus
            // spanning tuples 4..9 searches 4..9 at level 1 with members[1].
            if (searchFocusElement == null)
            {
                if (this.shouldAdjustStartIndex())
                {
                    searchIndexFrom = this.m_indexOfLastTupleFound + 1;
                }
                else
                {
                    searchIndexFrom = 0;
                }
                searchIndexTo = this.getTuplesCount() - 1;
                level = 0;
                // When members is shorter than the level, the search member stays null. The loop
                // then accepts an element that has no member, or whose member has no parent.
                if (members.size() > 0)
                {
                    characteristicMember = (ICharacteristicMember)members.@get(0);
                }
            }
            else
            {
                searchIndexFrom = searchFocusElement.getFirstTuple().getAxisIndex();
                searchIndexTo = searchFocusElement.getLastTuple().getAxisIndex();
                level = searchFocusElement.getIndex() + 1;
                if (members.size() > level)
                {
                    characteristicMember = (ICharacteristicMember)members.@get(level);
                }
            }
            // A level past the last characteristic cannot hold a match.
            if (level >= ((List)this.qvAxis.getCharacteristics()).size())
            {
                return null;
            }
            // An empty axis gives searchIndexTo of -1, which is rejected here before any tuple is
            // read.
            if (searchIndexTo < 0)
            {
                return null;
            }
            // The member must belong to the very characteristic object placed at this level of the
            // axis; otherwise no element at this level can match.
            if (characteristicMember != null && (object)this.getAxis().getQvCharacteristic(level) != (object)characteristicMember.getCharacteristic())
            {
                return null;
            }
            IRsAxisTupleElement result = this.searchTupleInRestrictedSearchTree(members, searchIndexFrom, searchIndexTo, level, characteristicMember, nodeByNameNodeType);
            // Wrap-around for the optimized search: if nothing is found from the last hit onward,
            // the tuples before it are searched. With 10 tuples and the last hit at 4, the first
            // pass covers 5..9 and the second covers 0..4.
            if (result == null && searchFocusElement == null && this.shouldAdjustStartIndex())
            {
                result = this.searchTupleInRestrictedSearchTree(members, 0, searchIndexFrom - 1, level, characteristicMember, nodeByNameNodeType);
            }
            return result;
        }

        private bool usingOptimizedTupleSearch()
        {
            return m_usingOptimizedTupleSearch;
        }

        private bool shouldAdjustStartIndex()
        {
            // When the last hit is tuple 0 or the final tuple, the search starts at 0 as usual.
            if (usingOptimizedTupleSearch() && m_indexOfLastTupleFound > 0 && m_indexOfLastTupleFound < getTuplesCount() - 1)
            {
                return true;
            }
            return false;
        }

        protected internal virtual IRsAxisTupleElement searchTupleInRestrictedSearchTree(List members, int searchIndexFrom, int searchIndexTo, int tupleElementIndex, ICharacteristicMember searchMember, bool useGlobalIdentfier)
        {
            // The loop body runs once before the range is checked, so searchIndexFrom must be a
            // valid tuple index.
            int index = searchIndexFrom;
            bool searchMemberIsNode = false;
            ICharacteristic ch = null;
            bool isTransientHierarchy = false;
            bool supportsNoneUniqueLeaves = false;
            // Hierarchy properties are read once from the search member's characteristic and
            // reused for every candidate element.
            if (searchMember != null && searchMember.getCharacteristic() != null)
            {
                searchMemberIsNode = searchMember.getType().isNode();
                ch = searchMember.getCharacteristic();
                if (ch.isHierarchyAssigned())
                {
                    IHierarchy hierarch = searchMember.getCharacteristic().getHierarchy();
                    isTransientHierarchy = hierarch.isTransient();
                    supportsNoneUniqueLeaves = hierarch.supportsNoneUniqueLeaves();
                }
            }
            do
            {
                // Get the current variables
                RsAxisTupleElementBase element = this.getTuple(index).getElement(tupleElementIndex);
                IQvCharacteristicMember characteristicMember = ((IRsAxisTupleElement)element).getCharacteristicMember();
                bool flag = false;
                // For a transient hierarchy, or for global-identifier search on a hierarchy with
                // non-unique leaves, two node members of the same characteristic match when their
                // global member identifiers are equal, even if Equals would fail.
                if (characteristicMember != null && (object)characteristicMember.getType() != null && ((ICharacteristicMember)characteristicMember).getCharacteristic() != null && ((isTransientHierarchy || (useGlobalIdentfier && supportsNoneUniqueLeaves)) && searchMemberIsNode && characteristicMember.getType().isNode() && (object)ch == (object)((ICharacteristicMember)characteristicMember).getCharacteristic() && searchMember != null))
                {
                    string globalMemberIdentifier = searchMember.getGlobalMemberIdentifier();
                    string globalMemberIdentifier2 = characteristicMember.getGlobalMemberIdentifier();
                    flag = globalMemberIdentifier.Equals(globalMemberIdentifier2);
                }
                // On a mismatch, the search jumps past every tuple this element spans, skipping
                // its whole subtree. If that would not move forward, it throws rather than loop
                // forever.
                if (!flag && (searchMember == null || !((object)searchMember).Equals((object)characteristicMember)) && (searchMember != null || (characteristicMember != null && ((IRsAxisTupleElement)element).getParent() != null)))
                {
                    int nextIndex = ((IRsAxisTupleElement)element).getLastTuple().getAxisIndex() + 1;
                    if (nextIndex <= index)
                    {
                        throw new java.lang.IllegalStateException();
                    }
                    index = nextIndex;
                    continue; // continue do loop
                }
                // Only a genuine member match, or a null search member against an element with no
                // member, updates the remembered index.
                if (usingOptimizedTupleSearch() && ((searchMember != null && ((object)searchMember).Equals((object)characteristicMember)) || (searchMember == null && characteristicMember == null)))
                {
                    m_indexOfLastTupleFound = index;
                }
                // The element at the last requested level is the result.
                if (tupleElementIndex == members.size() - 1)
                {
                    return (IRsAxisTupleElement)element;
                }
                // Descends into this element's tuple range with the member for the next level.
                IRsAxisTupleElement e_S = this.searchTupleElementRecursive(members, (IRsAxisTupleElement)element, useGlobalIdentfier);
                if (e_S != null)
                {
                    return e_S;
                }
                // If the deeper levels find nothing, the search moves past this element and keeps
                // looking only when the characteristic is sorted by data cell value; with any
                // other sorting it ends with null.
                if ((object)((IRsAxisTupleElement)element).getCharacteristic().getResultSetSorting().getType() == (object)Sorting.Type.DATA_CELL_VALUE)
                {
                    int nextIndex = ((IRsAxisTupleElement)element).getLastTuple().getAxisIndex() + 1;
                    if (nextIndex <= index)
                    {
                        throw new java.lang.IllegalStateException();
                    }
                    index = nextIndex;
                }
                else
                {
                    return null;
                }
            }
            while (index <= searchIndexTo);
            return null;
        }

		public bool  isDataEntryEnabled()
		{
			if (providerDataEntrySupport == null)
			{
				return false;
			}
			bool enabled = providerDataEntrySupport.isDataEntryEnabled();
			if (enabled)
			{
				// Data entry also requires at least one non-structure characteristic and no
				// structure on this axis.
				enabled = qvAxis.countNonStructures() > 0 && qvAxis.countStructures() == 0;
				
				// Unless the query view allows data entry with active conditions, a single active
				// condition disables it.
				if (enabled && (!getQueryView().isAllowActiveConditionsDataEntry()))
				{
					// Check conditions
					QvConditionList conditions = qvAxis.getQueryViewBase().getConditions();
					for (int i = 0, n = ((List) conditions).size(); enabled && (i < n); ++i)
					{
						IQvCondition condition = (IQvCondition)(object) ((List) conditions).@get(i);
						if (condition.getState().Equals(Condition.ConditionState.ACTIVE))
						{
							enabled = false;
							break;

						}
					}
				}
			}
			return enabled;
		}
		
        public Iterator getDataEntryTuplesIterator()
        {
			// Callers must check isDataEntryEnabled first; when it is false, this throws
			// UnsupportedOperationException.
			if (!isDataEntryEnabled())
            {
				throw new java.lang.UnsupportedOperationException();
			}
			if (m_dataEntryTuples == null)
            {
				// The list wraps the provider's data-entry tuples as RsAxisTupleDataEntry objects
				// bound to this session anchor. The planning line count is announced only when the
				// list is created, not on later calls that reuse it.
				m_dataEntryTuples = new ObjectListWithProviderObjects(getSessionAnchor(), providerDataEntrySupport.getDataEntryTuples(), ikvm.runtime.Util.getClassFromTypeHandle(typeof(RsAxisTupleDataEntry).TypeHandle));
				getQueryView().getModuleManager().notifyPlanningLineCountChanged();
			}
            return ((ModifiableList) m_dataEntryTuples).iterator();
        }
    }
}
