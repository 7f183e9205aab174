namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
    /// <summary>
    /// The authorization description is written to the given stream.
    /// </summary>
    public interface IProviderResultSetDetails
    {
        void getAuthorizationDescription(pritatix.io.OutputStream os);
        pritatix.util.Date getDataUpToDateness();
        pritatix.util.Date getMaximumDataUpToDateness();
    }
}
