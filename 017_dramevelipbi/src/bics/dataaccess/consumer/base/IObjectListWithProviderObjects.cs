namespace dramevel.ip.bi.bics.dataaccess.consumer.@base
{
    /// <summary>
    /// A list whose objects stand for objects of the provider.
    /// </summary>
    public interface IObjectListWithProviderObjects : dramevel.ip.bi.@base.application.@base.IModifiableList
    {
    }
}
