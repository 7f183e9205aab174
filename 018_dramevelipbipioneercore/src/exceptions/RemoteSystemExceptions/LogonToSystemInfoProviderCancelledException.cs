/*
 * Exception that carries the system info provider whose logon was cancelled; only that provider is
 * stored, with no message or inner exception.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Exceptions.RemoteSystemExceptions
{
    public class LogonToSystemInfoProviderCancelledException : Exception
    {
        public ISystemInfo SystemInfoProvider { get; }

        public LogonToSystemInfoProviderCancelledException(ISystemInfo systemInfo)
        {
            SystemInfoProvider = systemInfo;
        }
    }
}
