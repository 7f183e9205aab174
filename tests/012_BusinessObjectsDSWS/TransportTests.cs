/*
 * Covers transport helpers outside the service stubs. These are a wrapper that buffers a web
 * response, a connection's serialisation round trip with a proxy, and the client certificate
 * provider in its two modes. ReplyResponse is a minimal WebResponse whose stream holds a fixed XML
 * reply, so the wrapper can be tested without making a request.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using TwoWaySSL;
using Xunit;

namespace BusinessObjects.DSWS.Tests
{
    public class TransportTests
    {
        private class ReplyResponse : WebResponse
        {
            /// <summary>
            /// Public so the test can see that the wrapper closed the source stream after reading
            /// it.
            /// </summary>
            public readonly MemoryStream Stream = new MemoryStream(Encoding.UTF8.GetBytes("<reply/>"));
            public override Stream GetResponseStream() => Stream;
            public override string ContentType { get => "text/xml"; set { } }
        }

        [Fact]
        public void WrapperKeepsTheResponseForRepeatedReads()
        {
            ReplyResponse source = new ReplyResponse();
            WebResponseWrapper wrapper = new WebResponseWrapper(source);

            // CanRead is false right after construction, so the wrapper read and closed the source
            // stream while being built.
            Assert.False(source.Stream.CanRead);
            // "<reply/>" is 8 bytes in UTF-8, the length the wrapper is expected to report.
            Assert.Equal(8, wrapper.GetResponseLength());
            // Reading twice gives the same text, so each GetResponseStream call starts from the
            // beginning of the buffered bytes.
            Assert.Equal("<reply/>", new StreamReader(wrapper.GetResponseStream()).ReadToEnd());
            Assert.Equal("<reply/>", new StreamReader(wrapper.GetResponseStream()).ReadToEnd());
            Assert.Equal("text/xml", wrapper.ContentType);
        }

        [Fact]
        public void ConnectionThroughAProxyIsRestoredWithThatProxy()
        {
            Connection connection = new Connection("http://bip.test/dswsbobje/services/session") { Proxy = new WebProxy("proxy.test", 8080) };
            SerializationInfo info = new SerializationInfo(typeof(Connection), new FormatterConverter());
            // GetObjectData and the serialisation constructor are called by hand, the pair a
            // formatter would call.
            connection.GetObjectData(info, new StreamingContext());

            WebProxy proxy = (WebProxy)new Connection(info, new StreamingContext()).Proxy;

            // The restored proxy keeps its host and port as its address and has no credentials.
            Assert.Equal(new Uri("http://proxy.test:8080/"), proxy.Address);
            Assert.Null(proxy.Credentials);
        }

        [Fact]
        public void AnyModeHandsOutTheStoreCertificatesWithoutAServerCheck()
        {
            // With any set, the provider is expected to skip the server check and return the
            // current user's personal-store certificates.
            CertificateProvider provider = new CertificateProvider("https://bip.test:8443/dswsbobje/") { any = true };
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            int count = store.Certificates.Count;
            store.Close();

            // With an empty store the provider is expected to throw VerificationException rather
            // than return an empty collection.
            if (count == 0)
                Assert.Throws<VerificationException>(() => provider.getClientCertificates());
            else
                Assert.Equal(count, provider.getClientCertificates().Count);
        }

        [Fact]
        public void ServerCheckMustSucceedBeforeCertificatesAreHandedOut()
        {
            // Nothing listens on port 1 of this machine, so the server certificate cannot be read.
            CertificateProvider provider = new CertificateProvider("https://localhost:1/dswsbobje/");
            // ThrowsAny accepts SocketException or any subtype, whichever form the refused
            // connection takes.
            Assert.ThrowsAny<SocketException>(() => provider.getClientCertificates());
        }
    }
}
