/*
 * Tests the connection service against logon files in a shared temp folder. The static constructor
 * points the environment at the ini file, the landscape XML and a Windows folder before any
 * service exists, each instance rewrites both files to a known start, and Dispose removes the
 * registry value that turns on the landscape format. Destinations are listed through providers
 * picked by protocol and position. Connection managers are driven into failing logons, with
 * private pool and connection members reached through reflection or replaced by RealProxy objects
 * that answer by method name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing;
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.ConnectionService.SAPUILandscape.V2;
using DrameVel.Cof.ConnectionService.ViewModel.Model;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Localisation;
using Microsoft.Win32;
using SAP.Middleware.Connector;
using Xunit;
using Service = DrameVel.Cof.ConnectionService.ConnectionService;

namespace Program.Tests.ConnectionService
{
    /// <summary>
    /// The logon files are found through SAPLOGON_INI_FILE and SAPLOGON_LSXML_FILE, which the service
    /// reads once a process, so every test of this collection uses the same folder.
    /// </summary>
    [Collection("ConnectionService")]
    public class LandscapeTests : IDisposable
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "ConnectionServiceTests");
        private static readonly string IniFile = Path.Combine(Folder, "saplogon.ini");
        private static readonly string LandscapeFile = Path.Combine(Folder, "SAPUILandscape.xml");
        /// <summary>
        /// The current user's registry key that holds the Landscapeformatenabled value set by one
        /// test and removed in Dispose.
        /// </summary>
        private const string LogonKey = @"Software\SAP\SAPLogon";

        static LandscapeTests()
        {
            new LoggingInitialization().SetupLogging("ConnectionServiceTests");
            new ConfigurationInitialisation().SetupConfiguration();
            LocalisationGlobals.CofTexts = new DesignXmlTranslationServiceAdapter();
            Directory.CreateDirectory(Folder);
            // Set before the first test of the class, and so before any Service is created, so
            // every service of the run reads these paths.
            Environment.SetEnvironmentVariable("SAPLOGON_INI_FILE", IniFile);
            Environment.SetEnvironmentVariable("SAPLOGON_LSXML_FILE", LandscapeFile);
            // The last place searched for sapmsg.ini is the Windows folder, which must be named.
            Environment.SetEnvironmentVariable("WINDIR", Folder);
        }

        public LandscapeTests()
        {
            // Each test starts from an empty ini file and the default landscape, so a test that
            // rewrites either file leaves nothing behind for the next.
            File.WriteAllText(IniFile, "");
            File.WriteAllText(LandscapeFile, Landscape);
        }

        public void Dispose()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(LogonKey, true))
            {
                // A missing value is skipped without error, and key?. skips the step when the key
                // itself does not exist.
                key?.DeleteValue("Landscapeformatenabled", false);
            }
        }

        /// <summary>
        /// Both GUI services use message server m1: s1 as server group PUBLIC with SNC values and
        /// no router of its own, s2 as application server bwt-host:3201 with router r2. The AO
        /// service h1 has port none, and m1 carries router r1.
        /// </summary>
        private const string Landscape = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Landscape version=""1"">
  <Workspaces>
    <Workspace uuid=""w1"" name=""Local"">
      <Item uuid=""i1"" serviceid=""s1"" />
      <Node uuid=""n1"" name=""Finance"">
        <Item uuid=""i2"" serviceid=""s2"" />
      </Node>
    </Workspace>
  </Workspaces>
  <Services>
    <Service type=""SAPGUI"" uuid=""s1"" name=""BW Production"" systemid=""BWP"" msid=""m1"" server=""PUBLIC"" mode=""0"" sncop=""9"" sncname=""p:CN=BWP"" />
    <Service type=""SAPGUI"" uuid=""s2"" name=""BW Test"" systemid=""BWT"" routerid=""r2"" server=""bwt-host:3201"" mode=""1"" msid=""m1"" />
    <Service type=""AO"" uuid=""h1"" name=""Planning"" host=""planning.example.test"" port=""none"" scheme=""https"" servertype=""0"" />
  </Services>
  <Messageservers>
    <Messageserver uuid=""m1"" name=""BWP"" host=""ms.example.test"" port=""3600"" routerid=""r1"" />
  </Messageservers>
  <Routers>
    <Router uuid=""r1"" name=""Main"" router=""/H/router.example.test/S/3299"" />
    <Router uuid=""r2"" name=""Test"" router=""/H/test-router.example.test"" />
  </Routers>
</Landscape>";

        /// <summary>The manager's connection of a session, from the destination's pool, as the service's own callers get it.</summary>
        private static IBwConnection PooledConnection(IBwConnectionManager manager, IBwSession session)
        {
            try
            {
                // GetConnection is looked up by name on the manager's runtime type and called
                // through reflection.
                return (IBwConnection)manager.GetType().GetMethod("GetConnection").Invoke(manager, new object[] { session });
            }
            catch (TargetInvocationException e)
            {
                // A failure inside the call arrives wrapped in TargetInvocationException;
                // rethrowing the inner exception lets tests assert its own type, such as
                // RfcCommunicationException from the second session's clone.
                throw e.InnerException;
            }
        }

        private static IDestinationProvider Provider(Service service, IProtocol protocol, int index = 0)
        {
            // Providers are filtered by protocol and picked by position: the tests use RFC
            // position 0 for the ini file and position 1 for the landscape XML, and ElementAt
            // throws when there are fewer.
            return service.GetDestinationProviders().Where(p => p.Protocols.Contains(protocol)).ElementAt(index);
        }

        /// <summary>An object of one of the service's own interfaces whose methods answer by their name.</summary>
        private sealed class Stand : RealProxy
        {
            private readonly Func<string, object> _answer;

            private Stand(Type type, Func<string, object> answer) : base(type) { _answer = answer; }

            public static object Of(string interfaceName, Func<string, object> answer)
            {
                // The interface is found by name in the service's BusinessWarehouse.Interfaces
                // namespace; the true argument makes a missing type throw at once instead of
                // giving null.
                var type = typeof(Service).Assembly.GetType("DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces." + interfaceName, true);
                // The transparent proxy can be cast to that interface and sends every call to
                // Invoke below.
                return new Stand(type, answer).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The answer depends on the method name alone; the arguments are not looked at,
                // and the result goes back with no out arguments.
                return new ReturnMessage(_answer(call.MethodName), null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheSystemsOfSapLogonIniBecomeRfcDestinations()
        {
            // Items with the same number across sections form one system: every Item1 belongs to
            // BW Production and every Item2 to BW Test, whose message server and router are empty.
            File.WriteAllText(IniFile, "[MSSysName]\r\nItem1=BWP\r\nItem2=BWT\r\n[Server]\r\nItem1=PUBLIC\r\nItem2=bwt-host\r\n[MSSrvName]\r\nItem1=ms.example.test\r\nItem2=\r\n"
                + "[Database]\r\nItem1=00\r\nItem2=01\r\n[Description]\r\nItem1=BW Production\r\nItem2=BW Test\r\n[Router]\r\nItem1=/H/router.example.test\r\nItem2=\r\n");

            using (var service = new Service())
            {
                var destinations = Provider(service, Protocol.Rfc).GetDestinations().Cast<IRfcDestination>().ToList();

                // Destinations keep the order of the item numbers.
                Assert.Equal(new[] { "BW Production", "BW Test" }, destinations.Select(d => d.Name));
                var production = destinations[0];
                Assert.Equal("BWP", production.SystemId);
                Assert.Equal("PUBLIC", production.ServerGroup);
                Assert.Equal("ms.example.test", production.MessageServerName);
                Assert.Equal("00", production.SystemNumber);
                Assert.Equal("/H/router.example.test", production.SapRouter);
                Assert.Equal("01", destinations[1].SystemNumber);
            }
        }

        [Fact]
        public void AnIniSectionThatLacksASystemOfTheOthersIsRejected()
        {
            // MSSysName names two systems but Description only one, so the sections do not line
            // up.
            File.WriteAllText(IniFile, "[MSSysName]\r\nItem1=BWP\r\nItem2=BWT\r\n[Description]\r\nItem1=BW Production\r\n");

            using (var service = new Service())
            {
                // Creating the service above succeeds; the parser exception comes out of listing
                // the RFC destinations.
                Assert.Throws<SapLogonIniParserException>(() => Provider(service, Protocol.Rfc).GetDestinations());
            }
        }

        [Fact]
        public void TheSystemsOfTheLandscapeXmlBecomeDestinationsWithTheirMessageServerAndRouter()
        {
            using (var service = new Service())
            {
                // Position 1 is the provider that reads the landscape XML, giving BW Production
                // and BW Test.
                var destinations = Provider(service, Protocol.Rfc, 1).GetDestinations().Cast<IRfcDestination>().ToList();

                Assert.Equal(new[] { "BW Production", "BW Test" }, destinations.Select(d => d.Name));
                var group = destinations[0];
                Assert.Equal("BWP", group.SystemId);
                Assert.Equal("PUBLIC", group.ServerGroup);
                Assert.Equal("MS_SEL_GROUPS_SNC", group.Origin);
                // s1 has no router of its own, so it takes router r1 of its message server m1,
                // whose port 3600 becomes the message server service.
                Assert.Equal("ms.example.test", group.MessageServerName);
                Assert.Equal("3600", group.MessageServerService);
                Assert.Equal("/H/router.example.test/S/3299", group.SapRouter);
                // An application server entry takes its host and system number from "host:32NN",
                // and its own router wins over the message server's.
                var server = destinations[1];
                Assert.Equal("bwt-host", server.ServerGroup);
                Assert.Equal("01", server.SystemNumber);
                Assert.Equal("MS_SEL_SERVER", server.Origin);
                Assert.Equal("/H/test-router.example.test", server.SapRouter);
            }
        }

        [Fact]
        public void WithoutAnOnlineFileTheCachedLandscapeFileIsRead()
        {
            // No online file is given, so the parser works from the landscape file at its local
            // path.
            var parser = new ParserCreatorFactory().CreateParserCreator(null, LandscapeFile).CreateParser();

            // The default landscape holds three Service elements: two GUI systems and one HTTP
            // service.
            Assert.Equal(3, parser.GetServicesData().Elements("Service").Count());
        }

        [Fact]
        public void AnHttpDestinationAddedToTheLandscapeIsListedAgain()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(LogonKey))
            {
                // This value turns on the landscape format; without it, as the next test shows,
                // listing HTTP destinations is cancelled.
                key.SetValue("Landscapeformatenabled", 1);
            }
            // The shared manager instance writes the new service into the landscape before the
            // service below is created and reads it.
            SapUiLandscapeManager.Instance.AddAoService(new HttpDestination("h2")
            {
                Name = "Reporting",
                Host = "reporting.example.test",
                Port = 8443,
                Scheme = HttpScheme.Https,
                AuthenticationType = AuthenticationType.UserPassword,
                ServerTypes = HttpServerTypes.SAP_NW_HTTP
            });

            using (var service = new Service())
            {
                var destinations = Provider(service, Protocol.NwHttp).GetDestinations().Cast<IHttpDestination>().ToList();

                // Planning, read from the file, comes before the added Reporting.
                Assert.Equal(new[] { "Planning", "Reporting" }, destinations.Select(d => d.Name));
                // A port that is no number is read as 80.
                Assert.Equal(80, destinations[0].Port);
                Assert.Equal("reporting.example.test", destinations[1].Host);
                Assert.Equal(8443, destinations[1].Port);
                Assert.Equal(HttpScheme.Https, destinations[1].Scheme);
            }
        }

        [Fact]
        public void WithoutTheLandscapeFormatNoHttpDestinationIsListed()
        {
            using (var service = new Service())
            {
                // Without the registry value, listing fails with OperationCanceledException rather
                // than giving an empty list.
                Assert.Throws<OperationCanceledException>(() => Provider(service, Protocol.NwHttp).GetDestinations());
            }
        }

        [Fact]
        public void ConnectingWhenNoServerAnswersFailsWithAConnectionException()
        {
            using (var service = new Service())
            {
                // The first landscape destination reaches message server ms.example.test through
                // router r1, where no server answers during the test.
                var destination = Provider(service, Protocol.Rfc, 1).GetDestinations()[0];
                var manager = (IBwConnectionManager)service.GetConnectionManager(Protocol.Rfc);
                var session = manager.CreateSession(destination, "Tests", "BWP-1");

                var exception = Assert.Throws<ConnectionException>(() => manager.Connect(session, service.GetAuthentication(destination, "USER", "secret")));

                Assert.IsType<RfcCommunicationException>(exception.InnerException);
                // After the failed logon the manager reports the destination as not connected.
                Assert.False(manager.IsConnected(destination));
            }
        }

        [Fact]
        public void AMessageServerBehindARouterGivesTheSystemNumberOfItsPort()
        {
            // An application server entry without its own server takes its system number from the message server.
            File.WriteAllText(LandscapeFile, Landscape.Replace("server=\"bwt-host:3201\"", "server=\"\"")
                .Replace("host=\"ms.example.test\"", "host=\"/H/router.example.test/S/3299/H/ms.example.test/S/3200/\""));
            using (var service = new Service())
            {
                // Destination 1 is BW Test, which after the rewrite has no server of its own,
                // while m1's host is a router path ending in /H/ms.example.test/S/3200/.
                var destination = Provider(service, Protocol.Rfc, 1).GetDestinations()[1];
                var manager = (IBwConnectionManager)service.GetConnectionManager(Protocol.Rfc);

                // The connection is taken straight from the destination's pool and connected
                // directly, not through the manager's Connect.
                IBwConnection connection = PooledConnection(manager, manager.CreateSession(destination, "Tests", "BWT-1"));
                var exception = Assert.Throws<ConnectionException>(() => connection.Connect(service.GetAuthentication(destination, "USER", "secret")));

                Assert.IsType<RfcCommunicationException>(exception.InnerException);
                // The failed attempt left the parameters registered under the destination's name:
                // the last hop's host ms.example.test, and from its service 3200 the system number
                // 00.
                var parameters = RfcDestinationManager.GetDestination(destination.Name);
                Assert.Equal("00", parameters.GetParameter("SYSNR"));
                Assert.Equal("ms.example.test", parameters.MessageServerHost);
            }
        }

        /// <summary>
        /// A second session of a destination gets a clone of its live connection, which is pinged in
        /// its own session. The stand-in's backend never answers, so the live connection is the one
        /// that a first logon leaves behind.
        /// </summary>
        [Fact]
        public void AFailedPingOfACloneLeavesThePooledConnectionConnected()
        {
            using (var service = new Service())
            {
                var destination = Provider(service, Protocol.Rfc, 1).GetDestinations()[0];
                var manager = (IBwConnectionManager)service.GetConnectionManager(Protocol.Rfc);
                var first = manager.CreateSession(destination, "Tests", "BWP-1");
                // The pooled connection of the first session, whose logon fails like every logon
                // in these tests.
                IBwConnection pooled = PooledConnection(manager, first);
                Assert.Throws<ConnectionException>(() => pooled.Connect(service.GetAuthentication(destination, "USER", "secret")));
                // Reflection gives the failed connection the destination registered under its name
                // and marks it connected, so it looks like the live connection a first logon
                // leaves.
                pooled.GetType().Assembly.GetType("DrameVel.Cof.ConnectionService.BusinessWarehouse.BwConnectionBase")
                    .GetField("_ncoRfcDestination", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pooled, RfcDestinationManager.GetDestination(destination.Name));
                pooled.GetType().GetProperty("IsConnected").SetValue(pooled, true);

                // The second session's clone is pinged and fails, and PooledConnection rethrows
                // the unwrapped RfcCommunicationException.
                Assert.Throws<RfcCommunicationException>(() => PooledConnection(manager, manager.CreateSession(destination, "Tests", "BWP-2")));

                // The clone's failure disconnects neither the pooled connection nor the manager's
                // view of the destination.
                Assert.True(pooled.IsConnected);
                Assert.True(manager.IsConnected(destination));
            }
        }

        /// <summary>
        /// Each failed ping gets a reaction that names another application server, so every try
        /// fails anew and no try is left after the fourth.
        /// </summary>
        [Fact]
        public void FourFailedPingsWithChangedParametersFailTheConnect()
        {
            using (var service = new Service())
            {
                var destination = Provider(service, Protocol.Rfc, 1).GetDestinations()[0];
                var manager = (IBwConnectionManager)service.GetConnectionManager(Protocol.Rfc);
                IBwConnection connection = PooledConnection(manager, manager.CreateSession(destination, "Tests", "BWP-1"));
                // tries counts every call on the reaction proxy, whatever the member, and each
                // call yields a new ASHOST: host1, host2 and so on.
                var tries = 0;
                var reaction = Stand.Of("IBwErrorReaction", _ => new Dictionary<string, string> { ["ASHOST"] = "host" + ++tries });
                // The connection's private _errorHandler, declared on its base type, is replaced
                // by a proxy whose GetErrorReaction returns the reaction and whose other methods
                // return null.
                connection.GetType().BaseType.GetField("_errorHandler", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(connection, Stand.Of("IBwErrorHandler", name => name == "GetErrorReaction" ? reaction : null));

                var exception = Assert.Throws<ConnectionException>(() => connection.Connect(service.GetAuthentication(destination, "USER", "secret")));

                // Four calls reached the reaction before Connect gave up, and the last failure is
                // kept as the inner exception.
                Assert.Equal(4, tries);
                Assert.IsType<RfcCommunicationException>(exception.InnerException);
                Assert.False(connection.IsConnected);
            }
        }

        /// <summary>A session whose connection could not be made is asked for again, not kept empty.</summary>
        [Fact]
        public void ASessionWithoutAConnectionGetsANewTryOnTheNextCall()
        {
            using (var service = new Service())
            {
                var destination = Provider(service, Protocol.Rfc, 1).GetDestinations()[0];
                var manager = (IBwConnectionManager)service.GetConnectionManager(Protocol.Rfc);
                var session = manager.CreateSession(destination, "Tests", "BWP-1");
                var created = 0;
                // The factory proxy counts each call and returns null, so the pool never gets a
                // connection.
                var factory = Stand.Of("IBwConnectionFactory", _ => { created++; return null; });
                var poolType = typeof(Service).Assembly.GetType("DrameVel.Cof.ConnectionService.BusinessWarehouse.BwConnectionPool", true);
                // The pool is built directly through its constructor, taking the factory proxy and
                // the destination.
                var pool = Activator.CreateInstance(poolType, new[] { factory, destination });

                Assert.Null(poolType.GetMethod("GetConnection").Invoke(pool, new object[] { session }));
                Assert.Null(poolType.GetMethod("GetConnection").Invoke(pool, new object[] { session }));

                // Two requests for the same session called the factory twice, so the null result
                // was not kept for the session.
                Assert.Equal(2, created);
            }
        }

        [Fact]
        public void ACopyOfAnHttpDestinationKeepsItsSystemAndLanguage()
        {
            // The copy carries SystemId, Language and Name over from the original.
            var copy = (IHttpDestination)new HttpDestination("h3") { Name = "Planning", SystemId = "BWP", Language = "DE" }.Clone();

            Assert.Equal("BWP", copy.SystemId);
            Assert.Equal("DE", copy.Language);
            Assert.Equal("Planning", copy.Name);
        }

        [Fact]
        public void AnEditOfAListedConnectionThatIsNotSavedLeavesItAsItWas()
        {
            var listed = new HttpDestination("h1") { Name = "Planning", Host = "planning.example.test", Port = 8000 };
            // The view model edits its own Destination, not the listed object; the callback given
            // here does nothing.
            var edit = new SAPUILandscapeEditViewModel(listed, _ => { });

            edit.Destination.Name = "Reporting";
            edit.Destination.Host = "reporting.example.test";
            // Index 1 picks another scheme in the edit only; the listed destination, which had no
            // scheme set, stays on Http.
            edit.SchemeIndex = 1;

            // Without a save, none of the edits reaches the listed destination.
            Assert.Equal("Planning", listed.Name);
            Assert.Equal("planning.example.test", listed.Host);
            Assert.Equal(HttpScheme.Http, listed.Scheme);
        }

        [Fact]
        public void CoreCreatesTheConnectionServiceAndTheApplicationBuilderFromTheDllsBesideIt()
        {
            using (var container = new CofServiceContainer())
            {
                // The connection service is checked by its assembly name and the application
                // builder by its full type name, both as strings.
                Assert.Equal("ConnectionService", container.GetService<IConnectionService>().GetType().Assembly.GetName().Name);
                Assert.Equal("DrameVel.Cof.ApplicationBuilder.ApplicationBuilderManager", container.GetService<IApplicationBuilder>().GetType().FullName);
            }
        }
    }
}
