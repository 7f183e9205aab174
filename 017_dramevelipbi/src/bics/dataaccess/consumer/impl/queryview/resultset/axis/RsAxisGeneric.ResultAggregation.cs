/*
 * Provides data-entry tuple access, grouping of axis tuples into group levels, and the insertion,
 * calculation and removal of result aggregation tuples for this axis. The data-entry calls are
 * guarded by isDataEntryEnabled and delegate to the provider support and the result set's tuple
 * allocator. insertResultAggregationTuples walks the axis characteristics from last to first. For
 * each group boundary it adds one tuple per non-default aggregation mode, then rebuilds the
 * parent-child detectors from the new tuple order. calculateResultAggregationValues runs an
 * AggregationCalculator over the data cells for the same modes, and removeResultAggregationTuples
 * applies the ADDITIONAL visibility mode. The bridge methods route the explicit interface members
 * to the class's own getters.
 */
using ArrayList = java.util.ArrayList;
using Iterator = java.util.Iterator;
using List = java.util.List;
using Object = java.lang.Object;
using StringBuilder = java.lang.StringBuilder;
using System2 = java.lang.System2;
using Throwable = java.lang.Throwable;
using UnsupportedOperationException = java.lang.UnsupportedOperationException;
using Constant = dramevel.ip.bi.@base.constants.Constant;
using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;
using IRestrictedModifiableListBase = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase;
using QvCharacteristicResultAggregationType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType;
using AggregationCalculator = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.aggregation.AggregationCalculator;
using RsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple;
using RsAxisTupleBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase;
using RsAxisTupleDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataEntry;
using RsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement;
using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
using IQvAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis;
using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
using IRsAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;
using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
using IRsContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext;
using IRsDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry;
using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
using IProviderQvCharacteristicMemberBase = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase;
using IProviderRsAxisTuple = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple;
using IProviderRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement;
using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	/// <summary> Base class for result set rows and columns.<br>
	/// </summary>
	public abstract partial class RsAxisGeneric : Object, IRsAxisCommon, IRsAxisBase, IRsAxis, IRsContext, IQvContext, IContext, IRsDataEntry, IDestructible, ISessionBoundObject
	{
		/// <summary> Call for IRsDataEntry</summary>
		public virtual IRsAxisTuple getDataEntryTuple(int index)
		{
			// Each data-entry call in this file (getDataEntryTuple, hasNewValue,
			// createDataEntryTuple and getInvalidValueMessages) fails with
			// UnsupportedOperationException on an axis without data entry, rather than returning a
			// default.
			if (!isDataEntryEnabled())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			
			// Before any data-entry tuple list exists, every index yields null; otherwise the
			// list's own get decides what an out-of-range index does.
			if (m_dataEntryTuples == null)
			{
				return null;
			}
			return (IRsAxisTuple)m_dataEntryTuples.get(index);
		}
		
		public bool hasNewValue()
		{
			if (!isDataEntryEnabled())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			
			// An allocated but empty list counts as no new value; only at least one data-entry
			// tuple makes this true.
			if (m_dataEntryTuples != null && m_dataEntryTuples.size() > 0)
				return true;
			
			return false;
		}
		
		public IRsAxisTuple createDataEntryTuple()
		{
			if (!isDataEntryEnabled())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			
			// The provider tuple is created first, then the result set allocates the wrapper and
			// setup binds it to this axis and that provider tuple; the wrapper is not added to
			// m_dataEntryTuples here.
			IProviderRsAxisTuple providerTuple = providerDataEntrySupport.createDataEntryTuple();
			RsAxisTupleDataEntry tuple = resultSet.allocateRsAxisTupleDataEntry();
			tuple.setup(this, providerTuple);
			return tuple;
		}
		
		/// <summary>
		/// In this class the delete flag is not stored, so isDeleteData below returns false
		/// whatever was passed here.
		/// </summary>
		public virtual void  setDeleteData(bool deleteData)
		{
		}
		
		public virtual bool isDeleteData()
		{
			return false;
		}
		
		public List getInvalidValueMessages()
		{
			if (!isDataEntryEnabled())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			return providerDataEntrySupport.getInvalidValueMessages();
		}
		
		public long createFingerprint()
		{
			// Post-increment returns the current counter and then advances it, so two successive
			// calls return values one apart, starting from whatever the field held.
			return this.m_fingerprint++;
		}
		
		public sealed override string ToString()
		{
			// The axis name must be a Constant or the cast fails; the result reads "Result set "
			// followed by that name.
			return new StringBuilder("Result set ").append(((Constant)qvAxis.getAxisName()).ToString()).ToString();
		}
		
		public virtual bool hasRemovedTuplesByZeroSuppression()
		{
			return m_hasRemovedTuplesByZeroSuppression;
		}
		
		public virtual List getGroupLevels()
		{
			// The list is built on the first call and the same instance is returned afterwards;
			// nothing in this method clears it.
			if (groupLevels != null)
			{
				return groupLevels;
			}
			groupLevels = new ArrayList();
			int lastStructureTupleIndex = getFirstStructureIndex();
			int minResultTupleIndex = getMinResultIndex();
			int lastHierarchyTupleIndex = getFirstNotBrokenHierarchyIndex();
			int axisSwitch;
			int x;
			// x selects the tuple element whose span of axis tuples defines a group. The priority
			// is the first not-broken hierarchy index, then the structure index when there is no
			// result index, then the minimum result index. A positive index is reduced by one, so
			// a minimum result index of 3 gives x = 2, while 0 stays 0.
			if (lastHierarchyTupleIndex > -1)
			{
				axisSwitch = lastHierarchyTupleIndex;
				x = axisSwitch <= 0?axisSwitch:axisSwitch - 1;
			}
			else if (minResultTupleIndex == - 1 && lastStructureTupleIndex > - 1)
			{
				axisSwitch = lastStructureTupleIndex;
				x = axisSwitch <= 0?axisSwitch:axisSwitch - 1;
			}
			else if (minResultTupleIndex > - 1)
			{
				axisSwitch = minResultTupleIndex;
				x = axisSwitch <= 0?axisSwitch:axisSwitch - 1;
			}
			else
			{
				// Fallback: with no usable index, x is the last element position of the first
				// tuple, so tuples of 4 elements give x = 3, with no further subtraction.
				axisSwitch = getTuple(0).size() - 1;
				x = axisSwitch;
			}
			Iterator it = getTuplesIterator();
			int skipEndIn = - 1;
			while (it.hasNext())
			{
				RsAxisTuple tuple = (RsAxisTuple) it.next();
				
				// Every element reports the first and last axis tuple it spans; that inclusive
				// range is the candidate group.
				int curTupleStart = tuple.getElement(x).getFirstTuple().getAxisIndex();
				int curTupleEnd = tuple.getElement(x).getLastTuple().getAxisIndex();
				
				// A one-tuple span while the result index lies before the structure index is
				// widened to the preceding element. When x is 0 it is raised to 1 so that x - 1 is
				// valid, and that increment persists for all later tuples.
				if (curTupleStart == curTupleEnd && (minResultTupleIndex < lastStructureTupleIndex && minResultTupleIndex != - 1))
				{
					if (x == 0)
					{
						x++;
					}
					curTupleStart = tuple.getElement(x - 1).getFirstTuple().getAxisIndex();
					curTupleEnd = tuple.getElement(x - 1).getLastTuple().getAxisIndex();
				}
				if (curTupleEnd >= curTupleStart)
				{
					// Tuples whose span ends at or before the last accepted end are skipped. For
					// example, tuples 0, 1 and 2 sharing span [0,2] produce one group from tuple
					// 0, and the other two are skipped.
					if (skipEndIn >= curTupleEnd)
					{
						continue;
					}
					GroupLevel next = new GroupLevel(this);
					
					for (int i = curTupleStart; i <= curTupleEnd; i++)
					{
						RsAxisTuple t = (RsAxisTuple) getTuple(i);
						// Overall result tuples are left out of a group, and a group holding only
						// such tuples is not added at all.
						if (!t.isOverallResult())
						{
							next.getGroupLevelTuples().add(t);
						}
					}
					if (!next.getGroupLevelTuples().isEmpty())
					{
						groupLevels.add(next);
					}
					skipEndIn = curTupleEnd;
				}
			}
			return groupLevels;
		}
		
		/// <summary>
		/// Adapts an iterator of provider tuple elements into query view characteristic members. It
		/// looks up each characteristic by its info object name among the axis characteristics and
		/// asks it for the matching base member. It is forward-only, and remove is unsupported.
		/// </summary>
		internal sealed class ProviderMemberIterator : Object, Iterator
		{
			internal RsAxisGeneric axis;
			
			/// <seealso cref="">java.util.Iterator#hasNext()
			/// </seealso>
			public bool hasNext()
			{
				return providerTupleElements.hasNext();
			}
			
			/// <seealso cref="">java.util.Iterator#next()
			/// </seealso>
			public IQvCharacteristicMember next()
			{
				IProviderQvCharacteristicMemberBase providerMem = ((IProviderRsAxisTupleElement) providerTupleElements.next()).getCharacteristicMember();
				IRestrictedModifiableListBase chars = axis.getAxis().getCharacteristics();
				IQvCharacteristicInternal qvChar = (IQvCharacteristicInternal) ((IUnmodifiableList) chars).get(providerMem.getInfoObject().getName());
				// A provider member whose characteristic is not on the axis is treated as a
				// program error: fly is called and then the exception is thrown.
				if (qvChar == null)
				{
					BicsProgrammErrorException.fly();
					throw Throwable.__unmap(new BicsProgrammErrorException());
				}
				return qvChar.getBaseMember(providerMem);
			}
			
			/// <seealso cref="">java.util.Iterator#remove()
			/// </seealso>
			public void  remove()
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			
			public ProviderMemberIterator(RsAxisGeneric axis, Iterator providerTupleElements):base()
			{
				this.axis = axis;
				this.providerTupleElements = providerTupleElements;
			}
			
			/// <summary>
			/// The untyped Iterator.next returns the same member as the typed next above.
			/// </summary>
			object Iterator.next()
			{
				return this.next();
			}
			
			internal Iterator providerTupleElements;
		}
		
		public virtual bool HasBrokenTuples()
		{
			return hasBrokenTuples;
		}
		
		public virtual void  setHasBrokenTuples(bool hasBrokenTuples)
		{
			this.hasBrokenTuples = hasBrokenTuples;
		}
		
		public virtual bool insertResultAggregationTuples()
		{
			// With an active hierarchy nothing is inserted and the method reports false.
			if (qvAxis.isHierarchyActive())
			{
				return false;
			}
			
			int charCount = qvAxis.getCharacteristics().size();
			setupParentChildDetectors();
			
			int resultValuesPositionIndex = 0;
			int insertedTupelsCount = 0;
			
			// The last characteristic on the axis is processed first; characteristics that do not
			// require result aggregation are skipped.
			for (int charIdx = charCount - 1; charIdx >= 0; charIdx--)
			{
				QvCharacteristic iChar = (QvCharacteristic) qvAxis.getCharacteristics().get(charIdx);
				if (!isResultAggregationRequired(iChar))
				{
					continue;
				}
				
				IRestrictedModifiableList resultAggregationModes = iChar.getResultAggregationModes();
				int defaultAggregationIndex = resultAggregationModes.indexOf(QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
				
				// if the DEFAULT value has not been added to the resultAggregationMode list insert default after all other values.
				// This ensures the same behaviour than in the old sap version where an additional row/column is always added
				// on top of the default element if no default has been set.
				if (defaultAggregationIndex == - 1)
				{
					// When DEFAULT is missing from the mode list, the tuples are flagged for
					// resorting and the DEFAULT visibility is applied after insertion. Once any
					// characteristic sets resultValuesPositionIndex to 1, it stays 1. A DEFAULT
					// that is present but not last only requests resorting; a DEFAULT in last
					// place requests nothing.
					resultValuesPositionIndex = 1;
					resultSet.setResortTuples();
				}
				// resultValuesPosition will be defined by the first value. all other resultValues will be set between defaults
				// value and its predecessor... This algorithm is necessary to re-sort the tuples correctly -
				// -> resortTuple() would work as well but this algorithm minimizes the needed sorting operations!
				else if (defaultAggregationIndex != resultAggregationModes.size() - 1)
				{
					resultSet.setResortTuples();
				}
				
				AxisResultAggregationHelper helper = new AxisResultAggregationHelper(this, iChar);
				Iterator tIter = this.getTuplesIterator();
				while (tIter.hasNext())
				{
					RsAxisTupleBase tuple = (RsAxisTupleBase) tIter.next();
					if (isNextGroupForResultAggregationReached(tuple, iChar))
					{
						// At each group boundary one tuple is inserted per non-default mode, in
						// the order of the mode list.
						Iterator typeIter = resultAggregationModes.iterator();
						while (typeIter.hasNext())
						{
							QvCharacteristicResultAggregationType resType = (QvCharacteristicResultAggregationType) typeIter.next();
							if (resType == QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)
							{
								continue;
							}
							
							// The flag tells whether the mode is listed before DEFAULT. For modes
							// [MIN, DEFAULT, MAX], MIN gets true and MAX gets false. With DEFAULT
							// absent its index is -1, so the flag is always false.
							int insertPosition = calculateInsertPosition(iChar, defaultAggregationIndex > resultAggregationModes.indexOf(resType)? true:false, tuple);
							
							int insertedTupleCount = addResultAggregationTuple(helper, insertPosition, resType);
							
							if (insertedTupleCount > 0)
							{
								// A failed size check aborts the whole method with false. Tuples
								// already inserted stay in place, and the visibility and detector
								// steps below are not run.
								if (!resultSet.checkResultSetSize())
								{
									return false; // process interrupted
								}
								
								// This works as a flag, not a count; any successful insertion sets
								// it to 1.
								insertedTupelsCount = 1;
								// skip additional created result values which have already been sorted!
								for (int i = 0; i < insertedTupleCount; i++)
								{
									// The tuple iterator is advanced once per inserted tuple so
									// the newly added tuples are not examined as group boundaries.
									tuple = (RsAxisTupleBase) tIter.next();
								}
							}
						}
					}
				}
			}
			
			// Without any insertion the detectors are not rebuilt and false is returned.
			if (insertedTupelsCount == 0)
			{
				return false;
			}
			if (resultValuesPositionIndex == 1)
			{
				// default value has to be processed after the adding of result aggregation tuples!
				applyResultVisibility(ResultVisibilityMode.DEFAULT);
			}
			
			setupParentChildDetectors();
			// Every element of every tuple, including the inserted ones, is fed to the detectors
			// by position, and the root is flushed at the end.
			Iterator toeIter = getTuplesIterator();
			while (toeIter.hasNext())
			{
				RsAxisTupleBase tuple = (RsAxisTupleBase) toeIter.next();
				for (int i = 0; i < tuple.size(); i++)
				{
					addToParentChildDetectors(i, (RsAxisTupleElement) tuple.getElement(i));
				}
			}
			flushParentChildDetectorRoot();
			
			return true;
		}
		
		public virtual bool calculateResultAggregationValues()
		{
			// The flags from calculate are OR-ed into this int, so the method returns true when
			// any cell of any mode produced a value.
			int resultValuesHaveBeenDetermined = 0;
			int charSize = qvAxis.getCharacteristics().size();
			for (int charIdx = charSize - 1; charIdx >= 0; charIdx--)
			{
				QvCharacteristic iChars = (QvCharacteristic) qvAxis.getCharacteristics().get(charIdx);
				if (!isResultAggregationRequired(iChars))
				{
					continue;
				}
				
				IRestrictedModifiableList resultAggregationModes = iChars.getResultAggregationModes();
				Iterator typeIter = resultAggregationModes.iterator();
				while (typeIter.hasNext())
				{
					QvCharacteristicResultAggregationType resType = (QvCharacteristicResultAggregationType) typeIter.next();
					if (resType == QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)
					{
						continue;
					}
					
					// One calculator is created per characteristic and non-default mode and
					// applied to all data cells of that characteristic's query view. Unlike
					// insertion, no hierarchy check is made here.
					AggregationCalculator calc = new AggregationCalculator(resultSet, iChars, resType);
					
					IUnmodifiableList cells = iChars.getQueryView().getDataCells();
					
					Iterator cellIter = cells.iterator();
					while (cellIter.hasNext())
					{
						IQvDataCellInternal cell = (IQvDataCellInternal) cellIter.next();
						resultValuesHaveBeenDetermined |= calc.calculate(cell)?1:0;
					}
				}
			}
			return resultValuesHaveBeenDetermined != 0;
		}
		
		/// <summary>
		/// A Java-style enum whose ordinals 0 to 5 follow declaration order; values returns a fresh
		/// copy, so callers cannot alter allValues.
		/// </summary>
		internal sealed class ResultVisibilityMode : java.lang.Enum
		{
			public static ResultVisibilityMode ALL;
			
			public static ResultVisibilityMode DEFAULT;
			
			public static ResultVisibilityMode ADDITIONAL;
			
			public static ResultVisibilityMode APPLY_HIDDEN_AGGREGATION;
			
			public static ResultVisibilityMode REMOVE_NOT_INTENDED_TYPES;
			
			public static ResultVisibilityMode KEEP_ONLY_INTENDED_TYPES;
			
			private static ResultVisibilityMode[] allValues;
			
			static ResultVisibilityMode()
			{
				ALL = new ResultVisibilityMode("ALL", 0);
				DEFAULT = new ResultVisibilityMode("DEFAULT", 1);
				ADDITIONAL = new ResultVisibilityMode("ADDITIONAL", 2);
				APPLY_HIDDEN_AGGREGATION = new ResultVisibilityMode("APPLY_HIDDEN_AGGREGATION", 3);
				REMOVE_NOT_INTENDED_TYPES = new ResultVisibilityMode("REMOVE_NOT_INTENDED_TYPES", 4);
				KEEP_ONLY_INTENDED_TYPES = new ResultVisibilityMode("KEEP_ONLY_INTENDED_TYPES", 5);
				allValues = new ResultVisibilityMode[]{ ALL, DEFAULT, ADDITIONAL, APPLY_HIDDEN_AGGREGATION, REMOVE_NOT_INTENDED_TYPES, KEEP_ONLY_INTENDED_TYPES};
			}
			
			private ResultVisibilityMode(string name, int ordinal):base(name, ordinal)
			{
			}
			
			public static ResultVisibilityMode valueOf(string name)
			{
				// Lookup by exact constant name through java.lang.Enum.valueOf on this type's
				// class.
				return (ResultVisibilityMode) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResultVisibilityMode).TypeHandle), name);
			}
			
			public static ResultVisibilityMode[] values()
			{
				ResultVisibilityMode[] copy = new ResultVisibilityMode[allValues.Length];
				System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
				return copy;
			}
		}
		
		public virtual void  removeResultAggregationTuples()
		{
			// Removal is expressed only as the ADDITIONAL visibility mode; its effect depends on
			// applyResultVisibility.
			applyResultVisibility(ResultVisibilityMode.ADDITIONAL);
		}
		
		/// <summary>
		/// The explicit interface members below forward to these virtual bridges, which call the
		/// class getters, so overriding a bridge changes what the interfaces return. Both result
		/// set bridges return getResultSet().
		/// </summary>
		public virtual IQueryView getQueryViewBridge()
		{
			return getQueryView();
		}
		
		public virtual IRsAxis getOtherRsAxisBridge()
		{
			return getOtherRsAxis();
		}
		
		public virtual IResultSet getResultSetBridge()
		{
			return getResultSet();
		}
		
		public virtual IResultSetBaseInt getResultSetBaseIntBridge()
		{
			return getResultSet();
		}
		
		public virtual ISelector getSelectorBridge()
		{
			return getSelector();
		}
		
		/// <summary>
		/// The selector is returned both as ISelector and, through this bridge, as IQueryView.
		/// </summary>
		public virtual IQueryView getSelectorQueryViewBridge()
		{
			return getSelector();
		}
		
		public virtual IQvAxis getAxisBridge()
		{
			return getAxis();
		}
		
		/// <summary>
		/// Each explicit implementation delegates to its bridge and adds no logic of its own.
		/// </summary>
		IResultSetBaseInt IRsAxisCommon.getResultSet()
		{
			return getResultSetBaseIntBridge();
		}
		
		IQvAxis IRsAxis.getAxis()
		{
			return getAxisBridge();
		}
		
		IRsAxis IRsAxis.getOtherRsAxis()
		{
			return getOtherRsAxisBridge();
		}
		
		IQueryView IRsContext.getQueryView()
		{
			return getQueryViewBridge();
		}
		
		IResultSet IRsContext.getResultSet()
		{
			return getResultSetBridge();
		}
		
		IQueryView IQvContext.getQueryView()
		{
			return getQueryViewBridge();
		}
		
		IQueryView IQvContext.getSelector()
		{
			return getSelectorQueryViewBridge();
		}
		
		ISelector IContext.getSelector()
		{
			return getSelectorBridge();
		}
	}
}
