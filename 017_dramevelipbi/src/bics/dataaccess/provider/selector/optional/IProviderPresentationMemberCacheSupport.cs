/*
 * Extends IProviderPresentationMemberSupport, so implementers also provide getValue. It adds
 * hasCachedPresentation and getCachedValue, both keyed by Presentation.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport" })]
    public interface IProviderPresentationMemberCacheSupport : IProviderPresentationMemberSupport {
        bool hasCachedPresentation(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        string getCachedValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
    }
}
