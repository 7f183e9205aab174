/*
 * Makes the measure structure a characteristic-like info object whose members are measures.
 * Through its inherited interfaces it also brings in drilling, presentation, selection state,
 * session binding, event listening, formula and restriction support, and limited capacity. Its own
 * methods hand out measures in several lists, look one up by a string, and expose a calculation
 * factory and a background measure. Every list is a raw java.util.List; the IMokuMeasure element
 * bound lives only in the signature attributes.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.structure
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure", "dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport", "dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureLimitedCapacity" })]
    public interface IMokuMeasureStructure : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdStructure, dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureLimitedCapacity
    {
        // The element bound is IMokuMeasure or a subtype. The list can therefore hold
        // IMokuRestriction objects, which extend IMokuMeasure.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        java.util.List getRuntimeMembers();

        // The short name calculation is resolved by C# namespace lookup, which starts in this
        // namespace and moves outward. Moving this file can change which type it binds to.
        calculation.IMokuCalculationFactory getCalculationFactory();

        // Takes a plain string rather than a typed id. Callers must pass the form the
        // implementation matches on.
        IMokuMeasure getMemberByPolyId(string s);

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        java.util.List getMembersInSelectionState();

        // The six measure lists declared here share the same element bound. The contract does not
        // state whether they overlap or how their elements are ordered.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        java.util.List getMembers();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        java.util.List getMembersInResultSet();

        // Unlike every other measure accessor in this interface, this one returns the API-level
        // IPolyMeasure rather than IMokuMeasure. Reaching provider members on the result needs a
        // cast.
        dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getBackgroundMeasure();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        java.util.List getMembersWithoutFormulas();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
        java.util.List getValidMembers();
    }
}
