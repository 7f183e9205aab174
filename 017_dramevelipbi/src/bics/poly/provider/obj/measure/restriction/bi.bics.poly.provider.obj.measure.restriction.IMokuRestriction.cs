/*
 * Joins, in one contract, a query-view restriction, a structure and characteristic member, a
 * filterable and drillable member, and a measure runtime. Beyond what it inherits, it exposes
 * three links: a restricted measure, a previous measure and a data cell. The data cell is typed as
 * the concrete MokuDataCellForRestriction class.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.restriction
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction", "dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureRuntime", "dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyRestrictionRuntime" })]
    public interface IMokuRestriction : dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, IMokuMeasureRuntime, IMokuMeasure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyRestrictionRuntime
    {
        // Both this method and getPreviousMember return IMokuMeasure. This interface extends
        // IMokuMeasure, so either result can itself be another IMokuRestriction, and callers that
        // need that view must test the type.
        IMokuMeasure getRestrictedMember();
        // Returns a class rather than an interface, so every implementation is tied to
        // MokuDataCellForRestriction. In return, callers reach its members without a cast.
        MokuDataCellForRestriction getDataCell();
        IMokuMeasure getPreviousMember();
    }
}
