/*
 * Declares a hierarchy node type as an info object that can reach its IProviderHierarchy and
 * report whether it is technical. IProviderHierarchy hands these out through getNodeType and
 * getNodeTypes.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject", "dramevel.ip.bi.base.application.base.IObject" })]
    public interface IProviderNodeType : IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject {
        IProviderHierarchy getHierarchy();
        bool isTechnicalNodeType();
    }
}
