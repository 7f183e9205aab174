using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// Interface for a selection-based transient hierarchy.
	/// </summary>
	public interface ISelectionTransientHierarchyDefinition : ITransientHierarchyDefinition, ITransientHierarchySelectionElement
	{
		/// <summary>
		/// Sets the basis hierarchy.
		/// 
		/// </summary>
		/// <param name="hierarchyName">
		/// The name of the hierarchy
		/// </param>
		void setSourceHierarchyName(string hierarchyName);
		/// <summary>
		/// Returns the name of the basis hierarchy.
		/// 
		/// </summary>
		/// <returns>
		/// The name of the basis hierarchy if set, otherwise null
		/// </returns>
		string getSourceHierarchyName();
		/// <summary>
		/// Sets the selection object, i.e. the result of the ranges.
		/// 
		/// </summary>
		void setSelection(IComponent iSelectionObject);
		/// <summary>
		/// Returns the selection object, i.e. the result of the ranges. The selection
		/// object is null, if setSelection was not called before.
		/// 
		/// </summary>
		IComponent getSelection();
	}
}
