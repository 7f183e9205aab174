using System;
using System.Net;
using System.Net.Sockets;
using dramevel.ip.bi.pioneer.core.Connections.Http.Server;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The browser logon to an S/4HANA Cloud system: the browser comes back to a local address
    /// with the logon ticket in the query, and the responder keeps the ticket as the server sent it.
    /// </summary>
    public class LogonTicketTests
    {
        static LogonTicketTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        [Fact]
        public void ATicketWithAPlusAndEncodedSignsIsKeptAsTheServerSentIt()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = $"http://127.0.0.1:{port}/";

            using (var listener = new HttpListener())
            using (var responder = new S4HcResponder(null, url + "ticket", 1))
            {
                listener.Prefixes.Add(url);
                listener.Start();
                listener.BeginGetContext(r => responder.Respond(listener.EndGetContext(r)), null);

                var request = (HttpWebRequest)WebRequest.Create(url + "?reentrance-ticket=AbC%2B1%2Fx%3D%3D&timestamp=1");
                request.Timeout = 10000;
                try { request.GetResponse().Dispose(); }
                catch (WebException) { }

                Assert.True(responder.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "AbC+1/x==" }, responder.Tickets);
            }
        }
    }
}
