using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    /// <summary>
    /// These values are compared as exact strings, so case and spacing must match what the other
    /// side sends.
    /// </summary>
    public static class SacLiveDataConnectionConstants
    {
        /// <summary>
        /// connect SAC Model with a BEx/BPC Query, see system settings in SAC UI
        /// </summary>
        public const string ConnectionTypePath = "PATH";

        /// <summary>
        /// connect SAC Model with a S4Hana/BPC Embedded with a calculation view
        /// </summary>
        public const string ConnectionTypeDirect = "DIRECT";

        /// <summary>
        /// connect SAC Model with a S4Hana/BTP/HANA DB
        /// </summary>
        public const string ConnectionTypeCloud = "CLOUD";

        /// <summary>
        /// system type bpc
        /// </summary>
        public const string SystemTypeBpc = "BPCE";

        /// <summary>
        /// system type s4hana
        /// </summary>
        public const string SystemTypeS4Hana = "S/4 HANA";

        /// <summary>
        /// authentication type SAML
        /// </summary>
        public const string AuthenticationTypeSaml = "SAML";

        /// <summary>
        /// authentication type OAuth2SAML
        /// </summary>
        public const string AuthenticationTypeOAuth2Saml = "OAUTH2SAML";
    }
}
