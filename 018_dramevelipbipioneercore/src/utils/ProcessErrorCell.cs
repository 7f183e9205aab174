/*
 * Callback type that takes a single data grid cell.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;

namespace dramevel.ip.bi.pioneer.core.utils
{
	public delegate void ProcessErrorCell(IDataGridCell iDataGridCell);
}
