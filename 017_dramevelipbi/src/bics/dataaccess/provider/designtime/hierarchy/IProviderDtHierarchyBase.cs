/*
 * Common base for fixed and variable hierarchies. isVariableHierarchy tells which kind this is,
 * and getVariableHierarchy and getFixHierarchy return the matching typed view. Name, active flag
 * and version are shared by both kinds.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
	public interface IProviderDtHierarchyBase : dramevel.ip.bi.@base.application.@base.IObject
	{
		bool isVariableHierarchy();

		IProviderDtVariableHierarchy getVariableHierarchy();

		IProviderDtHierarchy getFixHierarchy();

		string getName();

		bool isActive();

		string getVersion();
	}

}
