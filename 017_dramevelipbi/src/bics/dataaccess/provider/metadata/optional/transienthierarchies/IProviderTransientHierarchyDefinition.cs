/*
 * Base of the conditional, level-based, multi, regular and selection definitions: it restates
 * validate and reports the TransientHierarchyDefinitionType of the definition.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchyDefinition : IProviderTransientHierarchySelectionElement
	{
		bool validate();
		
		dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType getTransientHierarchyDefinitionType();
	}
}
