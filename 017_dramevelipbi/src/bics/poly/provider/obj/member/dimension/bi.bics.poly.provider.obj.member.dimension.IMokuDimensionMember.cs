/*
 * Describes a dimension member that is drillable, filterable and an attribute container. Callers
 * can reach its attribute members one at a time or as a list, and can get its dimension and its
 * info object.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberRs", "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember", "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember", "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember" })]
    public interface IMokuDimensionMember : IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IMokuMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, IMokuFilterableMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember
    {
        // The argument is the provider's IProviderAttribute. It is not the IMokuAttribute that an
        // attribute member returns from its own getInfoObject.
        attribute.IMokuAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa);

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
        java.util.List getAttributeMembers();

        // This declaration hides IMokuFilterableMember.getPolyInfoObject, which returns
        // IMokuDrillable. C# binds a call by the caller's static type. Through this interface the
        // result is an IMokuDimension; through the filterable interface it is the drillable one.
        // An implementation must satisfy both.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getPolyInfoObject();

        dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject getInfoObject();
    }
}
