using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Framework.Utils;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The check of a connection's security status against the mode that the settings allow.
    /// </summary>
    public class ConnectionSecurityTests
    {
        [Fact]
        public void ANegotiatedSncConnectionIsAllowedWhenInsecureOnesArePrompted()
        {
            Assert.True(ConnectionSecurityHandler.CanConnectSecurely((ISystemInfo)null,
                ConnectionSecurityStatus.SECURE_SNC_NEGOTIATED, CoeAllowInsecureConnectionsMode.PromptInsecure));
        }
    }
}
