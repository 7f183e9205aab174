using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.Connectivity.Comparison
{
    /// <summary>
    /// Contains the options while copying the routerstrings from one IBwRfcSystemInfo to another.
    /// This enum is in [FlagsAttribute]
    /// </summary>
    [FlagsAttribute]
    public enum RouterStringCopyOptions
    {
        /// <summary>
        /// No bits set: routerstrings are never copied.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Enables the automatic copying of the routerstring from one system to another while descriving 
        /// to sync this IBwRfcSystemInfo object from another IBwRfcSystemInfo object
        /// but overriding the not-empty routerstring in this IBwRfcSystemInfo if the system guid in both objects are equals.
        /// </summary>
        SystemIdMatch = 0x01,
        /// <summary>
        /// Enables the automatic copying of the routerstring from one system to another while descriving 
        /// to sync this IBwRfcSystemInfo object from another IBwRfcSystemInfo object
        /// but overriding the not-empty routerstring in this IBwRfcSystemInfo if the router guid in both objects are equals.
        /// </summary>
        ExtendedPropertyMatch = 0x02,
        /// <summary>
        /// Enables the automatic copying of the routerstring from one system to another while descriving 
        /// to sync this IBwRfcSystemInfo object from another IBwRfcSystemInfo object
        /// but overriding the not-empty routerstring in this IBwRfcSystemInfo if the system guid or router guid are equals in both objects.
        /// The result is an OR combination of [RouterStringCopyOptions.SystemIdMatch] and [RouterStringCopyOptions.ExtendedPropertyMatch]
        /// </summary>
        Auto = SystemIdMatch | ExtendedPropertyMatch,
        /// <summary>
        /// Enables the forced copying of the routerstring from one system to another while descriving 
        /// to sync this IBwRfcSystemInfo object from another IBwRfcSystemInfo object
        /// but overriding the not-empty routerstring in this IBwRfcSystemInfo.
        /// </summary>
        Overwrite = 0x04,
        /// <summary>
        /// Enables the forced copying of the routerstring from one system to another while descriving 
        /// to sync this IBwRfcSystemInfo object from another IBwRfcSystemInfo object
        /// but overriding the not-empty routerstring in this IBwRfcSystemInfo object independent of another settings.
        /// The result is an combination of all options. [RouterStringCopyOptions.Auto] and [RouterStringCopyOptions.Overwrite]
        /// </summary>
        Force = Overwrite | Auto
    }
}
