namespace dramevel.ip.bi.bics.dataaccess.consumer.@base
{
    /// <summary>
    /// An object shown in a display folder, or a folder itself.
    /// </summary>
    public interface IDisplayFolderObject : dramevel.ip.bi.@base.application.@base.IObject
    {
        object getObject();
    }
}
