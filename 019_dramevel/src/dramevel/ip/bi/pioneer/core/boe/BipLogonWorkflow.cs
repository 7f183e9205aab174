using System;
using BiDSWS_41;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.Http;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// The logon to the platform in the external browser with OpenID: the platform's REST
    /// service opens its sign-in page and hands out the logon token once the user has signed in.
    /// </summary>
    internal class BipLogonWorkflow
    {
        private readonly CoBoeSystemInfo _systemInfo;

        public BipLogonWorkflow(CoBoeSystemInfo systemInfo)
        {
            _systemInfo = systemInfo ?? throw new ArgumentNullException(nameof(systemInfo));
        }

        /// <summary>
        /// Why the logon failed; null after a successful logon.
        /// </summary>
        public Exception Exception { get; private set; }

        public string OpenIDLogonToken { get; private set; }

        public void Execute()
        {
            Exception = null;
            OpenIDLogonToken = null;
            try
            {
                OpenIDLogonToken = new BipAuthenticationService(_systemInfo).LogonToken;
                if (string.IsNullOrWhiteSpace(OpenIDLogonToken))
                {
                    Exception = new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "The platform handed out no logon token for " + _systemInfo.Hostname + ".");
                }
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
        }
    }
}
