/*
 * Common base of the variable types; each subtype adds its own typed getDefaultValue, and
 * hasDefaultValue tells whether one is present. It reports type, optional subtype, value type,
 * input rules, a processing priority and an optional input string.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtVariable :
		dramevel.ip.bi.@base.application.@base.IObject {

		dramevel.ip.bi.@base.application.variables.VariableType getType();

		bool hasSubType();

		dramevel.ip.bi.@base.application.variables.VariableSubType getSubType();

		dramevel.ip.bi.@base.application.@base.ValueType getValueType();

		bool isMandatory();

		bool isInputEnabled();

		bool isStateVariable();

		int getProcessingPriority();

		bool hasDefaultValue();

		bool hasInputString();

		string getInputString();
	
		bool supportsStringInput();
	
	}
}
