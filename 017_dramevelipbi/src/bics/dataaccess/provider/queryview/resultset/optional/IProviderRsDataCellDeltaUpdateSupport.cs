/*
 * Declares one boolean flag with a getter, a setter and a separate reset method.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDataCellDeltaUpdateSupport
	{
		bool isDeltaUpdate();

		void setDeltaUpdate(bool b);

		void resetDeltaUpdate();
	}
}
