/*
 * Builds and walks the element tree of a result-set axis, where each tuple holds one element per
 * characteristic and an element spans a run of consecutive tuples. getChildElementList is the core
 * walk: getRootsList, and through it sortElementsRecursive and applyResultVisibility, get their
 * element lists from it. getMembers and getRoots step across tuples by element spans in a similar
 * way. performSorting records tuple moves in a shift array and applies them only if some level
 * actually reordered. hs lazily builds and caches, in the static field hr, the table that maps a
 * ResultVisibilityMode to its switch case.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	
	public abstract partial class RsAxisGeneric : Object, IRsAxisCommon, IRsAxisBase, IRsAxis, IRsContext, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IRsDataEntry, dramevel.ip.bi.@base.application.@base.impl.IDestructible, ISessionBoundObject
	{
		/// <summary>
		/// Collects, in axis order, the elements at elementIndex between fromIndex and toIndex
		/// whose parent is exactly parent, compared by reference. A null parent selects roots.
		/// </summary>
		public List getChildElementList(IRsAxisTupleElement parent, int elementIndex, int fromIndex, int toIndex)
		{
			int count = toIndex - fromIndex + 1;
			// An empty or reversed range is a programming error.
			if (count < 1)
			{
				BicsProgrammErrorException.fly();
				throw Throwable.__unmap(new BicsProgrammErrorException(new StringBuilder("Invalid from / to indixes: ").append(fromIndex).append(" / ").append(toIndex).ToString()));
			}
			object current;
			// For ranges over 100 tuples, a first pass runs the same walk only to count matches,
			// so the list below is created with its exact size. Otherwise count stays as the tuple
			// count, which is an upper bound.
			if (count > 100)
			{
				count = 0;
				current = getTuple(fromIndex).getElement(elementIndex);
				do 
				{
					IRsAxisTupleElement element = (IRsAxisTupleElement) current;
					if ((object) element.getParent() == (object) parent)
						count++;
					// When an element's last descendant starts on a later tuple, the walk moves to
					// it, so the next step lands after the whole subtree. For example, if A starts
					// at tuple 0 and its last descendant covers tuples 2 to 4, the next element is
					// read at tuple 5.
					IRsAxisTupleElement lastDescendant = element.getLastDescendant();
					if (lastDescendant != null && lastDescendant.getFirstTuple().getAxisIndex() > element.getFirstTuple().getAxisIndex())
						current = lastDescendant;
					int nextIndex = ((IRsAxisTupleElement) current).getLastTuple().getAxisIndex() + 1;
					if (nextIndex <= toIndex)
						current = getTuple(nextIndex).getElement(elementIndex);
					// Stops when the next tuple lies past toIndex, or when that tuple has no
					// element at elementIndex.
					if (nextIndex > toIndex || current == null)
						break;
				}
				while (((IRsAxisTupleElement) current).getFirstTuple().getAxisIndex() <= toIndex);
			}
			ArrayList arraylist = new ArrayList(count);
			current = getTuple(fromIndex).getElement(elementIndex);
			do 
			{
				IRsAxisTupleElement element = (IRsAxisTupleElement) current;
				if ((object) element.getParent() == (object) parent)
					arraylist.add(current);
				IRsAxisTupleElement lastDescendant = element.getLastDescendant();
				if (lastDescendant != null && lastDescendant.getFirstTuple().getAxisIndex() > element.getFirstTuple().getAxisIndex())
					current = lastDescendant;
				int nextIndex = ((IRsAxisTupleElement) current).getLastTuple().getAxisIndex() + 1;
				if (nextIndex <= toIndex)
					current = getTuple(nextIndex).getElement(elementIndex);
				if (nextIndex > toIndex || current == null)
					break;
			}
			while (((IRsAxisTupleElement) current).getFirstTuple().getAxisIndex() <= toIndex);
			return arraylist;
		}
		
		/// <summary>
		/// Returns the distinct members of a characteristic in first-seen axis order, or an empty
		/// list if the characteristic belongs to another axis.
		/// </summary>
		public Collection getMembers(IQvCharacteristic characteristic)
		{
			if ((object) characteristic.getAxis() != (object) this.qvAxis)
				return Collections.emptyList();
			int index = characteristic.getIndex();
			LinkedHashSet linkedhashset = new LinkedHashSet();
			int tupleIndex = 0;
			int tupleCount = size();
			while (tupleIndex < tupleCount) 
			{
				RsAxisTupleElementBase rsaxistupleelementbase = getTuple(tupleIndex).getElement(index);
				if (rsaxistupleelementbase == null)
					tupleIndex++;
				else
				{
					linkedhashset.add(((IRsAxisTupleElement) (object) rsaxistupleelementbase).getCharacteristicMember());
					// Jumps past every tuple the element spans, so each element is read once.
					// Tuples without an element at this index are stepped over one at a time.
					tupleIndex = ((IRsAxisTupleElement) (object) rsaxistupleelementbase).getLastTuple().getAxisIndex() + 1;
				}
			}
			return linkedhashset;
		}
		
		private void  turnOnOptimizedTupleSearch()
		{
			m_usingOptimizedTupleSearch = true;
			// Resets the last-found tuple index to 0 whenever the mode is switched on or off.
			m_indexOfLastTupleFound = 0;
		}
		
		/// <summary>
		/// Copies the members into a list and delegates to the list overload. The initial capacity
		/// is only the characteristic count; more members still fit.
		/// </summary>
		public IRsAxisTupleElement searchTupleElement(Iterator memberIterator)
		{
			ArrayList arraylist = new ArrayList(getAxis().countCharacteristics());
			while (memberIterator.hasNext()) 
			{
				arraylist.add((IQvCharacteristicMember) memberIterator.next());
			}
			return searchTupleElement((List) arraylist);
		}
		
		private void  turnOffOptimizedTupleSearch()
		{
			m_usingOptimizedTupleSearch = false;
			m_indexOfLastTupleFound = 0;
		}
		
		public virtual ISessionAnchor getSessionAnchor()
		{
			return this.resultSet.getSessionAnchor();
		}
		
		public Iterator getRoots()
		{
			// An axis with no tuples yields an iterator built with no range.
			if (size() == 0)
				return new ElementChildrenIterator();
			else
				return new ElementChildrenIterator(0, getTuple(0), getTuple(size() - 1));
		}
		
		public Iterator getTuplesIterator()
		{
			return getTuplesIterator(0);
		}
		
		public IQueryViewInternal getQueryView()
		{
			return this.qvAxis.getQueryViewBase();
		}
		
		protected internal virtual void  performSorting(int sortDepth, IQvSortingInternal[] sorting)
		{
			// The shift array has one slot per tuple, for sorting to fill. It is applied only when
			// some sort reported a change.
			int tuplesCount = getTuplesCount();
			int[] shift = new int[tuplesCount];
			bool sorted = sortElementsRecursive(shift, null, sortDepth, sorting);
			if (sorted)
				performShift(shift);
		}
		
		/// <summary>
		/// Sorts children and next-object roots depth-first. The sorter for a list is taken from
		/// sorting at that list's level, and returns whether it reordered anything. Lists with a
		/// single entry, or with no sorter, keep their order but are still recursed into. The
		/// result is true if any level below changed.
		/// </summary>
		protected internal bool sortElementsRecursive(int[] shift, IRsAxisTupleElement element, int maxSortingDepth, IQvSortingInternal[] sorting)
		{
			bool changed = false;
			int level;
			if (element == null)
				level = 0;
			else
				level = element.getIndex();
			if (element == null || element.hasChildren())
			{
				List children;
				if (element == null)
					children = getRootsList();
				else
					children = element.getChildrenList();
				int childCount = children.size();
				if (childCount > 0)
				{
					if (childCount > 1 && sorting[level] != null)
						changed |= sorting[level].sortTupleElements(level, children, shift);
					for (int childIndex = 0; childIndex < childCount; childIndex++)
						changed |= sortElementsRecursive(shift, (IRsAxisTupleElement) children.get(childIndex), maxSortingDepth, sorting);
					if (level > 0 && element == null && changed)
						((RsAxisTupleElement) ((IRsAxisTupleElement) children.get(0)).getPreviousObjectElement()).notifyNewNextObjectRootsOrder(children);
				}
			}
			// Next-object roots are handled only while level + 1 stays under maxSortingDepth. For
			// example, with depth 2 the roots at level 1 are sorted, but those at level 2 are not.
			if (element != null && element.hasNextObject() && level + 1 < maxSortingDepth)
			{
				List nextRoots = element.getNextObjectRootsList();
				int rootCount = nextRoots.size();
				if (rootCount > 0)
				{
					if (rootCount > 1 && sorting[level + 1] != null)
						changed |= sorting[level + 1].sortTupleElements(level + 1, nextRoots, shift);
					for (int rootIndex = 0; rootIndex < rootCount; rootIndex++)
						changed |= sortElementsRecursive(shift, (IRsAxisTupleElement) nextRoots.get(rootIndex), maxSortingDepth, sorting);
					// changed also includes changes made in earlier steps of this call, so the
					// element may be notified even if only its own children moved.
					if (changed)
						((RsAxisTupleElement) element).notifyNewNextObjectRootsOrder(nextRoots);
				}
			}
			return changed;
		}
		
		/// <summary>
		/// Does nothing for an empty axis or an active hierarchy. It finds the deepest
		/// characteristic whose results are hidden and that has group-level results, then applies
		/// that index to every root.
		/// </summary>
		private void  applyResultVisibility(ResultVisibilityMode mode)
		{
			if (size() == 0 || getAxis().isHierarchyActive())
				return ;
			IStatisticEvent istatisticevent = m_statisticManager.startProfilingEvent("ResultVisibility");
			int lastHiddenIndex = -1;
			IRestrictedModifiableListBase characteristics = getAxis().getCharacteristics();
			for (int index = 0, count = getAxis().countCharacteristics(); index < count; index++)
			{
				IQvCharacteristic iqvcharacteristic = (IQvCharacteristic) ((List) characteristics).get(index);
				IRsAxisTupleElementParentChildDetection detector = getParentChildDetector(index);
				bool visible = true;
				// ALL shows results only when the characteristic is VISIBLE and has at least one
				// aggregation mode. DEFAULT shows them on native support or when
				// DEFAULT_AGGREGATION is listed. ADDITIONAL shows them on native support, or when
				// the modes are empty or exactly DEFAULT_AGGREGATION alone. A mode the table maps
				// to 0 leaves visible true.
				switch (hs()[mode.ordinal()])
				{
					case 1:
						visible = (iqvcharacteristic.getResultVisibility() == Visibility.VISIBLE && !((List) iqvcharacteristic.getResultAggregationModes()).isEmpty());
						break;
					case 2:
						visible = ((QvCharacteristic) iqvcharacteristic).supportsNativeResultAggregations();
						visible |= ((List) iqvcharacteristic.getResultAggregationModes()).contains((object) QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
						break;
					case 3:
						visible = ((QvCharacteristic) iqvcharacteristic).supportsNativeResultAggregations();
						IRestrictedModifiableList irestrictedmodifiablelist = iqvcharacteristic.getResultAggregationModes();
						visible |= (!((List) irestrictedmodifiablelist).isEmpty() && (((List) irestrictedmodifiablelist).size() != 1 || (object) ((List) irestrictedmodifiablelist).get(0) != (object) QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION) ? false : true);
						break;
				}
				if (!visible && detector.hasGroupLevelResults())
					lastHiddenIndex = index;
			}
			if (lastHiddenIndex >= 0)
			{
				List list = getRootsList();
				Iterator iterator = list.iterator();
				while (iterator.hasNext()) 
				{
					IRsAxisTupleElement irsaxistupleelement = (IRsAxisTupleElement) iterator.next();
					applyResultVisibility(irsaxistupleelement, lastHiddenIndex, mode);
				}
			}
			m_statisticManager.endEvent(istatisticevent);
		}
		
		protected internal IRsAxisTupleElementParentChildDetection getParentChildDetector(int index)
		{
			return m_parentChildDetectors[index];
		}
		
		/// <summary>
		/// Maps each mode ordinal to a case number: ALL is 1, DEFAULT is 2, ADDITIONAL is 3. A
		/// constant missing at run time raises NoSuchFieldError; it is skipped and its slot stays
		/// 0, which matches no case.
		/// </summary>
		internal static int[] hs()
		{
			int[] modeMap = hr;
			if (modeMap != null)
				return modeMap;
			modeMap = new int[ResultVisibilityMode.values().Length];
			try
			{
				modeMap[ResultVisibilityMode.ADDITIONAL.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				modeMap[ResultVisibilityMode.ALL.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				modeMap[ResultVisibilityMode.DEFAULT.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			return hr = modeMap;
		}
		
		/// <summary>
		/// Roots are the elements at index 0 that have no parent, taken across all tuples.
		/// </summary>
		public List getRootsList()
		{
			if (size() == 0)
				return new ArrayList();
			return getChildElementList(null, 0, 0, size() - 1);
		}
	}
}
