/*
 * Builds table-design views of the tuples on the row and column axes of a result set, and records
 * which matrix lines each tuple element, result span and characteristic group covers. The
 * constructor stores a per-axis line offset and then runs initTuples. For rows and then columns,
 * initTuples creates a view for each regular tuple, reusing the leading elements it shares with
 * the previous view. It then adds data-entry (planning) views before or after those tuples,
 * depending on the new-lines position. Finally, an axis with a single tuple that faces an empty or
 * invisible axis gets a placeholder tuple. The public lookups only read the maps filled during
 * construction.
 */
using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	internal sealed class TupleCollection : java.lang.Object, ITupleCollectionInternal, ITupleCollection
	{
		/// <summary>
		/// Per axis, a HashMap from a natural tuple element to the container of lines it occupies
		/// on that axis.
		/// </summary>
		private AxisMap tupleLineRanges;
		
		/// <summary>
		/// Maps a result element to the lines of every result member that produced an equal key,
		/// whether or not the element starts a run of results.
		/// </summary>
		private HashMap resultSpanInclusionRanges;
		
		/// <summary>
		/// Maps a result element to the set of characteristics that its result member spans.
		/// </summary>
		private HashMap resultSpans;
		
		/// <summary>
		/// Per axis, an array indexed by characteristic position; slot n holds the lines of the
		/// members at position n-1, so group membership follows the characteristic before it.
		/// </summary>
		private AxisMap groupLineRanges;
		
		/// <summary>
		/// Per axis, the array of tuple views, with regular and planning tuples in one sequence; a
		/// slot stays null for an empty result-set tuple.
		/// </summary>
		private AxisMap tupleList;
		
		/// <summary>
		/// Per axis, the line offset that is added to every computed line index.
		/// </summary>
		private AxisMap fixedCount;
		
		private IMatrixInformation matrixInformation;
		
		private IResultSet resultSet;
		
		
		/// <summary>
		/// Fills tupleList, tupleLineRanges, resultSpans, resultSpanInclusionRanges and
		/// groupLineRanges for both axes, then rewrites single-tuple axes. It must run after
		/// fixedCount and resultSet are set.
		/// </summary>
		private void initTuples()
		{
			java.util.Iterator iterator = java.util.Arrays.asList(new TdAxis[]
			{
				TdAxis.ROWS,
				TdAxis.COLUMNS
			}).iterator();
			while (iterator.hasNext())
			{
				TdAxis tdAxis = (TdAxis)iterator.next();
				IRsAxis axis = this.resultSet.getAxis(tdAxis.toAxis());
				int tupleCount = this.matrixInformation.getTupleCount(tdAxis);
				int planningLineCount = this.matrixInformation.getPlanningLineCount(tdAxis);
				// One slot per regular tuple plus one per planning line.
				this.tupleList.put(tdAxis, new ITdRsAxisTuple[tupleCount + planningLineCount]);
				java.util.List characteristicsOnQueryView = this.matrixInformation.getCharacteristicsOnQueryView(tdAxis.opposite());
				// The group array belongs to the opposite axis and has one slot per characteristic
				// of that axis's query view, which are the characteristics whose members make up
				// this axis's tuples.
				this.groupLineRanges.put(tdAxis.opposite(), new TdLineRangeContainer[characteristicsOnQueryView.size()]);
				// Example: 5 tuples and 2 planning lines put tuples in slots 0..4 and planning in
				// 5..6. With TOP, planning goes in 0..1 and tuples in 2..6.
				int startIndexForTuples = 0;
				int startIndexForPlanningTuples = tupleCount;
				if (this.matrixInformation.getNewLinesPosition() == SharedMetadataParameter.NEW_LINES_POSITION_Value.TOP)
				{
					startIndexForTuples = planningLineCount;
					startIndexForPlanningTuples = 0;
				}
				// Holds the last non-empty view, so each tuple only rebuilds the elements after
				// the part it shares with that view.
				AbstractTableDesignRsAxisTuple abstractTableDesignRsAxisTuple = null;
				for (int i = 0; i < tupleCount; i++)
				{
					IRsAxisTuple tuple = axis.getTuple(i);
					// Gives the index of the first element that differs from the previous tuple;
					// addLineRanges uses the same index, so shared elements are not counted twice.
					int commonCount = this.commonNumberOfElements(tuple, characteristicsOnQueryView);
					if (tuple.size() != 0)
					{
						abstractTableDesignRsAxisTuple = this.createTupleView(tuple, tdAxis, characteristicsOnQueryView, abstractTableDesignRsAxisTuple, commonCount);
						((ITdRsAxisTuple[])this.tupleList.@get(tdAxis))[i + startIndexForTuples] = abstractTableDesignRsAxisTuple;
						this.addLineRanges(tuple, abstractTableDesignRsAxisTuple, tdAxis, characteristicsOnQueryView, commonCount);
					}
				}
				this.addPlanningTuples(characteristicsOnQueryView, tdAxis, startIndexForPlanningTuples, planningLineCount);
				// Runs after the tuple loop so that the first group slot spans every regular tuple
				// line, replacing what addLineRanges may have stored there.
				this.adjustGroupLineRangeOfFirstCharacteristic(tdAxis.opposite());
			}
			// Runs once after both axes, because it reads the tuple line ranges of the opposite
			// axis.
			this.adjustForEmptyLines();
		}
		
		/// <summary>
		/// Scans from the last characteristic down and returns one past the highest element whose
		/// first tuple is an earlier one. Example: with 3 characteristics, where element 0 began in
		/// an earlier tuple and elements 1 and 2 begin here, the scan stops at i=0 and returns 1.
		/// It returns 0 when every element starts in this tuple.
		/// </summary>
		private int commonNumberOfElements(IRsAxisTuple rsAxisTuple, java.util.List characteristics)
		{
			int count = characteristics.size();
			for (int i = count - 1; i >= 0; i += -1)
			{
				IRsAxisTupleElement element = rsAxisTuple.getElement(i);
				IRsAxisTuple firstTuple = element.getFirstTuple();
				if (firstTuple != rsAxisTuple)
				{
					return i + 1;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Builds a view whose natural elements and element wrappers are copied from lastTupleView
		/// for indexes below firstDifferentCharacteristicIndex and created anew from that index on.
		/// It also registers each result member in resultSpans.
		/// </summary>
		public AbstractTableDesignRsAxisTuple createTupleView(IRsAxisTuple rsAxisTuple, TdAxis axis, java.util.List characteristics, AbstractTableDesignRsAxisTuple lastTupleView, int firstDifferentCharacteristicIndex)
		{
			int count = characteristics.size();
			ITdTupleElementNatural[] array;
			ITableDesignRsAxisTupleElement[] array2;
			if (lastTupleView == null)
			{
				array = new ITdTupleElementNatural[count];
				array2 = new ITableDesignRsAxisTupleElement[count];
			}
			else
			{
				// The arrays are cloned, so filling the new slots does not alter the previous
				// view's arrays.
				array = (ITdTupleElementNatural[])lastTupleView.getNaturalElements().Clone();
				array2 = (ITableDesignRsAxisTupleElement[])lastTupleView.getTupleElementList().Clone();
			}
			TdTupleElementResult tdTupleElementResult = null;
			// If the last shared element is a result, the result run continues and later result
			// members reuse the same key.
			if (firstDifferentCharacteristicIndex > 0 && array[firstDifferentCharacteristicIndex - 1] is TdTupleElementResult)
			{
				tdTupleElementResult = (TdTupleElementResult)array[firstDifferentCharacteristicIndex - 1];
			}
			// The view is created before the loop; the arrays it receives are filled in
			// afterwards, and each element wrapper refers back to this view.
			TableDesignRsAxisTupleWithoutVirtual tableDesignRsAxisTupleWithoutVirtual = new TableDesignRsAxisTupleWithoutVirtual(this.matrixInformation, axis, rsAxisTuple, array, array2);
			for (int i = firstDifferentCharacteristicIndex; i < count; i++)
			{
				ITdCharacteristicNatural characteristic = (ITdCharacteristicNatural)characteristics.get(i);
				IQvCharacteristicMember characteristicMember = rsAxisTuple.getElement(i).getCharacteristicMember();
				ITdTupleElementNatural model;
				// Consecutive non-structure result members share one TdTupleElementResult, so its
				// resultSpans set collects every characteristic the result covers.
				if (MemberType.RESULT.Equals(characteristicMember.getType()))
				{
					if (tdTupleElementResult == null)
					{
						tdTupleElementResult = new TdTupleElementResult(characteristicMember);
					}
					TdTupleElementResult key;
					// A structure member always gets its own key instead of joining the running
					// result.
					if (characteristicMember is IQvStructureMember)
					{
						key = new TdTupleElementResult(characteristicMember);
					}
					else
					{
						key = tdTupleElementResult;
					}
					HashSet hashSet = (HashSet)this.resultSpans.get(key);
					if (hashSet == null)
					{
						hashSet = new HashSet();
						hashSet.add(characteristic);
						this.resultSpans.put(key, hashSet);
					}
					else
					{
						hashSet.add(characteristic);
						((HashSet)this.resultSpans.get(key)).add(characteristic);
					}
					model = key;
				}
				else
				{
					// A non-result member ends the current result run, so the next result starts a
					// new key.
					model = AbstractTdTupleElementNatural.getInstance(characteristicMember, characteristic);
					tdTupleElementResult = null;
				}
				array[i] = (ITdTupleElementNatural)model;
				array2[i] = new TableDesignRsAxisTupleElement(tableDesignRsAxisTupleWithoutVirtual, i);
			}
			return tableDesignRsAxisTupleWithoutVirtual;
		}
		
		/// <summary>
		/// For each element from firstDifferentCharacteristicIndex on, records its lines under its
		/// natural element. Result elements also go into resultSpanInclusionRanges, and non-result
		/// elements into the group slot of the next characteristic.
		/// </summary>
		private void addLineRanges(IRsAxisTuple rsAxisTuple, ITdRsAxisTuple tdRsAxisTuple, TdAxis axis, java.util.List characteristics, int firstDifferentCharacteristicIndex)
		{
			int count = characteristics.size();
			bool inResult = false;
			for (int i = firstDifferentCharacteristicIndex; i < count; i++)
			{
				IRsAxisTupleElement element = rsAxisTuple.getElement(i);
				ITdTupleElementNatural naturalTupleElement = ((ITdTupleView)tdRsAxisTuple).getNaturalTupleElement(i);
				ITdLineRange iTdLineRange = this.createLineRange(axis, element);
				IQvCharacteristicMember characteristicMember = element.getCharacteristicMember();
				// A fresh key is built from the member and used as a map key, so lookups depend on
				// how TdTupleElementResult compares two instances.
				if (naturalTupleElement is TdTupleElementResult)
				{
					TdTupleElementResult key = new TdTupleElementResult(characteristicMember);
					TdLineRangeContainer tdLineRangeContainer = (TdLineRangeContainer)this.resultSpanInclusionRanges.get(key);
					if (tdLineRangeContainer == null)
					{
						this.resultSpanInclusionRanges.put(key, new TdLineRangeContainer(iTdLineRange));
					}
					else
					{
						tdLineRangeContainer.add(iTdLineRange);
					}
					// Inside a result run, only the first result member and structure members add
					// lines to tupleLineRanges; later members are recorded only in the inclusion
					// ranges above.
					if (inResult && !(characteristicMember is IQvStructureMember))
					{
						continue;
					}
					inResult = true;
				}
				else
				{
					// Example: a member at position 0 adds its lines to group slot 1; the last
					// characteristic has no next slot, so its lines go into no group.
					inResult = false;
					int nextIndex = i + 1;
					if (nextIndex < count)
					{
						TdLineRangeContainer[] array = (TdLineRangeContainer[])this.groupLineRanges.@get(axis.opposite());
						if (array[nextIndex] == null)
						{
							array[nextIndex] = new TdLineRangeContainer(iTdLineRange);
						}
						else
						{
							array[nextIndex].add(iTdLineRange);
						}
					}
				}
				TdLineRangeContainer tdLineRangeContainer2 = (TdLineRangeContainer)((HashMap)this.tupleLineRanges.@get(axis)).get(naturalTupleElement);
				if (tdLineRangeContainer2 == null)
				{
					((HashMap)this.tupleLineRanges.@get(axis)).put(naturalTupleElement, new TdLineRangeContainer(iTdLineRange));
				}
				else
				{
					tdLineRangeContainer2.add(iTdLineRange);
				}
			}
		}
		
		/// <summary>
		/// Fills the planning slots from startingIndex with views built from the axis's data-entry
		/// tuples, in order.
		/// </summary>
		private void addPlanningTuples(java.util.List characteristics, TdAxis axis, int startingIndex, int planningLineCount)
		{
			IRsAxis axis2 = this.resultSet.getAxis(axis.toAxis());
			for (int i = 0; i < planningLineCount; i++)
			{
				ITdRsAxisTuple tdRsAxisTuple = this.createPlanningView(characteristics, axis2.getDataEntryTuple(i));
				((ITdRsAxisTuple[])this.tupleList.@get(axis))[i + startingIndex] = tdRsAxisTuple;
				this.addPlanningLineRanges(axis, tdRsAxisTuple);
			}
		}
		
		/// <summary>
		/// Sets group slot 0 of this axis to the single range covering every regular tuple line on
		/// the opposite axis; nothing is set when there are no characteristics or no tuples.
		/// </summary>
		private void adjustGroupLineRangeOfFirstCharacteristic(TdAxis axis)
		{
			java.util.List characteristicsOnQueryView = this.matrixInformation.getCharacteristicsOnQueryView(axis);
			if (characteristicsOnQueryView.size() > 0)
			{
				int tupleCount = this.matrixInformation.getTupleCount(axis.opposite());
				if (tupleCount > 0)
				{
					int startLine = ((java.lang.Integer)this.fixedCount.@get(axis.opposite())).intValue();
					int endLine = startLine + tupleCount - 1;
					ITdLineRange v = new TdLineRange(startLine, endLine, axis.opposite());
					((TdLineRangeContainer[])this.groupLineRanges.@get(axis))[0] = new TdLineRangeContainer(v);
				}
			}
		}
		
		/// <summary>
		/// Does nothing for a header-only matrix. Columns are handled before rows, so a columns
		/// placeholder already registered under the EMPTY key makes the rows axis switch to the
		/// alternative key.
		/// </summary>
		private void adjustForEmptyLines()
		{
			if (this.matrixInformation.hasMatrixOnlyHeader())
			{
				return;
			}
			TdCharacteristicSpecial aCharacteristic = TdCharacteristicSpecial.EMPTY;
			TdTupleElementResult tdTupleElementResult = new TdTupleElementResult(aCharacteristic, QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
			TdTupleElementResult tdTupleElementResult2 = new TdTupleElementResult(TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS, QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
			java.util.Iterator iterator = java.util.Arrays.asList(new TdAxis[]
			{
				TdAxis.COLUMNS,
				TdAxis.ROWS
			}).iterator();
			while (iterator.hasNext())
			{
				TdAxis tdAxis = (TdAxis)iterator.next();
				// Only an axis whose result-set axis has exactly one tuple is rewritten.
				if (this.resultSet.getAxis(tdAxis.toAxis()).size() != 1)
				{
					continue;
				}
				IRsAxisTuple tuple = this.resultSet.getAxis(tdAxis.toAxis()).getTuple(0);
				TdAxis tdAxis2 = tdAxis.opposite();
				// One line, at the axis offset.
				TdLineRangeContainer v = new TdLineRangeContainer(((java.lang.Integer)this.fixedCount.@get(tdAxis)).intValue(), ((java.lang.Integer)this.fixedCount.@get(tdAxis)).intValue(), tdAxis);
				// With an empty opposite axis, the EMPTY key is registered as spanning only the
				// EMPTY characteristic.
				if (this.matrixInformation.isEmptyAxis(tdAxis2))
				{
					this.resultSpans.put(tdTupleElementResult, new HashSet(java.util.Arrays.asList(new TdCharacteristicSpecial[]
					{
						aCharacteristic
					})));
					this.addSingleElementTuple(tdAxis, tdTupleElementResult, tuple, v);
				}
				else if (this.matrixInformation.isInvisibleAxis(tdAxis2))
				{
					// The alternative key keeps the two axes from sharing one key in
					// tupleLineRanges.
					if (((HashMap)this.tupleLineRanges.@get(tdAxis.opposite())).containsKey(tdTupleElementResult))
					{
						this.addSingleElementTuple(tdAxis, tdTupleElementResult2, tuple, v);
					}
					else
					{
						this.addSingleElementTuple(tdAxis, tdTupleElementResult, tuple, v);
					}
				}
			}
		}
		
		/// <summary>
		/// Every characteristic gets a planning element, whatever the tuple's members are.
		/// </summary>
		private ITdRsAxisTuple createPlanningView(java.util.List characteristics, IRsAxisTuple aRsAxisTuple)
		{
			java.util.List list = new java.util.ArrayList();
			java.util.Iterator iterator = characteristics.iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural aCharacteristic = (ITdCharacteristicNatural)iterator.next();
				TdTupleElementPlanning value = new TdTupleElementPlanning(aCharacteristic);
				list.add(value);
			}
			return new TableDesignRsAxisTuplePlanning(this.matrixInformation.getTableDesignManager(), aRsAxisTuple, list, new TdTupleLine(list, null));
		}
		
		/// <summary>
		/// Stores, for each planning element not yet registered on the axis, one single-line range
		/// per planning line. One container covers all planning lines, so an equal element from a
		/// later planning tuple adds nothing.
		/// </summary>
		private void addPlanningLineRanges(TdAxis axis, ITdRsAxisTuple tupleView)
		{
			java.util.List characteristics = ((ITdTupleView)tupleView).getCharacteristics();
			for (int i = 0; i < characteristics.size(); i++)
			{
				ITdTupleElementNatural iTdTupleElementNatural = ((ITdTupleView)tupleView).getNaturalTupleElement(i);
				if (!((HashMap)this.tupleLineRanges.@get(axis)).containsKey(iTdTupleElementNatural))
				{
					int startLine;
					int endLine;
					if (this.matrixInformation.getNewLinesPosition() == SharedMetadataParameter.NEW_LINES_POSITION_Value.BOTTOM)
					{
						startLine = ((java.lang.Integer)this.fixedCount.@get(axis)).intValue() + this.matrixInformation.getTupleCount(axis);
						endLine = startLine + this.matrixInformation.getPlanningLineCount(axis);
					}
					else
					{
						startLine = ((java.lang.Integer)this.fixedCount.@get(axis)).intValue();
						endLine = startLine + this.matrixInformation.getPlanningLineCount(axis);
					}
					TdLineRangeContainer tdLineRangeContainer = null;
					// Leaves the container null when the planning line count is zero.
					for (int j = startLine; j < endLine; j++)
					{
						if (tdLineRangeContainer == null)
						{
							tdLineRangeContainer = new TdLineRangeContainer(new TdLineRange(j, j, axis));
						}
						else
						{
							tdLineRangeContainer.add(new TdLineRange(j, j, axis));
						}
					}
					((HashMap)this.tupleLineRanges.@get(axis)).put(iTdTupleElementNatural, tdLineRangeContainer);
				}
			}
		}
		
		/// <summary>
		/// Regular tuple lines begin at the axis offset, shifted past the planning lines when these
		/// are placed at the TOP; the start is narrowed to short before being passed on.
		/// </summary>
		private ITdLineRange createLineRange(TdAxis axis, IRsAxisTupleElement element)
		{
			short startLine = (short)((java.lang.Integer)this.fixedCount.@get(axis)).intValue();
			if (this.matrixInformation.getNewLinesPosition() == SharedMetadataParameter.NEW_LINES_POSITION_Value.TOP)
			{
				startLine = (short)((int)startLine + this.matrixInformation.getPlanningLineCount(axis));
			}
			return new TdLineRangeFromTuple(element, startLine);
		}
		
		/// <summary>
		/// Replaces the axis's whole tuple array with one placeholder view; entries already in
		/// tupleLineRanges for that axis are kept.
		/// </summary>
		private void addSingleElementTuple(TdAxis axis, ITdTupleElementNatural tupleElement, IRsAxisTuple rsAxisTuple, TdLineRangeContainer lineRanges)
		{
			this.tupleList.put(axis, new ITdRsAxisTuple[1]);
			((ITdRsAxisTuple[])this.tupleList.@get(axis))[0] = new TableDesignRsAxisTupleEmpty(this.matrixInformation.getTableDesignManager(), tupleElement, rsAxisTuple);
			((HashMap)this.tupleLineRanges.@get(axis)).put(tupleElement, lineRanges);
		}
		
		/// <summary>
		/// Builds a standalone view with no previous view to share elements with, starting at index
		/// 0 and registering result keys in resultSpans. The tuple must implement IRsDataEntry for
		/// the cast.
		/// </summary>
		public ITdRsAxisTuple createTupleView(IRsAxisTuple aRsAxisTuple, TdAxis axis)
		{
			if (((IRsDataEntry)aRsAxisTuple).isDataEntryEnabled())
			{
				java.util.List characteristicsOnQueryView = this.matrixInformation.getCharacteristicsOnQueryView(axis.opposite());
				return this.createPlanningView(characteristicsOnQueryView, aRsAxisTuple);
			}
			return this.createTupleView(aRsAxisTuple, axis, this.matrixInformation.getCharacteristicsOnQueryView(axis.opposite()), null, 0);
		}
		
		
		/// <summary>
		/// Passes the per-axis tuple arrays, planning slots included, to the characteristic list.
		/// </summary>
		public AddressList createAddressList(ICharacteristicCollectionInternal characteristicList)
		{
			return characteristicList.getCharacteristicList().createAddressList(this.tupleList);
		}
		
		
		/// <summary>
		/// Returns null for a key that was never registered.
		/// </summary>
		public HashSet getResultCharacteristics(TdTupleElementResult aTupleElementResult)
		{
			return (HashSet)this.resultSpans.get(aTupleElementResult);
		}
		
		/// <summary>
		/// True if the element has lines on any axis.
		/// </summary>
		public bool isPresent(ITdTupleElementNatural tupleElement)
		{
			foreach (TdAxis axis in TdAxis.values())
			{
				if (((HashMap)this.tupleLineRanges.@get(axis)).containsKey(tupleElement))
				{
					return true;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Returns the first axis, in TdAxis.values() order, that holds the element; returns null
		/// if none does.
		/// </summary>
		public TdAxis getAxis(ITdTupleElementNatural tupleElement)
		{
			foreach (TdAxis tdAxis in TdAxis.values())
			{
				if (((HashMap)this.tupleLineRanges.@get(tdAxis)).containsKey(tupleElement))
				{
					return tdAxis;
				}
			}
			return null;
		}
		
		
		/// <summary>
		/// Returns null for an element that is not a registered result.
		/// </summary>
		public TdLineRangeContainer getTupleElementResultLinesIncludingSpans(ITdTupleElementNatural tupleElement)
		{
			return (TdLineRangeContainer)this.resultSpanInclusionRanges.get(tupleElement);
		}
		
		
		/// <summary>
		/// Checks the axes in TdAxis.values() order and returns the first container found, or null.
		/// </summary>
		public TdLineRangeContainer getTupleElementLines(ITdTupleElementNatural tupleElement)
		{
			foreach (TdAxis axis in TdAxis.values())
			{
				TdLineRangeContainer tupleLineRanges = this.getTupleLineRanges(axis, tupleElement);
				if (tupleLineRanges != null)
				{
					return tupleLineRanges;
				}
			}
			return null;
		}
		
		private TdLineRangeContainer getTupleLineRanges(TdAxis axis, ITdTupleElementNatural tupleElement)
		{
			return (TdLineRangeContainer)((HashMap)this.tupleLineRanges.@get(axis)).get(tupleElement);
		}
		
		
		/// <summary>
		/// Returns null when no range was stored in the characteristic's slot.
		/// </summary>
		public TdLineRangeContainer getGroupLines(ITdCharacteristicNatural tdCharacteristic)
		{
			return ((TdLineRangeContainer[])this.groupLineRanges.@get(tdCharacteristic.getAxis(this.matrixInformation)))[this.matrixInformation.getAddressLocations().getCharacteristsicIndex(tdCharacteristic)];
		}
		
		
		/// <summary>
		/// The maps and offsets must exist before initTuples runs, since it reads fixedCount and
		/// writes into tupleLineRanges.
		/// </summary>
		internal TupleCollection(int fixedCountRows, int fixedCountColumns, IMatrixInformation matrixInformation)
		{
			this.tupleLineRanges = new AxisMap();
			this.resultSpanInclusionRanges = new HashMap();
			this.resultSpans = new HashMap();
			this.groupLineRanges = new AxisMap();
			this.tupleList = new AxisMap();
			this.fixedCount = new AxisMap();
			java.util.Iterator iterator = java.util.Arrays.asList(new TdAxis[]
			{
				TdAxis.ROWS,
				TdAxis.COLUMNS
			}).iterator();
			while (iterator.hasNext())
			{
				TdAxis axis = (TdAxis)iterator.next();
				this.tupleLineRanges.put(axis, new HashMap());
			}
			this.matrixInformation = matrixInformation;
			this.resultSet = this.matrixInformation.getResultSet();
			this.fixedCount.put(TdAxis.ROWS, java.lang.Integer.valueOf(fixedCountRows));
			this.fixedCount.put(TdAxis.COLUMNS, java.lang.Integer.valueOf(fixedCountColumns));
			this.initTuples();
		}
		
		private void trimAllLists()
		{
			java.util.Iterator iterator = java.util.Arrays.asList(new TdAxis[]
			{
				TdAxis.ROWS,
				TdAxis.COLUMNS
			}).iterator();
			while (iterator.hasNext())
			{
				TdAxis key = (TdAxis)iterator.next();
				java.util.Iterator iterator2 = ((HashMap)this.tupleLineRanges.@get(key)).values().iterator();
				while (iterator2.hasNext())
				{
					TdLineRangeContainer lineRangeContainer = (TdLineRangeContainer)iterator2.next();
					lineRangeContainer.trimToSize();
				}
				iterator2 = this.resultSpanInclusionRanges.values().iterator();
				while (iterator2.hasNext())
				{
					TdLineRangeContainer spanContainer = (TdLineRangeContainer)iterator2.next();
					spanContainer.trimToSize();
				}
			}
		}
	}
}
