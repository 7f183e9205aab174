/*
 * Declares a variable bound to an ICharacteristic that exposes its selection both as a single
 * IComponent and as an IComponentList state, and reports whether it contains non-unique members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.application.variables.IVariable"})]
	public interface ICharacteristicMemberVariable : dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled
	{
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getCharacteristic();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent getSelection();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionState();
		bool containsNonUniqueMembers();
	}
}
