/*
 * Hierarchy sorting: an IProviderQvSorting with one extra call that sets sorting by hierarchy.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional." +
        "IProviderQvSorting" })]
    public interface IProviderQvHierarchySorting
            : IProviderQvSorting
    {
        void setSortByHierarchy();
    }
}
