/*
 * Checks SazWriter. Write queues sessions, and the writer archives them into a zip file.
 * ArchivedRequests reads back the request entries ending in "_c.txt", with backslashes turned into
 * slashes and the names sorted. One test keeps the writer busy in the first session so that later
 * ones are still queued at Dispose. The other makes one session throw, to show that it is left out
 * and that numbering goes on past it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DrameVel.Cof.ConnectionService.Http.Tracing;
using DrameVel.Cof.Core.Main;
using Ionic.Zip;
using Xunit;

namespace Program.Tests.ConnectionService
{
    /// <summary>
    /// The HTTP session archive (*.saz) that the asynchronous writer fills from its queue.
    /// </summary>
    public class HttpTraceTests
    {
        static HttpTraceTests()
        {
            new LoggingInitialization().SetupLogging("ConnectionServiceTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        /// <summary>A session whose request text is given by the test.</summary>
        private sealed class Session : HttpSessionTraceInfo
        {
            private readonly Func<string> _request;
            public Session(Func<string> request) { _request = request; }
            public override string GetRequest() => _request();
            public override string GetResponse() => "HTTP/1.1 200 OK";
        }

        /// <summary>
        /// Each call gives a new file under its own temp subfolder, so tests never write to the
        /// same archive.
        /// </summary>
        private static string ArchivePath() => Path.Combine(Path.GetTempPath(), "ConnectionServiceTests", Guid.NewGuid() + ".saz");

        private static string[] ArchivedRequests(string path)
        {
            using (var zip = ZipFile.Read(path))
            {
                // OrderBy uses a string comparison, so "10_c.txt" would sort before "2_c.txt". The
                // expected lists only go up to 3.
                return zip.Entries.Select(e => e.FileName.Replace('\\', '/')).Where(n => n.EndsWith("_c.txt")).OrderBy(n => n).ToArray();
            }
        }

        [Fact]
        public void SessionsStillQueuedWhenTheWriterIsDisposedAreArchived()
        {
            string path = ArchivePath();
            var started = new ManualResetEventSlim();
            var writer = new SazWriter(path);
            // started shows that the writer is inside the first session's GetRequest. The sleep
            // keeps it there while the next two sessions are queued.
            writer.Write(new Session(() => { started.Set(); Thread.Sleep(500); return "GET /first HTTP/1.1"; }));
            Assert.True(started.Wait(5000));
            writer.Write(new Session(() => "GET /second HTTP/1.1"));
            writer.Write(new Session(() => "GET /third HTTP/1.1"));

            // The assert runs right after Dispose returns, so Dispose has to write the queued
            // sessions before it returns.
            writer.Dispose();

            Assert.Equal(new[] { "raw/1_c.txt", "raw/2_c.txt", "raw/3_c.txt" }, ArchivedRequests(path));
        }

        [Fact]
        public void ASessionThatCannotBeReadIsLeftOutAndTheNextOneIsArchived()
        {
            string path = ArchivePath();
            var failed = new ManualResetEventSlim();
            var written = new ManualResetEventSlim();
            var writer = new SazWriter(path);
            writer.Write(new Session(() => { failed.Set(); throw new InvalidOperationException("no request"); }));
            Assert.True(failed.Wait(5000));
            writer.Write(new Session(() => { written.Set(); return "GET /next HTTP/1.1"; }));

            // Waits until the writer has reached the second session, so Dispose is not what writes
            // it. The failed first session still used number 1, which leaves only "raw/2_c.txt".
            Assert.True(written.Wait(10000));
            writer.Dispose();

            Assert.Equal(new[] { "raw/2_c.txt" }, ArchivedRequests(path));
        }
    }
}
