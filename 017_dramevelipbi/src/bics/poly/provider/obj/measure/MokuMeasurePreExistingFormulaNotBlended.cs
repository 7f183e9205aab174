/*
 * Describes a measure backed by a pre-existing formula that is not blended. Nearly all behaviour
 * comes from AbstractMokuMeasure; this class supplies a MokuDataCellForPreExistingMeasure as its
 * data cell and reports the query view's info provider as its query id. Four typed
 * getPolyInfoObject overloads all return the result of one base-class method, and getInfoObject
 * goes to a separate method on this. The view is always handled as a MokuQueryView: the first
 * constructor takes one, and getQueryView casts the base result back to it, which throws
 * InvalidCastException if the stored view is any other IMokuQueryView.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure {
    /// <summary>
    /// The Signature string records the generic arguments of the base type, which the C# base
    /// clause drops: the query view type is MokuQueryView and the data cell type is
    /// MokuDataCellForPreExistingMeasure.
    /// </summary>
    [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/measure/AbstractMokuMeasure<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/MokuDataCellForPreExistingMeasure;>;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasurePreExistingFormula;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyFormulaPreExisting;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNotBlended;")]
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasurePreExistingFormula",
        "dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyFormulaPreExisting",
        "dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNotBlended"})]
    public class MokuMeasurePreExistingFormulaNotBlended : dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasurePreExistingFormula, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasurePreExisting, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasurePreExisting, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuAggregatable, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyFormulaPreExisting, IMokuMeasureNotBlended, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasureClassic {
        // Each call builds a new data cell. Any caching of the cell would happen in the base class
        // and is not done here.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(24)]
        protected internal override dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell createDataCell() {
            // The cell receives this measure so it can read the measure's own settings back when
            // it evaluates values.
            return new dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.MokuDataCellForPreExistingMeasure(this);
        }
        
        // The four explicit getPolyInfoObject implementations differ only in the return type their
        // interface declares. Each one casts to AbstractMokuMeasure and returns the same object
        // from the same base method, so callers see a single info object through every interface.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject() {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure)this).__nbd289438a8db7efa1be1cec8();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure.getPolyInfoObject() {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure)this).__nbd289438a8db7efa1be1cec8();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject() {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure)this).__nbd289438a8db7efa1be1cec8();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() {
            return ((dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure)this).__nbd289438a8db7efa1be1cec8();
        }
        
        // Unlike the getPolyInfoObject overloads, this calls a different method directly on this,
        // so the provider-level info object comes from a separate path.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() {
            return this.__n39dcf82789b5465d2b75d667();
        }
        
        // The query id is the info provider object of the owning query view. Any two measures on
        // the same view therefore report the same id.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(29)]
        public override dramevel.ip.bi.bics.poly.api.query.IPolyQueryId getQueryId() {
            // getQueryView returns IMokuQueryView. The cast through object to MokuQueryView is
            // what gives access to getInfoProvider, and it throws if the view is of another type.
            return ((dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)(object)((dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure)this).getQueryView()).getInfoProvider();
        }
        
        // Forwards every value to the base constructor unchanged. The upcast of queryView to
        // IMokuQueryView selects the eight-argument base overload.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 157, 115 })]
        public MokuMeasurePreExistingFormulaNotBlended(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView queryView, string key, string displayKey, string text, string internalId, dramevel.ip.bi.bics.poly.provider.type.MokuValueType valueType, dramevel.ip.bi.bics.poly.provider.type.MokuAggregationType measureAggregationType, dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition unit) : base((dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView)queryView, key, displayKey, text, internalId, valueType, measureAggregationType, unit) {
        }
        
        // Builds this measure from an existing measure member, attached to the given query view.
        // Copying the member's state is left entirely to the base constructor.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 104 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/AbstractMokuMeasure<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/MokuDataCellForPreExistingMeasure;>;)V")]
        public MokuMeasurePreExistingFormulaNotBlended(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView queryView, dramevel.ip.bi.bics.poly.provider.obj.measure.AbstractMokuMeasure member) : base((dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView)queryView, member) {
        }
        
        // Only delegates to createDataCell through a virtual call, so an override of
        // createDataCell in a subclass is also what this method returns.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSig("createDataCell", "()Ldramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTable(1)]
        protected internal virtual dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell __ne7c143b38c532958916240d0() {
            return this.createDataCell();
        }
        
        // Narrows the base result to MokuQueryView. This holds only while the stored view really
        // is one, which the first constructor guarantees by its parameter type.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTable(1)]
        public override global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView() {
            return (dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)(object)base.getQueryView();
        }
    }
}
