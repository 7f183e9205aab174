/*
 * Declares a task that yields an object and a pending result that can be cancelled.
 */
namespace java.util.concurrent
{
	public interface Callable
	{
		object call();

	}

	public interface Future
	{
		bool cancel(bool mayInterruptIfRunning);

		object get();

		bool isCancelled();

		bool isDone();

	}

}
