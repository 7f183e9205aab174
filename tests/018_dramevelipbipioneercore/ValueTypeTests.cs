using dramevel.ip.bi.pioneer.core.models;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The core's value types tell numbers from strings as the query engine's value types do.
    /// </summary>
    public class ValueTypeTests
    {
        [Fact]
        public void IntegersDoublesAndPercentsAreNumbersAndStringsAreNot()
        {
            Assert.True(CrValueType.INTEGER.IsNumber());
            Assert.True(CrValueType.DOUBLE.IsNumber());
            Assert.True(CrValueType.PERCENT.IsNumber());
            Assert.False(CrValueType.STRING.IsNumber());
            Assert.False(CrValueType.DATE_TIME.IsNumber());
        }
    }
}
