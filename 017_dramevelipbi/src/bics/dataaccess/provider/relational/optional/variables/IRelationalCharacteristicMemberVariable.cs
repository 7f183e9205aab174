/*
 * A relational variable tied to a characteristic. It adds an IRelationalVariableCharacteristic
 * getter and an IRelationalSelection getter, the same type that
 * IRelationalMemberAccessSupport.createSelectionComponent builds.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariable" })]
	public interface IRelationalCharacteristicMemberVariable : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariable, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariableCharacteristic getCharacteristic();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection getSelection();
	}
}
