/*
 * Describes an attribute member. It is a provider attribute member, an IMokuMember and an
 * IPolyAttributeMember at once. Its only addition is an info-object accessor typed as
 * IMokuAttribute.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.attribute
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember", "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember", "dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember" })]
    public interface IMokuAttributeMember : dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, member.IMokuMember, member.IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember
    {
        // Returns the provider's own IMokuAttribute interface. Provider code can therefore use the
        // attribute without going through a more general info-object type.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute getInfoObject();
    }
}
