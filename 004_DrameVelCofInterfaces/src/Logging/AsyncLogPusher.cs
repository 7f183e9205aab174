/*
 * Wraps a six-argument log method so that each call either runs it at once on the caller's thread
 * or is queued and run by a background thread. Create registers every pusher in the shared
 * base-class collection. SetAsyncState swaps the push delegate and starts the worker, and the base
 * Stop waits up to five seconds for that worker to drain the queue. Push and state changes share
 * one lock, so a push waits while a switch is in progress.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace DrameVel.Cof.Interfaces.Logging
{
    public sealed class AsyncLogPusher<T1, T2, T3, T4, T5, T6> : LogPusherBase
    {
        private volatile Action<T1, T2, T3, T4, T5, T6> _pushMethod;
        private readonly Action<T1, T2, T3, T4, T5, T6> _logMethod;

        private readonly ConcurrentQueue<Tuple<T1, T2, T3, T4, T5, T6>> _logQueue =
            new ConcurrentQueue<Tuple<T1, T2, T3, T4, T5, T6>>();

        private AsyncLogPusher(Action<T1, T2, T3, T4, T5, T6> logMethod, bool isAsync)
        {
            _logMethod = logMethod ?? throw new ArgumentNullException("logMethod");
            //Note: to be able to switch async state correctly first setting should be different
            IsAsync = !isAsync;
            SetAsyncState(isAsync);
        }

        public static AsyncLogPusher<T1, T2, T3, T4, T5, T6> Create(Action<T1, T2, T3, T4, T5, T6> logMethod,
            bool isAsync = false)
        {
            var pusher = new AsyncLogPusher<T1, T2, T3, T4, T5, T6>(logMethod, isAsync);
            LogPusherBase._instances.Add(pusher);
            return pusher;
        }

        /// <summary>
        /// Calls go through whichever delegate SetAsyncState last chose. Holding the state lock
        /// stops a push from slipping in between stopping the worker and replacing the delegate.
        /// </summary>
        public void Push(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            //Note: one more lock as unfortunately ConcurrentQueue.IsEmpty is not a right solution instead
            lock (_stateLock)
                _pushMethod?.Invoke(arg1, arg2, arg3, arg4, arg5, arg6);
        }

        public override void SetAsyncState(bool isAsync)
        {
            if (IsAsync == isAsync)
                return;

            lock (_stateLock)
            {
                // Before leaving async mode, waits up to five seconds for the worker to empty the
                // queue, so queued entries are written before direct calls resume.
                if (IsAsync)
                    Stop();

                _pushMethod = isAsync ? AddToQueue : _logMethod;
                IsAsync = isAsync;
                //Note: 
                //do not use Start() as Write to file should run continuously till Stop() is called
                //Start itself is also not thread safe if we terminate the thread forcefully
                _isActive = true;
                if (isAsync)
                    new Thread(WriteToFile) {IsBackground = true}.Start();
            }
        }

        private void AddToQueue(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            _logQueue.Enqueue(Tuple.Create(arg1, arg2, arg3, arg4, arg5, arg6));
            _writeWaitHandle.Set();
        }

        private void WriteToFile()
        {
            if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                Thread.CurrentThread.Name =
                    $"LogPusher_{Interlocked.Increment(ref _threadCounter)}";
            // The loop keeps running after Stop clears _isActive until the queue is empty. The
            // 20-second wait is only a timeout; an enqueue or Stop wakes it sooner.
            while (_isActive || !_logQueue.IsEmpty)
            {
                if (!_logQueue.IsEmpty || _writeWaitHandle.WaitOne(20000))
                    try
                    {
                        while (_logQueue.TryDequeue(out var item) && item != null)
                            _logMethod?.Invoke(item.Item1, item.Item2, item.Item3, item.Item4, item.Item5, item.Item6);
                    }
                    catch (System.IO.IOException)
                    {
                        // After an IO failure, pauses half a second before the loop tries again.
                        Thread.Sleep(500);
                    }
                    catch (Exception)
                    {

                    }
            }

            // Tells a waiting Stop that the worker has finished.
            _stopWaitHandle?.Set();
        }
    }
}
