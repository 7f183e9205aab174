/*
 * Returns a window of result data as an IProviderResultSet, chosen by four int arguments.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
    public interface IProviderResultSetWindowSupport
    {
        IProviderResultSet getResultSet(int i1, int i2, int i3, int i4);
    }
}
