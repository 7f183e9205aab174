namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public enum CnCallbackErrorSeverity
    {
        /// <summary>
        /// Critical is the first member and therefore the default severity.
        /// </summary>
        Critical,
        Error,
        /// <summary>
        /// The error is only logged.
        /// </summary>
        Ignore,
        /// <summary>
        /// The error is logged without interrupting the user.
        /// </summary>
        ShowSilently
    }
}
