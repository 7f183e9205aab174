/*
 * Runs Java Callable tasks on ThreadExecutorService. initialization is called before anything is
 * submitted, and destroy is called at the end. A batch sent through submitTasks comes back as a
 * collection of results. A single task sent through submitTask gives a Future whose get reports
 * the task's exception as the inner cause of an ExecutionException.
 */
using dramevel.ip.bi.bics.dataaccess.preparation.threading;
using java.util.concurrent;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The thread executor service that the preparation service's parallel fetch hands its tasks
    /// to.
    /// </summary>
    public class ThreadExecutorServiceTests
    {
        /// <summary>
        /// Adapts a C# delegate to Callable; deriving from java.lang.Object lets it be stored in
        /// Java collections.
        /// </summary>
        private sealed class Work : java.lang.Object, Callable
        {
            private readonly System.Func<object> work;

            internal Work(System.Func<object> work) { this.work = work; }

            public object call() => work();
        }

        [Fact]
        public void TheServiceRunsTasksAndGivesTheirResults()
        {
            var service = new ThreadExecutorService();
            service.initialization();
            var tasks = new java.util.ArrayList();
            for (int i = 1; i <= 4; i++)
            {
                // A C# for loop shares one variable across iterations, so each closure takes its
                // own copy; otherwise every task could see 5 and square it to 25.
                int n = i;
                tasks.add(new Work(() => java.lang.Integer.valueOf(n * n)));
            }

            // The second argument is null. The results are checked with contains, so their order
            // is not asserted.
            java.util.Collection results = service.submitTasks(tasks, null);

            Assert.Equal(4, results.size());
            foreach (int square in new[] { 1, 4, 9, 16 })
            {
                Assert.True(results.contains(java.lang.Integer.valueOf(square)));
            }
            service.destroy();
        }

        [Fact]
        public void ATaskThatFailsGivesItsExceptionAsTheCause()
        {
            var service = new ThreadExecutorService();
            service.initialization();

            Future future = service.submitTask(new Work(() => throw new java.lang.IllegalArgumentException("no value")));

            // get rethrows the task's failure wrapped in ExecutionException, with the original
            // IllegalArgumentException as InnerException.
            var e = Assert.Throws<ExecutionException>(() => future.get());
            Assert.IsType<java.lang.IllegalArgumentException>(e.InnerException);
            // A task that ended by throwing still counts as done.
            Assert.True(future.isDone());
            service.destroy();
        }
    }
}
