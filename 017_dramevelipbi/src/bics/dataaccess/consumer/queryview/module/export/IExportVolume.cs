/*
 * Size of an export, given as two int counts: records and data cells.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	public interface IExportVolume
	{
		int getRecordCount();

		int getDataCellCount();
	}
}
