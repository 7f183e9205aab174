namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// A presentation stored on the platform.
    /// </summary>
    public interface ICrPowerpointInfoObjectWrap : ICrDocumentInfoObjectWrap
    {
    }
}
