/*
 * Keeps per-axis arrays of characteristic lines, presentation addresses and result-set tuples for
 * a table matrix, and lets newly produced lines be spliced into them. Instances come from
 * newModifiableListViaCopies, which puts fresh maps holding cloned arrays around the caller's
 * data; createModifiableList uses the same path to fork the current state. addLines walks each
 * axis and asks a VirtualObjectLocationMerger for produced objects. Those objects are merged first
 * into the characteristic and presentation arrays at matrix positions, then into the tuple array
 * shifted by the fixed count. Fixed counts and tuple lengths are cached in fields and refreshed
 * whenever the arrays they depend on are replaced.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using ITdCharacteristic = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic;
using ITdPresentationAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress;
using ITdRsAxisTuple = dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple;
using VirtualObjectLocationMerger = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.VirtualObjectLocationMerger;
using LocationOfVirtualObjects = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.LocationOfVirtualObjects;
using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{
	using Arrays = java.util.Arrays;
	using Iterator = java.util.Iterator;
	using Map = java.util.Map;

	/// <summary>
	/// This is modifiable version of the AddressList interface.
	/// </summary>
	[Modifiers(Modifiers.Super)]
	[Implements(new System.String[]{"dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IAddressListModifiable"})]
	[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/CharacteristicAddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/IAddressListModifiable;")]
	sealed public class AddressListModifiable:CharacteristicAddressList, IAddressListModifiable
	{
		// Result-set tuples per axis, indexed from zero after the fixed part of the matrix; arrays
		// are replaced whole by updateTuples, never edited in place.
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map tupleLines;
		// Cached length of the ROWS tuple array, kept equal to it by the constructor and
		// updateTuples.
		private int tupleRowCount;
		private int tupleColCount;
		// Cached values of the base class's fixed count per axis; getFixedCount returns these, so
		// they must be refreshed whenever characteristic lines change.
		private int fixedRowCount;
		private int fixedColCount;
		
		[Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;+[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/ITdPresentationAddress;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/AddressListModifiable;")]
        [LineNumberTable(new byte[] {159, 189, 102, 102, 102, 127, 20, 111, 117, 127, 1, 255, 1, 60, 232, 70})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AddressListModifiable newModifiableListViaCopies(Map lines, Map atm2characteristicLines, Map presentationLines, Map tupleLines, IMatrixInformation matrixInformation)
		{
			// New maps, so that puts made later by the returned list never reach the caller's
			// maps.
			Map copyLines = new AxisMap();
			Map copyPresentationLines = new AxisMap();
			Map copyTupleLines = new AxisMap();
			// Only ROWS and COLUMNS are copied; entries for any other axis in the input maps are
			// not carried over.
			Iterator it = Arrays.asList(new TdAxis[]{TdAxis.ROWS, TdAxis.COLUMNS}).iterator();
			while (it.hasNext())
			{
				TdAxis axis = (TdAxis) it.next();
				// Yes we really need to copy these lines (due to the implementation of the map)
				ITdCharacteristic[] characteristicLines = (ITdCharacteristic[]) lines.get(axis);
				// Array.Clone is shallow, so the arrays are new but their elements are shared with
				// the source.
				copyLines.put(axis, (ITdCharacteristic[]) characteristicLines.Clone());
				copyPresentationLines.put(axis, (ITdPresentationAddress[]) ((ITdPresentationAddress[]) presentationLines.get(axis)).Clone());
				copyTupleLines.put(axis, (ITdRsAxisTuple[]) ((ITdRsAxisTuple[]) tupleLines.get(axis)).Clone());
			}
			// atm2characteristicLines is handed over without copying, so both lists share that
			// map.
			return new AddressListModifiable(copyLines, atm2characteristicLines, copyPresentationLines, copyTupleLines, matrixInformation);
		}
		
		[Signature("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristic;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/presentation/ITdPresentationAddress;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;)V")]
        [LineNumberTable(new byte[] {159, 172, 237, 53, 235, 76, 127, 3, 127, 3, 102, 120, 120})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private AddressListModifiable(Map lines, Map atm2characteristicLines, Map presentationLines, Map tupleLines, IMatrixInformation matrixInformation):base(lines, atm2characteristicLines, presentationLines, matrixInformation)
		{
			this.tupleLines = new AxisMap();
			// Stores the arrays already cloned by newModifiableListViaCopies rather than cloning
			// again.
			this.tupleLines.put(TdAxis.ROWS, (ITdRsAxisTuple[]) tupleLines.get(TdAxis.ROWS));
			this.tupleLines.put(TdAxis.COLUMNS, (ITdRsAxisTuple[]) tupleLines.get(TdAxis.COLUMNS));
			// Runs after the base constructor has taken the characteristic lines, so the base
			// computation has data to count.
			updateFixedCount();
			// Reads the parameter map, which holds the same arrays just stored in the field.
			this.tupleRowCount = ((ITdRsAxisTuple[]) tupleLines.get(TdAxis.ROWS)).Length;
			this.tupleColCount = ((ITdRsAxisTuple[]) tupleLines.get(TdAxis.COLUMNS)).Length;
		}
		
        [LineNumberTable(new byte[] {160, 67, 113, 113})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void updateFixedCount()
		{
			// Calls the base implementation explicitly; calling the override would only return the
			// stale cache.
			fixedRowCount = base.getFixedCount(TdAxis.ROWS);
			fixedColCount = base.getFixedCount(TdAxis.COLUMNS);
		}
		
		[LineNumberTable(new byte[] {16, 107, 103, 107, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getFixedCount(TdAxis tdAxis)
		{
			// Only ROWS and COLUMNS are cached; any other axis throws IllegalArgumentException.
			if (tdAxis == TdAxis.ROWS)
			{
				return fixedRowCount;
			}
			else if (tdAxis == TdAxis.COLUMNS)
			{
				return fixedColCount;
			}
			else
			{
				throw new java.lang.IllegalArgumentException();
			}
		}
		
        [LineNumberTable(new byte[] {102, 118, 114, 127, 0, 136, 127, 0, 136})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  processCharacteristicNewLines(TdAxis axis, VirtualObjectLocationMerger locationMerger)
		{
			// Nothing changes for an axis when the merger reports it cannot produce characteristic
			// objects there.
			if (locationMerger.canProduceObjects(axis, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdCharacteristic).TypeHandle)))
			{

				LocationOfVirtualObjects producedLines = locationMerger.produceObjects(axis, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdCharacteristic).TypeHandle));
				// Delta 0 because characteristic lines are indexed by matrix position directly.
				ITdCharacteristic[] characteristicLinesView = (ITdCharacteristic[]) this.mergeExistingArrayWithNewLines(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdCharacteristic).TypeHandle), producedLines, getCharacteristics(axis), 0);
				// Replaces the array in the map and refreshes the fixed count, which
				// processTupleNewLines then reads.
				updateCharacteristics(axis, characteristicLinesView);
				
                // Merges the same produced locations into the presentation array, so
                // characteristics and presentations stay index-aligned; a produced object that is
                // not a presentation address leaves a null at that slot.
                ITdPresentationAddress[] presentationLinesView = (ITdPresentationAddress[]) this.mergeExistingArrayWithNewLines(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdPresentationAddress).TypeHandle), producedLines, getPresentationLines(axis), 0);
				updatePresentations(axis, presentationLinesView);
			}
		}
		
        [LineNumberTable(new byte[] {113, 118, 114, 127, 6, 136})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  processTupleNewLines(TdAxis axis, VirtualObjectLocationMerger locationMerger)
		{
			if (locationMerger.canProduceObjects(axis, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdRsAxisTuple).TypeHandle)))
			{
				LocationOfVirtualObjects producedLines = locationMerger.produceObjects(axis, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdRsAxisTuple).TypeHandle));
				ITdRsAxisTuple[] tupleLines = (ITdRsAxisTuple[]) this.mergeExistingArrayWithNewLines(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ITdRsAxisTuple).TypeHandle), producedLines, getTupleView(axis), getFixedCount(axis));
				updateTuples(axis, tupleLines);
			}
		}
		
        [LineNumberTable(new byte[] {68, 103, 103, 105, 139, 98, 102, 110, 99, 99, 105, 104, 105, 102, 114, 103, 101, 134, 102, 105, 105, 101, 131, 101, 105, 230, 48, 235, 83})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<T:Ljava/lang/Object;>(Ljava/lang/Class<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<+Ljava/lang/Object;>;[TT;I)[TT;")]
		private System.Object[] mergeExistingArrayWithNewLines(java.lang.Class type, LocationOfVirtualObjects producedLocations, System.Object[] existingLines, int delta)
		{
			int[] producedCoordinates = producedLocations.getLines();
			System.Object[] producedObjects = producedLocations.getVirtualObjects();
			// Coordinates and objects are paired by index, so unequal lengths throw
			// IllegalStateException.
			if (producedCoordinates.Length != producedObjects.Length)
			{
				throw new java.lang.IllegalStateException();
			}
			System.Object[] exist = existingLines;
			// The result grows by exactly one slot per produced line; existing entries are never
			// dropped.
			int lineCount = exist.Length + producedCoordinates.Length;

			// Array.newInstance gives an array of the requested element type, so callers can cast
			// the result to ITdCharacteristic[] and the like.
			System.Object[] ret = (System.Object[]) java.lang.reflect.Array.newInstance(type, lineCount);
			// Walks the result slots, inserting a produced object where the slot equals the next
			// coordinate minus delta and otherwise taking the next existing entry. Coordinates
			// must be ascending. Example: existing [A, B, C], coordinates [1, 3], objects [X, Y],
			// delta 0 gives [A, X, B, Y, C].
			for (int mxPos = 0, newLineIndex = 0, newLineCoord = producedCoordinates[newLineIndex] - delta, i = 0; i < lineCount; ++i)
			{
				if (i == newLineCoord)
				{
					System.Object newLine = producedObjects[newLineIndex];
					// A produced object of another type still takes its slot but as null, keeping
					// positions consistent across the arrays merged from one location set.
					if (type.isAssignableFrom(ikvm.runtime.Util.getClassFromObject(newLine)))
					{
						ret[i] = newLine;
					}
					else
					{
						ret[i] = null;
					}
					++newLineIndex;
					// After the last produced line the target becomes -1, which i never reaches,
					// so only existing entries are copied from then on.
					newLineCoord = (newLineIndex < producedCoordinates.Length)?producedCoordinates[newLineIndex] - delta:-1;
				}
				else
				{
					ret[i] = exist[mxPos];
					++mxPos;
				}
			}
			return ret;
		}
		
		[LineNumberTable(new byte[]{121, 107, 114, 113, 101, 114, 145})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  updateCharacteristics(TdAxis axis, ITdCharacteristic[] charLines)
		{
			// Any axis other than ROWS is stored as COLUMNS.
			if (TdAxis.ROWS == axis)
			{
                characteristicLines.put(TdAxis.ROWS, charLines);
				// Refreshes the cache from the base computation because the characteristic lines
				// it depends on have just been replaced.
				this.fixedRowCount = base.getFixedCount(TdAxis.ROWS);
			}
			else
			{
                characteristicLines.put(TdAxis.COLUMNS, charLines);
				this.fixedColCount = base.getFixedCount(TdAxis.COLUMNS);
			}
		}
		
	    [LineNumberTable(76)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITdPresentationAddress[] getPresentationLines(TdAxis axis)
		{
			// Returns the live array from the map, not a copy.
			return (ITdPresentationAddress[]) presentationLines.get(axis);
		}
		
		[LineNumberTable(new byte[] {160, 72, 107, 114, 101, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  updatePresentations(TdAxis axis, ITdPresentationAddress[] presentations)
		{
			if (TdAxis.ROWS == axis)
			{
                presentationLines.put(TdAxis.ROWS, presentations);
			}
			else
			{
                presentationLines.put(TdAxis.COLUMNS, presentations);
			}
		}
		
		[LineNumberTable(new byte[] {160, 80, 110, 107, 104, 101, 136})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  updateTuples(TdAxis axis, ITdRsAxisTuple[] tupleLinesView)
		{
			// Stored under the axis as given, while the count below treats any non-ROWS axis as
			// COLUMNS.
			tupleLines.put(axis, tupleLinesView);

			if (TdAxis.ROWS == axis)
			{
				tupleRowCount = tupleLinesView.Length;
			}
			else
			{
				tupleColCount = tupleLinesView.Length;
			}
		}
		
        [LineNumberTable(61)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AddressListModifiable createModifiableList()
		{
			// Forks the current state through the copying factory, so later merges on either list
			// leave the other's arrays untouched.
			return newModifiableListViaCopies(characteristicLines, lastNaturalCharacteristic, presentationLines, tupleLines, matrixInformation);
		}
		
		[LineNumberTable(new byte[] {159, 182, 116, 104, 8, 200})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  addLines(VirtualObjectLocationMerger locationMerger)
		{
			// For each axis, characteristics are merged before tuples, so the tuple merge uses the
			// fixed count after the characteristic change.
			TdAxis[] tdAxes = TdAxis.values();
			for (int i = 0; i < tdAxes.Length; i++)
			{
				TdAxis axis = tdAxes[i];
				processCharacteristicNewLines(axis, locationMerger);
				processTupleNewLines(axis, locationMerger);
			}
		}
		
        [LineNumberTable(new byte[] {31, 107, 103, 107, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getTupleCellCount(TdAxis tdAxis)
		{
			// Returns the cached length of the tuple array; other axes throw
			// IllegalArgumentException.
			if (tdAxis == TdAxis.ROWS)
			{
				return tupleRowCount;
			}
			else if (tdAxis == TdAxis.COLUMNS)
			{
				return tupleColCount;
			}
			else
			{
				throw new java.lang.IllegalArgumentException();
			}
		}
		
        [LineNumberTable(new byte[] {42, 106, 112, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITdRsAxisTuple getTupleLineWithMxIndex(TdAxis axis, int i)
		{
			// Converts a matrix index to a result-set index by removing the fixed part: with a
			// fixed count of 2, matrix index 5 reads tuple 3.
			return getTupleLineWithRsIndex(axis, i - getFixedCount(axis));
		}
		
		[LineNumberTable(101)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITdRsAxisTuple getTupleLineWithMxPoint(TdAxis axis, TdPoint pos)
		{
			return this.getTupleLineWithMxIndex(axis, pos.getPosition(axis));
		}
		
        [LineNumberTable(new byte[] {56, 112, 138})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITdRsAxisTuple getTupleLineWithRsIndex(TdAxis axis, int rsIndex)
		{
			// Only the upper bound is tested; an index past the end returns null, while a negative
			// index goes on to the array access.
			if (getTupleView(axis).Length - 1 >= rsIndex)
			{
				return getTupleView(axis)[rsIndex];
			}
			return null;
		}
		
		[LineNumberTable(113)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ITdRsAxisTuple[] getTupleView(TdAxis tdAxis)
		{
			// Returns the live array held in the map; callers see later replacements only by
			// calling again.
			return (ITdRsAxisTuple[]) tupleLines.get(tdAxis);
		}
		
        [LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		IAddressListModifiable IAddressList.createModifiableList()
        {
            // Serves the interface method with the same copying fork as the public
            // createModifiableList.
            return createModifiableList();
        }
	}
}
