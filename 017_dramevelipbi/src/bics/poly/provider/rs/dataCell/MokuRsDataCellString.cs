/*
 * Represents a result-set data cell that holds a string for a given measure. It always reports
 * STRING as its value type and returns the stored string from both getString and ToString, so a
 * null value passes straight through either.
 */
using ikvm.@internal;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	public class MokuRsDataCellString : AbstractMokuRsDataCellNormal
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string value;

		[LineNumberTable(new byte[]
		{
			159, 153, 105,
			103
		})]
		public MokuRsDataCellString(string value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure)
			: base(measure)
		{

			// Stored without checks, so null reaches callers of getString and ToString as is.
			this.value = value;
		}

		[LineNumberTable(17)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}

		public override string getString()
		{
			return value;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return value;
		}
	}
}
