/*
 * Joins the moku result set with the provider's optional data-entry support, adding no members of
 * its own.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs
{
	public interface IMokuResultSetPlanning :
		dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDataEntrySupport
	{
	}
}
