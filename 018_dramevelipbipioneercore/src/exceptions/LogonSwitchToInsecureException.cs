/*
 * Exception for a logon that falls back to an insecure connection after a secure one could not be
 * made. It carries the system info and the underlying exception under a fixed message.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Exceptions
{
    public class LogonSwitchToInsecureException : Exception
    {
        public ISystemInfo SystemInfo { get; }

        private const string SwitchToInsecureMessage = "Switching to insecure connection after secure connection couldn't get established.";
        public LogonSwitchToInsecureException(ISystemInfo systemInfo, Exception ex):base(SwitchToInsecureMessage, ex)
        {
            SystemInfo = systemInfo;
        }
    }
}
