/*
 * Builds and maintains one axis of a result set. setupRsAxisGeneric binds the axis to its result
 * set and query view axis. refreshData then discards the old data, rebuilds the tuple block from
 * the provider axis of the same name, and locks the axis. Helpers decide whether a characteristic
 * needs extra result aggregation tuples and where they go, then insert them along with their
 * aggregation data cells in the shared cell storage. Member lookups hop from an element's last
 * tuple to the next sibling group, and provider tuples are mapped back to consumer tuples through
 * that lookup while optimized search is switched on.
 */
using System.Runtime.CompilerServices;
using System;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.impl;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	public abstract partial class RsAxisGeneric : global::java.lang.Object, IRsAxisCommon, IRsAxisBase
		, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis
		, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext
		, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext
		, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext
		, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry
		, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible
		, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// Hidden results and structure characteristics never get extra aggregation tuples, and
		/// neither do characteristics that report native result aggregation support. Otherwise they
		/// are required only when at least one mode is set and the modes are not just the single
		/// default mode. For example, [DEFAULT_AGGREGATION] gives false, an empty list gives false,
		/// and [DEFAULT_AGGREGATION, another mode] gives true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isResultAggregationRequired(QvCharacteristic characteristic)
		{
			if (characteristic.getResultVisibility() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN || characteristic
				.isStructure())
			{
				return false;
			}
			if (characteristic.supportsNativeResultAggregations())
			{
				return false;
			}
			global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList aggregationModes = characteristic.getResultAggregationModes
				();
			// The single mode is compared with the default constant by reference, not with Equals.
			bool onlyDefaultAggregation = aggregationModes.size() == 1 && aggregationModes.get(0) == global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType
				.DEFAULT_AGGREGATION;
			if (!aggregationModes.isEmpty() && !onlyDefaultAggregation)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when the tuple's element for the characteristic is a result member, the next
		/// tuple does not continue a result run under the same parent, the nearest non-structure
		/// element before it is absent or not a result, and conditional visibility does not
		/// suppress it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isNextGroupForResultAggregationReached(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase
			 tuple, QvCharacteristic characteristic)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase
				 element = tuple.getElement(characteristic);
			if (element.getCharacteristicMember().getType().isResult())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple nextTuple = tuple.nextTuple();
				// If the next tuple is also a result for this characteristic under the same
				// parent, the group continues, so this tuple is not the point to aggregate after.
				if (nextTuple != null && nextTuple.getElement(characteristic).getCharacteristicMember().getType().isResult())
				{
					bool sameParent = true;
					// The parent is the element of the characteristic one index to the left; for
					// the characteristic at index 0 there is none, so both results count as
					// siblings.
					if (characteristic.getIndex() - 1 >= 0)
					{
						// Parent elements are compared by reference.
						sameParent = nextTuple.getElement(characteristic.getIndex() - 1) == tuple.getElement(characteristic.getIndex() - 1);
					}
					if (sameParent)
					{
						return false;
					}
				}
				// Structure elements are skipped so that a result is judged by the real
				// characteristic element before it.
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement previousElement = getPreviousNonStructureElement
					(element);
				if (previousElement == null || !previousElement.getCharacteristicMember().getType().isResult())
				{
					if (checkConditionalResultVisibility(characteristic, element))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the axis index right after the tuple, or, when inserting before, the start of
		/// the run of result-member tuples that ends at this tuple. For example, a tuple at index 7
		/// whose previous two tuples hold the characteristic's result member gives 8 after, and 8 -
		/// 1 - 2 = 5 before.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int calculateInsertPosition(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
			 characteristic, bool insertBefore, RsAxisTupleBase tuple)
		{
			int position = tuple.getAxisIndex() + 1;
			if (insertBefore)
			{
				position--;
				for (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
					 previousTuple = tuple.previousTuple(); previousTuple != null && previousTuple.getElement(characteristic).getCharacteristicMember().
					Equals(characteristic.getResultMember()); previousTuple = previousTuple.previousTuple())
				{
					position--;
				}
			}
			return position;
		}

		/// <summary>
		/// Opens slots at position and fills them with one aggregation tuple per pair of members,
		/// taken from the helper's first and second structure member lists, with the first list as
		/// the outer loop. For each new tuple it writes an RsDataCellAggregation for every tuple of
		/// the other axis into the shared data cell storage. It returns the number of slots opened.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int addResultAggregationTuple(AxisResultAggregationHelper helper, int position, global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType
			 aggregationType)
		{
			int tuplesToInsert = helper.getTuplesToInsert();
			// The loop fills position, position + 1 and so on, one per member pair; for example, 2
			// first members by 3 second members fill offsets 0 to 5.
			insertSlots(position, tuplesToInsert);
			int offset = 0;
			global::java.util.List firstStructureMembers = helper.getStructureMembers(0);
			global::java.util.List secondStructureMembers = helper.getStructureMembers(1);
			global::java.util.Iterator firstIterator = firstStructureMembers.iterator();
			while (firstIterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
					 firstMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
					)firstIterator.next();
				global::java.util.Iterator secondIterator = secondStructureMembers.iterator();
				while (secondIterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
						 secondMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
						)secondIterator.next();
					RsAxisTuple aggregationTuple = new RsAxisTuple();
					aggregationTuple.setupAggregationTuple(helper, position + offset, aggregationType, firstMember, secondMember);
					setTuple(position + offset, aggregationTuple);
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellsInternal
						 dataCellsStorage = resultSet.getDataCellsStorage();
					int otherTuplesCount = getOtherRsAxis().getTuplesCount();
					int columnsCount = resultSet.getColumnsAxis().getTuplesCount();
					for (int index = 0; index < otherTuplesCount; index++)
					{
						// On the rows axis the new tuple is the row and the other axis tuple is
						// the column; on the columns axis it is the reverse.
						RsAxisTupleBase rowTuple = qvAxis.getAxisName() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS ? getOtherRsAxis().getTuple
							(index) : aggregationTuple;
						RsAxisTupleBase columnTuple = qvAxis.getAxisName() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS ? getOtherRsAxis().getTuple
							(index) : aggregationTuple;
						RsDataCellAggregation cell = new RsDataCellAggregation(getResultSet(), columnTuple, rowTuple);
						// Cells are stored row by row: with 4 columns, row index 2 and column
						// index 3 give cell index 2 * 4 + 3 = 11, overwriting whatever was stored
						// there.
						int cellIndex = rowTuple.getAxisIndex() * columnsCount + columnTuple.getAxisIndex();
						dataCellsStorage.getDataCells().set(cellIndex, cell);
					}
					offset++;
				}
			}
			return tuplesToInsert;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void addToParentChildDetectors(int elementPosition, RsAxisTupleElement element
			)
		{
			// elementPosition indexes m_parentChildDetectors directly, so it must lie within that
			// array.
			m_parentChildDetectors[elementPosition].addElement(element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			 getPreviousNonStructureElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			 element)
		{
			// Walks back through previous object elements and skips those of structure
			// characteristics; returns null if none remains.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
				 previousElement = element.getPreviousObjectElement();
			while (previousElement != null && previousElement.getCharacteristic().isStructure())
			{
				previousElement = previousElement.getPreviousObjectElement();
			}
			return previousElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool checkConditionalResultVisibility(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
			 characteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			 element)
		{
			// With CONDITIONAL visibility the result is suppressed when the element's first and
			// last child are the same reference, as with a single child; any other visibility
			// passes.
			if (characteristic.getResultVisibility() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility
				.CONDITIONAL && element.getFirstChild() == element.getLastChild())
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IQueryViewInternal getSelector()
		{
			// The selector context of this axis is the query view that owns its query view axis.
			return qvAxis.getQueryViewBase();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsAxisGeneric()
		{
			// getMaxGroupLevel returns -1 until something assigns rsMaxGroupLevel.
			rsMinGroupLevel = -1;
			rsMaxGroupLevel = -1;
			inProcess = false;
			hasBrokenTuples = false;
			levelHidingLogicParentCheck = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setupRsAxisGeneric(ResultSet resultSet, IQvAxisInternal qvAxis
			)
		{
			// resultSet and qvAxis are read by refreshData, the aggregation helpers, getSelector,
			// provider tuple mapping and applyBreakHierarchy, so setup has to run before any of
			// them.
			this.resultSet = resultSet;
			this.qvAxis = qvAxis;
			qvAxis.getAxisName();
			m_statisticManager = resultSet.getQueryView().getApplication().getStatisticManagerBase
				();
			// The level hiding flag is read once here from the query view properties, defaulting
			// to false.
			levelHidingLogicParentCheck = resultSet.getQueryView().getProperties().getBooleanValue
				(IRsAxisCommon.BICS_LEVELHIDING_LOGIC, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void destroy()
		{
			// Data is released before the result set reference is cleared.
			destroyData();
			resultSet = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void refreshData(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet
			 providerResultSet)
		{
			// Old tuples are discarded first, so every refresh rebuilds the axis from scratch.
			destroyData();
			m_providerRsAxis = providerResultSet.getAxis(qvAxis.getAxisName());
			// A missing provider axis also leaves data entry support null, because the type test
			// fails on null.
			if (m_providerRsAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisDataEntrySupport
				)
			{
				providerDataEntrySupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisDataEntrySupport
					)m_providerRsAxis;
			}
			else
			{
				providerDataEntrySupport = null;
			}
			bool hasProviderTuples = false;
			if (m_providerRsAxis != null)
			{
				// Iterator-backed provider axes report tuples by count; other provider axes report
				// them by a non-null list, so an empty list still counts as having tuples.
				if (m_providerRsAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport
					)
				{
					hasProviderTuples = ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport
						)m_providerRsAxis).countTuples() > 0;
				}
				else
				{
					hasProviderTuples = m_providerRsAxis.getTuples() != null;
				}
			}
			// The block is built when the result set reports data or the provider has tuples. With
			// no characteristics, the axis gets an artificial tuple only if the provider result
			// set holds data cells, and an empty block otherwise.
			if (resultSet.getState().hasData() || hasProviderTuples)
			{
				setupParentChildDetectors();
				if (qvAxis.countCharacteristics() == 0)
				{
					if (providerResultSet.containsDataCells())
					{
						createAxisBlockArtificialTuple();
					}
					else
					{
						createAxisBlockEmpty();
					}
				}
				else
				{
					createAxisBlock();
				}
				// Master data exits are prepared only on this branch, after a block has been
				// created.
				prepareMasterDataExits();
			}
			else
			{
				createAxisBlockEmpty();
			}
			// The axis is locked at the end of every refresh path.
			setLocked(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTuples
			()
		{
			// This implementation throws; a subclass has to override it to expose its tuples.
			throw new global::java.lang.UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple[]
			 getTuplesCopy()
		{
			// This implementation throws, just as getTuples does.
			throw new global::java.lang.UnsupportedOperationException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			 searchTupleElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
			 member)
		{
			// A negative characteristic index, or an axis with no tuples, gives null without
			// searching.
			int characteristicIndex = member.getCharacteristic().getIndex();
			if (characteristicIndex < 0)
			{
				return null;
			}
			int tuplesCount = size();
			if (tuplesCount == 0)
			{
				return null;
			}
			// Starting at tuple 0, each step checks the element at the member's characteristic
			// index. If it does not match, the search jumps to the tuple after that element's last
			// tuple. For example, elements covering tuples 0–3 and 4–5 are checked only at tuples
			// 0 and 4. The first match in axis order is returned.
			RsAxisTupleBase tuple = getTuple(0);
			while (tuple != null)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
					 element = tuple.getElement(characteristicIndex);
				if (element.getCharacteristicMember().Equals(member))
				{
					return element;
				}
				int nextIndex = element.getLastTuple().getAxisIndex() + 1;
				if (nextIndex >= tuplesCount)
				{
					return null;
				}
				tuple = getTuple(nextIndex);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			 searchTupleElement(global::java.util.Iterator memberIterator, bool useGlobalIdentfier
			)
		{
			// The list is presized to the axis characteristic count, and the search is delegated
			// to the list overload with the same flag.
			global::java.util.ArrayList members = new global::java.util.ArrayList(getAxis().countCharacteristics
				());
			while (memberIterator.hasNext())
			{
				members.add((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember
					)memberIterator.next());
			}
			return searchTupleElement(members, useGlobalIdentfier);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasInvalidValue()
		{
			// Calling this without data entry enabled throws UnsupportedOperationException.
			if (!isDataEntryEnabled())
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			global::java.util.Iterator tuplesIterator = getDataEntryTuplesIterator();
			while (tuplesIterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
					 tuple = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
					)tuplesIterator.next();
				// A tuple counts only if it is data-entry enabled, not empty, and reports an
				// invalid value. If no tuple does, the provider's data entry support decides.
				if (tuple.isDataEntryEnabled() && !tuple.isEmpty() && tuple.hasInvalidValue())
				{
					return true;
				}
			}
			return providerDataEntrySupport.hasInvalidValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::java.util.Iterator getMembersIterator(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
			 characteristic)
		{
			global::java.util.Iterator membersIterator = getMembers(characteristic).iterator();
			return membersIterator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationBand
			 debugToolCreateBand(QvDataCell dataCell)
		{
			// A new list calculator is built over the result set on each call.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculator
				 calculator = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculator
				(resultSet);
			return calculator.debugToolCreateBand(dataCell, this);
		}

		public int getMaxGroupLevel()
		{
			return rsMaxGroupLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::java.util.List getTuplesFromProviderTuples(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis
			 providerAxis)
		{
			// Maps each provider tuple, in order, to the consumer tuple with the same members. The
			// list holds one entry per provider tuple, with null where the element count differs
			// from the axis characteristic count or no element is found.
			global::java.util.Iterator providerTuplesIterator = null;
			int tuplesCount = 0;
			if (providerAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport
				)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport
					 iteratorSupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsIteratorForTuplesSupport
					)providerAxis;
				tuplesCount = iteratorSupport.countTuples();
				if (tuplesCount > 0)
				{
					// The range iterator covers indices 0 to count - 1, that is, every tuple.
					providerTuplesIterator = iteratorSupport.getTupleRangeIterator(0, tuplesCount - 1);
				}
			}
			else
			{
				global::java.util.List providerTuples = providerAxis.getTuples();
				if (providerTuples != null)
				{
					tuplesCount = providerTuples.size();
					providerTuplesIterator = providerTuples.iterator();
				}
			}
			global::java.util.ArrayList tuples = new global::java.util.ArrayList(tuplesCount);
			int characteristicsCount = qvAxis.countCharacteristics();
			// With no provider tuples an empty list is returned before optimized search is
			// switched on.
			if (providerTuplesIterator == null)
			{
				return tuples;
			}
			// Optimized search stays on for the whole batch of lookups and is switched off after
			// the loop.
			turnOnOptimizedTupleSearch();
			for (int i = 0; i < tuplesCount; i++)
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple
					 providerTuple = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple
					)providerTuplesIterator.next();
				RsAxisTuple tuple = null;
				global::java.util.List providerElements = providerTuple.getElements();
				if (providerElements.size() == characteristicsCount)
				{
					RsAxisGeneric.ProviderMemberIterator memberIterator = new RsAxisGeneric.ProviderMemberIterator
						(this, providerElements.iterator());
					// The provider elements are wrapped as a member iterator, and the first tuple
					// of the found element is taken as the match.
					RsAxisTupleElement element = (RsAxisTupleElement)searchTupleElement(memberIterator);
					if (element != null)
					{
						tuple = (RsAxisTuple)element.getFirstTuple();
					}
				}
				tuples.add(tuple);
			}
			turnOffOptimizedTupleSearch();
			return tuples;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int[] writeStateIntoDomIndices(global::dramevel.ip.bi.@base.service.xml.IDomWriter
			 domWriter, long mode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
			 restriction)
		{
			// A serializer is created from the session anchor on each call, and its index array is
			// returned as is.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer serializer = 
				(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer
				.FACTORY.instantiateObject(getSessionAnchor());
			return serializer.serializeRsAxisIndices(this, domWriter, mode, restriction);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::java.util.Iterator getRootsIterator()
		{
			return getRoots();
		}

		/// <summary>
		/// For each axis characteristic with an assigned, active hierarchy that needs break
		/// hierarchy for result set access, each tuple's element for that characteristic applies it
		/// itself. Characteristics whose provider hierarchy supports break hierarchy are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void applyBreakHierarchy()
		{
			global::java.util.Iterator characteristicsIterator = qvAxis.getCharacteristics().iterator();
			while (characteristicsIterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = 
					(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
					)characteristicsIterator.next();
				// isHierarchyAssigned is tested first, so getHierarchy is called only on
				// characteristics that have a hierarchy.
				if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive() && characteristic.getHierarchy().hasBreakHierarchyForResultSetAccess
					() && !(((IObjectProviderAccess)characteristic.getHierarchy()).getProviderObject() is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvBreakHierarchySupport
					))
				{
					global::java.util.Iterator tuplesIterator = getTuplesIterator();
					while (tuplesIterator.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
							 tuple = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple
							)tuplesIterator.next();
						RsAxisTupleElement element = (RsAxisTupleElement)tuple.getElement(characteristic);
						element.applyBreakHierarchy();
					}
				}
			}
		}
	}
}
