/*
 * Transient hierarchy definition given by a member selection, an IProviderComponent, together with
 * a source hierarchy name; both are set and read back through paired accessors.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderSelectionTransientHierarchyDefinition : IProviderTransientHierarchyDefinition, IProviderTransientHierarchySelectionElement
	{
		void setSelection(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc);
		
		void setSourceHierarchyName(string s);
		
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent getSelection();
		
		string getSourceHierarchyName();
	}
}
