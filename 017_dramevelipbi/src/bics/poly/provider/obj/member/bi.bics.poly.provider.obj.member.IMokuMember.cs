/*
 * Sets the base for every provider member. It bundles the result-set, query-view, info-object, API
 * member, key-type and presentation interfaces, and adds a display-key accessor.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs", "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport" })]
    public interface IMokuMember : IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport
    {
        // The literal, attribute, dimension, node, filterable and restriction member interfaces
        // all extend this one, so each of them carries this accessor.
        string getDisplayKey();
    }
}
