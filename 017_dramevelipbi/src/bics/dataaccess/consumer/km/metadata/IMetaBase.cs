namespace dramevel.ip.bi.bics.dataaccess.consumer.km.metadata
{
    /// <summary>
    /// The base of metadata objects.
    /// </summary>
    public interface IMetaBase
    {
    }
}
