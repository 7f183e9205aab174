/*
 * Calculation factory holding a list of reserved ids given at construction; it always reports
 * having reserved ids, and reports new calculations while the reserved ids outnumber the existing
 * calculations.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.calculation
{
	public class MokuCalculationFactoryReservedIds : AbstractMokuCalculationFactory
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private java.util.List reservedIds;

		[LineNumberTable(new byte[] { 159, 154, 105, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;Ljava/util/List<Ljava/lang/String;>;)V")]
		internal MokuCalculationFactoryReservedIds(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView anchor, java.util.List reservedIds) : base(anchor)
		{
			// Keeps the caller's list itself, so later changes to it show here and in
			// getReservedIds.
			this.reservedIds = reservedIds;
		}

		[LineNumberTable((ushort)18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasNew()
		{
			// Only counts are compared, e.g. 3 ids and 2 calculations gives true, 3 and 3 gives
			// false.
			if (reservedIds.size() > getAllCalculations().size())
			{
				return true;
			}
			return false;
		}

		public override bool hasReservedIds()
		{
			return true;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public override java.util.List getReservedIds()
		{
			return reservedIds;
		}
	}
}
