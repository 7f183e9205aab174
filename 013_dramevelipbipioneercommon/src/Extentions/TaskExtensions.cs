using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.Extentions
{
	public static class TaskExtensions
	{
		/// <summary>
		/// Attaches a continuation to the task that logs its exceptions if the task faulted.
		/// </summary>
		/// <param name="task">The task for which the exceptions have to be considered.</param>
		/// <returns>The continuation task evaluating the thrown exceptions.</returns>
		public static Task ConsiderExceptions(this Task task)
		{
			return task.ConsiderExceptions(TaskContinuationOptions.OnlyOnFaulted);
		}
		/// <summary>
		/// Attaches a continuation to the task that always runs and logs the exceptions of the task, if any.
		/// </summary>
		/// <param name="task">The task for which the exceptions have to be considered.</param>
		/// <returns>The continuation task evaluating the thrown exceptions.</returns>
		public static Task ConsiderExceptionsWithContinuation(this Task task)
		{
			return task.ConsiderExceptions(TaskContinuationOptions.None);
		}

		/// <summary>
		/// Attaches a continuation to the task that logs its exceptions if the task faulted.
		/// </summary>
		/// <param name="task">The task for which the exceptions have to be considered.</param>
		/// <returns>The continuation task evaluating the thrown exceptions.</returns>
		public static Task ConsiderExceptions<T>(this Task<T> task)
		{
			return task.ConsiderExceptions(TaskContinuationOptions.OnlyOnFaulted);
		}
		/// <summary>
		/// Attaches a continuation to the task that always runs and logs the exceptions of the task, if any.
		/// </summary>
		/// <param name="task">The task for which the exceptions have to be considered.</param>
		/// <returns>The continuation task evaluating the thrown exceptions.</returns>
		public static Task ConsiderExceptionsWithContinuation<T>(this Task<T> task)
		{
			return task.ConsiderExceptions(TaskContinuationOptions.None);
		}

		/// <summary>
		/// Attaches a continuation to the task that logs its exceptions.
		/// </summary>
		/// <param name="task">The task for which the exceptions have to be considered.</param>
		/// <param name="continuationOptions">Options defining the execution of the continuation of the original task.</param>
		/// <returns>The continuation task evaluating the thrown exceptions.</returns>
		private static Task ConsiderExceptions(this Task task, TaskContinuationOptions continuationOptions)
		{
			// The continuation is returned, so callers can wait on the logging rather than on the
			// original task.
			return task.ContinueWith(t =>
			{
				// With TaskContinuationOptions.None the continuation also runs for tasks that
				// completed or were canceled; those carry no exception and are skipped here.
				if (t.Exception == null)
					return;

				if (t.Exception != null)
					//flatten exception informations
					CoLogger.Write(FlattenExceptionInformation(t.Exception), CoLogger.Severity.Error);
				else
					CoLogger.Write(t.Exception, CoLogger.Severity.Error);
			}, continuationOptions);
		}

		/// <summary>
		/// Builds a numbered list of the inner exceptions, for example "1.", "2.", and nested
		/// aggregates as "2.1", "2.2", each on its own line.
		/// </summary>
		private static string FlattenExceptionInformation(AggregateException aggregateException, string parentId = null)
		{
			// Flatten unwraps nested AggregateExceptions, so the recursion below is reached only
			// for aggregates that Flatten leaves in place.
			AggregateException fae = aggregateException.Flatten();

			var innerExceptions = fae.InnerExceptions == null ? new List<Exception>() : fae.InnerExceptions.ToList();
			    
			// Puts the first inner exception at the front when the flattened list does not already
			// hold it.
			if (fae.InnerException != null && !innerExceptions.Contains(aggregateException.InnerException))
			    innerExceptions.Insert(0, aggregateException.InnerException);

			return Environment.NewLine + string.Join(Environment.NewLine, innerExceptions.Select((exception, index) =>
			{
			    // The top level counts from 1; a nested level prefixes the parent id, so the third
			    // child of "2" becomes "2.3".
			    string id = parentId == null ? (index + 1).ToString() : parentId + "." + (index + 1);

				var innerAggregate = exception as AggregateException;
				return id + ". " + (innerAggregate != null
								  ? FlattenExceptionInformation(innerAggregate, id)
								  : exception.ToString());
			}));
		}
	}
}
