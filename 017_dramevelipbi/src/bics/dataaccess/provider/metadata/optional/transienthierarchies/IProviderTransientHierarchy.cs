/*
 * Hierarchy metadata for a transient hierarchy: it adds to IProviderMdHierarchy a text setter and
 * a factory that builds a definition for a TransientHierarchyDefinitionType.
 * getTransientHierarchyDefinition returns the definition the hierarchy holds.
 */
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchy : IProviderMdHierarchy
	{
		IProviderTransientHierarchyDefinition createTransientHierarchyDefinition(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType thdt);
		
		IProviderTransientHierarchyDefinition getTransientHierarchyDefinition();
		
		void setText(string s);
	}
}
