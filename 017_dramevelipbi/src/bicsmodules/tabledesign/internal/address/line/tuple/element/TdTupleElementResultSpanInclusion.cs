/*
 * Gives a result element of one natural characteristic, with default aggregation, a location that
 * takes in the lines of its result spans. It inherits identity, context, span and other behaviour
 * from TdTupleElementResult and changes two things. It asks the matrix engine for result lines
 * including spans instead of going through the shared base functionality, and it has no serialized
 * form.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element
{

	public class TdTupleElementResultSpanInclusion : TdTupleElementResult
	{

		[LineNumberTable(new byte[] { 159, 155, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleElementResultSpanInclusion(ITdCharacteristicNatural naturalCharacteristic) : base(naturalCharacteristic, QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)
		{
		}

		[LineNumberTable(18), MethodImpl(MethodImplOptions.NoInlining)]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// Unlike the base class, which writes the type, aggregation and characteristic
			// address, this element cannot be written out, so any call throws
			// UnsupportedOperationException.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			return engine.getResultLinesIncludingSpans(this);
		}
	}
}
