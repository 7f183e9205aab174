/*
 * A query-view hierarchy combines the selector hierarchy, the metadata hierarchy, IObject and
 * provider capability in one type, and adds the sorting used for its result set.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector." +
        "optional.hierarchy.IProviderHierarchy" })]
    public interface IProviderQvHierarchy
            : IProviderHierarchy, IProviderMdHierarchy,IObject,
            IProviderCapability
    {
        // The returned sorting is an IProviderQvSorting that can also sort by hierarchy.
        IProviderQvHierarchySorting getResultSetSorting();
    }
}
