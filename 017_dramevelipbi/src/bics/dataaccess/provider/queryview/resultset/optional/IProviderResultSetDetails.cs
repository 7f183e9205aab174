/*
 * Details of a result set: an authorization description written to an OutputStream, and two Date
 * values for data up-to-dateness.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
    public interface IProviderResultSetDetails
    {
        void getAuthorizationDescription(java.io.OutputStream os);
        java.util.Date getDataUpToDateness();
        java.util.Date getMaximumDataUpToDateness();
    }
}
