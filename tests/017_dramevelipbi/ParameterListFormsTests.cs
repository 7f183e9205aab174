/*
 * Builds a parameter list with FILTER, which has a child MEMBER, and COUNT. It writes the list as
 * a query string and as a CompressedParameterList, and checks that reading either back gives the
 * same values. A third test compares lists that differ only in one parameter's modification type.
 */
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parameter.impl;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A parameter list, with a child list, in the forms that the engine keeps and sends it in:
    /// its URL query string and its compressed form.
    /// </summary>
    public class ParameterListFormsTests
    {
        private static IParameterList CreateList()
        {
            IParameterList list = ParameterFactory.createParameterList();
            // The value holds a space, '&', '=' and a non-ASCII letter, so the encoding has to
            // escape each of them.
            IParameter filter = list.set("FILTER", "a b&c=\u00fc");
            filter.getChildList().set("MEMBER", "x/y");
            list.set("COUNT", "3");
            return list;
        }

        private static void AssertSameValues(IParameterList list)
        {
            Assert.Equal("a b&c=\u00fc", list.getValue("FILTER"));
            Assert.Equal("x/y", list.getParameter("FILTER").getChildList().getValue("MEMBER"));
            Assert.Equal(3, list.getIntValue("COUNT"));
            // Only top-level parameters are counted: FILTER and COUNT make 2, and the child MEMBER
            // is not included.
            Assert.Equal(2, list.getNumberOfParameters());
        }

        [Fact]
        public void AListWrittenAsAQueryStringIsReadBack()
        {
            string queryString = ParameterConverter.convertToQueryString(CreateList(), true);

            // The expected string shows the keys sorted, the child written as FILTER-MEMBER, a
            // space as '+', and ü as its UTF-8 bytes %C3%BC.
            Assert.Equal("COUNT=3&FILTER=a+b%26c%3D%C3%BC&FILTER-MEMBER=x%2Fy", queryString);
            AssertSameValues(ParameterConverter.createFromQueryString(queryString, (java.util.Set)null));
        }

        [Fact]
        public void ACompressedListIsReadBack()
        {
            var compressed = new CompressedParameterList(CreateList());

            AssertSameValues(compressed.getParameterList());
            // Each call builds a new list from the compressed form, so two calls never return the
            // same object.
            Assert.NotSame(compressed.getParameterList(), compressed.getParameterList());
        }

        [Fact]
        public void ListsThatDifferOnlyInAModificationTypeAreEqualIgnoringIt()
        {
            IParameterList first = CreateList();
            IParameterList second = CreateList();
            // COUNT's modification type is the only difference, so isEqual sees the lists as
            // different while isEqualIgnoreModificationType does not.
            second.getParameter("COUNT").setModificationType(ModificationType.DELETE);

            Assert.True(first.isEqualIgnoreModificationType(second));
            Assert.False(first.isEqual(second));
        }
    }
}
