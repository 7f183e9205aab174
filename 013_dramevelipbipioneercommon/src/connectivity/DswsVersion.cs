namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    /// <summary>
    /// Reflects the versions of the SAP DSWebServices
    /// </summary>
    public enum DswsVersion
    {
        /// <summary>
        /// Each value is the version written as a two-digit number, for example 4.3 becomes 43, so
        /// ordering by value matches version order.
        /// </summary>
        Version_3_1 = 31,
        Version_4_0 = 40,
        Version_4_1 = 41,
        Version_4_2 = 42,
        Version_4_3 = 43,
    }
}
