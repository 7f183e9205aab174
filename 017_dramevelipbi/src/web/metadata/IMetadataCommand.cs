namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// Metadata representing a main web command (i.e. the API call of
	/// BICS).
	/// 
	/// The ordering of commands with the same group
	/// is the order in which the commands have been implemented.
	/// </summary>
	/// <seealso cref= dramevel.ip.bi.metadata.MdGroup </seealso>
	/// <seealso cref= IMetadataGroup </seealso>
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.metadata.IMdName", "dramevel.ip.bi.web.metadata.IMetadataGroupBoundedElement"})]
    public interface IMetadataCommand : dramevel.ip.bi.metadata.IMdName, dramevel.ip.bi.web.metadata.IMetadataGroupBoundedElement
	{
		/// <summary>
		/// The list of children parameters of this command.
		/// Together with dramevel.ip.bi.metadata.MdCommand.getParameters()
		/// these result into the current items of the command.
		/// </summary>
		/// <returns> the array of child parameters or <code>null</code> if there
		/// are no children </returns>
		dramevel.ip.bi.web.metadata.IMetadataItemParameter[] getChildren();
	}
}
