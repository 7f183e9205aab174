/*
 * Returns a member's text for a Presentation; the second overload also narrows the result by a
 * PresentationType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderPresentationMemberSupport {
        string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
    }
}
