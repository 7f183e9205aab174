/*
 * A variable whose default value is an IObject. IProviderDtHierarchyVariable builds on it and adds
 * a reference characteristic.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.variable
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable"})]
	public interface IProviderDtObjectVariable : IProviderDtVariable, IProviderDtVariableDependingOn, dramevel.ip.bi.@base.application.@base.IObject
	{
		IObject getDefaultValue();
	}

}
