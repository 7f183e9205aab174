/*
 * Drives INA connections end to end with no network: the static constructor gives the shared SAC
 * connection factory a JSON service over Newtonsoft.Json, and each test builds a Server, a
 * dictionary from URL to answer text. Connect hands that Server in as the connection's HTTP
 * channel, so every request the engine posts lands in Server.fetch, which records it and answers
 * from the dictionary. Tests then read what was sent from Server.Requests and what was parsed from
 * the engine's objects. Some tests skip the connection and feed JSON to the response factory
 * directly. The JSON adapters below carry all parsing and building between the engine and
 * Newtonsoft objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.boc.sac.impl.service;
using dramevel.ip.bi.bics.poly.conn.boc.json.connection;
using dramevel.ip.bi.bics.poly.impl.boc.conn;
using dramevel.ip.bi.bics.poly.impl.bw.conn;
using dramevel.ip.bi.bics.poly.impl.bw.conn.js;
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.res.impl.resultSet;
using dramevel.ip.bi.bics.poly.ina.res.impl.service;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The INA requests that a connection posts and the responses that it reads, through the
    /// connection factories as the connection service provisions them. The test is the caller
    /// that hands in the JSON service (over Newtonsoft.Json) and the HTTP channel: a server that
    /// answers each URL with a given text and keeps what it was sent.
    /// </summary>
    public class InaTests
    {
        /// <summary>
        /// One adapter instance serves every test; the static constructor and the BW test both hand
        /// it to the factories.
        /// </summary>
        private static readonly IJsonService Json = new CallerJsonService();

        /// <summary>
        /// The Server dictionary is keyed by these two URLs, so a SAC connection is answered only
        /// on them; any other URL fails in the dictionary lookup.
        /// </summary>
        private static readonly string SacServerInfo = BocJsHttpDispatcher.SERVER_INFO.getUrl();
        private static readonly string SacResponse = BocJsHttpDispatcher.INA_MAIN.getUrl();

        /// <summary>
        /// Single quotes are accepted by Newtonsoft's parser. The connect test expects only SP9 and
        /// HierarchyTrapezoidFilter back from this, so the Other service's capability and the
        /// unrecognized NoSuchCapability are left out.
        /// </summary>
        private const string ServerInfo = "{'Services':[{'Service':'Other','Capabilities':[{'Capability':'InputReadinessStates'}]},"
            + "{'Service':'Analytics','Capabilities':[{'Capability':'SP9'},{'Capability':'HierarchyTrapezoidFilter'},{'Capability':'NoSuchCapability'}]}]}";

        /// <summary>
        /// The factory is a singleton, so this setup is state shared by all tests; a test that
        /// changes it has to put it back.
        /// </summary>
        static InaTests()
        {
            BoclyConnectionFactory.INSTANCE.setJsonService(Json);
            BoclyConnectionFactory.INSTANCE.setSacService(new SacService());
        }

        /// <summary>
        /// The Server object goes in under the HTTP_CONNECTION property name; the other two factory
        /// arguments are passed as null.
        /// </summary>
        private static IPolyCloseable Connect(dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionFactory factory, Server server)
        {
            var properties = new java.util.Properties();
            properties.put(PolyConnectionProperty.HTTP_CONNECTION.name(), server);
            return factory.createConnectionResource(properties, null, null).getConnectionObject();
        }

        /// <summary>
        /// The SAC connection reads the server info as it is created, so that URL must already be
        /// answered before Connect is called. The server is returned alongside the connection so
        /// the test can inspect the requests.
        /// </summary>
        private static (BocJsConnection, Server) ConnectSac(string response)
        {
            var server = new Server { [SacServerInfo] = ServerInfo, [SacResponse] = response };
            return ((BocJsConnection)Connect(BoclyConnectionFactory.INSTANCE, server), server);
        }

        /// <summary>
        /// Capability types report their own names and any other item is read as an enum constant's
        /// name; sorting makes the comparison independent of the collection's order. An item that
        /// is neither fails the cast.
        /// </summary>
        private static string[] Names(java.util.Collection items) =>
            items.toArray().Select(item => item is InaCapabilityType capability ? capability.getName() : ((java.lang.Enum)item).name()).OrderBy(name => name).ToArray();

        [Fact]
        public void ConnectingReadsTheCapabilitiesOfTheAnalyticsService()
        {
            // The main INA answer is an empty object here, since connecting alone sends no request
            // to it.
            var (connection, server) = ConnectSac("{}");
            Assert.Equal(new[] { "HierarchyTrapezoidFilter", "SP9" }, Names(connection.getCapabilities()));
            // Assert.Single proves that connecting issues exactly one request, the server info
            // GET, with no body.
            var (url, method, payload) = Assert.Single(server.Requests);
            Assert.Equal((SacServerInfo, HttpMethod.GET), (url, method));
            Assert.Null(payload);
        }

        [Fact]
        public void AQuerySetupRequestAsksForTheCubeOfItsDataSource()
        {
            var (connection, server) = ConnectSac("{}");
            BocJsConnectionDispatcher.getInstance().getQuerySetup(connection, "MODEL", "SCHEMA");
            // Last is used because the server info request was recorded first, during connecting.
            var (url, method, payload) = server.Requests.Last();
            Assert.Equal((SacResponse, HttpMethod.POST), (url, method));
            JObject request = JObject.Parse(payload);
            // The request body carries Metadata as its only top-level property.
            Assert.Equal(new[] { "Metadata" }, request.Properties().Select(p => p.Name));
            Assert.Equal(JObject.Parse("{'ObjectName':'MODEL','SchemaName':'SCHEMA','Type':'Planning'}"), request["Metadata"]["DataSource"]);
            Assert.Equal(new JArray("Cube"), request["Metadata"]["Expand"]);
            // The server's trapezoid filter adds unique attribute names to the fixed metadata capabilities.
            string[] capabilities = request["Metadata"]["Capabilities"].Values<string>().ToArray();
            Assert.Contains("UniqueAttributeNames", capabilities);
            Assert.Contains("UseEPMVersion", capabilities);
            // The count pins the whole capability list, so adding or dropping any capability
            // changes this test.
            Assert.Equal(17, capabilities.Length);
        }

        /// <summary>
        /// Builds a result whose ROWS axis has a Function dimension with a FunctionName attribute
        /// holding the given names; the array is written compact and with double quotes inside the
        /// single-quoted frame, which the parser accepts.
        /// </summary>
        private static string FunctionNames(params string[] names) =>
            "{'Grids':[{'Axes':[{'Name':'COLUMNS'},{'Name':'ROWS','Dimensions':[{'Name':'Function','Attributes':[{'Name':'FunctionName','Values':"
            + new JArray(names).ToString(Formatting.None) + "}]}]}]}]}";

        /// <summary>
        /// Connects with the function list as the main INA answer, asks the formula capabilities
        /// for operators by request, checks that the request asked for the formula functions data
        /// source by its FunctionName attribute, and returns the operator names sorted.
        /// </summary>
        private static string[] Operators(params string[] functionNames)
        {
            var (connection, server) = ConnectSac(FunctionNames(functionNames));
            java.util.List operators = connection.getConnectionCapabilities().getFormulaCapabilities().newSupportedOperatorsViaRequest();
            JObject request = JObject.Parse(server.Requests.Last().Payload);
            Assert.Equal("$$FormulaFunctions$$", (string)request["Metadata"]["DataSource"]["ObjectName"]);
            Assert.Equal("FunctionName", (string)request["Metadata"]["Definition"]["Dimensions"][0]["Attributes"][0]["Name"]);
            return Names(operators);
        }

        [Fact]
        public void TheFormulaOperatorsAreTheServersKnownFunctionsAndThePercentagesBuiltOnThem()
        {
            // Traced: minus, times, slash and ABS map to SUBTRACTION, MULTIPLICATION, DIVISION and
            // ABSOLUTE; the unknown name is dropped; the repeated star still yields one
            // MULTIPLICATION; PERCENT_SHARE and PERCENT_VARIANCE are added on top, six names in
            // all.
            Assert.Equal(new[] { "ABSOLUTE", "DIVISION", "MULTIPLICATION", "PERCENT_SHARE", "PERCENT_VARIANCE", "SUBTRACTION" },
                Operators("-", "*", "/", "ABS", "NO_SUCH_FUNCTION", "*"));
        }

        [Fact]
        public void APercentVarianceNeedsSubtraction()
        {
            // With plus but no minus, SUMMATION appears and PERCENT_VARIANCE does not while
            // PERCENT_SHARE stays; with minus but no ABS, neither percentage is offered.
            Assert.Equal(new[] { "ABSOLUTE", "DIVISION", "MULTIPLICATION", "PERCENT_SHARE", "SUMMATION" }, Operators("+", "*", "/", "ABS"));
            Assert.Equal(new[] { "DIVISION", "MULTIPLICATION", "SUBTRACTION" }, Operators("-", "*", "/"));
        }

        [Fact]
        public void AnErrorMessageInAResponseRaisesItsNumberAndText()
        {
            // Types 2 and 3 are the ones that end up in the exception, type 1 does not; only the
            // type 2 message has a number.
            var (connection, _) = ConnectSac("{'Messages':[{'Type':1,'Text':'Only a warning'},{'Type':2,'Number':'042','Text':'EPM : Model not found'},{'Type':3,'Text':'Bad formula'}]}");
            var e = Assert.Throws<java.lang.IllegalStateException>(() => BocJsConnectionDispatcher.getInstance().getQuerySetup(connection, "MODEL", "SCHEMA"));
            // Traced: the numbered message contributes a line with its number and then its text
            // with the leading prefix and colon removed; the type 3 text follows on its own line.
            Assert.Equal("Message 042\nModel not found\nBad formula", e.getMessage());
        }

        [Fact]
        public void InformationWarningsAndTechnicalNotesDoNotRaise()
        {
            // Messages of types 0, 1 and 4 do not stop the call, and the parsed response is still
            // returned, which the Cube check proves.
            var (connection, _) = ConnectSac("{'Messages':[{'Type':0,'Text':'a'},{'Type':1,'Text':'b'},{'Type':4,'Text':'c'}],'Cube':{}}");
            Assert.True(BocJsConnectionDispatcher.getInstance().getQuerySetup(connection, "MODEL", "SCHEMA").has("Cube"));
        }

        /// <summary>
        /// A grid without ResultSetState is read as data available; states 2, 3 and 4 map to the
        /// other three names.
        /// </summary>
        [Theory]
        [InlineData("{'Grids':[{}]}", "DATA_AVAILABLE")]
        [InlineData("{'Grids':[{'ResultSetState':2}]}", "NO_DATA_AVAILABLE")]
        [InlineData("{'Grids':[{'ResultSetState':3}]}", "ERROR")]
        [InlineData("{'Grids':[{'ResultSetState':4}]}", "SIZE_LIMIT_EXCEEDED")]
        public void AResultSetResponseTellsItsState(string response, string state)
        {
            IJsonObject json = InaJsonServiceFactory.newJsonObject(response);
            // The second factory argument is passed as null here.
            Assert.Equal(state, InaResponseFactoryService.INSTANCE.getFactory().newResultResponse(json, null).getState().name());
        }

        [Fact]
        public void ARunLengthListWhoseValuesAndRunsDifferInLengthIsRefused()
        {
            // The run-length list has one value but two runs.
            IJsonObject json = InaJsonServiceFactory.newJsonObject("{'Grids':[{'CellArraySizes':[1,2],'Cells':{'Exceptions':{'Encoding':'RunLength','Values':[0],'RunLengths':[2,1]}}}]}");
            // Building the response succeeds; the mismatch is only detected when the data axis is
            // read.
            var response = InaResponseFactoryService.INSTANCE.getFactory().newResultResponse(json, null);
            Assert.Throws<java.lang.IllegalStateException>(() => response.getDataAxis());
        }

        /// <summary>
        /// On a members-only axis a parent index names the parent's tuple; the tuple is found under
        /// that tuple's member, and a tuple that repeats a member under the same parent is the same node.
        /// </summary>
        [Fact]
        public void ATupleOfAMembersOnlyAxisIsFoundUnderItsParentTuplesMember()
        {
            // Four tuples of one dimension: members 5, 6, 7, 6 with parent tuples -1, 0, 1, 0, so
            // tuples 1 and 3 both hold member 6 under tuple 0.
            IJsonObject axis = InaJsonServiceFactory.newJsonObject("{'Dimensions':[{}],'TupleCount':4,'Tuples':[{'MemberIndexes':{'Values':[5,6,7,6]},"
                + "'ParentIndexes':{'Values':[-1,0,1,0]},'DrillState':{'Values':[3,3,1,3]},'DisplayLevel':{'Values':[0,1,2,1]}}]}");
            InaTupleAxis tuples = InaTupleAxis.newInstance(axis, true);
            // Traced: tuples 0, 1 and 2 get nodes 0, 1 and 2, and tuple 3 repeats member 6 under
            // the same parent as tuple 1, so it maps to node 1 too.
            Assert.Equal(new[] { 0, 1, 2, 1 }, Enumerable.Range(0, 4).Select(i => tuples.getMemberIndexOfTuple(i, 0)));
            // Node 1's parent is tuple 0, whose member is 5, so that member is reported as the
            // parent.
            Assert.Equal(5, tuples.getNodeProperties(0).getParentIndex(1));
        }

        [Fact]
        public void ABwConnectionReadsTheServerInfoWithTheJsonServiceItsFactoryWasGiven()
        {
            // Clearing the SAC factory's JSON service means the BW connection can only succeed
            // with the service given to its own factory.
            BoclyConnectionFactory.INSTANCE.setJsonService(null);
            try
            {
                BwlyConnectionFactory.INSTANCE.setJsonService(Json);
                // Only the BW server info URL is answered, since connecting is all this test does.
                var server = new Server { [BwJsHttpDispatcher.SERVER_INFO.getUrl()] = ServerInfo };
                var connection = (BwJsConnection)Connect(BwlyConnectionFactory.INSTANCE, server);
                Assert.Equal(new[] { "HierarchyTrapezoidFilter", "SP9" }, Names(connection.getCapabilities()));
            }
            finally
            {
                // The SAC factory is shared static state, so its JSON service is restored even
                // when the assertions fail.
                BoclyConnectionFactory.INSTANCE.setJsonService(Json);
            }
        }

        [Fact]
        public void ARequestIsCancelledWhileTheCancelOfAnotherIsStillRunning()
        {
            // The request needs an application with a locale to be constructed.
            dramevel.ip.bi.@base.application.ApplicationFactory.initializeOfficeLayer();
            var description = dramevel.ip.bi.@base.application.ApplicationFactory.createApplicationServiceDescription();
            description.setLocale(java.util.Locale.ENGLISH);
            var application = (dramevel.ip.bi.@base.application.IApplication)dramevel.ip.bi.@base.application.ApplicationFactory.createApplication(description);
            // The requests build their JSON with the JSON service that the analysis core names.
            var json = new java.util.Properties();
            // The object factory gets the analysis core's default mapping for the JSON service
            // type, which the request uses to build its JSON.
            json.setProperty("OBJECT_TYPE.JSON_SERVICE", dramevel.ip.bi.pioneer.core.main.Utils.ApplicationProperties.BicsDefaultProperties.getProperty("OBJECT_TYPE.JSON_SERVICE"));
            dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstanceBase().addMappings(json, true);
            // inCancel tells the test the first request is inside its cancel; release lets that
            // cancel finish.
            var inCancel = new System.Threading.ManualResetEventSlim();
            var release = new System.Threading.ManualResetEventSlim();
            // The first request's cancel is still running (its handler waits) when the second one's arrives.
            var first = System.Threading.Tasks.Task.Run(() => Assert.Throws<INAProcessingCancelledException>(() =>
                new CloseRequest(new CancellingConnection(), application).postRequest(new WaitingHandler(inCancel, release))));
            try
            {
                // Starting the second request only after this point guarantees it overlaps the
                // first one's held cancel.
                Assert.True(inCancel.Wait(10000));
                var second = System.Threading.Tasks.Task.Run(() => Assert.Throws<INAProcessingCancelledException>(() =>
                    new CloseRequest(new CancellingConnection(), application).postRequest(new ExecutionCancellationHandler())));
                // The second request, with an ordinary handler, has to finish in five seconds
                // while the first cancel is still held.
                Assert.True(second.Wait(5000));
            }
            finally
            {
                // Releasing in finally lets the first task end even if the assertions above fail.
                release.Set();
            }
            // Waiting on the task also rethrows a failed assertion from inside it.
            Assert.True(first.Wait(10000));
        }

        /// <summary>A connection whose user cancels each request as soon as it is sent.</summary>
        private sealed class CancellingConnection : java.lang.Object, IHttpCancellableConnection
        {
            /// <summary>
            /// The cancel callback is invoked immediately and its result returned as the response,
            /// which is how each request is cancelled as soon as it is sent. The other post
            /// overloads throw, so a request that used them would fail the test.
            /// </summary>
            public string postRequest(RequestUrl url, string json, string purpose, java.util.concurrent.Callable cancel) => cancel.call().ToString();
            public bool supportsServerCapability(INAServerCapability capability) => false;
            public string getLanguage() => "EN";
            public string postRequest(RequestUrl url, string json) => throw new NotSupportedException();
            public string postRequest(RequestUrl url, string json, string purpose) => throw new NotSupportedException();
            public string getServer() => "server";
            public IHttpConnection.SystemType getSystemType() => IHttpConnection.SystemType.CLASSIC;
            public string getRequest() => throw new NotSupportedException();
            public bool closeConnection() => true;
            public void setConnectionContainer(dramevel.ip.bi.@base.service.connection.IConnectionContainer container) { }
            public void setServerPath(IHttpConnection.HttpMethod method, string path) { }
        }

        /// <summary>A cancellation handler that holds the cancel until it is released.</summary>
        private sealed class WaitingHandler : ExecutionCancellationHandler
        {
            /// <summary>
            /// Both events are owned by the test and only signalled or waited on here.
            /// </summary>
            private readonly System.Threading.ManualResetEventSlim inCancel, release;
            public WaitingHandler(System.Threading.ManualResetEventSlim inCancel, System.Threading.ManualResetEventSlim release)
            {
                this.inCancel = inCancel;
                this.release = release;
            }

            /// <summary>
            /// Signals that the cancel has started, then holds it for up to ten seconds or until
            /// released; after a timeout it proceeds with the base cancel regardless.
            /// </summary>
            public override void cancel()
            {
                inCancel.Set();
                release.Wait(10000);
                base.cancel();
            }
        }

        /// <summary>The HTTP channel: answers each URL with its text and keeps each request.</summary>
        private sealed class Server : Dictionary<string, string>, IHttp
        {
            /// <summary>
            /// Requests are kept in call order, which the tests rely on when they use Single or
            /// Last.
            /// </summary>
            public readonly List<(string Url, HttpMethod Method, string Payload)> Requests = new List<(string, HttpMethod, string)>();

            /// <summary>
            /// The request is recorded before the answer is looked up, so a request to an
            /// unanswered URL is still in the list when the lookup throws.
            /// </summary>
            public IHttpResponse fetch(IHttpRequest request)
            {
                Requests.Add((request.getUrl(), request.getMethod(), request.getPayload()));
                return new Response(this[request.getUrl()]);
            }

            public string encode(string s) => throw new NotSupportedException();

            /// <summary>
            /// Only the payload is available; cookies and the CSRF token throw if asked for.
            /// </summary>
            private sealed class Response : IHttpResponse
            {
                private readonly string payload;
                public Response(string payload) => this.payload = payload;
                public string getPayload() => payload;
                public java.util.List getCookies() => throw new NotSupportedException();
                public string getCsrfToken() => throw new NotSupportedException();
            }
        }

        /// <summary>The caller's JSON service over Newtonsoft.Json, with what the engine calls.</summary>
        private sealed class CallerJsonService : IJsonService
        {
            public IJsonObject newJsonObject() => new JsonObject(new JObject());
            /// <summary>
            /// The argument is parsed as JSON text and wrapped.
            /// </summary>
            public IJsonObject newJsonObject(string name) => new JsonObject(JObject.Parse(name));
            public IJsonArray newJsonArray() => new JsonArray(new JArray());
            public IJsonArray newJsonArray(string name) => throw new NotSupportedException();

            // Numbers come out as the class library's boxed numbers, as the engine tests for them.
            internal static object Wrap(JToken token)
            {
                // Objects and arrays are wrapped in the adapters so the engine keeps working
                // through its own interfaces.
                switch (token)
                {
                    case JObject o: return new JsonObject(o);
                    case JArray a: return new JsonArray(a);
                }
                // Newtonsoft holds integers as long and reals as double; they become boxed class
                // library numbers, with integers narrowed to int. Strings, booleans and nulls pass
                // through unchanged.
                object value = ((JValue)token).Value;
                return value is long l ? java.lang.Integer.valueOf((int)l) : value is double d ? java.lang.Double.valueOf(d) : value;
            }

            /// <summary>
            /// The reverse of Wrap: adapters give back their Newtonsoft tokens and any other value
            /// goes into a new JValue.
            /// </summary>
            internal static JToken Token(object value) => value is JsonObject o ? o.Value : value is JsonArray a ? (JToken)a.Value : new JValue(value);
        }

        private sealed class JsonObject : IJsonObject
        {
            /// <summary>
            /// Public so that Token can unwrap it.
            /// </summary>
            public readonly JObject Value;
            public JsonObject(JObject value) => Value = value;
            public override string ToString() => Value.ToString(Formatting.None);

            /// <summary>
            /// Each put returns this so the engine can chain calls.
            /// </summary>
            public IJsonObject put(string s1, string s2) { Value[s1] = s2; return this; }
            public IJsonObject put(string s, IJsonObject ijo) { Value[s] = CallerJsonService.Token(ijo); return this; }
            public IJsonObject put(string s, IJsonArray ija) { Value[s] = CallerJsonService.Token(ija); return this; }
            public IJsonObject put(string s, int i) { Value[s] = i; return this; }
            /// <summary>
            /// Casting the token fails if the key holds something other than an array;
            /// getJSONObject behaves the same way for objects.
            /// </summary>
            public IJsonArray getJSONArray(string s) => new JsonArray((JArray)Value[s]);
            public IJsonObject getJSONObject(string s) => new JsonObject((JObject)Value[s]);
            public bool has(string s) => Value.ContainsKey(s);
            public int getInt(string s) => (int)Value[s];
            public string getString(string s) => (string)Value[s];
            /// <summary>
            /// Routing through Wrap gives the engine its expected number types.
            /// </summary>
            public object get(string s) => CallerJsonService.Wrap(Value[s]);

            /// <summary>
            /// Members from here on are not used by these tests and throw, so any unexpected engine
            /// path fails loudly.
            /// </summary>
            public string getJSONString() => throw new NotSupportedException();
            public IJsonObject put(string s, bool b) => throw new NotSupportedException();
            public bool getBoolean(string s) => throw new NotSupportedException();
            public IJsonObject put(string s, double d) => throw new NotSupportedException();
            public object remove(string s) => throw new NotSupportedException();
            public int length() => throw new NotSupportedException();
            public bool isNull(string s) => throw new NotSupportedException();
            public double getDouble(string s) => throw new NotSupportedException();
            public long getLong(string s) => throw new NotSupportedException();
            public java.util.Iterator keys() => throw new NotSupportedException();
            public IJsonObject put(string s, java.util.Collection c) => throw new NotSupportedException();
            public IJsonObject put(string s, long l) => throw new NotSupportedException();
            public IJsonObject put(string s, java.util.Map m) => throw new NotSupportedException();
            public IJsonObject put(object key, object value) => throw new NotSupportedException();
            public IJsonArray toJSONArray(IJsonArray ija) => throw new NotSupportedException();
            public void setInternalJSONObject(object o) => throw new NotSupportedException();
            public object getInternalJSONObject() => throw new NotSupportedException();
            public string getJSONString(int i) => throw new NotSupportedException();
        }

        private sealed class JsonArray : IJsonArray
        {
            public readonly JArray Value;
            public JsonArray(JArray value) => Value = value;
            public override string ToString() => Value.ToString(Formatting.None);

            /// <summary>
            /// put appends at the end of the array.
            /// </summary>
            public IJsonArray put(string s) { Value.Add(s); return this; }
            public IJsonArray put(IJsonObject ijo) { Value.Add(CallerJsonService.Token(ijo)); return this; }
            public int length() => Value.Count;
            /// <summary>
            /// Elements pass through Wrap, so nested containers come back as adapters and numbers
            /// as class library numbers.
            /// </summary>
            public object get(int i) => CallerJsonService.Wrap(Value[i]);
            public IJsonObject getJSONObject(int i) => new JsonObject((JObject)Value[i]);
            public string getString(int i) => (string)Value[i];
            public int getInt(int i) => (int)Value[i];
            /// <summary>
            /// Returns the first object element whose property named s1 has the string value s2;
            /// elements that are not objects are skipped, and null is returned when nothing
            /// matches.
            /// </summary>
            public IJsonObject getJSONObjectWithEntry(string s1, string s2) =>
                Value.OfType<JObject>().Where(o => (string)o[s1] == s2).Select(o => new JsonObject(o)).FirstOrDefault();

            /// <summary>
            /// Members from here on are not used by these tests and throw if called.
            /// </summary>
            public java.util.Iterator iterator() => throw new NotSupportedException();
            public IJsonArray put(double d) => throw new NotSupportedException();
            public IJsonArray put(int i, string s) => throw new NotSupportedException();
            public java.util.List convertToStringList() => throw new NotSupportedException();
            public bool getBoolean(int i) => throw new NotSupportedException();
            public double getDouble(int i) => throw new NotSupportedException();
            public IJsonArray getJSONArray(int i) => throw new NotSupportedException();
            public long getLong(int i) => throw new NotSupportedException();
            public bool isNull(int i) => throw new NotSupportedException();
            public string join(string s) => throw new NotSupportedException();
            public IJsonArray put(bool b) => throw new NotSupportedException();
            public IJsonArray put(java.util.Collection c) => throw new NotSupportedException();
            public IJsonArray put(int i) => throw new NotSupportedException();
            public IJsonArray put(int i, bool b) => throw new NotSupportedException();
            public IJsonArray put(int i, java.util.Collection c) => throw new NotSupportedException();
            public IJsonArray put(int i, double d) => throw new NotSupportedException();
            public IJsonArray put(int i1, int i2) => throw new NotSupportedException();
            public IJsonArray put(int i, long l) => throw new NotSupportedException();
            public IJsonArray put(int i, java.util.Map m) => throw new NotSupportedException();
            public IJsonArray put(int i, IJsonObject ijo) => throw new NotSupportedException();
            public IJsonArray put(long l) => throw new NotSupportedException();
            public IJsonArray put(java.util.Map m) => throw new NotSupportedException();
            public IJsonArray put(IJsonArray ija) => throw new NotSupportedException();
            public object remove(int i) => throw new NotSupportedException();
            public void setInternalJSONArray(object o) => throw new NotSupportedException();
            public object getInternalJSONArray() => throw new NotSupportedException();
            public string getJSONString() => throw new NotSupportedException();
            public java.util.List convertToIntegerList() => throw new NotSupportedException();
            public java.util.List convertToList() => throw new NotSupportedException();
        }
    }
}
