/*
 * Gets and sets an int size limit, and returns the size of a given result set.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
    public interface IProviderResultSetSizeLimitSupport
    {
        int getResultSetSizeLimit();
        void setResultSetSizeLimit(int i);
        int getResultSetSize(IProviderResultSet iprs);
    }
}
