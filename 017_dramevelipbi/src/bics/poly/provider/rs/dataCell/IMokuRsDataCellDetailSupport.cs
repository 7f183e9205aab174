/*
 * Joins the moku data cell with the provider's optional cell-details support, adding no members of
 * its own.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	public interface IMokuRsDataCellDetailSupport :
		dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport
	{
	}
}
