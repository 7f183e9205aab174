/*
 * Exception for a system that a system info provider does not know. It keeps both the looked-up
 * system and the provider, and either can also be set after construction.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Exceptions.RemoteSystemExceptions
{
    public class SystemNotFoundOnSystemInfoProviderException : Exception
    {
        public ISystemInfo SystemInfo { get; set; }
        public ISystemInfo SystemInfoProvider { get; set; }

        public SystemNotFoundOnSystemInfoProviderException(ISystemInfo systemInfo, ISystemInfo systemInfoProvider)
        {
            SystemInfo = systemInfo;
            SystemInfoProvider = systemInfoProvider;
        }
    }
}
