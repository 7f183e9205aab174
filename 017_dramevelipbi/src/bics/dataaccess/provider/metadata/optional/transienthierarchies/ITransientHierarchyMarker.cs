namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	/// <summary>
	/// Marks a hierarchy as transient: defined by the client, not stored on the server.
	/// </summary>
	public interface ITransientHierarchyMarker
	{
	}
}
