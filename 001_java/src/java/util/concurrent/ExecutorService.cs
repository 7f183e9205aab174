namespace java.util.concurrent
{
	/// <summary>
	/// Runs the tasks submitted to it; shutdown lets the submitted tasks finish and takes no new
	/// ones.
	/// </summary>
	public interface ExecutorService
	{
		Future submit(Callable task);

		void shutdown();
	}
}
