/*
 * Joins IMokuMember with the query-view characteristic member interface. It adds access to a
 * stored object, a default selection presentation, a drillable info object and a hierarchy.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember" })]
    public interface IMokuFilterableMember : IMokuMember, IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember
    {
        // Returned as plain object, so the caller must know the stored type and cast to it.
        object getStoredObject();

        dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation();

        // IMokuDimensionMember declares its own getPolyInfoObject that returns IMokuDimension, and
        // that method hides this one.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getPolyInfoObject();

        dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();
    }
}
