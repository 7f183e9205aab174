/*
 * Bit flags for cloud logon ways, which can be combined.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    using System;

    [Flags]
    public enum CloudLogonTypes
    {
        None = 0,

        RefreshToken = 1 << 1,

        UserCredentials = 1 << 2,

        BROWSER = 1 << 3,

        /// <summary>
        /// RefreshToken (2) plus UserCredentials (4) gives 6; BROWSER (8) is left out.
        /// </summary>
        Default = RefreshToken | UserCredentials
    }
}
