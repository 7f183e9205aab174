/*
 * Double member of the MokuValueType enum. It widens any Number to a Double and creates double
 * data cells that receive the scaling-factor flag.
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
	internal sealed class MokuValueTypeDouble : MokuValueType
	{
		[LineNumberTable(94)]
		internal MokuValueTypeDouble(string name, int ordinal, ValueType valueType, PolyValueType polyValueType) 
            : base(name, ordinal, valueType, polyValueType, null)
		{
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(98)]
		protected internal override IMokuRsDataCell newDataCell(object obj, IMokuMeasure mokuMeasure, bool scalingFactorApplied)
		{
			// The value must already be a Double; scalingFactorApplied is forwarded to the cell
			// factory.
			return MokuRsDataCellDouble.newInstance((Double)obj, mokuMeasure, scalingFactorApplied);
		}

		[LineNumberTable(new byte[]
        {
            53, 107, 130, 107, 147
        })]
		public override object convertIfNecessary(object obj)
		{
			if (obj is Double)
			{
				return obj;
			}
			if (obj is Number)
			{
				// Any other Number is widened through doubleValue, so Integer 3 becomes 3.0 and
				// Long 7 becomes 7.0.
				return new Double(((Number)obj).doubleValue());
			}
			return base.convertIfNecessary(obj);
		}

		[HideFromJava]
		static MokuValueTypeDouble()
		{
			MokuValueType.ensureClassInitialized();
		}
	}
}
