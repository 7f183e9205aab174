/*
 * Marks a measure as the classic pre-existing kind by adding IPolyMeasureClassic to the base
 * measure, with no state or behaviour of its own. Both constructors forward to the base
 * constructors, so the null checks, data cell creation through createDataCell and name-based
 * equality are inherited unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.provider.obj.measure {
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.provider.selector;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview;
    using dramevel.ip.bi.bics.poly.api;
    using dramevel.ip.bi.bics.poly.api.id;
    using dramevel.ip.bi.bics.poly.api.query;
    using dramevel.ip.bi.bics.poly.api.query.infoObject;
    using dramevel.ip.bi.bics.poly.api.query.member;
    using dramevel.ip.bi.bics.poly.api.query.member.drillable;
    using dramevel.ip.bi.bics.poly.api.query.member.measure;
    using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
    using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
    using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
    using dramevel.ip.bi.bics.poly.provider.qv;
    using dramevel.ip.bi.bics.poly.provider.type;
    /// <summary>
    /// The interface list is repeated here with IPolyMeasureClassic added, so getPolyInfoObject is
    /// mapped again below for the relisted interfaces.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasureClassic" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;T2::Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/IMokuDataCell;>Lcom/sap/ip/bi/bics/poly/provider/obj/measure/AbstractMokuMeasure<TT;TT2;>;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyMeasureClassic;")]
    public abstract class AbstractMokuMeasureClassic : AbstractMokuMeasure, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasureClassic, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasurePreExisting, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable {
        // Accepts only a classic source. It copies through the base copy constructor, which makes
        // a new data cell for the given view.
        [LineNumberTable(new byte[] { 159, 155, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/AbstractMokuMeasureClassic<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/IMokuDataCell;>;)V")]
        public AbstractMokuMeasureClassic(IMokuQueryView queryView, AbstractMokuMeasureClassic member) : base(queryView, member) { }
        // Arguments reach the base constructor by position. The second parameter fills the base
        // key and the third fills the base displayKey, so getName maps the value passed here as
        // displayKey, and callers must order the two accordingly.
        [LineNumberTable(new byte[] { 159, 159, 115 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueType;Lcom/sap/ip/bi/bics/poly/provider/type/MokuAggregationType;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/unit/IMokuUnitDefinition;)V")]
        public AbstractMokuMeasureClassic(IMokuQueryView queryView, string displayKey, string key, string text, string internalId, MokuValueType valueType, MokuAggregationType measureAggregationType, IMokuUnitDefinition unit) : base(queryView, displayKey, key, text, internalId, valueType, measureAggregationType, unit) { }
        // Each explicit implementation returns the inherited getPolyInfoObject result, the query
        // view's measure structure, under that interface's declared type.
        [HideFromJava]
        IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure.getPolyInfoObject() => getPolyInfoObject();
        [HideFromJava]
        IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject() => getPolyInfoObject();
        [HideFromJava]
        IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() => getPolyInfoObject();
    }
}
