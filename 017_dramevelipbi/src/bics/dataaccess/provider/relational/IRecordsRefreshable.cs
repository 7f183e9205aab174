/*
 * Extends IRecords with a single refreshData method, so an instance can be passed wherever
 * IRecords is expected.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords" })]
	public interface IRecordsRefreshable : global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords
	{
		void refreshData();
	}
}
