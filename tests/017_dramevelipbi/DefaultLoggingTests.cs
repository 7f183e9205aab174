using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.logging.impl;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The console logging that the engine falls back to, at each debug level.
    /// </summary>
    public class DefaultLoggingTests
    {
        [Fact]
        public void ErrorsAreRecordedAtEveryDebugLevel()
        {
            for (int level = 0; level <= 4; level++)
            {
                ILocation location = new DefaultLogging(java.util.Locale.ENGLISH, level).getLocation(null);
                Assert.True(location.isActivated(Severity.ERROR));
                Assert.True(location.isActivated(Severity.FATAL));
                Assert.Equal(level >= 2, location.isActivated(Severity.WARNING));
            }
        }
    }
}
