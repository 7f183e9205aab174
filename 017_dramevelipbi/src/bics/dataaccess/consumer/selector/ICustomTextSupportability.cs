namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// Tells whether an object supports custom texts.
    /// </summary>
    public interface ICustomTextSupportability
    {
        bool supportsCustomText();
    }
}
