/*
 * Answers incoming listener contexts one at a time on a worker task that the constructor starts.
 * Subclasses write the actual reply in GenerateResponse. Respond enqueues under QueueLock and
 * signals QueueWaitHandle. The worker drains the queue, then blocks on that handle until new work
 * or deactivation. Wait blocks callers until a subclass calls EndWait or Dispose runs. Stop clears
 * IsActive and waits for the worker's final signal.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Server
{
    public abstract class HttpResponderBase : IHttpResponder, IDisposable
    {
        private readonly AutoResetEvent _waitHandle = new AutoResetEvent(false);
        private AutoResetEvent _stopWaitHandle;
        protected volatile bool IsActive;
        protected readonly object QueueLock = new object();
        protected readonly AutoResetEvent QueueWaitHandle = new AutoResetEvent(false);
        protected readonly ConcurrentQueue<HttpListenerContext> Queue = new ConcurrentQueue<HttpListenerContext>();

        protected HttpResponderBase()
        {
            IsActive = true;
            Task.Run(RespondToQueue);
        }

        /// <summary>
        /// A handler gets the request URL and returns true to veto. A vetoed request is never
        /// queued.
        /// </summary>
        public event Func<Uri, bool> Responding;

        public void Respond(HttpListenerContext context)
        {
            if (context == null || !IsActive)
                return;

            var requestUri = context.Request?.Url;
            CoLogger.Write($"{GetType().Name} tries to respond to '{requestUri?.GetLeftPart(UriPartial.Path)}'", CoLogger.Severity.Verbose);
            if (OnResponding(requestUri))
            {
                CoLogger.Write($"Not responding to '{requestUri?.GetLeftPart(UriPartial.Path)}' due to cancellation.", CoLogger.Severity.Verbose);
                return;
            }

            lock (QueueLock)
            {
                Queue.Enqueue(context);
                QueueWaitHandle.Set();
            }
        }

        /// <summary>
        /// Returns true if EndWait or Dispose signals within the time. The handle is auto-reset, so
        /// each signal releases a single waiter.
        /// </summary>
        public bool Wait(TimeSpan waitTime) => _waitHandle.WaitOne(waitTime);

        public bool Stop(TimeSpan maxWaitTime)
        {
            // The handle is created before IsActive is cleared, because the worker sets it right
            // after its loop ends. The result tells whether that happened within maxWaitTime.
            _stopWaitHandle = new AutoResetEvent(false);
            IsActive = false;
            QueueWaitHandle.Set();
            return _stopWaitHandle.WaitOne(maxWaitTime);
        }

        public void Dispose()
        {
            IsActive = false;
            Responding = null;
            lock (QueueLock)
            {
                QueueWaitHandle.Set();
                _waitHandle.Set();
            }
        }

        protected abstract void GenerateResponse(HttpListenerContext context);

        protected virtual void EndWait() => _waitHandle.Set();

        protected virtual bool OnResponding(Uri requestUri)
        {
            return Responding?.Invoke(requestUri) ?? false;
        }

        private void RespondToQueue()
        {
            // The loop keeps running after deactivation until the queue is empty, so contexts
            // accepted before Stop still get a response. An exception from GenerateResponse is
            // logged, and the loop goes on.
            while (IsActive || !Queue.IsEmpty)
            {
                try
                {
                    while (!Queue.IsEmpty)
                    {
                        if (Queue.TryDequeue(out HttpListenerContext context) && context != null)
                        {
                            GenerateResponse(context);
                        }
                    }

                    if (!IsActive)
                        break;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex.Message, CoLogger.Severity.Warning);
                }
                finally
                {
                    // wait a moment so we don't use blow up cpu with busy loop
                    Thread.Sleep(10);
                }

                // The worker blocks only while active and idle. Respond, Stop and Dispose set the
                // handle, so the loop condition is checked again.
                if (IsActive && Queue.IsEmpty)
                {
                    QueueWaitHandle.WaitOne();
                }
            }

            EndWait();
            _stopWaitHandle?.Set();
        }
    }
}
