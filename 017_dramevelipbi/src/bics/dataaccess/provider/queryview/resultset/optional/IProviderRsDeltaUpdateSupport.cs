/*
 * Declares one boolean flag for the current result set, with a getter, a setter and a separate
 * reset.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDeltaUpdateSupport
	{
		bool isCurrentResultSetDeltaUpdate();

		void setCurrentResultSetDeltaUpdate(bool b);

		void resetCurrentResultSetDeltaUpdate();
	}
}
