using dramevel.ip.bi.bics.dataaccess.preparation.threading;
using pritatix.util.concurrent;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The thread executor service that the preparation service's parallel fetch hands its tasks
    /// to.
    /// </summary>
    public class ThreadExecutorServiceTests
    {
        private sealed class Work : pritatix.lang.Object, Callable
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
            var tasks = new pritatix.util.ArrayList();
            for (int i = 1; i <= 4; i++)
            {
                int n = i;
                tasks.add(new Work(() => pritatix.lang.Integer.valueOf(n * n)));
            }

            pritatix.util.Collection results = service.submitTasks(tasks, null);

            Assert.Equal(4, results.size());
            foreach (int square in new[] { 1, 4, 9, 16 })
            {
                Assert.True(results.contains(pritatix.lang.Integer.valueOf(square)));
            }
            service.destroy();
        }

        [Fact]
        public void ATaskThatFailsGivesItsExceptionAsTheCause()
        {
            var service = new ThreadExecutorService();
            service.initialization();

            Future future = service.submitTask(new Work(() => throw new pritatix.lang.IllegalArgumentException("no value")));

            var e = Assert.Throws<ExecutionException>(() => future.get());
            Assert.IsType<pritatix.lang.IllegalArgumentException>(e.InnerException);
            Assert.True(future.isDone());
            service.destroy();
        }
    }
}
