namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public enum CnCallbackErrorSeverity
    {
        /// <summary>
        /// Critical is the first member and therefore the default severity.
        /// </summary>
        Critical,
        Error
    }
}
