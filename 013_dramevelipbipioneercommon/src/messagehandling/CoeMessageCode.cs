namespace dramevel.ip.bi.pioneer.common.messagehandling
{
    /// <summary>
    /// Notification ids of messages that are raised by name rather than by number.
    /// </summary>
    public static class CoeMessageCode
    {
        /// <summary>A workbook from an older version carries a context id this version does not know.</summary>
        public const int DOCUMENTVERSIONMISMATCHWARNING = 103060;

        /// <summary>The workbook was saved by a beta version.</summary>
        public const int WB_CREATED_BY_BETA = 103061;
    }
}
