namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	/// <summary>
	/// A structure member that can be added to a structure.
	/// </summary>
	public interface IProviderQvStructureMemberCandidate
	{
	}
}
