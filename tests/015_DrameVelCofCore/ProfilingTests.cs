/*
 * Checks profiling as the configured service records it, through a ProfilingListener registered to
 * the service's events. Each measurement is a disposable scope from Start. Nesting the scopes
 * makes parent and child nodes, and disposing closes a node. The second test runs a measurement
 * inside Task.Run, inside MarkAsync and StartAsync scopes, and expects it to end up under the
 * task's node.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Services;
using DrameVel.Cof.Core.Profiling;
using DrameVel.Cof.Interfaces.Profiling;
using Xunit;

namespace Program.Tests.Core
{
    public class ProfilingTests
    {
        public ProfilingTests()
        {
            new LoggingInitialization().SetupLogging("Test");
        }

        [Fact]
        public void NestedMeasurementsBecomeATreeOfClosedNodes()
        {
            // Configuration is set up inside each test, before SetupProfiling, which the listener
            // then follows.
            new ConfigurationInitialisation().SetupConfiguration();
            var service = new ClientProfilingInitialisation().SetupProfiling();
            var listener = new ProfilingListener();
            listener.RegisterToEvents(service);

            using (service.Start(this, ProfilingTimeType.Rfc, "outer"))
            {
                using (service.Start(this, ProfilingTimeType.Rendering, "inner"))
                {
                }
            }

            // The measurements are searched among the children of the root nodes rather than the
            // roots themselves, so "outer" is expected one level below a root.
            var outer = listener.AllRootNodes.SelectMany(root => root.Children).Single(node => node.MessageText == "outer");
            var inner = outer.Children.Single();
            Assert.Equal(ProfilingTimeType.Rendering, inner.ProfilingTimeType);
            Assert.False(outer.IsOpen);
            Assert.False(inner.IsOpen);
        }

        [Fact]
        public void AMeasurementInsideAnAsynchronousTaskIsClosedBelowThatTask()
        {
            new ConfigurationInitialisation().SetupConfiguration();
            var service = new ClientProfilingInitialisation().SetupProfiling();
            var listener = new ProfilingListener();
            listener.RegisterToEvents(service);

            using (service.Start(this, ProfilingTimeType.Rfc, "request"))
            {
                using (service.MarkAsync())
                {
                    // Wait blocks until the task's scopes are disposed. The async mark and the
                    // outer request therefore close only after the task's nodes have closed.
                    Task.Run(() =>
                    {
                        using (service.StartAsync(this, "task"))
                        {
                            using (service.Start(this, ProfilingTimeType.Rendering, "step"))
                            {
                            }
                        }
                    }).Wait();
                }
            }

            // The whole tree is flattened, and Distinct drops any node that is reached more than
            // once.
            var nodes = listener.AllRootNodes.SelectMany(AllNodes).Distinct().ToList();
            var step = nodes.Single(node => node.MessageText == "step");
            Assert.False(step.IsOpen);
            Assert.Equal("task", step.ParentNode.MessageText);
            Assert.False(nodes.Single(node => node.MessageText == "task").IsOpen);
        }

        /// <summary>
        /// Lazily yields the node before all of its descendants, depth first.
        /// </summary>
        private static IEnumerable<IListenerNode> AllNodes(IListenerNode node)
        {
            return new[] { node }.Concat(node.Children.SelectMany(AllNodes));
        }
    }
}
