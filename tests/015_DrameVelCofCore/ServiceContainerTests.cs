/*
 * Checks CofServiceContainer. IMetaInfoService resolves to the MetaInfoService type from the
 * assembly named Core. Removing IApplicationBuilder throws ArgumentException, while removing
 * IMetaInfoService succeeds and leaves GetService returning null.
 */
using System;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.Configuration;
using Xunit;

namespace Program.Tests.Core
{
    public class ServiceContainerTests
    {
        [Fact]
        public void CoreLoadsItsOwnServicesFromCoreBesideIt()
        {
            using (var container = new CofServiceContainer())
            {
                var service = container.GetService<IMetaInfoService>();

                Assert.Equal("DrameVel.Cof.Core.Configuration.Tools.MetaInfoService", service.GetType().FullName);
                Assert.Equal("Core", service.GetType().Assembly.GetName().Name);
            }
        }

        [Fact]
        public void ACoreServiceCannotBeRemovedButAnyOtherCan()
        {
            using (var container = new CofServiceContainer())
            {
                Assert.Throws<ArgumentException>(() => container.RemoveService<IApplicationBuilder>());
                container.RemoveService<IMetaInfoService>();
                Assert.Null(container.GetService<IMetaInfoService>());
            }
        }
    }
}
