// Stand-in of the business-intelligence platform's web services: serves the session, the platform
// and the commentary service on this machine, with the users, folders and documents of a platform file.
using System;
using System.ServiceModel;
using System.Threading;

namespace PlatformServer
{
    public static class Program
    {
        /// <summary>PlatformServer.exe [platform file] [port]: serves until the process is ended.</summary>
        public static void Main(string[] args)
        {
            var file = args.Length > 0 ? args[0] : "platform.xml";
            var port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            var baseUrl = "http://127.0.0.1:" + port + "/dswsbobje/services/";
            // The REST services listen on the next port: the web services' listener holds this one.
            var restUrl = "http://127.0.0.1:" + (port + 1) + "/biprws";
            var store = PlatformStore.Load(file, restUrl);

            var sessions = new SessionService(store);
            var sessionHost = new ServiceHost(sessions, new Uri(baseUrl + "Session"));
            sessionHost.AddServiceEndpoint(typeof(ISessionPort), new BasicHttpBinding(), "");
            sessionHost.Description.Behaviors.Add(new FaultBehavior());
            sessionHost.Open();

            var platformHost = new ServiceHost(new PlatformService(store, sessions), new Uri(baseUrl + "BIPlatform"));
            platformHost.AddServiceEndpoint(typeof(IPlatformPort), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            platformHost.Description.Behaviors.Add(new FaultBehavior());
            platformHost.Open();

            new CommentaryService(store, restUrl).Start();

            Console.WriteLine("Platform server at " + baseUrl + " (Session, BIPlatform) and " + restUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
