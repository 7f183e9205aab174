namespace dramevel.ip.bi.pioneer.core.boe
{
    using dramevel.ip.bi.pioneer.core.utils;

    /// <summary>
    /// Extends server info with a description for each supported authentication.
    /// </summary>
    public interface ICrServerInfoDetailsWrap : ICrServerInfoWrap
    {
        /// <summary>
        ///  Returns the short descriptions of all supported authentications.
        /// </summary>
        string[] AuthenticationsDescription { get; }
    }
}
