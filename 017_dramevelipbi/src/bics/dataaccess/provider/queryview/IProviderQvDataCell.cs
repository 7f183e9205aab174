/*
 * Data cell that resolves its member within a given query-view structure.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public interface IProviderQvDataCell
	{
		IProviderQvStructureMember getStructureMember(IProviderQvStructure ipqs);
	}
}
