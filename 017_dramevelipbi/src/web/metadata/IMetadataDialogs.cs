namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// This interface has to be implemented by any metadata representing a DHTML dialog.
	/// When the client system requests this metadata can decide how to include the dialog
	/// based on the name. There may or may not be some additional implementations of the
	/// interface.
	/// </summary>
	/// <seealso cref= IMetadataGroup </seealso>
	public interface IMetadataDialogs
	{
		
		/// <summary>
		/// Returns the Name of the dialog
		/// 
		/// The given name identifies the DHTML dialog written by client developers. The client
		/// implemenation will be able to identify the dialog via this name that is returned in
		/// the Metadata
		/// 
		/// </summary>
		/// <returns> Name of the dialog </returns>
		System.String getName();
	}
}
