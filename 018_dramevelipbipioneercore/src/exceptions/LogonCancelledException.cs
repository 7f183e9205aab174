/*
 * Exception signalling that the user cancelled a logon; it keeps the affected system info and
 * wraps the causing exception under a fixed message.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Exceptions
{
    public class LogonCancelledException : Exception
    {
        public ISystemInfo SystemInfo { get; }

        private const string UserCancelledLogonMessage = "User cancelled logon";
        public LogonCancelledException(ISystemInfo systemInfo, Exception ex) : base(UserCancelledLogonMessage, ex)
        {
            SystemInfo = systemInfo;
        }
    }
}
