/*
 * Data cell for blended structure members with exception aggregation switched off. Support is
 * reported as false, the mode list is empty, setting a mode throws, and the mode always reads
 * NO_AGGREGATION. All other behaviour comes unchanged from the base cell.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending
{
	public class INAQvBlendedDataCell : INAQvDataCell, IProviderQvDataCellExceptionAggregationSupport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			161,
			103
		})]
		public INAQvBlendedDataCell(INAQvStructureMember structureMember) : base(structureMember)
		{
		}

		public override bool supportsExceptionAggregation()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		[LineNumberTable(29)]
		public override List getSupportedExceptionAggregationModes()
		{
			return Collections.emptyList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(34)]
		public override void setExceptionAggregationMode(DataCell.AggregationMode exceptionAggregation)
		{
			// Throws for every argument, so callers must check supportsExceptionAggregation before
			// calling.
			throw Throwable.__unmap(new UnsupportedOperationException("check for support using supportsExceptionAggregation()!"));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(39)]
		public override DataCell.AggregationMode getExceptionAggregationMode()
		{
			return DataCell.AggregationMode.NO_AGGREGATION;
		}

		[HideFromJava]
		List IProviderQvDataCellExceptionAggregationSupport.getExceptionAggregationCharacteristics()
		{
			// Still returns the base class's lazily created characteristics list, even though
			// exception aggregation is reported as unsupported.
			return base.getExceptionAggregationCharacteristicsList();
		}
	}
}
