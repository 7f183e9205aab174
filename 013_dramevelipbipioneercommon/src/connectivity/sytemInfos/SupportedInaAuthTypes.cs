/*
 * Names authentication types with explicit values 0 through 6; Basic is 0, the enum's default
 * value.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    public enum SupportedInaAuthTypes
    {
        Basic = 0,

        ClientCertificates = 1,

        Kerberos = 2,

        Saml = 3,

        Automatic = 4,

        ReentranceTicket = 5,

        Unknown = 6
    }
}
