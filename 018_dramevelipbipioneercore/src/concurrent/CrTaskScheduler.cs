using System;
using System.Collections.Generic;

using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace dramevel.ip.bi.pioneer.core.concurrent
{
    /// <summary>
    /// Provides a task scheduler that ensures a maximum concurrency level while
    /// running on top of the thread pool.
    /// </summary>
    public class CrTaskScheduler : TaskScheduler
    {
        /// <summary>Whether the current thread is processing work items.</summary>
        [ThreadStatic]
        private static bool mCurrentThreadIsProcessingItems;
        /// <summary>The list of tasks to be executed.</summary>
        private readonly LinkedList<Task> mTaskList = new LinkedList<Task>();
        /// <summary>The maximum concurrency level allowed by this scheduler.</summary>
        private readonly int mMaximumNumberOfTasks;
        /// <summary>The number of delegates currently queued or running.</summary>
        private int mDelegatesQueuedOrRunning = 0;

        /// <summary>
        /// Gets the maximum concurrency level supported by this scheduler.
        /// </summary>
        override public int MaximumConcurrencyLevel
        {
            get { return mMaximumNumberOfTasks; }
        }

        /// <summary>
        /// Initializes a new instance of the CrTaskScheduler class with the
        /// specified concurrency level.
        /// </summary>
        /// <param name="iLimit">The maximum concurrency level this scheduler is able to support.</param>
        public CrTaskScheduler(int iLimit)
        {
            mMaximumNumberOfTasks = iLimit;
        }

        /// <summary>Queues a task to the scheduler.</summary>
        /// <param name="task">The task to be queued.</param>
        protected override void QueueTask(Task task)
        {
            // The same lock guards the list and the delegate count, so a worker seeing an empty
            // list and a new task arriving cannot both miss each other.
            lock (mTaskList)
            {
                // Add the task to the list of tasks to be processed.  If there aren't enough
                // delegates currently queued or running to process tasks, schedule another.
                mTaskList.AddLast(task);
                // At most iLimit pool work items ever drain this list; e.g. with a limit of 2 and
                // five queued tasks, two workers each loop until the list is empty.
                if (mDelegatesQueuedOrRunning < mMaximumNumberOfTasks)
                {
                    ++mDelegatesQueuedOrRunning;
                    ForwardToThreadPool();
                }
            }
        }

        /// <summary>
        /// Informs the ThreadPool that there's work to be executed for this scheduler.
        /// </summary>
        private void ForwardToThreadPool()
        {
            // Unsafe variant skips capturing the execution context; tasks run through
            // TryExecuteTask, which applies their own context.
            ThreadPool.UnsafeQueueUserWorkItem(_ =>
            {
                // Note that the current thread is now processing work items.
                // This is necessary to enable inlining of tasks into this thread.
                mCurrentThreadIsProcessingItems = true;
                try
                {
                    // Process all available items in the queue.
                    while (true)
                    {
                        Task item;
                        lock (mTaskList)
                        {
                            // When there are no more items to be processed,
                            // note that we're done processing, and get out.
                            if (mTaskList.Count == 0)
                            {
                                // Decremented under the lock in the same step that finds the list
                                // empty, so the next QueueTask will start a fresh worker.
                                --mDelegatesQueuedOrRunning;
                                return;
                            }

                            // Get the next item from the queue
                            item = mTaskList.First.Value;
                            // Removed before execution so TryDequeue cannot find and run the same
                            // task twice.
                            mTaskList.RemoveFirst();
                        }

                        // Execute the task we pulled out of the queue
                        TryExecuteTask(item);
                    }
                }
                // We're done processing items on the current thread
                finally { mCurrentThreadIsProcessingItems = false; }
            }, null);
        }

        /// <summary>Tries to execute a task synchronously on the current thread.</summary>
        /// <param name="task">The task to execute.</param>
        /// <param name="taskWasPreviouslyQueued"></param>
        /// <returns>Whether the task could be executed synchronously.</returns>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // If this thread isn't already processing a task, we don't support inlining
            if (!mCurrentThreadIsProcessingItems) return false;

            // If the task was previously scheduled, remove it from the queue first
            if (taskWasPreviouslyQueued)
                // Try to run the task.
                if (TryDequeue(task))
                    return TryExecuteTask(task);
                else
                    return false;
            else
                return TryExecuteTask(task);
        }


        /// <summary>Attempts to remove a previously scheduled task from the scheduler.</summary>
        /// <param name="task">The task to be removed.</param>
        /// <returns>Whether the Task could be found and removed.</returns>
        protected override bool TryDequeue(Task task)
        {
            // Returns false when a worker already took the task, which makes TryExecuteTaskInline
            // decline it.
            lock (mTaskList) return mTaskList.Remove(task);
        }

        /// <summary>Gets an enumerable of the tasks currently scheduled on this scheduler.</summary>
        /// <returns>An enumerable of the tasks currently scheduled.</returns>
        protected override IEnumerable<Task> GetScheduledTasks()
        {
            bool lockTaken = false;
            try
            {
                // Non-blocking attempt; a debugger may call this while another thread holds the
                // lock, and NotSupportedException is the documented way to say no snapshot is
                // available.
                Monitor.TryEnter(mTaskList, ref lockTaken);
                // The live list is returned and the lock is released on exit, so the caller sees
                // it without protection.
                if (lockTaken) return mTaskList;
                else throw new NotSupportedException();
            }
            finally
            {
                if (lockTaken) Monitor.Exit(mTaskList);
            }
        }
    }
}
