namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
    /// <summary>
    /// Someone is deserializing a first problem report, it contains this object. So this class can not be removed.
    /// </summary>
    public class CrCacheIdentifier
    {
        //
        // QueryID
        //

        /// <summary>
        /// Gets or sets the QueryID.
        /// </summary>
        public string QueryId { get; set; }
    }
}
