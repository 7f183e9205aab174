/*
 * Runs the platform jobs end to end against a server process. xUnit builds a new instance for each
 * test, so each test's constructor starts its own PlatformServer.exe under mono on a free loopback
 * port, waits for the process's first output line, and then writes that server into the program's
 * BOE system settings and reads it back. Each test asks CrBoeService for a session service on that
 * system, logs on, and works through the platform service the session service returns. Dispose
 * kills the process and waits for it to exit. The session info case needs no server. The
 * wrong-password case reads the error that the session's messenger queues.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BusinessObjects.DSWS.Session;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.boe;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Localisation;
using Xunit;

namespace Program.Tests.BiDSWS
{
    /// <summary>
    /// The platform jobs through the program's own classes (CrBoeService, the session service it
    /// creates from BiDSWS_41.dll, and the platform clients), against the platform server's stand-in
    /// that each test starts on a free port of this machine, reached through the platform system of
    /// the program's settings.
    /// </summary>
    public class PlatformServerTests : IDisposable
    {
        /// <summary>
        /// The server process of this test instance; it lives from the constructor until Dispose.
        /// </summary>
        private readonly Process _server;
        private readonly CoBoeSystemInfo _system;

        /// <summary>
        /// Runs once, before the first instance is built, so logging, configuration and
        /// localisation are in place before the constructor writes the settings and creates the
        /// session.
        /// </summary>
        static PlatformServerTests()
        {
            new LoggingInitialization().SetupLogging("PlatformServerTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
            // The add-in's start reads the office program's language: English (United States).
            ((Locale)LocalisationGlobals.Locale).OfficeLanguage = 1033;
        }

        public PlatformServerTests()
        {
            // FreePort binds port 0 on loopback, so the operating system picks a free port, then
            // releases it for the server process to bind.
            int port = FreePort();
            // Three levels up from the test output folder, then bin/Debug: the process starts
            // there, so its relative arguments PlatformServer.exe and platform.xml resolve against
            // that folder.
            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Debug"));
            // Standard output is redirected so the constructor can read the server's first line;
            // .NET allows that redirect only with UseShellExecute set to false.
            _server = Process.Start(new ProcessStartInfo("mono", $"PlatformServer.exe platform.xml {port}")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // ReadLine blocks until the process prints a line, so no test starts before the server
            // has written its greeting; any other first line fails the construction.
            Assert.StartsWith("Platform server at", _server.StandardOutput.ReadLine());

            // The system the program's settings name: the stand-in on this machine.
            BoeConfiguration.Instance.SerializeBoeSystems(new[] { new CoBoeSystemInfo { SystemId = "PLATFORM" + port, Scheme = "http", Hostname = "127.0.0.1", Port = port.ToString() } });
            // The system is read back through the same configuration that stored it, so the tests
            // use what the settings hold. The id carries the port, and Single throws unless
            // exactly one entry has it.
            _system = BoeConfiguration.Instance.DeserializeBoeSystems().Single(s => s.SystemId == "PLATFORM" + port);
            // The analysis session of the add-in, which takes the program's messages.
            CoSession.Instance = new CoSession { DisplayMessengerDialog = false };
        }

        public void Dispose()
        {
            // WaitForExit makes sure the process is gone before the next test's constructor starts
            // another.
            _server.Kill();
            _server.WaitForExit();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AUserLogsOnBrowsesSavesAWorkbookOpensItBackDeletesItAndLogsOff()
        {
            var sessionService = CrBoeService.Instance.GetSessionService(_system);
            // LoginEx gives null when the logon fails, as the wrong-password case shows; a
            // non-null result is needed before the platform service is asked for.
            Assert.NotNull(sessionService.LoginEx("analyst", "analyst-pw", false, null));
            var platform = sessionService.GetPlatformService();

            Assert.Contains("Sales plan", platform.GetFolderInfoObjects("sales-folder").Select(o => o.Name));
            Assert.Contains("Reports", platform.GetFavoritesFolderInfoObjects(platform.GetFavoriteRootInfoObject().Cuid).Select(o => o.Name));

            string id = platform.CreateExcelInfoObject("Quarter", "The quarter's workbook", "sales-folder");
            string saved = Path.GetTempFileName();
            string opened = Path.GetTempFileName();
            // The downloaded file must match these seven bytes exactly, so the round trip through
            // upload and download changes nothing.
            File.WriteAllBytes(saved, new byte[] { 80, 75, 3, 4, 1, 2, 3 });
            platform.UploadFile(id, saved);
            platform.DownloadFile(id, opened);
            Assert.Equal(File.ReadAllBytes(saved), File.ReadAllBytes(opened));
            Assert.Contains("Quarter", platform.GetFolderInfoObjects("sales-folder").Select(o => o.Name));

            // Delete takes the info object rather than its id, so the object is fetched again with
            // the id that CreateExcelInfoObject returned.
            platform.Delete(platform.GetInfoObject(id));
            Assert.DoesNotContain("Quarter", platform.GetFolderInfoObjects("sales-folder").Select(o => o.Name));

            sessionService.Close();
        }

        [Fact]
        public void AnAnalysisViewSavedTwiceReadsBackTheLastView()
        {
            var sessionService = CrBoeService.Instance.GetSessionService(_system);
            Assert.NotNull(sessionService.LoginEx("analyst", "analyst-pw", false, null));
            var view = (ICrPQuerytInfoObjectWrap)sessionService.GetPlatformService().GetInfoObject("sales-view");
            var source = new CoDataSourceInfo("DS_1") { SystemInfo = _system, BoeCuid = "sales-view" };

            // One source object is saved twice and changed in place, so only its view XML differs
            // between the saves.
            source.BicsQvXml = "<BICS_VIEW>first</BICS_VIEW>";
            view.UpdateQueryData(source, null);
            source.BicsQvXml = "<BICS_VIEW>second</BICS_VIEW>";
            view.UpdateQueryData(source, null);

            // The second save replaces the first, so QueryView reads the second XML.
            Assert.Equal("<BICS_VIEW>second</BICS_VIEW>", view.QueryView);
            sessionService.Close();
        }

        [Fact]
        public void TheSessionInfoTextNamesTheSessionButNotItsLogonToken()
        {
            // Needs no server: only the wrapper's text is checked, which must name the session id
            // and leave the token out.
            var info = new CrSessionInfoWrap(new SessionInfo { SessionID = "session-7", DefaultToken = "token-of-analyst", UserCUID = "user-7" });

            Assert.Contains("session-7", info.ToString());
            Assert.DoesNotContain("token-of-analyst", info.ToString());
        }

        [Fact]
        public void AWrongPasswordEndsTheLogonWithNoSession()
        {
            var sessionService = CrBoeService.Instance.GetSessionService(_system);

            Assert.Null(sessionService.LoginEx("analyst", "wrong", false, null));
            // With no session after the failed logon, asking for the platform service throws.
            // Assert.Throws<Exception> accepts only that exact type, not a subclass.
            Assert.Throws<Exception>(() => sessionService.GetPlatformService());
            // The failure reaches the session's messenger queue, whose dialog the constructor
            // turned off. Single requires exactly one error message.
            var message = CoSession.Instance.Messenger.GetMessageQueue().Single(m => m.Severity == CoeMessageType.Error);
            Assert.Equal("Logon to BIP server failed, reason: The user name or the password is not valid.", message.MessageText);
        }
    }
}
