/*
 * Exception that carries the system info provider that could not be connected to; it sets no
 * message and no inner exception.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Exceptions.RemoteSystemExceptions
{
    public class ConnectingToSystemInfoProviderFailedException : Exception
    {
        public ISystemInfo SystemInfoProvider { get; }

        public ConnectingToSystemInfoProviderFailedException(ISystemInfo systemInfo)
        {
            SystemInfoProvider = systemInfo;
        }
    }
}
