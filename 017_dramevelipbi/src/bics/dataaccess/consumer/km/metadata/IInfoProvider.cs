namespace dramevel.ip.bi.bics.dataaccess.consumer.km.metadata
{
    /// <summary>
    /// The metadata of an info provider.
    /// </summary>
    public interface IInfoProvider
    {
    }
}
