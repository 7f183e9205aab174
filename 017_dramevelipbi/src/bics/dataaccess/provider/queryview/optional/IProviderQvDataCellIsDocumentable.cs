/*
 * Single flag saying whether the data cell can take documents.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellIsDocumentable
	{
		bool isDocumentable();
	}
}
