/*
 * Checks that Core's service container resolves its dialog services from the CoreExt assembly next
 * to it. It also checks that the client profiling dialog reports itself disabled when the
 * application has no profiling service. The second test swaps
 * FrameworkGlobals.CofOfficeApplication and puts the original back in a finally block, so later
 * tests still see Core's application.
 */
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.CoreExt.UI.Services;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Profiling;
using Xunit;

namespace Program.Tests.CoreExt
{
    public class CoreExtServicesTests
    {
        [Fact]
        public void CoreLoadsTheDialogServicesFromCoreExtBesideIt()
        {
            using (var container = new CofServiceContainer())
            {
                Assert.Equal("DrameVel.Cof.CoreExt.UI.Services.AboutBoxService", container.GetService<IAboutBoxService>().GetType().FullName);
                Assert.NotNull(container.GetService<IErrorDialogService>());
                Assert.NotNull(container.GetService<IInfoDialogService>());
                Assert.NotNull(container.GetService<IProtectionService>());
                Assert.NotNull(container.GetService<IAdvancedSupportDialogService>());
                Assert.NotNull(container.GetService<IAdvancedConfigurationBrowserService>());
                Assert.Equal("CoreExt", container.GetService<IClientProfilingDialogService>().GetType().Assembly.GetName().Name);
            }
        }

        private class ApplicationWithoutProfiling
        {
            /// <summary>
            /// The only member, whose null value the profiling dialog service checks before
            /// enabling itself.
            /// </summary>
            public IProfilingService ProfilingService => null;
        }

        [Fact]
        public void ProfilingDialogIsNotEnabledWithoutAProfilingService()
        {
            // Runs Core's setup first, so the global application it replaces has been set.
            CoreStart.Run();
            var application = FrameworkGlobals.CofOfficeApplication;
            FrameworkGlobals.CofOfficeApplication = InterfaceFake<ICofApplication>.Of(new ApplicationWithoutProfiling());
            try
            {
                Assert.False(new ClientProfilingDialogService().IsEnabled());
            }
            finally
            {
                FrameworkGlobals.CofOfficeApplication = application;
            }
        }
    }
}
