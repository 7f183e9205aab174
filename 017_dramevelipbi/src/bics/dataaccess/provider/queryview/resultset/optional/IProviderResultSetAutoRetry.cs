/*
 * Turns automatic retry of a result set on or off and reads the setting back.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
    public interface IProviderResultSetAutoRetry
    {
        bool isAutoRetry();
        void setAutoRetry(bool b);
    }
}
