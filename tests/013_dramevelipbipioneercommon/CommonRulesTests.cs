using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.messagehandling;
using DrameVel.Cof.Core.Main;
using CoeAllowInsecureConnectionsMode = DrameVel.Cof.Framework.Utils.CoeAllowInsecureConnectionsMode;
using Xunit;

namespace Program.Tests.BiCommon
{
    /// <summary>
    /// The rules of the common layer that the spreadsheet's jobs rest on: its settings, how a
    /// message is built and queued, and how systems are addressed and told apart.
    /// </summary>
    public class CommonRulesTests
    {
        static CommonRulesTests()
        {
            new LoggingInitialization().SetupLogging("BiCommonTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        [Fact]
        public void TheInsecureConnectionsSettingTakesOneModeAndRefusesACombination()
        {
            var setting = UiCommonConfiguration.Instance.AllowInsecureConnections;

            setting.Value = CoeAllowInsecureConnectionsMode.Yes;
            setting.Value = CoeAllowInsecureConnectionsMode.Yes | CoeAllowInsecureConnectionsMode.No;

            Assert.Equal(CoeAllowInsecureConnectionsMode.Yes, setting.Value);
            setting.Value = CoeAllowInsecureConnectionsMode.Prompt;
            Assert.Equal(CoeAllowInsecureConnectionsMode.Prompt, setting.Value);
        }

        [Fact]
        public void ALostConnectionDeepInAnExceptionBecomesOneErrorMessageThatSaysSo()
        {
            var messenger = new CoMessenger();
            var exception = new InvalidOperationException("Reading the query failed",
                new Exception("CPIC-CALL: 'ThSAPCMRCV' ERRNO       10054 connection reset by peer"));

            var messages = messenger.Add(new CoMessengerConfig { Exception = exception }, null);

            var message = Assert.Single(messages);
            Assert.Equal(CoeMessageType.Error, message.Severity);
            Assert.Equal(114200, message.NotificationId);
            Assert.StartsWith("Connection to Server has been lost.", message.MessageText);
            Assert.Same(message, Assert.Single(messenger.GetMessageQueue()));
        }

        [Fact]
        public void AMessageAddedBeforeAnotherIsQueuedInFrontOfItAndNamesNoJavaSource()
        {
            var messenger = new CoMessenger();
            var first = Assert.Single(messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, "Variable entry is incomplete"), null));

            messenger.Add(new CoMessengerConfig(CoeMessageType.Error, "Error in com.example.Query.java at line 12"), first.MessageId);

            var queue = messenger.GetMessageQueue();
            Assert.Equal(2, queue.Count);
            Assert.Equal("Error in com.example.Query at line 12", queue[0].MessageText);
            Assert.Same(first, queue[1]);
        }

        [Fact]
        public void ACloudSystemIsAddressedOverHttpsAndRemembersWhetherItWasGivenSo()
        {
            var plain = new DwcSystemInfo("  http://tenant.example.test/  ");
            var secure = new DwcSystemInfo("https://tenant.example.test/") { SystemDescription = "Warehouse" };

            Assert.Equal("https://tenant.example.test/", plain.LogonUrl);
            Assert.False(plain.InitFromSecureUrl);
            Assert.True(secure.InitFromSecureUrl);
            Assert.Equal("Warehouse_tenant.example.test", secure.SystemId);
            Assert.Equal("HANA_https://hana.example.test:8000", CoHttpSystemInfo.GetSystemId("HANA", "hana.example.test", "8000", true));
        }

        [Fact]
        public void TwoLocalSystemsAreOneOnlyWhenServersSncAndRouterAgreeWhileAStoredOneMatchesByIdAndServer()
        {
            var local = new CoBwRfcSystemInfo(false, "u1") { SystemId = "BWP", MessageServerName = "ms.example.test", ServerGroup = "PUBLIC", SapRouter = "/H/router.example.test" };
            var otherRoute = new CoBwRfcSystemInfo(false, "u2") { SystemId = "BWP", MessageServerName = "ms.example.test", ServerGroup = "PUBLIC", SapRouter = "/H/backup.example.test" };
            var sameRoute = new CoBwRfcSystemInfo(false, "u3") { SystemId = "BWX", MessageServerName = "MS.example.test", ServerGroup = "public", SapRouter = "/H/router.example.test" };
            var fromWorkbook = new CoBwRfcSystemInfo(false) { SystemId = "BWP", MessageServerName = "ms.example.test", ServerGroup = "PUBLIC", SapRouter = "/H/backup.example.test", IsLaunchedFromFile = true };

            Assert.False(local.IsEqual(otherRoute));
            Assert.True(local.IsEqual(sameRoute));
            Assert.True(local.IsEqual(fromWorkbook));
            Assert.False(local.IsEqual(null));
        }
    }
}
