/*
 * Runs Java Callables on background threads, with a cap on concurrency read from
 * DataSourceConfiguration. Each submitTask pairs a CrThreadExecutor and a CrFuture on one
 * ManualResetEvent, then either starts the executor or queues it FIFO. When an executor finishes
 * it calls ThreadFinished, which frees a slot and starts the oldest waiting executor. The running
 * count and the queue are only changed under mLock. initialization must run before any submission,
 * because it sets the finished handler that each executor receives.
 */
using java.util;
using java.util.concurrent;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using System.Collections.Generic;
using System.Threading;
using Debug = System.Diagnostics.Debug;

namespace dramevel.ip.bi.pioneer.core.concurrent
{
    internal abstract class CrThreadExecutorServiceBase : BaseService
    {
        public delegate void ThreadFinishedDelegate();
        private readonly object mLock;
        private int mNoOfRunningThreads;
        private List<CrThreadExecutor> mWaitingCallables;
        private ThreadFinishedDelegate mThreadFinishedHandler;
        private readonly int mMaxNoOfRunningThreads;
        private readonly bool mUseThreadPool;

        public Collection submitTasks(Collection iCallableCollection, Callable iCancelCallable)
        {
            // With a cancelable action in the session, the callables run through it together with
            // a cancel callback, instead of being throttled by this service.
            if (CrSession.Instance.CancelableAction != null)
            {
                var lActionList = new List<java.globals.ExecuteFunction>();
                var lIterator = iCallableCollection.iterator();
                while (lIterator.hasNext())
                {
                    var lCallable = (Callable)lIterator.next();
                    // lCallable is declared inside the loop, so each lambda captures its own
                    // callable.
                    lActionList.Add(() => lCallable.call());
                }
                //use cancelable action
                CrSession.Instance.CancelableAction.Run("Calling HANA server", lActionList, () => iCancelCallable.call());
            }
            else
            {

                // All callables are submitted first and only then awaited, so up to the configured
                // maximum can run at once before this thread blocks.
                var lFutureList = new List<Future>();
                var lIterator = iCallableCollection.iterator();
                while (lIterator.hasNext())
                {
                    var lCallable = (Callable)lIterator.next();
                    Future lFuture = submitTask(lCallable);
                    lFutureList.Add(lFuture);
                }

                foreach (Future lFuture in lFutureList)
                {
                    lFuture.get();
                }
            }

            // Callers get no results back, only completion.
            return null;
        }

        public Future submitTask(Callable iCallable)
        {
            var lManualResetEvent = new ManualResetEvent(false);
            var lThreadExecutor = new CrThreadExecutor(lManualResetEvent, iCallable, mThreadFinishedHandler);
            var lFuture = new CrFuture(lManualResetEvent);

            lock (mLock)
            {
                CoLogger.Write($"Currently running threads {mNoOfRunningThreads}");

                // For example, with a maximum of 2 and three submissions, two start (count 2) and
                // the third waits in the queue.
                if (mNoOfRunningThreads < mMaxNoOfRunningThreads)
                {
                    CoLogger.Write($"Starting new thread to execute Callable with thread event wait handle {lThreadExecutor.EventHandle}");
                    // The thread is started while the lock is held, so a fast finish blocks in
                    // ThreadFinished until the increment below has happened.
                    ExecuteCallable(lThreadExecutor);
                    mNoOfRunningThreads++;
                }
                else
                {
                    CoLogger.Write($"MaxNoOfRunningThreads reached. Put Callable to the WaitingCallables list, thread event wait handle {lThreadExecutor.EventHandle}");
                    mWaitingCallables.Add(lThreadExecutor);
                    CoLogger.Write($"No of callables in WaitingCallables list is now {mWaitingCallables.Count}");
                }
            }

            CoLogger.Write($"Returning future for Callable with thread event wait handle {lFuture.EventHandle}");
            return lFuture;
        }

        public void ThreadFinished()
        {
            lock (mLock)
            {
                mNoOfRunningThreads--;
                CoLogger.Write($"Thread finished. Number of RunningThreads is now {mNoOfRunningThreads}");
                CoLogger.Write($"No of Tasks in WaitingTask list is now {mWaitingCallables.Count}");
                // Continuing the example, one finish drops the count to 1, so the queued executor
                // starts and the count returns to 2.
                if (mNoOfRunningThreads < mMaxNoOfRunningThreads && mWaitingCallables.Count > 0)
                {
                    CrThreadExecutor lThreadExecutor = mWaitingCallables[0];
                    mWaitingCallables.RemoveAt(0);
                    CoLogger.Write($"Starting new thread to execute Callable from WaitingCallables list with thread event wait handle {lThreadExecutor.EventHandle}");
                    ExecuteCallable(lThreadExecutor);
                    mNoOfRunningThreads++;
                }
            }
        }

        private void ExecuteCallable(CrThreadExecutor iThreadExecutor)
        {
            // The UseThreadPool setting chooses between a pool work item and a dedicated thread
            // per callable.
            if (mUseThreadPool)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(iThreadExecutor.ExecuteViaThreadPool));
            }
            else
            {
                Thread lThread = new Thread(new ThreadStart(iThreadExecutor.Excecute));
                lThread.Start();
            }
        }

        public override bool isShareable()
        {
            return false;
        }

        public override void initialization()
        {
            CoLogger.Write("Initialize thread executor service");
            CoLogger.Write($"MaxNoOfRunningThreads: {mMaxNoOfRunningThreads}");
            CoLogger.Write($"UseThreadPool: {mUseThreadPool}");
            // Executors created before this line would receive a null finished handler.
            mThreadFinishedHandler = ThreadFinished;
        }

        protected CrThreadExecutorServiceBase()
        {
            mLock = new object();
            mWaitingCallables = new List<CrThreadExecutor>();
            // Both values are read once, at construction.
            mMaxNoOfRunningThreads = new DataSourceConfiguration().MaxNumberOfParallelThreads.Value;
            mUseThreadPool = new DataSourceConfiguration().UseThreadPool.Value;
        }
    }
}
