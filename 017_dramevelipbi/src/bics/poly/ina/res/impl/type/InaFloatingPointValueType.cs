/*
 * One constant of the INA value type enumeration, grouping the INA data type names that denote
 * floating-point or decimal numbers under one poly value type. The inherited set is filled by
 * initializeSet. The constructor passes on the poly type it is given and null for the last base
 * argument.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Internal;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[SourceFile("InaValueType.java")]
	[InnerClass(null, Modifiers.Enum)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType", null, null)]
	internal sealed class InaFloatingPointValueType : InaValueType
	{
		[LineNumberTable(new byte[]
		{
			159, 176, 113, 113, 113, 113, 113, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initializeSet()
		{
			this.set.add("Float");
			this.set.add("Real");
			this.set.add("Double");
			this.set.add("Decimal");
			this.set.add("DecimalFloat");
			this.set.add("Smalldecimal");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		internal InaFloatingPointValueType(string name, int ordinal, dramevel.ip.bi.bics.poly.api.types.PolyValueType bicsType) : base(name, ordinal, bicsType, null)
		{
			GC.KeepAlive(this);
		}
	}
}
