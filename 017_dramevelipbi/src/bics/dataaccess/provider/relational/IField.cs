/*
 * An IObject that also reports a ValueType and an int field length; the IRecords getters take it
 * to pick which value to read.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IField : global::dramevel.ip.bi.@base.application.@base.IObject
	{
		global::dramevel.ip.bi.@base.application.@base.ValueType getValueType();

		int getFieldLength();
	}
}
