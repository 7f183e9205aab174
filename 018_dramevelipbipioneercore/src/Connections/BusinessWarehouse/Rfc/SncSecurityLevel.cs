namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Quality of protection of an SNC connection, as its level number.
    /// </summary>
    public enum SncSecurityLevel
    {
        PrivacyProtection = 3
    }
}
