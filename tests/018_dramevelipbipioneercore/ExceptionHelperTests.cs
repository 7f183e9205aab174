using dramevel.ip.bi.pioneer.core.exceptions;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// Error handling decides from an exception's messages whether the connection is lost and a
    /// reconnect is needed.
    /// </summary>
    public class ExceptionHelperTests
    {
        [Fact]
        public void ExceptionWithoutMessageNeedsNoReconnect()
        {
            var helper = new CrExceptionHelper();
            var exception = new java.lang.Exception();

            Assert.False(helper.IsConnectionLostException(exception));
            Assert.False(helper.DoesExceptionRequireReconnect(exception));
        }
    }
}
