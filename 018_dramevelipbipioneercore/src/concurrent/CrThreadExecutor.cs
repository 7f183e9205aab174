/*
 * Runs a single Java Callable and then signals completion in two ways. It sets the
 * ManualResetEvent that the paired CrFuture waits on, and it calls the service's finished handler
 * so the next waiting callable can start.
 */
using java.util.concurrent;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Threading;

namespace dramevel.ip.bi.pioneer.core.concurrent
{
    class CrThreadExecutor
    {
        private ManualResetEvent mManualResetEvent;
        private Callable mCallable;
        private CrThreadExecutorServiceBase.ThreadFinishedDelegate mThreadFinishedHandler;

        public CrThreadExecutor(ManualResetEvent iManulManualResetEvent, Callable iCallable,
            CrThreadExecutorServiceBase.ThreadFinishedDelegate iThreadFinishedHandler)
        {
            mManualResetEvent = iManulManualResetEvent;
            mCallable = iCallable;
            mThreadFinishedHandler = iThreadFinishedHandler;
            CoLogger.Write($"Creating ThreadExecutor for thread event wait handle {EventHandle}");
        }

        public int EventHandle
        {
            get { return mManualResetEvent.SafeWaitHandle.DangerousGetHandle().ToInt32(); }
        }

        public void Excecute()
        {
            CoLogger.Write($"Execute callable in new thread with thread event wait handle {EventHandle}");
            // Even if call() throws, the event is set and the finished handler runs,
            // so get() returns and the running count is released.
            try
            {
                mCallable.call();
            }
            finally
            {
                CoLogger.Write($"Execution of callable finished - reset now thread event wait handle {EventHandle}");
                // Setting the event releases any thread blocked in CrFuture.get for this callable.
                mManualResetEvent.Set();
                // The handler decrements the service's running count and may start a queued
                // executor.
                mThreadFinishedHandler();
            }
        }

        /// <summary>
        /// Matches the WaitCallback signature for ThreadPool.QueueUserWorkItem; the state argument
        /// is ignored.
        /// </summary>
        public void ExecuteViaThreadPool(object iDummy)
        {
            Excecute();
        }
    }
}
