using System.Threading;
using System.Threading.Tasks;

namespace java.util.concurrent
{
	/// <summary>
	/// Runs each submitted task on the CLR's thread pool, which sizes itself; the future of a task
	/// gives its result, or an ExecutionException with the exception that the task threw.
	/// </summary>
	public class ThreadPoolExecutor : java.lang.Object, ExecutorService
	{
		private volatile bool isShutdown;

		public ThreadPoolExecutor()
		{
		}

		public virtual Future submit(Callable task)
		{
			if (task == null) throw new java.lang.NullPointerException();
			if (isShutdown) throw new java.lang.IllegalStateException("executor has been shut down");
			return new TaskFuture(task);
		}

		public virtual void shutdown() => isShutdown = true;

		private sealed class TaskFuture : java.lang.Object, Future
		{
			private readonly CancellationTokenSource cancelSource = new CancellationTokenSource();
			private readonly Task<object> task;
			private volatile bool cancelled;

			internal TaskFuture(Callable callable)
			{
				task = Task.Factory.StartNew(() => callable.call(), cancelSource.Token, TaskCreationOptions.None, TaskScheduler.Default);
			}

			/// <summary>A task that has not started does not run; a running one runs on, its result unread.</summary>
			public bool cancel(bool mayInterruptIfRunning)
			{
				if (task.IsCompleted) return false;
				cancelled = true;
				cancelSource.Cancel();
				return true;
			}

			public object get()
			{
				if (cancelled) throw new CancellationException();
				try
				{
					return task.Result;
				}
				catch (System.AggregateException e)
				{
					System.Exception cause = java.lang.Throwable.__map(e.InnerException, true);
					throw new ExecutionException(cause as java.lang.Throwable ?? new java.lang.RuntimeException(cause.ToString()));
				}
			}

			public bool isCancelled() => cancelled;

			public bool isDone() => cancelled || task.IsCompleted;
		}
	}
}
