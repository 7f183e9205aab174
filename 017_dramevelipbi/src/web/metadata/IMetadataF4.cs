namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// One possible value of a parameter's value help.
	/// </summary>
	public interface IMetadataF4 : dramevel.ip.bi.metadata.IMdName
	{
	}
}
