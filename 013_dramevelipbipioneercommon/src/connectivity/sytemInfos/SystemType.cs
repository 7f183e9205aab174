/*
 * Names the kinds of system a connection can target, marked Serializable; values run from 0 to 15,
 * with Unknown set apart.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.sytemInfos
{
    using System;

    [Serializable]
    public enum SystemType
    {
        BW_SYSTEM = 0,

        BW_INA_SYSTEM = 1,

        BOE_SERVER = 2,

        HANA_SYSTEM = 3,

        HTTP = 4,

        FILE_CSV = 5,

        BOC = 6,

        DWC = 7,

        S4HC = 8,

        HANA_CLASSIC = 9,

        HANA_XSA = 10,

        HANA_ODBC = 11,

        HANA_LEGACY = 12,

        CLD = 13,

        HANAnGE = 14,

        HANAFP = 15,

        /// <summary>
        /// Unknown is 99, so default(SystemType) is BW_SYSTEM, not Unknown.
        /// </summary>
        Unknown = 99,
    };
}
