/*
 * Date member of the MokuValueType enum. Its conversion parses strings into Date objects by trying
 * the JDBC date handler first and then the instance's bwDateFormat, and it passes existing Date
 * values through unchanged. Its data cells wrap Date values.
 */
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using dramevel.ip.bi.bics.poly.util.dateHandler;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	[EnclosingMethod("dramevel.ip.bi.bics.poly.provider.type.MokuValueType", null, null)]
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[SourceFile("MokuValueType.java")]
	[InnerClass(null, Modifiers.Enum)]
	internal sealed class MokuValueTypeDate : MokuValueType
	{
		[LineNumberTable(113)]
		internal MokuValueTypeDate(string name, int ordinal, ValueType valueType, PolyValueType polyValueType) : base(name, ordinal, valueType, polyValueType, null)
		{
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(117)]
		protected internal override IMokuRsDataCell newDataCell(object obj, IMokuMeasure mokuMeasure, bool scalingFactorApplied)
		{
			// The object must already be a Date, which convertIfNecessary produces for string or
			// Date input.
			return new MokuRsDataCellDate((Date)obj, mokuMeasure);
		}

		[LineNumberTable(new byte[]
        {
            72, 107, 98, 113, 134, 127, 18, 102, 162, 130, 107, 130
        })]
		public override object convertIfNecessary(object obj)
		{
			if (obj is string)
			{
                Date value = JdbcDateHandler.INSTANCE.fromDateFormat((string)obj);
				// A null from the JDBC handler triggers the second attempt with bwDateFormat.
				if (value == null)
				{
					try
					{
                        value = this.bwDateFormat.parse((string)obj);
					}
					catch (ParseException)
					{
						// A string neither format can parse converts to null rather than to the
						// base conversion.
						return null;
					}
				}
				return value;
			}
			if (obj is Date)
			{
				return obj;
			}
			return base.convertIfNecessary(obj);
		}

		[HideFromJava]
		static MokuValueTypeDate()
		{
			MokuValueType.ensureClassInitialized();
		}
	}
}
