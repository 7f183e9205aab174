/*
 * Common contract for query variables. It gives type and sub type, value type, and flags for
 * mandatory, input-enabled and state variables. It also reports whether a default exists and gives
 * a processing priority. The number, text, object and characteristic-member variants each add a
 * typed getDefaultValue.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.variable
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn", "dramevel.ip.bi.base.application.base.IObject"})]
	public interface IProviderDtVariable : IProviderDtVariableDependingOn, dramevel.ip.bi.@base.application.@base.IObject
	{
		VariableType getType();

		VariableSubType getSubType();

		ValueType getValueType();

		bool isMandatory();

		bool isInputEnabled();

		bool isStateVariable();

		bool hasDefaultValue();

		int getProcessingPriority();
	}
}
