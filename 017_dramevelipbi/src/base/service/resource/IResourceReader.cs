namespace dramevel.ip.bi.@base.service.resource
{
	/// <summary>
	/// A file reader that also hands out mime resources as objects.
	/// </summary>
	public interface IResourceReader : IFileReader
	{
		IBiResource getResource(string applicationName, string mimeName);
	}
}
