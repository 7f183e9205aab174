using System.Linq;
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

            var outer = listener.AllRootNodes.SelectMany(root => root.Children).Single(node => node.MessageText == "outer");
            var inner = outer.Children.Single();
            Assert.Equal(ProfilingTimeType.Rendering, inner.ProfilingTimeType);
            Assert.False(outer.IsOpen);
            Assert.False(inner.IsOpen);
        }
    }
}
