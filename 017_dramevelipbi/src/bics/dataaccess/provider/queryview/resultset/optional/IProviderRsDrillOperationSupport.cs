/*
 * createDetailAccess returns an IProviderRsDetailAccess, which is the type getDetails takes to
 * produce an IProviderResultSet. createCharacteristicContext builds, from an
 * IProviderQvCharacteristic, the context type that fills the per-Axis lists of
 * IProviderRsDetailAccess. The three methods therefore share their request types.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDrillOperationSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet getDetails(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess iprda);

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess createDetailAccess();

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext createCharacteristicContext(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic ipqc);
	}
}
