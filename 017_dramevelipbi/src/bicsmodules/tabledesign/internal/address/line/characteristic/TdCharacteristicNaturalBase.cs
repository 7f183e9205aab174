using IKVM.Attributes;

using System.Runtime.CompilerServices;

using java.lang;
using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
	/// <summary>
	/// Locates lines of a natural characteristic in a table layout by forwarding every query to the
	/// matrix, engine or tuple view, keyed by the characteristic given at construction.
	/// </summary>
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineLocatable"
	})]
	public class TdCharacteristicNaturalBase : Object, ITdLineLocatable
	{
		internal ITdCharacteristicNatural naturalCharacteristic;

		[LineNumberTable(new byte[]
		{
			159, 166, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal TdCharacteristicNaturalBase(ITdCharacteristicNatural naturalCharacteristic)
		{
			this.naturalCharacteristic = naturalCharacteristic;
		}

		[LineNumberTable(71), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCharacteristicIndex(IMatrixInformation matrixInformation)
		{
			return matrixInformation.getAddressLocations().getCharacteristsicIndex(this.naturalCharacteristic);
		}

		[LineNumberTable(30), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			return engine.getCharacteristicLines(this.naturalCharacteristic);
		}

		[LineNumberTable(42), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdOperationAddLineCharacteristic createAddLineOperation(TdPosition position)
		{
			return new TdOperationAddLineCharacteristic(this.naturalCharacteristic, position);
		}

		[LineNumberTable(47), MethodImpl(MethodImplOptions.NoInlining), Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		public virtual List getParentOperations()
		{
			// A natural characteristic has no parent lines to add first, so this is always an
			// empty list.
			return Arrays.asList(new ITdOperationAddLine[0]);
		}

		[LineNumberTable(55), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdPointAddress toPointAddress()
		{
			return AbstractBaseTdPointAddress.createPointAddress(this.naturalCharacteristic);
		}

		[LineNumberTable(59), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isPresent(TdMxGridMatrixEngine engine)
		{
			return engine.isPresent(this.naturalCharacteristic);
		}

		[LineNumberTable(63), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			return matrixInformation.getAddressLocations().getAxis(this.naturalCharacteristic);
		}

		[LineNumberTable(51), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdTupleElement getTupleElement(ITdRsAxisTuple tupleView)
		{
			return tupleView.getTupleElement(this.naturalCharacteristic);
		}

		[LineNumberTable(67), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAddressType getAddressType()
		{
			// Both getAddressType and getType report CHARACTERISTIC; keep them in step if either
			// changes.
			return TdAddressType.CHARACTERISTIC;
		}

		[LineNumberTable(34), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine, int lineNumber)
		{
			// Restricts the lookup to one line of the characteristic, where the overload without
			// lineNumber returns all of its lines.
			return engine.getCharacteristicLines(this.naturalCharacteristic, lineNumber);
		}

		[LineNumberTable(38), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdAddressType getType()
		{
			return TdAddressType.CHARACTERISTIC;
		}
	}
}
