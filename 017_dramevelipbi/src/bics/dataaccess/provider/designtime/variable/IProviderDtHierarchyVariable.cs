/*
 * A hierarchy variable, built on the object variable, that names its reference characteristic. Its
 * default is the IObject returned by the inherited getDefaultValue.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.variable
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtObjectVariable"})]
	public interface IProviderDtHierarchyVariable : IProviderDtObjectVariable, IProviderDtVariable, IProviderDtVariableDependingOn, dramevel.ip.bi.@base.application.@base.IObject
	{
		IProviderDtVariableCharacteristic getReferenceCharacteristic();
	}
}
