/*
 * Exercises CrBoeService against a system that points at a loopback port with no listener, so both
 * the logon and the system check fail. The static constructor prepares logging, configuration and
 * localisation once and fixes the locale's OfficeLanguage at 1033. The instance constructor, which
 * xUnit runs before each test, reserves a free port, builds the system info on it and installs a
 * fresh CoSession. That session's messenger collects the error message the first test reads, and
 * CheckBoeSystem writes its version into the same system info the second test inspects.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.boe;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Localisation;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The core's platform service when no platform server answers: it loads the platform's
    /// web-service calls from BiDSWS_41.dll beside BiCore.dll and reports the failed check and the
    /// failed logon as the program does, for a port of this machine that nothing listens on.
    /// </summary>
    public class PlatformServiceTests
    {
        /// <summary>
        /// Built anew for each test; CheckBoeSystem writes BoeVersion into it, and the second test
        /// reads that value back.
        /// </summary>
        private readonly CoBoeSystemInfo _system;

        static PlatformServiceTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
            ((Locale)LocalisationGlobals.Locale).OfficeLanguage = 1033;
        }

        public PlatformServiceTests()
        {
            // Binding to port 0 lets the operating system pick a free port; stopping the listener
            // right away leaves that port with nothing listening on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string port = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
            probe.Stop();
            // The port also goes into SystemId, so the id changes with the port chosen for each
            // test.
            _system = new CoBoeSystemInfo { SystemId = "PLATFORM" + port, Scheme = "http", Hostname = "127.0.0.1", Port = port };
            // A new CoSession per test gives each test an empty message queue; the Single in the
            // first test relies on that queue holding only this test's error.
            CoSession.Instance = new CoSession { DisplayMessengerDialog = false };
        }

        [Fact]
        public void TheServiceComesFromTheAssemblyBesideTheCoreAndALogonWithNoServerEndsWithAMessageAndNoSession()
        {
            var sessionService = CrBoeService.Instance.GetSessionService(_system);

            // The check uses the assembly's simple name, so it holds whatever version or path the
            // assembly was loaded from.
            Assert.Equal("BiDSWS_41", sessionService.GetType().Assembly.GetName().Name);
            // With no server, LoginEx returns null rather than throwing; GetPlatformService then
            // throws, and Assert.Throws<Exception> requires exactly the Exception type, not a
            // subclass.
            Assert.Null(sessionService.LoginEx("analyst", "analyst-pw", false, null));
            Assert.Throws<Exception>(() => sessionService.GetPlatformService());
            // Single fails if the failed logon left no error message or more than one.
            var message = CoSession.Instance.Messenger.GetMessageQueue().Single(m => m.Severity == CoeMessageType.Error);
            Assert.StartsWith("Logon to BIP server failed, reason: ", message.MessageText);
        }

        [Fact]
        public void ACheckOfASystemWithNoServerIsInvalidWithItsReasonAndKeepsTheStandardVersion()
        {
            ICrUrlValidatedResult result = null;

            // result starts null and is filled in through ref; the check returns false for the
            // dead port.
            Assert.False(CrBoeService.Instance.CheckBoeSystem(_system, ref result, out string errorMessage));

            Assert.Equal(ConnectionValidationStatus.Invalid, result.ConnectionValidationStatus);
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
            // Even though the check failed, the system's BoeVersion is set to the string form of
            // the standard DSWS version.
            Assert.Equal(BoeVersionHelper.StandardDswsVersion.ToString(), _system.BoeVersion);
        }
    }
}
