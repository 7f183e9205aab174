namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// An object whose custom text can be set.
    /// </summary>
    public interface ICustomTextModifiable : dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport
    {
        bool setCustomText(string newCustomText);
    }
}
