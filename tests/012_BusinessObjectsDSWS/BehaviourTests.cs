/*
 * Runs the generated session client through the loopback transport, so each endpoint behaviour's
 * effect on the outgoing message and on the reply can be checked with no server. Each test builds
 * a client whose reply function records the request and answers with a canned version or login
 * response. VersionReply attaches an HTTP response property, so cookie handling has headers to
 * read. HttpOf reads the HTTP request property that headers are written into.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;
using BusinessObjects.DSWS.Session;
using Xunit;

namespace BusinessObjects.DSWS.Tests
{
    public class BehaviourTests
    {
        /// <summary>
        /// Used only as the endpoint address; the loopback transport never connects to it.
        /// </summary>
        private const string Url = "http://bip.test/dswsbobje/services/session";

        /// <summary>
        /// The reply reuses the request's message version. When setCookie is given, it goes into a
        /// Set-Cookie header of the HTTP response property, where the test expects the header
        /// behaviour to pick it up.
        /// </summary>
        private static Message VersionReply(Message request, string setCookie = null)
        {
            string body = "<getVersionResponse xmlns=\"http://session.dsws.businessobjects.com/2007/06/01\"><Version>4.1</Version></getVersionResponse>";
            Message reply = Message.CreateMessage(request.Version, "*", XmlReader.Create(new StringReader(body)));
            HttpResponseMessageProperty http = new HttpResponseMessageProperty();
            if (setCookie != null)
                http.Headers.Add("Set-Cookie", setCookie);
            reply.Properties.Add(HttpResponseMessageProperty.Name, http);
            return reply;
        }

        private static HttpRequestMessageProperty HttpOf(Message message) =>
            (HttpRequestMessageProperty)message.Properties[HttpRequestMessageProperty.Name];

        [Fact]
        public void HeaderBehaviourSendsHeadersAndCookiesAndKeepsReplyCookies()
        {
            Message sent = null;
            string session = "abc";
            // The lambda captures session, so changing the variable later makes the next reply set
            // a new JSESSIONID value.
            SessionPortClient client = new SessionPortClient(LoopbackTransport.Binding(request => { sent = request; return VersionReply(request, "JSESSIONID=" + session + "; path=/"); }), new EndpointAddress(Url));
            // Two cookies for the test host are held before any call, and the behaviour is
            // expected to send them in one Cookie header.
            CookieCollection cookies = new CookieCollection { new Cookie("a", "1", "/", "bip.test"), new Cookie("b", "2", "/", "bip.test") };
            HttpHeaderBehaviour behaviour = new HttpHeaderBehaviour(new NameValueCollection { { "X-Client", "AO" } }, cookies);
            client.Endpoint.Behaviors.Add(behaviour);

            Assert.Equal("4.1", client.getVersion("s1"));

            Assert.Equal("AO", HttpOf(sent).Headers["X-Client"]);
            // Held cookies are joined as name=value pairs separated by ';' with no space, in the
            // order they were added.
            Assert.Equal("a=1;b=2", HttpOf(sent).Headers[HttpRequestHeader.Cookie]);
            // The reply's cookie joins all the cookies held before.
            Assert.Equal(3, behaviour.cookies.Count);
            Assert.Equal("abc", behaviour.cookies["JSESSIONID"].Value);
            Assert.Equal("1", behaviour.cookies["a"].Value);
            Assert.Equal("2", behaviour.cookies["b"].Value);

            // A renewed cookie takes the place of the one held.
            session = "def";
            Assert.Equal("4.1", client.getVersion("s1"));
            Assert.Equal(3, behaviour.cookies.Count);
            Assert.Equal("def", behaviour.cookies["JSESSIONID"].Value);
        }

        [Fact]
        public void ConfiguredHeaderDoesNotOverwriteOneTheRequestHas()
        {
            Message message = Message.CreateMessage(MessageVersion.Soap11, "a");
            // The message already carries its own X-Client value before the configured collection
            // is merged.
            MessageUtil.addHttpRequestHeader(ref message, "X-Client", "own");
            // Merging is expected to add the header the message lacks (X-Other) and leave the one
            // it has (X-Client) untouched.
            MessageUtil.addHttpRequestHeaders(ref message, new NameValueCollection { { "X-Client", "configured" }, { "X-Other", "o" } });

            Assert.Equal("own", HttpOf(message).Headers["X-Client"]);
            Assert.Equal("o", HttpOf(message).Headers["X-Other"]);
        }

        [Fact]
        public void EnvelopeBehaviourDeclaresSchemaPrefixesOnTheEnvelope()
        {
            // Mono's messages keep no envelope attributes and its body readers start unpositioned,
            // so the rewritten envelope can only be seen on the .NET Framework.
            if (Type.GetType("Mono.Runtime") != null)
                return;
            string sentXml = null;
            // The reply function writes the request out with WriteMessage, so the captured text
            // includes the envelope element with any attributes the behaviour added.
            SessionPortClient client = new SessionPortClient(LoopbackTransport.Binding(request =>
            {
                StringWriter text = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(text))
                    request.WriteMessage(writer);
                sentXml = text.ToString();
                return VersionReply(request);
            }), new EndpointAddress(Url));
            client.Endpoint.Behaviors.Add(new WebISoapEnvelopeBehaviour());

            Assert.Equal("4.1", client.getVersion("s1"));

            XmlDocument sent = new XmlDocument();
            sent.LoadXml(sentXml);
            // Both schema prefixes are expected to be declared on the root Envelope element.
            Assert.Equal("http://www.w3.org/2001/XMLSchema-instance", sent.DocumentElement.GetAttribute("xmlns:xsi"));
            Assert.Equal("http://www.w3.org/2001/XMLSchema", sent.DocumentElement.GetAttribute("xmlns:xsd"));
            // The session argument still reaches the body in the service namespace, so rewriting
            // the envelope keeps the payload.
            Assert.Equal("s1", sent.GetElementsByTagName("session", "http://session.dsws.businessobjects.com/2007/06/01")[0].InnerText);
        }

        [Fact]
        public void TraceBehaviourSendsThePassportOfTheThread()
        {
            Message sent = null;
            SessionPortClient client = new SessionPortClient(LoopbackTransport.Binding(request => { sent = request; return VersionReply(request); }), new EndpointAddress(Url));
            client.Endpoint.Behaviors.Add(new TraceServiceBehaviour());
            // The passport is read from a named data slot of the current thread, and the call
            // below runs on this thread.
            Thread.SetData(Thread.GetNamedDataSlot("SAP-PASSPORT"), "passport-1");
            try
            {
                Assert.Equal("4.1", client.getVersion("s1"));
            }
            finally
            {
                // Clearing the slot in finally keeps the value from reaching later tests that run
                // on the same thread.
                Thread.SetData(Thread.GetNamedDataSlot("SAP-PASSPORT"), null);
            }

            Assert.Equal("passport-1", HttpOf(sent).Headers["SAP-PASSPORT"]);
            // No correlation id was set, so none is expected in the request.
            Assert.Null(HttpOf(sent).Headers["X-CorrelationID"]);
        }

        [Fact]
        public void LoginSendsTheEnterpriseCredentialAndReadsTheSessionInfo()
        {
            string sent = null;
            string body = "<loginResponse xmlns=\"http://session.dsws.businessobjects.com/2007/06/01\"><SessionInfo>" +
                "<SessionID>s1</SessionID><DefaultToken>token</DefaultToken><MustChangePassword>true</MustChangePassword><TimeOut>1200</TimeOut>" +
                "</SessionInfo></loginResponse>";
            SessionPortClient client = new SessionPortClient(LoopbackTransport.Binding(request =>
            {
                // The message's string form is its XML, which is enough for the substring checks
                // below.
                sent = request.ToString();
                return Message.CreateMessage(request.Version, "*", XmlReader.Create(new StringReader(body)));
            }), new EndpointAddress(Url));

            // The credential is expected in the request under its own type name, with its auth
            // type as an element.
            SessionInfo info = client.login(new EnterpriseCredential { Login = "user", Password = "pw", AuthType = "secEnterprise" }, "4.1");

            Assert.Contains("EnterpriseCredential", sent);
            Assert.Contains("secEnterprise</AuthType>", sent);
            Assert.Equal("s1", info.SessionID);
            Assert.True(info.MustChangePassword);
            // The boolean and number in the reply are expected to come back typed, not as strings.
            Assert.Equal(1200, info.TimeOut);
        }
    }
}
