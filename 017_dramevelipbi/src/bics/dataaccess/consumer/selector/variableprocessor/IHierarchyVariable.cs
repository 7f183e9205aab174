/*
 * Declares an object variable, through IObjectVariable, that also reports the name of a
 * characteristic as a string.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.application.variables.IObjectVariable"})]
	public interface IHierarchyVariable : dramevel.ip.bi.@base.application.variables.IObjectVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled
	{
		string getCharacteristicName();
	}
}
