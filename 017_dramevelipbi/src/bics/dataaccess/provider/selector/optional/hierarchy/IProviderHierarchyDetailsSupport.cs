/*
 * Extends metadata hierarchy-details support with a getter and setter for the Visibility of
 * members of posted nodes.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDetailsSupport" })]
    public interface IProviderHierarchyDetailsSupport : dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDetailsSupport {
        // The setter takes the same Visibility type the getter returns, so a value that was read
        // can be written back unchanged.
        void setMemberOfPostedNodeVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility v);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getMemberOfPostedNodeVisibility();
    }
}
