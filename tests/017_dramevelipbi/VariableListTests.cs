using dramevel.ip.bi.@base.application.variableprocessor;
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

            Assert.True(((java.util.List)first).Equals(second));
            Assert.Equal(((java.util.Collection)first).GetHashCode(), ((java.util.List)second).GetHashCode());
            second.add("0MATERIAL");
            Assert.False(((java.util.Collection)first).Equals(second));
        }

        [Fact]
        public void TheSubmitBaseEventTypeIsAVariableEvent()
        {
            Assert.True(IVariableProcessor.VARIABLES_SUBMIT_BASE.isDescendant(IVariableProcessor.VARIABLES_BASE));
        }
    }
}
