/*
 * Declares a single boolean getter, getHasVirtualEntry.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDataCellVirtualEntrySupport
	{
		bool getHasVirtualEntry();
	}
}
