/*
 * Shared variable contract: a VariableType and a ValueType, mandatory and input flags, an int
 * processing priority, state and value-help flags, and checkValue, which takes and returns a
 * boolean.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IRelationalVariable : global::dramevel.ip.bi.@base.application.@base.IObject
	{
		global::dramevel.ip.bi.@base.application.variables.VariableType getType();

		global::dramevel.ip.bi.@base.application.@base.ValueType getValueType();

		bool isMandatory();

		bool isInputEnabled();

		int getProcessingPriority();

		bool isStateVariable();

		bool supportsValueHelp();

		bool checkValue(bool b);
	}
}
