namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	/// <summary>
	/// This Interface encapsulates basic operations for a transient hierarchy.
	/// </summary>
	public interface ITransientHierarchySelectionElement
	{
		/// <summary>
		/// Validates the completeness of the transient hierarchy based on its type.
		/// This function is to be called by the client application; the transient hierarchy manager
		/// calls the validation itself for operations like create, update, etc.
		/// 
		/// </summary>
		/// <returns>
		/// true if the transient hierarchy is complete, otherwise false
		/// </returns>
		bool validate();
	}
}
