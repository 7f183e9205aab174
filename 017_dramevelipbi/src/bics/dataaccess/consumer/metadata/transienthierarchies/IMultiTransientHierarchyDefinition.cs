using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// Interface for a node-based transient hierarchy.
	/// </summary>
	public interface IMultiTransientHierarchyDefinition : ITransientHierarchyDefinition, ITransientHierarchySelectionElement
	{
		/// <summary>
		/// Sets the root element of the transient hierarchy.
		/// 
		/// </summary>
		/// <param name="element">
		/// The root object of type ITransientHierarchySelectionElement
		/// </param>
		void setRootElement(ITransientHierarchySelectionElement element);
		/// <summary>
		/// Returns the root element of the transient hierarchy.
		/// 
		/// </summary>
		/// <returns>
		/// The root element or null
		/// </returns>
		ITransientHierarchySelectionElement getRootElement();
		/// <summary>
		/// Signals the definition that all its objects are now finally applied at the definition end point and that no other addition must be done.
		/// This is currently only used for validations and must not be used by a garbage collection. It tells the transient hierarchy service "validate now!".
		/// </summary>
		bool transferDefinition();
		/// <summary>
		/// Creates a new transient hierarchy selection operator.
		/// 
		/// </summary>
		/// <param name="op">
		/// The type of the operation as defined in MultiTransientHierarchySelectionOperator
		/// </param>
		/// <returns>
		/// A new selection operator
		/// </returns>
		ITransientHierarchySelectionOperator createTransientHierarchySelectionOperator(MultiTransientHierarchySelectionOperator op);
	}
}
