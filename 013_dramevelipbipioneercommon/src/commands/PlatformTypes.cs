namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Reflects the supported host types
    /// </summary>
    public enum PlatformTypes
    {
        /// <summary>
        /// PlatformTypes
        /// </summary>
        None,
        /// <summary>
        /// PlatformTypes
        /// </summary>
        BIP,
        /// <summary>
        /// PlatformTypes
        /// </summary>
        BW,
        /// <summary>
        /// PlatformTypes
        /// </summary>
        BIPLegacy,
        /// <summary>
        /// PlatformTypes
        /// </summary>
        SAC
    }
}
