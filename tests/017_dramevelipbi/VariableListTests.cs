using dramevel.ip.bi.@base.application.variableprocessor.impl;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    public class VariableListTests
    {
        [Fact]
        public void ListsWithEqualElementsAreEqualThroughTheListInterface()
        {
            var first = new VariableList();
            var second = new VariableList();
            foreach (var list in new[] { first, second })
            {
                list.add("0CALMONTH");
                list.add("0COUNTRY");
            }

            Assert.True(((pritatix.util.List)first).Equals(second));
            Assert.Equal(((pritatix.util.Collection)first).GetHashCode(), ((pritatix.util.List)second).GetHashCode());
            second.add("0MATERIAL");
            Assert.False(((pritatix.util.Collection)first).Equals(second));
        }
    }
}
