using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DrameVel.Cof.Interfaces.Logging
{
    /// <summary>
    /// Shared state and stop logic for log pushers; Dispose and the finalizer both only call Stop.
    /// </summary>
    public abstract class LogPusherBase : IDisposable
    {
        protected static int _threadCounter;
        protected readonly object _stateLock = new object();
        protected readonly AutoResetEvent _writeWaitHandle = new AutoResetEvent(false);
        protected volatile bool _isActive;
        /// <summary>
        /// Every created pusher is kept here, so instances are never released while the process
        /// runs.
        /// </summary>
        protected static readonly ConcurrentBag<LogPusherBase> _instances = new ConcurrentBag<LogPusherBase>();

        protected AutoResetEvent _stopWaitHandle;

        public static List<LogPusherBase> Instances => _instances.ToList();

        ~LogPusherBase()
        {
            Dispose();
        }

        public bool IsAsync { get; protected set; }

        public virtual void Stop()
        {
            // Nothing to stop for a direct-writing or already stopped pusher.
            if (!_isActive || !IsAsync)
                return;

            lock (_stateLock)
            {
                _stopWaitHandle = new AutoResetEvent(false);
                _isActive = false;
                IsAsync = false;
                //Note: Only now _isActive is off we will really stop the thread, hence signal the current thread running status before waiting on the handle
                _writeWaitHandle.Set();
                // The caller blocks under the lock for up to 5 s; after that it returns even if
                // the queue is not yet drained.
                _stopWaitHandle.WaitOne(5000);
            }
        }

        /// <summary>
        /// Note that set async sets the value without any checks, one may need to use some flags to check the status correctly and/or call stop/start when required
        /// </summary>
        /// <param name="isAsync"></param>
        public virtual void SetAsyncState(bool isAsync)
        {
            IsAsync = isAsync;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
