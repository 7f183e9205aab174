namespace dramevel.ip.bi.@base.service.connection
{
    /// <summary>
    /// Holds a connection resource and hands out its raw connection object.
    /// </summary>
    public interface IConnectionResourceContainer
    {
        object getConnectionResource();
    }
}
