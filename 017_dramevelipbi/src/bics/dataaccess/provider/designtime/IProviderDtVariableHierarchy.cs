/*
 * A hierarchy whose parts come from variables. Flags report whether the name, the version or the
 * due date is variable. The version variable is returned as a characteristic member variable.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase"})]
	public interface IProviderDtVariableHierarchy : IProviderDtHierarchyBase, dramevel.ip.bi.@base.application.@base.IObject
	{
		bool isNameVariable();

		bool isVersionVariable();

		IProviderDtCharacteristicMemberVariable getVersionVariable();

		bool isDueDateVariable();
	}

}
