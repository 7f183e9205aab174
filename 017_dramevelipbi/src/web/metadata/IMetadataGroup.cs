namespace dramevel.ip.bi.web.metadata
{
	using ICommand = dramevel.ip.bi.web.metadata.IMetadataCommand;
	/// <summary>
	/// Metadata representing a group of web commands (<seealso cref="IMetadataCommand"/>).
	/// This interface is part of Shared Catalog.
	/// </summary>
	/// <seealso cref= IMetadataCommand </seealso>
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.metadata.IMdName"})]
    public interface IMetadataGroup : dramevel.ip.bi.metadata.IMdName
	{
		/// <summary>
		/// The position of this group in relation to other groups.
		/// </summary>
		/// <returns> the position of the group </returns>
		int getPosition();
	}
}
