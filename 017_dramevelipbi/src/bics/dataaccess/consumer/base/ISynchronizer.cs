namespace dramevel.ip.bi.bics.dataaccess.consumer.@base
{
    /// <summary>
    /// Keeps presentation objects in step with their source.
    /// </summary>
    public interface ISynchronizer
    {
        void externalToInternal();
        void internalToExternal();
    }
}
