/*
 * Long member of the MokuValueType enum. It chooses an integer or a long data cell depending on
 * the boxed type it receives, and it leaves value conversion to the base type.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[EnclosingMethod("dramevel.ip.bi.bics.poly.provider.type.MokuValueType", null, null)]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[SourceFile("MokuValueType.java")]
	[InnerClass(null, Modifiers.Enum)]
	internal sealed class MokuValueTypeLong : MokuValueType
	{
		[LineNumberTable(51)]
		internal MokuValueTypeLong(string name, int ordinal, ValueType valueType, PolyValueType polyValueType) : base(name, ordinal, valueType, polyValueType, null)
		{
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
        {
            159, 129, 163, 107, 149
        })]
		protected internal override IMokuRsDataCell newDataCell(object obj, IMokuMeasure mokuMeasure, bool scalingFactorApplied)
		{
			// Integer values get an integer cell instead of being widened. Any other input must be
			// a Long for the cast below, so Integer 5 takes the first branch and Long 5 the
			// second.
			if (obj is Integer)
			{
				return MokuRsDataCellInteger.newInstance(((Integer)obj).intValue(), mokuMeasure, scalingFactorApplied);
			}
			return MokuRsDataCellLong.newInstance(((Long)obj).longValue(), mokuMeasure, scalingFactorApplied);
		}

		[HideFromJava]
		static MokuValueTypeLong()
		{
			MokuValueType.ensureClassInitialized();
		}
	}
}
