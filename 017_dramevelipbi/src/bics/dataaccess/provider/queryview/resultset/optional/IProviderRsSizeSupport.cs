/*
 * Declares one int getter for the number of data cells.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsSizeSupport
	{
		int getNumberOfDataCells();
	}
}
