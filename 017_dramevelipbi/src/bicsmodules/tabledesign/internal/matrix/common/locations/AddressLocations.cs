/*
 * Answers address questions about a table design matrix by combining two collections: a
 * characteristic collection that knows where each characteristic's lines sit, and a tuple
 * collection built from that collection's fixed row and column counts plus the matrix information.
 * The constructor reads both fixed counts, builds the tuple collection from them and then asks it
 * for an address list, so all three lookup objects share the same fixed-area sizes. Most public
 * methods forward to one of these objects. The class itself adds the index rules for special
 * characteristics, the span of a result element and the scaling factor test.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
	using System;
	using System.Runtime.CompilerServices;
	using java.lang;
	using java.util;
	using IKVM.Attributes;
	
	/// <summary>
	/// Implements several address and collection interfaces at once; the explicit interface members
	/// at the end answer through the same lookups as the public methods.
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.IAddressLocations"})]
	public class AddressLocations : java.lang.Object, IAddressLocations, IAddressList, IBaseAddressList, ICharacteristicCollection, ITupleCollection
	{
		// Supplies the scaling factor axis and the characteristics on the query view, and is also
		// handed to the tuple collection at construction.
		private IMatrixInformation matrixInformation;

		// Set once in the constructor; characteristic lookups, fixed counts, empty-line
		// characteristics and presentation lines come from it.
		private ICharacteristicCollectionInternal characteristicCollection;

		// Number of fixed lines on the rows axis, read from the characteristic collection at
		// construction and not changed afterwards.
		private int fixedRowCount;

		// Column counterpart of fixedRowCount, read at the same moment.
		private int fixedColCount;

		// Built from the two fixed counts, so its tuple areas line up with the characteristic
		// collection's fixed area.
		private ITupleCollectionInternal tupleCollection;

		// Created by the tuple collection from the characteristic collection; it serves the
		// lookups by axis and line number or point.
		[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/AddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		private AddressList addressList;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{17, 118, 130, 113, 130})]
		public virtual int getCharacteristsicIndex(ITdCharacteristicNatural naturalCharacteristic)
		{
			// The two special empty characteristics have no index of their own and map to 0.
			if (naturalCharacteristic == TdCharacteristicSpecial.EMPTY || naturalCharacteristic == TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS)
			{
				return 0;
			}
			// A characteristic that is not displayed also yields 0, so an index of 0 alone does
			// not tell it apart from the empty ones.
			if (this.characteristicCollection.isCharacteristicNoDisplay(naturalCharacteristic))
			{
				return 0;
			}
			return this.characteristicCollection.getCharacteristicIndex(naturalCharacteristic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(183)]
public virtual TdAxis getAxis(ITdTupleElementNatural naturalTupleElement)
		{
			return this.tupleCollection.getAxis(naturalTupleElement);
		}
		
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/natural/TdTupleElementResult;)Ljava/util/HashSet<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(173)]
public virtual HashSet getResultCharacteristics(TdTupleElementResult resultElement)
		{
			return this.tupleCollection.getResultCharacteristics(resultElement);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(158)]
public virtual TdLineRangeContainer getCharacteristicLines(ITdCharacteristicNatural characteristic)
		{
			return this.characteristicCollection.getCharacteristicLines(characteristic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{0, 107, 135, 107, 135})]
public virtual int getFixedCount(TdAxis axis)
		{
			// Maps the axis to the count stored at construction; any other value, including null,
			// ends in a NullPointerException.
			if (axis == TdAxis.ROWS)
			{
				return this.fixedRowCount;
			}
			if (axis == TdAxis.COLUMNS)
			{
				return this.fixedColCount;
			}
			throw new NullPointerException();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(235)]
public virtual ITdCharacteristicNatural getLastNaturalCharacteristic(TdAxis axis)
		{
			return (ITdCharacteristicNatural)this.addressList.getLastNaturalCharacteristic(axis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(230)]
public virtual ITdCharacteristicNatural[] getCharacteristics(TdAxis axisParameter)
		{
			// Returns a clone of the address list's array, so writing into the result leaves the
			// stored array unchanged; the elements themselves are shared.
			return (ITdCharacteristicNatural[])(ITdCharacteristicNatural[])java.lang.Object.instancehelper_clone((object)(ITdCharacteristicNatural[])(object)this.addressList.getCharacteristics(axisParameter));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(215)]
public virtual ITdCharacteristicNatural getCharacteristicLine(TdAxis axis, TdPoint point)
		{
			return (ITdCharacteristicNatural)this.addressList.getCharacteristicLine(axis, point);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(210)]
public virtual ITdCharacteristicNatural getCharacteristicLine(TdAxis axis, int lineNumber)
		{
			return (ITdCharacteristicNatural)this.addressList.getCharacteristicLine(axis, lineNumber);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 180, 104, 103, 103, 118, 118, 120, 151})]
		public AddressLocations(CharacteristicCollection characteristicCollection, IMatrixInformation matrixInformation)
		{
			this.matrixInformation = matrixInformation;
			this.characteristicCollection = characteristicCollection;
			// The fixed counts must be read before the tuple collection is built, because it takes
			// them as arguments, and the address list comes last because the tuple collection
			// creates it from the characteristic collection.
			this.fixedRowCount = this.characteristicCollection.getFixedCount(TdAxis.ROWS);
			this.fixedColCount = this.characteristicCollection.getFixedCount(TdAxis.COLUMNS);
			this.tupleCollection = new TupleCollection(this.fixedRowCount, this.fixedColCount, matrixInformation);
			this.addressList = this.tupleCollection.createAddressList(this.characteristicCollection);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{11, 103})]
public virtual int getCharacteristsicIndex(ITdTupleElementNatural naturalTupleElement)
		{
			// Resolves the element to its characteristic and applies the same rules, so empty and
			// non-displayed characteristics again give 0.
			ITdCharacteristicNatural naturalCharacteristic = naturalTupleElement.getCharacteristic();
			return this.getCharacteristsicIndex(naturalCharacteristic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{28, 104, 102, 130, 103, 98, 126, 105, 103, 109, 139, 120, 102, 104, 101, 232, 54, 232, 78})]
public virtual TdLineRangeContainer getResultSpan(TdTupleElementResult resultElement)
		{
			TdAxis axis = this.getAxis((ITdTupleElementNatural)resultElement);
			// An element for which the tuple collection reports no axis has no span, and null is
			// returned.
			if (axis == null)
			{
				return null;
			}
			axis.opposite();
			TdLineRangeContainer spanContainer = null;
			// Gathers one line range per result characteristic into spanContainer; characteristics
			// for which getCharacteristicLines returns null are skipped.
			Iterator iterator = this.getResultCharacteristics(resultElement).iterator();
			while (iterator.hasNext())
			{
				ITdCharacteristicNatural characteristic = (ITdCharacteristicNatural)(ITdCharacteristicNatural)iterator.next();
				TdLineRangeContainer rangeContainer = this.getCharacteristicLines(characteristic);
				if (rangeContainer != null)
				{
					// Each characteristic must occupy exactly one range here; more than one range
					// throws IllegalStateException.
					if (rangeContainer.numberOfRanges() > 1)
					{
						throw new IllegalStateException();
					}
					ITdLineRange iPanTDLR = (ITdLineRange)rangeContainer.getLineRangeSet().iterator().next();
					if (spanContainer == null)
					{
						// The first range found starts the container and later ranges are added to
						// it.
						spanContainer = new TdLineRangeContainer(iPanTDLR);
					}
					else
					{
						spanContainer.add(iPanTDLR);
					}
				}
			}
			// Passes the gathered ranges, or null when no characteristic had lines, to
			// mergeContainers for the final result.
			return TdLineRangeContainer.mergeContainers(spanContainer);
		}
		
		[LineNumberTable(new byte[]{53, 98, 119, 102, 124, 102, 101, 130, 108, 159, 2, 130})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool isScalingFactorElement(TdPoint point)
		{
			TdAxis axis;
			// Picks the tuple area the point lies in from the fixed counts; a point in neither
			// area is never a scaling factor element.
			if (TdMatrixArea.isRowTuple(this.fixedRowCount, this.fixedColCount, point))
			{
				axis = TdAxis.ROWS;
			}
			else
			{
				if (!TdMatrixArea.isColumnTuple(this.fixedRowCount, this.fixedColCount, point))
				{
					return false;
				}
				axis = TdAxis.COLUMNS;
			}
			TdAxis scalingFactorAxis = this.matrixInformation.getScalingFactorAxis();
			// True only when the scaling factor sits on the other axis and the point is on the
			// last fixed line of that axis. Example: with scaling factor axis COLUMNS and
			// fixedColCount 3, a row tuple point whose COLUMNS position is 2 matches, while
			// position 1 does not.
			if (scalingFactorAxis == axis.opposite() && point.getPosition(scalingFactorAxis) == this.getFixedCount(scalingFactorAxis) - 1)
			{
				return true;
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(123)]
public virtual ITdCharacteristicNatural getEmptyLineCharacteristic(TdAxis axis)
		{
			return this.characteristicCollection.getEmptyLineCharacteristic(axis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(128)]
public virtual bool hasEmptyLineCharacteristic(TdAxis axis)
		{
			return this.characteristicCollection.hasEmptyLineCharacteristic(axis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(133)]
public virtual bool isCharacteristicNoDisplay(ITdCharacteristicNatural naturalCharacteristic)
		{
			return this.characteristicCollection.isCharacteristicNoDisplay(naturalCharacteristic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(138)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
public virtual List getCharacteristicsOnQueryView(TdAxis axis)
		{
			return this.matrixInformation.getCharacteristicsOnQueryView(axis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(143)]
public virtual bool isPresent(ITdCharacteristicNatural characterisitic)
		{
			// Both isPresent overloads that take characteristic information are called through the
			// ICharacteristicCollection type of the stored collection.
			return ((ICharacteristicCollection)this.characteristicCollection).isPresent(characterisitic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(148)]
public virtual bool isPresent(ITdPresentationAddress presentationAddress)
		{
			return ((ICharacteristicCollection)this.characteristicCollection).isPresent(presentationAddress);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(153)]
public virtual TdAxis getAxis(ITdCharacteristicNatural characterisitic)
		{
			return this.characteristicCollection.getAxis(characterisitic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{115, 107, 139})]
public virtual ITdRsAxisTuple createTupleView(IRsAxisTuple tuple, TdAxis axis)
		{
			// A tuple that already implements ITableDesignRsAxisTuple throws
			// IllegalStateException; only other tuples are handed to the tuple collection to
			// create the view.
			if (tuple is ITableDesignRsAxisTuple)
			{
				throw new IllegalStateException();
			}
			return this.tupleCollection.createTupleView(tuple, axis);
		}
		
		[LineNumberTable(178)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool isPresent(ITdTupleElementNatural naturalTupleElement)
		{
			// The tuple element queries from here through getTupleElementResultLinesIncludingSpans
			// all go to the tuple collection.
			return this.tupleCollection.isPresent(naturalTupleElement);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(188)]
public virtual TdLineRangeContainer getTupleElementLines(ITdTupleElementNatural naturalTupleElement)
		{
			return this.tupleCollection.getTupleElementLines(naturalTupleElement);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(193)]
public virtual TdLineRangeContainer getGroupLines(ITdCharacteristicNatural naturalCharacteristic)
		{
			return this.tupleCollection.getGroupLines(naturalCharacteristic);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(198)]
public virtual TdLineRangeContainer getTupleElementResultLinesIncludingSpans(ITdTupleElementNatural naturalTupleElement)
		{
			return this.tupleCollection.getTupleElementResultLinesIncludingSpans(naturalTupleElement);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(205)]
public virtual int getTupleCellCount(TdAxis axis)
		{
			// Line and point lookups from here through getPresentationLine use the address list
			// built in the constructor.
			return this.addressList.getTupleCellCount(axis);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(220)]
public virtual ITdRsAxisTuple getTupleLineWithMxIndex(TdAxis axis, int lineNumber)
		{
			return this.addressList.getTupleLineWithMxIndex(axis, lineNumber);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(225)]
public virtual ITdRsAxisTuple getTupleLineWithMxPoint(TdAxis axis, TdPoint point)
		{
			return this.addressList.getTupleLineWithMxPoint(axis, point);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(240)]
public virtual IAddressListModifiable createModifiableList()
		{
			// The modifiable list is produced by the address list, so what it shares or copies is
			// decided there.
			return this.addressList.createModifiableList();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(245)]
public virtual ITdPresentationAddress getPresentationLine(TdAxis axis, TdPoint point)
		{
			return this.addressList.getPresentationLine(axis, point);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(250)]
public virtual TdLineRangeContainer getPresentationLines(ITdPresentationAddress presentationAddress)
		{
			// Presentation lines come from the characteristic collection, unlike
			// getPresentationLine above, which reads the address list.
			return this.characteristicCollection.getPresentationLines(presentationAddress);
		}

		// These explicit members satisfy IBaseAddressList, whose methods return the broader
		// characteristic type, by calling the public methods above, so the array version also
		// returns the cloned array.
		[HideFromJava]
ITdCharacteristic IBaseAddressList.getLastNaturalCharacteristic(TdAxis axis)
		{
			return this.getLastNaturalCharacteristic(axis);
		}
		
		[HideFromJava]
ITdCharacteristic IBaseAddressList.getCharacteristicLine(TdAxis axis, int lineNumber)
		{
			return this.getCharacteristicLine(axis, lineNumber);
		}
		
		[HideFromJava]
ITdCharacteristic IBaseAddressList.getCharacteristicLine(TdAxis axis, TdPoint point)
		{
			return this.getCharacteristicLine(axis, point);
		}
		
		[HideFromJava]
ITdCharacteristic[] IBaseAddressList.getCharacteristics(TdAxis axis)
		{
			return this.getCharacteristics(axis);
		}
	}
}
