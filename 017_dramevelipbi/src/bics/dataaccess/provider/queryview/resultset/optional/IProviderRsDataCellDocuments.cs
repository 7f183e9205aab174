/*
 * Declares an int id with a getter and a setter, plus a boolean presence check.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDataCellDocuments
	{
		int getDocumentId();

		bool hasDocument();

		void setDocumentId(int i);
	}
}
