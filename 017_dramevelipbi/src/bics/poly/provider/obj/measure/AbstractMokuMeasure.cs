/*
 * Represents one measure of a query view as a member value. It holds the measure's identity and
 * typing data, resolves its presentation values and its structure through the owning query view,
 * and leaves the data cell and the query id to subclasses. The constructor stores the query view
 * first, then asks the subclass for its data cell, then stores the remaining fields, so
 * createDataCell runs while key, text and the other fields are still unset. The name, structure
 * and default selection presentation are looked up on the query view at each call rather than
 * stored. Equality and hashing depend only on the resolved name, so measures from different views
 * or classes are equal when their names match.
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
    using dramevel.ip.bi.bics.poly.api.types;
    using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
    using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
    using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
    using dramevel.ip.bi.bics.poly.provider.obj.member;
    using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
    using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
    using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
    using dramevel.ip.bi.bics.poly.provider.obj.member.value;
    using dramevel.ip.bi.bics.poly.provider.qv;
    using dramevel.ip.bi.bics.poly.provider.type;
    using java.lang;
    /// <summary>
    /// The long interface list lets one instance act as provider structure and characteristic
    /// member, filterable and drillable member, and measure. The explicit implementations at the
    /// end give each of these its own getPolyInfoObject return type, all backed by the query view's
    /// measure structure.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure", "dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasurePreExisting" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;T2::Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/IMokuDataCell;>Lcom/sap/ip/bi/bics/poly/provider/obj/member/value/AbstractMokuMemberValueDummy;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasurePreExisting;")]
    public abstract class AbstractMokuMeasure : dramevel.ip.bi.bics.poly.provider.obj.member.value.AbstractMokuMemberValueDummy, IMokuMeasure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMemberRs, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, IMokuMeasurePreExisting, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasurePreExisting, dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable, IMokuAggregatable {
        // Raw measure key, never returned as is: getName maps it through the query view
        // properties. The constructor does not check it, so it may be null.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string key;
        // Returned only for the DISPLAY_KEY presentation; the constructor does not check it, so it
        // may be null.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string displayKey;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string text;
        // Required id, returned by getId and by getStoredObject.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string internalId;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private MokuValueType valueType;
        // Required aggregation type, exposed unchanged by getMeasureAggregationType.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private MokuAggregationType measureAggregationType;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMokuUnitDefinition unit;
        // Owning query view. It is set before createDataCell runs, so a subclass can reach it from
        // there.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("TT;")]
        private IMokuQueryView queryView;
        // Made once per instance by the subclass during construction. The copy constructor makes a
        // new one through createDataCell rather than sharing the source's.
        [Signature("TT2;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMokuDataCell dataCell;
        // Called from the base constructor, before the subclass constructor body and before key,
        // text, id, types and unit are set. An override may use getQueryView, but the getters for
        // the other fields still return null at that point.
        [Signature("()TT2;")]
        protected internal abstract IMokuDataCell createDataCell();
        [HideFromReflection]
        public abstract IPolyQueryId getQueryId();
        [LineNumberTable(new byte[] { 159, 185, 104, 127, 10, 139, 103, 108, 103, 103, 104, 104, 104, 104, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/type/MokuValueType;Lcom/sap/ip/bi/bics/poly/provider/type/MokuAggregationType;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/unit/IMokuUnitDefinition;)V")]
        public AbstractMokuMeasure(IMokuQueryView queryView, string key, string displayKey, string text, string internalId, MokuValueType valueType, MokuAggregationType measureAggregationType, IMokuUnitDefinition unit) {
            // Key and displayKey are not checked. Any other null argument throws
            // NullPointerException before anything is stored, so createDataCell never runs in that
            // case.
            if (queryView == null || internalId == null || text == null || valueType == null || measureAggregationType == null || unit == null) {
                throw new NullPointerException();
            }
            // Order matters: queryView must be assigned before createDataCell, which may read it.
            this.queryView = queryView;
            dataCell = this.createDataCell();
            this.key = key;
            this.displayKey = displayKey;
            this.text = text;
            this.internalId = internalId;
            this.valueType = valueType;
            this.measureAggregationType = measureAggregationType;
            this.unit = unit;
        }
        protected internal virtual MokuValueType getValueType() => valueType;
        [Signature("()TT;")]
        public virtual IMokuQueryView getQueryView() => queryView;
        public virtual string getId() => internalId;
        public virtual string getText() => text;
        // Picks a string by presentation. DISPLAY_KEY gives the stored display key, any other key
        // presentation gives the name mapped through the query view properties, and everything
        // else gives the text. presentationType is never consulted, and a null presentation fails
        // at the isKeyPresentation call.
        [LineNumberTable(new byte[] { 121, 107, 137, 107, 137 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getValue(Presentation presentation, PresentationType presentationType) {
            if (presentation == Presentation.DISPLAY_KEY) {
                return getDisplayKey();
            }
            if (presentation.isKeyPresentation()) {
                return getName();
            }
            return getText();
        }
        public virtual string getDisplayKey() => displayKey;
        // Returns the mapped name, not the stored key. The query view properties translate key
        // into a measure name on every call, so name-based equality follows whatever mapping the
        // properties hold.
        [LineNumberTable((ushort)121)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getName() => queryView.getProperties().getMeasureName(key);
        // Goes through the virtual getQueryView, so a subclass that overrides getQueryView changes
        // where the structure comes from.
        [LineNumberTable((ushort)101)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuMeasureStructure getPolyInfoObject() => getQueryView().getMeasureStructure();

        // Bridge for getPolyInfoObject under the wider info object types of the member interfaces.
        public virtual IMokuMeasureStructure __nbd289438a8db7efa1be1cec8() => getPolyInfoObject();
        [LineNumberTable((ushort)96)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuMeasureStructure getInfoObject() => getQueryView().getMeasureStructure();
        // Copies key, display key, text, id, types and unit from member into a measure bound to
        // the given query view. The data cell is not copied: the chained constructor makes a fresh
        // one. member must be non-null, and the copied values pass the same null checks again.
        [LineNumberTable(new byte[] { 159, 182, 127, 18 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/AbstractMokuMeasure<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/IMokuDataCell;>;)V")]
        public AbstractMokuMeasure(IMokuQueryView queryView, AbstractMokuMeasure member) : this(queryView, member.key, member.displayKey, member.text, member.internalId, member.valueType, member.measureAggregationType, member.unit) { }
        // Measures carry no hierarchy, so callers always get null here.
        public virtual IMokuHierarchy getHierarchy() => null;
        // Reads the queryView field directly, unlike getInfoObject, so an overridden getQueryView
        // has no effect here.
        [LineNumberTable((ushort)65)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuPresentation getDefaultSelectionPresentation() => queryView.getMeasureStructure().getDefaultSelectionPresentation();
        public virtual MokuAggregationType getMeasureAggregationType() => measureAggregationType;
        // Goes through the virtual getValueType, so a subclass can change the reported type
        // without touching the stored field.
        [LineNumberTable((ushort)77)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual PolyValueType getPolyValueType() => getValueType().getPolyValueType();
        public virtual IPolyMeasure getPolyMeasure() => this;
        [Signature("()TT2;")]
        public virtual IMokuDataCell getDataCell() => dataCell;
        [LineNumberTable((ushort)116)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MemberType getType() => MemberType.MEMBER;
        public virtual IMokuUnitDefinition getUnitDefinition() => unit;
        [LineNumberTable((ushort)141)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MemberKeyType getKeyType() => MemberKeyType.REGULAR_KEY;
        // The internal id is what gets stored for this member, not the key or the name.
        [LineNumberTable((ushort)146)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object getStoredObject() => getId();
        public virtual bool hasAlternativeName() => false;
        public virtual string getAlternativeName() => null;
        // Both parts come from text unless getText is overridden. With text "Revenue" the result
        // is "Revenue [Revenue]".
        [LineNumberTable((ushort)161)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() => new java.lang.StringBuilder(java.lang.String.valueOf(getText())).append(" [").append(text).append("]").ToString();
        // Shorthand with a null presentation type, which getValue ignores.
        [LineNumberTable((ushort)166)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getValue(Presentation presentation) => getValue(presentation, null);
        // Hashes only the resolved name, to match equals: 31 * 1 plus the name's hash, or exactly
        // 31 when getName returns null.
        [LineNumberTable(new byte[] { 160, 70, 98, 127, 3 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode() {
            int result = 1;
            result = 31 * result + ((getName() != null) ? ((object)getName()).GetHashCode() : 0);
            return result;
        }
        // Equal to any IMokuMeasure whose getName matches, including null on both sides. Class,
        // text, id, query view and data cell are not compared, so same-named measures of two views
        // are equal.
        [LineNumberTable(new byte[] { 160, 77, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            if (this == obj) {
                return true;
            }
            if (obj == null) {
                return false;
            }
            if (!(obj is IMokuMeasure)) {
                return false;
            }
            IMokuMeasure other = (IMokuMeasure)obj;
            if (getName() == null) {
                if (other.getName() != null) {
                    return false;
                }
            } else if (!getName().Equals(other.getName())) {
                return false;
            }
            return true;
        }
        // The provider-level getInfoObject goes through the bridge below, which ends at the query
        // view's measure structure.
        [HideFromJava]
        IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() => __n39dcf82789b5465d2b75d667();
        // Bridge for getInfoObject under the provider info object type; subclasses that list
        // IProviderInfoObjectMemberBase again route their explicit implementation through it.
        [IKVM.Attributes.NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        public virtual IProviderInfoObject __n39dcf82789b5465d2b75d667() => getInfoObject();
        // The remaining explicit implementations narrow getPolyInfoObject to each interface's
        // declared return type, and all of them return the same measure structure.
        [HideFromJava]
        IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject() => getPolyInfoObject();
        [HideFromJava]
        IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() => getPolyInfoObject();
        [HideFromJava]
        IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject() => getPolyInfoObject();
        [HideFromJava]
        IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure.getPolyInfoObject() => getPolyInfoObject();
    }
}
