/*
 * Single flag saying whether data entry is enabled for a cell.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellEntryEnabled
	{
		bool isDataEntryEnabled();
	}
}
