/*
 * Provides a Java Future whose get blocks until the shared ManualResetEvent is set by the matching
 * CrThreadExecutor. It then returns null. Cancellation and status queries throw
 * NotSupportedException.
 */
using java.util;
using java.util.concurrent;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Threading;

namespace dramevel.ip.bi.pioneer.core.concurrent
{
    class CrFuture : Future
    {
        private ManualResetEvent mManualResetEvent;

        public CrFuture(ManualResetEvent iManualResetEvent)
        {
            mManualResetEvent = iManualResetEvent;
            CoLogger.Write($"Creating Future for thread event wait handle {EventHandle}");
        }

        public int EventHandle
        {
            // The raw handle value is used only to match log lines between future and executor.
            get { return mManualResetEvent.SafeWaitHandle.DangerousGetHandle().ToInt32(); }
        }

        public bool cancel(bool mayInterruptIfRunning)
        {
            throw new NotSupportedException();
        }

        public object get()
        {
            CoLogger.Write($"Waiting for callable to finish execution. Thread event wait handle {EventHandle}");
            mManualResetEvent.WaitOne();
            CoLogger.Write($"Callable finish - returning to caller (BICS). Thread event wait handle {EventHandle}");
            // Callers only wait for completion, because the callable's result is never passed
            // back.
            return null;
        }

        public bool isCancelled()
        {
            throw new NotSupportedException();
        }

        public bool isDone()
        {
            throw new NotSupportedException();
        }
    }
}
