namespace dramevel.ip.bi.pioneer.common.utils
{
    /// <summary>
    /// Looks up the text of a message key and fills in its variables, as
    /// <see cref="CoLanguageOptions.GetLogText"/> does.
    /// </summary>
    public delegate string delegate_getMessageText(string key, params object[] args);
}
