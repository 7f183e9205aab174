using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.impl.bw.conn.js;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.provider.conn;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.Core.Main;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The core's HTTP and JSON services as the query engine is handed them: a BW or HANA connection
    /// over InA logs on, and the engine opens its connection through the core's HTTP connection and
    /// reads the server's answers with the core's JSON service, against a small HTTP server on
    /// this machine that each test starts.
    /// </summary>
    public class HttpServicesTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<(string Method, string Path, WebHeaderCollection Headers, string Body)> _requests =
            new List<(string, string, WebHeaderCollection, string)>();
        private readonly string _url;
        private string _inaAnswer = "{}";
        private string _metadataAnswer = "{}";
        private string _serverInfoAnswer =
            "{\"Services\":[{\"Service\":\"Analytics\",\"Capabilities\":[{\"Capability\":\"ClientCapabilities\"},{\"Capability\":\"Unknown\"}]}]}";

        static HttpServicesTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
            // The program's factory of web requests subscribes to its settings with WPF's weak
            // event manager, which Mono lacks: the tests hand the core the same factory without
            // that subscription (it has no trace writer, so it creates plain requests).
            var factory = FormatterServices.GetUninitializedObject(typeof(HttpWebRequestFactory));
            GC.SuppressFinalize(factory);
            typeof(HttpWebRequestFactory).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, factory);
        }

        public HttpServicesTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(_url + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            var session = new ModelApplicationTests.HostSession();
            CrSession.SetInstance(session);
            session.FormatHelper.Init();
        }

        public void Dispose() => _listener.Close();

        /// <summary>
        /// The BW server's side: a request that fetches a token gets one, the logon address hands
        /// out a session cookie, the server information names the analytics service's
        /// capabilities, the InA service answers with what the test set. A HANA server logs on at
        /// its server information, which names the same capabilities, and answers metadata
        /// requests with the test's metadata.
        /// </summary>
        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string body = request.HasEntityBody ? new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd() : "";
            lock (_requests)
                _requests.Add((request.HttpMethod, request.Url.AbsolutePath, new WebHeaderCollection { request.Headers }, body));
            var response = context.Response;
            string answer = "";
            if (request.Headers["X-CSRF-Token"] == "Fetch")
                response.Headers["X-CSRF-Token"] = "token-1";
            switch (request.Url.AbsolutePath)
            {
                case "/sap/bw/ina/ao/capabilities":
                    response.Headers["Set-Cookie"] = "SAP_SESSIONID=s1; path=/";
                    break;
                case "/sap/bw/ina/GetServerInfo":
                case "/sap/bc/ina/service/v2/GetServerInfo":
                    answer = _serverInfoAnswer;
                    break;
                default:
                    answer = body.Contains("\"Metadata\"") ? _metadataAnswer : _inaAnswer;
                    break;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private BwInaConnection Logon()
        {
            string id = "BW" + Guid.NewGuid().ToString("N");
            var systemInfo = new CoBwInaSystemInfo { LogonUrl = _url, SystemName = id, SystemId = id };
            var connection = new BwInaConnection(systemInfo);
            connection.Connect("analyst", "analyst-pw");
            Add(connection);
            return connection;
        }

        /// <summary>
        /// The workbook's application takes the connection: its context creates the query
        /// engine's application with the core's services.
        /// </summary>
        private static ModelApplicationTests.HostApplication Add(CrConnection connection)
        {
            var application = new ModelApplicationTests.HostApplication();
            application.AssignConnectivityContext();
            connection.SystemInfo.ContextId = application.RuntimeId;
            CrSession.Instance.GetConnectionManager().Add(connection);
            Assert.NotNull(application.ConnectivityContext.BicsApplication);
            return application;
        }

        [Fact]
        public void TheEngineOpensABwConnectionThroughTheCoresHttpServiceAndReadsTheServerInformation()
        {
            var connection = Logon();

            var resource = (MokuConnectionResource)connection.ConnectionObject;

            var engineConnection = (BwJsConnection)resource.getPolyConnectionResource().getConnectionObject();
            Assert.True(engineConnection.getCapabilities().contains(InaCapabilityType.CLIENT_CAPABILITIES));
            Assert.Equal(1, engineConnection.getCapabilities().size());
            var logon = _requests.First();
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("analyst:analyst-pw")), logon.Headers["Authorization"]);
            Assert.Equal("Fetch", logon.Headers["X-CSRF-Token"]);
            var serverInfo = _requests.Single(r => r.Path == "/sap/bw/ina/GetServerInfo");
            Assert.Equal("GET", serverInfo.Method);
            Assert.Equal("token-1", serverInfo.Headers["X-CSRF-Token"]);
            Assert.Equal("SERVER_INFO", serverInfo.Headers["X-SAP-BICS-INA-PURPOSE"]);
            Assert.Contains("SAP_SESSIONID=s1", serverInfo.Headers["Cookie"]);
        }

        [Fact]
        public void APostCarriesItsPayloadAndAServerMessageOfErrorEndsTheRequest()
        {
            var connection = Logon();
            // The engine's BW connection takes the core's JSON service when it is opened.
            Assert.NotNull(connection.ConnectionObject);
            var http = (IHttp)connection.LandscapeProperties.get(ConnectionParameter.HTTP_CONNECTION.getName());
            _inaAnswer = "{\"Result\":7}";

            var answer = BwJsHttpDispatcher.INA_MAIN.fetchAndCheckJs(http, null, "{\"Analytics\":{\"Näme\":1}}", "RESULT", HttpMethod.POST, null);

            Assert.Equal(7, answer.getInt("Result"));
            var post = _requests.Last();
            Assert.Equal(("POST", "/sap/bw/ina/GetResponse"), (post.Method, post.Path));
            Assert.Equal("{\"Analytics\":{\"Näme\":1}}", post.Body);
            Assert.Equal("token-1", post.Headers["X-CSRF-Token"]);

            _inaAnswer = "{\"Messages\":[{\"Type\":2,\"Text\":\"Query unknown\",\"Number\":1}]}";
            var error = Assert.ThrowsAny<Exception>(() =>
                BwJsHttpDispatcher.INA_MAIN.fetchAndCheckJs(http, null, "{}", "RESULT", HttpMethod.POST, null));
            Assert.Contains("Query unknown", error.Message);
        }

        /// <summary>
        /// The core's InA connection to a HANA system names the capabilities of the server's
        /// information, also where that information was first read as it is.
        /// </summary>
        [Fact]
        public void ACapabilityOfTheServerInformationIsSupportedAlsoAfterTheInformationWasReadFirst()
        {
            _serverInfoAnswer = "{\"Services\":[{\"Service\":\"Analytics\",\"Capabilities\":[{\"Capability\":\"ValuesRounded\"}]}]}";
            string id = "HANA" + Guid.NewGuid().ToString("N");
            var connection = new HanaInaConnection(new CoHttpSystemInfo(_url) { SystemName = id, SystemId = id })
                { LogonAddress = "/sap/bc/ina/service/v2/GetServerInfo" };
            connection.Connect("analyst", "analyst-pw");
            var ina = new CrInaConnectionImplementation { HttpConnection = connection };

            Assert.Contains("ValuesRounded", ina.getRequest());
            Assert.True(ina.supportsServerCapability(INAServerCapability.CAPABILITY_VALUES_ROUNDED));
            Assert.False(ina.supportsServerCapability(INAServerCapability.CAPABILITY_SEMANTICAL_ERROR_TYPE));
        }

        /// <summary>
        /// A HANA system logs on and its info provider PKG/SALES opens as the workbook's query:
        /// one dimension, REGION, with the hierarchy H1, and one optional text variable, V_YEAR.
        /// </summary>
        private IQueryView OpenHanaQuery()
        {
            string id = "HANA" + Guid.NewGuid().ToString("N");
            var systemInfo = new CoHttpSystemInfo(_url) { SystemName = id, SystemId = id };
            var connection = new HanaInaConnection(systemInfo) { LogonAddress = "/sap/bc/ina/service/v2/GetServerInfo" };
            connection.Connect("analyst", "analyst-pw");
            var application = Add(connection);
            _metadataAnswer = "{'Cube':{'InstanceId':'I1','CreatedOn':'','LastDataUpdateOn':'','ObjectName':'SALES','CatalogPackage':'PKG','CatalogSchema':'','Description':'Sales',"
                + "'Dimensions':[{'Name':'REGION','Description':'Region','DimensionType':3,'IsDimensionGroup':false,'IsModeled':true,'DimensionGroups':['REGION'],"
                + "'KeyAttribute':'REGION','DefaultHierarchy':'H1','Hierarchies':[{'Name':'H1','Description':'Regions','KeyAttributeName':'REGION','Structure':'ParentChild'}],"
                + "'Attributes':[{'Name':'REGION','DataType':'String','PresentationType':'Key','IsDisplayAttribute':false,'DescriptionColumn':''}]}],"
                + "'Variables':[{'Name':'V_YEAR','Description':'Year','VariableType':'SimpleTypeVariable','ValueType':'String','InputType':'Optional',"
                + "'InputEnabled':true,'MultipleValues':false,'ProcessingPriority':0,'ScreenOrder':0}]}}";
            ICrDataProvider dataProvider = application.DataProviderManager.CreateDataProvider("DS_1");
            dataProvider.SetDataSourceInfo(new CoDataSourceInfo("PKG/SALES") { Name = "SALES", Type = "Cube", SystemInfo = systemInfo });
            dataProvider.AssignQueryViewPrepare(false);
            return dataProvider.CrQueryView.QueryView;
        }

        /// <summary>
        /// A HANA query whose characteristic has a default hierarchy: once the hierarchy is active
        /// and the characteristic on the rows, the engine's request for the result set names that
        /// hierarchy, which the InA hierarchy characteristic hands the request through its base.
        /// </summary>
        [Fact]
        public void AResultSetRequestNamesTheActiveHierarchyOfACharacteristicOnTheRows()
        {
            IQueryView queryView = OpenHanaQuery();
            var region = queryView.getCharacteristic("REGION");

            region.getHierarchy().setActive(true);
            queryView.processCommand(queryView.getCommandFactory().axisCommands().drillDown(region, Axis.ROWS));
            queryView.getResultSet();

            var dimension = (JObject)JObject.Parse(_requests.Last().Body)["Analytics"]["Definition"]["Dimensions"].Single();
            Assert.Equal(("REGION", "Rows", "H1"), ((string)dimension["Name"], (string)dimension["Axis"], (string)dimension["Hierarchy"]["Name"]));
        }

        /// <summary>
        /// The query's variable processor holds the variable that the metadata declares; a value
        /// submitted through it reaches a listener registered for VARIABLES_SUBMITTED.
        /// </summary>
        [Fact]
        public void AVariableValueSubmittedThroughTheVariableProcessorReachesItsSubmitListener()
        {
            IVariableProcessor processor = OpenHanaQuery().getVariableProcessor();
            var submitted = new List<string>();
            processor.registerEventListener(IVariableProcessor.VARIABLES_SUBMITTED, new Listener(e =>
                submitted.Add(((ITextVariable)processor.getVariablesByTechnicalName("V_YEAR").get(0)).getValue())));

            ((ITextVariable)processor.getVariablesByTechnicalName("V_YEAR").get(0)).setValue("2024");

            Assert.True(processor.submitVariables());
            Assert.NotEmpty(submitted);
            Assert.All(submitted, value => Assert.Equal("2024", value));
        }

        private sealed class Listener : IEventListener
        {
            private readonly Action<IEvent> _onEvent;
            public Listener(Action<IEvent> onEvent) => _onEvent = onEvent;
            public void onEvent(IEvent e) => _onEvent(e);
        }
    }
}
