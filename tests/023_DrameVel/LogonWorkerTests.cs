using System;
using System.Collections.Generic;
using System.Threading;
using dramevel.ip.bi.pioneer.controls.connections;
using Xunit;

namespace Program.Tests.BiControls
{
    /// <summary>
    /// The worker that runs the logon dialog's checks in the background: a run the user cancels
    /// may still be working when the next run starts.
    /// </summary>
    public class LogonWorkerTests
    {
        [Fact]
        public void ACancelledRunThatFinishesLateLeavesTheNewerRunBusy()
        {
            var gates = new Dictionary<string, ManualResetEventSlim> { ["first"] = new ManualResetEventSlim(), ["second"] = new ManualResetEventSlim() };
            var completed = new Dictionary<string, ManualResetEventSlim> { ["first"] = new ManualResetEventSlim(), ["second"] = new ManualResetEventSlim() };
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += (sender, e) => gates[(string)e.Argument].Wait(TimeSpan.FromSeconds(10));
            worker.RunWorkerCompleted += (sender, e) => completed[(string)e.UserState].Set();

            worker.RunWorkerAsync("first");
            worker.CancelAsync();
            worker.RunWorkerAsync("second");
            gates["first"].Set();
            Assert.True(completed["first"].Wait(TimeSpan.FromSeconds(10)));

            // The second run is still working, so a third one may not start beside it.
            Assert.True(worker.IsBusy);
            Assert.Throws<InvalidOperationException>(() => worker.RunWorkerAsync("third"));

            gates["second"].Set();
            Assert.True(completed["second"].Wait(TimeSpan.FromSeconds(10)));
            Assert.False(worker.IsBusy);
        }
    }
}
