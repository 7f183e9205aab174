/*
 * Transient hierarchy definition built as a tree of selection elements under one root. Since
 * IProviderTransientHierarchySelectionOperator is itself a selection element, the root can be an
 * operator made here from a MultiTransientHierarchySelectionOperator.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderMultiTransientHierarchyDefinition : IProviderTransientHierarchyDefinition, IProviderTransientHierarchySelectionElement
	{
		void setRootElement(IProviderTransientHierarchySelectionElement ipthse);
		
		IProviderTransientHierarchySelectionElement getRootElement();
		
		IProviderTransientHierarchySelectionOperator createProviderSelectionOperator(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.MultiTransientHierarchySelectionOperator mthso);
	}
}
