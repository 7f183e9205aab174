namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// A group that parameters of web commands belong to.
	/// </summary>
	public interface IMetadataParameterGroup : IMetadataGroup
	{
	}
}
