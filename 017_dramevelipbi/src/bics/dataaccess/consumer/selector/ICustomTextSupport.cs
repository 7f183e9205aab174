namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// An object whose text can be replaced by a custom text.
    /// </summary>
    public interface ICustomTextSupport
    {
        bool hasCustomText();
    }
}
