/*
 * Formula element that holds a transient hierarchy through a get/set pair, typed as
 * IProviderMdHierarchy, the same metadata type that IProviderQvHierarchy extends.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaTransientHierarchy
            : IProviderQvFormulaElement
    {
        void setTransientHierarchy(IProviderMdHierarchy ipmh);
        IProviderMdHierarchy getTransientHierarchy();
    }
}
