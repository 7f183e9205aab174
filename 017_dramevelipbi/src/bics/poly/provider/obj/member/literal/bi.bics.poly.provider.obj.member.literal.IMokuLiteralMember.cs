/*
 * Adds a validation step and access to a presentable to a filterable member that also carries the
 * provider's literal member interfaces.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.literal
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember", "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember" })]
    public interface IMokuLiteralMember : IMokuMember, IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, IMokuFilterableMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember
    {
        // The contract fixes no meaning for either the flag it takes or the flag it returns.
        bool validate(bool b);

        // IMokuPresentable is the same presentation interface that IMokuMeasureStructure extends.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable getPresentable();
    }
}
