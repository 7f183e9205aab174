/*
 * Extends ITransientHierarchySelectionElement with a definition type and a get/set link to an
 * ITransientHierarchy.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	public interface ITransientHierarchyDefinition : ITransientHierarchySelectionElement
	{
		TransientHierarchyDefinitionType getTransientHierarchyDefinitionType();
		bool validate();
		void setHierarchy(ITransientHierarchy hierarchy);
		ITransientHierarchy getHierarchy();
	}
}
