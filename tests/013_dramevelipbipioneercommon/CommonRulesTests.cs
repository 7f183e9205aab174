/*
 * Exercises the common layer through its public objects and, for two internal comparers, through
 * reflection. The areas covered are the shared configuration singleton, the messenger's queue,
 * system info objects with their XML round trips, name comparison and naming services, and XML
 * reading of a credential and a transport map. The static constructor sets up logging and then
 * configuration once for the whole class. So every test works against the same configuration
 * state, and a value one test writes stays for the tests after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.Connectivity.Transport;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils.Comparers;
using dramevel.ip.bi.pioneer.common.utils.services;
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
            // xUnit creates an instance for each test, so this static constructor runs once,
            // before the first of them; logging is set up before configuration is loaded.
            new LoggingInitialization().SetupLogging("BiCommonTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        [Fact]
        public void TheInsecureConnectionsSettingTakesOneModeAndRefusesACombination()
        {
            // The setting comes from the process-wide configuration instance, so the value this
            // test leaves behind, Prompt, stays for anything that reads the setting later in the
            // run.
            var setting = UiCommonConfiguration.Instance.AllowInsecureConnections;

            setting.Value = CoeAllowInsecureConnectionsMode.Yes;
            // Yes | No combines two modes; the setter refuses it and keeps the previous value,
            // which the next assertion checks as Yes.
            setting.Value = CoeAllowInsecureConnectionsMode.Yes | CoeAllowInsecureConnectionsMode.No;

            Assert.Equal(CoeAllowInsecureConnectionsMode.Yes, setting.Value);
            setting.Value = CoeAllowInsecureConnectionsMode.Prompt;
            Assert.Equal(CoeAllowInsecureConnectionsMode.Prompt, setting.Value);
        }

        [Fact]
        public void ALostConnectionDeepInAnExceptionBecomesOneErrorMessageThatSaysSo()
        {
            var messenger = new CoMessenger();
            // Only the inner exception carries the connection-reset text; the messenger looks past
            // the generic outer message and reports the lost connection as a single error with the
            // notification id the test expects.
            var exception = new InvalidOperationException("Reading the query failed",
                new Exception("CPIC-CALL: 'ThSAPCMRCV' ERRNO       10054 connection reset by peer"));

            var messages = messenger.Add(new CoMessengerConfig { Exception = exception }, null);

            var message = Assert.Single(messages);
            Assert.Equal(CoeMessageType.Error, message.Severity);
            Assert.Equal(114200, message.NotificationId);
            Assert.StartsWith("Connection to Server has been lost.", message.MessageText);
            // The message Add returns is the very object placed in the queue.
            Assert.Same(message, Assert.Single(messenger.GetMessageQueue()));
        }

        [Fact]
        public void AMessageAddedBeforeAnotherIsQueuedInFrontOfItAndNamesNoJavaSource()
        {
            var messenger = new CoMessenger();
            // A null second argument adds the message without placing it before another; the
            // returned list holds just this warning.
            var first = Assert.Single(messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, "Variable entry is incomplete"), null));

            // Passing the warning's MessageId places the new error in front of it in the queue.
            messenger.Add(new CoMessengerConfig(CoeMessageType.Error, "Error in com.example.Query.java at line 12"), first.MessageId);

            var queue = messenger.GetMessageQueue();
            Assert.Equal(2, queue.Count);
            // The stored text has the .java suffix dropped from the class name:
            // com.example.Query.java becomes com.example.Query, and the rest of the text is kept.
            Assert.Equal("Error in com.example.Query at line 12", queue[0].MessageText);
            Assert.Same(first, queue[1]);
        }

        [Fact]
        public void ACloudSystemIsAddressedOverHttpsAndRemembersWhetherItWasGivenSo()
        {
            // The URL is trimmed of its spaces and its http scheme is raised to https, while
            // InitFromSecureUrl stays false to record that plain http was given.
            var plain = new DwcSystemInfo("  http://tenant.example.test/  ");
            var secure = new DwcSystemInfo("https://tenant.example.test/") { SystemDescription = "Warehouse" };

            Assert.Equal("https://tenant.example.test/", plain.LogonUrl);
            Assert.False(plain.InitFromSecureUrl);
            Assert.True(secure.InitFromSecureUrl);
            // The SystemId joins description and host with an underscore: Warehouse, then _, then
            // tenant.example.test.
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

            // Everything but the router matches, and a different router alone makes two locally
            // created entries unequal.
            Assert.False(local.IsEqual(otherRoute));
            // Server name and server group compare without regard to case, and the system id is
            // not compared here: BWX with MS.example.test and public equals BWP with
            // ms.example.test and PUBLIC because the router is the same.
            Assert.True(local.IsEqual(sameRoute));
            // An entry launched from a workbook is matched by system id and server, so its
            // different router does not keep it apart.
            Assert.True(local.IsEqual(fromWorkbook));
            // Comparing with null gives false rather than throwing.
            Assert.False(local.IsEqual(null));
        }

        [Fact]
        public void OneSourceOrDocumentOfOneSystemIsOneRecentEntryWhateverTheSystemsRuntimeId()
        {
            var assembly = typeof(CoDataSourceInfo).Assembly;
            // Both recent-list comparers are non-public types, found by full name in the assembly
            // of CoDataSourceInfo and created through their non-public constructors, which the
            // true argument allows.
            var sources = (IEqualityComparer<IDataSourceInfo>)Activator.CreateInstance(assembly.GetType("dramevel.ip.bi.pioneer.common.Connectivity.RecentListDataSourceInfoComparer"), true);
            var documents = (IEqualityComparer<CoRecentDocumentInfo>)Activator.CreateInstance(assembly.GetType("dramevel.ip.bi.pioneer.common.Connectivity.RecentListDocumentInfoComparer"), true);
            var first = new CoHttpSystemInfo { SystemId = "Q1", RuntimeId = "Q1_1" };
            var second = new CoHttpSystemInfo { SystemId = "Q1", RuntimeId = "Q1_2" };

            // Both entries are named DS_1 and point at systems with SystemId Q1; their RuntimeIds
            // Q1_1 and Q1_2 differ, yet Distinct keeps one, so the comparer ignores the runtime
            // id.
            Assert.Single(new IDataSourceInfo[] { new CoDataSourceInfo("DS_1") { SystemInfo = first }, new CoDataSourceInfo("DS_1") { SystemInfo = second } }.Distinct(sources));
            // The same holds for documents: equal first two arguments on systems that differ only
            // in RuntimeId give one entry.
            Assert.Single(new[] { new CoRecentDocumentInfo("doc-1", "Sales", first), new CoRecentDocumentInfo("doc-1", "Sales", second) }.Distinct(documents));
        }

        [Fact]
        public void ACloudSystemWrittenToTheWorkbookReadsBackWithItsTenant()
        {
            var stored = new DwcSystemInfo("https://tenant.example.test") { Tenant = "T100" };
            var xml = new StringBuilder();
            // Disposing the writer flushes the written XML into the StringBuilder before it is
            // loaded below.
            using (var writer = XmlWriter.Create(xml))
            {
                stored.Serialize(writer);
            }
            var document = new XmlDocument();
            document.LoadXml(xml.ToString());

            var read = new DwcSystemInfo();
            // Deserialize returns true when it could read the element; the reading object starts
            // empty, so tenant and logon URL must both come from the XML.
            Assert.True(read.Deserialize(document.DocumentElement));

            Assert.Equal("T100", read.Tenant);
            Assert.Equal(stored.LogonUrl, read.LogonUrl);
        }

        [Fact]
        public void AProxyPasswordIsSavedEncryptedAndOneSavedInClearTextStillReads()
        {
            var stored = new CoHttpSystemInfo("http://hana.example.test:8000") { SystemId = "HANA", ProxyServer = "proxy.example.test", ProxyServerUser = "analyst", ProxyServerPassword = "proxy-pw" };
            var xml = new StringBuilder();
            using (var writer = XmlWriter.Create(xml))
            {
                stored.Serialize(writer);
            }
            var document = new XmlDocument();
            document.LoadXml(xml.ToString());
            var read = new CoHttpSystemInfo();

            // The written XML must not hold the proxy password in clear text, yet reading it back
            // gives the same password.
            Assert.DoesNotContain("proxy-pw", xml.ToString());
            Assert.True(read.Deserialize(document.DocumentElement));
            Assert.Equal("proxy-pw", read.ProxyServerPassword);

            // A hand-written element with the password in clear text is read by the same object as
            // well, so both forms of ProxyServerPassword are accepted.
            document.LoadXml("<SystemInfo><SystemId>HANA</SystemId><HostName>hana.example.test</HostName><ProxyServerPassword>saved-pw</ProxyServerPassword></SystemInfo>");
            Assert.True(read.Deserialize(document.DocumentElement));
            Assert.Equal("saved-pw", read.ProxyServerPassword);
        }

        [Fact]
        public void NamesWithNumbersSortByTheValueOfTheNumbers()
        {
            var names = new[] { "Sheet 10b", "Sheet 9c", "Sheet 100a", "Sheet 9b" };

            // Runs of digits compare by value, so 9 comes before 10 and 10 before 100, and with
            // equal numbers the letters decide, 9b before 9c. An ordinal sort would give Sheet
            // 100a, Sheet 10b, Sheet 9b, Sheet 9c.
            var sorted = names.OrderBy(n => n, new NaturalStringCharBasedComparer()).ToArray();

            Assert.Equal(new[] { "Sheet 9b", "Sheet 9c", "Sheet 10b", "Sheet 100a" }, sorted);
        }

        [Fact]
        public void AUniqueNameSkipsACounterNameThatIsAlreadyTaken()
        {
            var service = new CoUniqueNameByIncrementService();
            // A name not yet taken comes back unchanged and is then held by the service, even
            // though it already ends in a counter.
            Assert.Equal("Sales_1", service.GetUniqueName("Sales_1", "first"));

            // Sales would be given Sales_1, but the call above took that name, so the counter
            // moves on to Sales_2.
            Assert.Equal("Sales_2", service.GetUniqueName("Sales", "second"));
        }

        [Fact]
        public void ASavedSessionWithAnElementItDoesNotKnowIsStillReadToItsEnd()
        {
            var reader = XmlReader.Create(new StringReader(
                "<Credentials><SacCredential><SystemUrl>https://tenant.example.test</SystemUrl><Region>eu</Region><SystemType>BOC</SystemType></SacCredential><Next/></Credentials>"));
            reader.MoveToContent();
            reader.ReadStartElement("Credentials");
            var credential = new SacCredential();

            // The credential holds a Region element it does not read; ReadXml runs on a task with
            // a ten-second limit, so a read that never gets past such an element fails the test
            // instead of hanging it.
            Assert.True(Task.Run(() => credential.ReadXml(reader)).Wait(TimeSpan.FromSeconds(10)));

            Assert.Equal("https://tenant.example.test", credential.SystemUrl);
            Assert.Equal(SystemType.BOC, credential.SystemType);
            // After the read, the reader stands on the element after the credential, so a caller
            // can go on with the next one.
            Assert.Equal("Next", reader.LocalName);
        }

        [Fact]
        public void EachTransportOfTheMapKeepsItsOwnSourceSystems()
        {
            var xml = "<SystemTransportMap><Transports>"
                + "<TransportInfo Target=\"https://target1.example.test/\"><System>https://source1.example.test/</System></TransportInfo>"
                + "<TransportInfo Target=\"https://target2.example.test/\"><System>https://source2.example.test/</System></TransportInfo>"
                + "</Transports></SystemTransportMap>";

            // XmlSerializer reads each TransportInfo with its Target attribute and its own System
            // list.
            var map = (SystemTransportMap)new XmlSerializer(typeof(SystemTransportMap)).Deserialize(new StringReader(xml));

            Assert.Equal(2, map.Transports.Length);
            // source2 appears only in the second transport and maps to that transport's Target, so
            // the two System lists were not merged.
            Assert.True(map.TryGetTarget("https://source2.example.test/", out var target));
            Assert.Equal("https://target2.example.test/", target);
        }

        [Fact]
        public void ACopiedNodeOfTheOpenTreeKeepsItsKeyAndItsPath()
        {
            var root = new CoOpenTreeNode("root", true);
            var folder = new CoOpenTreeNode("folder", true) { Parent = root };
            // The links are set both ways by hand: Parent on the child and AddChild on the parent.
            root.AddChild(folder);
            var document = new CoOpenTreeNode("doc", false, "4711") { Parent = folder };
            folder.AddChild(document);

            // The copy is a new node that keeps the HashKey and still yields its path from the
            // root, so its parent chain is kept too.
            var copy = (CoOpenTreeNode)document.Clone();

            Assert.NotSame(document, copy);
            Assert.Equal(document.HashKey, copy.HashKey);
            Assert.Equal(new[] { "root", "folder", "doc" }, copy.GetPath(null));
        }
    }
}
