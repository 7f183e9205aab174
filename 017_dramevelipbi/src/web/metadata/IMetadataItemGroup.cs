namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// A group that web items belong to.
	/// </summary>
	public interface IMetadataItemGroup : IMetadataGroup
	{
	}
}
