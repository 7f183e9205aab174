/*
 * Base class for dimension members whose data comes from an IMokuMemberValue; the key type and
 * stored object are read from it. The member's info object is its dimension. getAttributeMember
 * first scans the attribute members that are already loaded. If none matches, debug mode throws;
 * otherwise a request filtered to this member is sent and the attribute member is taken from the
 * single result. Many implemented interfaces declare getInfoObject, getPolyInfoObject or
 * getAttributeMember with differing return types, so explicit implementations forward to public
 * bridge methods, which then call the real ones. Equality with a literal member is decided by the
 * literal.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension {
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember",
            "dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMem" +
                "ber",
            "dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMem" +
                "berWithValue"}
    )]
    public abstract partial class AbstractMokuDimensionMember : dramevel.ip.bi.bics.poly.provider.obj.member.AbstractMokuMember, IMokuDimensionMember, IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IMokuMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, IMokuFilterableMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberWithValue {
        
        // These are the attribute members a subclass already holds; getAttributeMember scans this
        // list before it sends any request.
        [IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract java.util.List getAttributeMembers();
        
        // This builder is used only on the fallback path of getAttributeMember, when the requested
        // attribute is not among getAttributeMembers.
        protected internal abstract dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequestBuilder newRequest();
        
        // Subclasses supply the hierarchy; nothing shown in this class calls it.
        [IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 167, 125, 113, 2, 232, 69, 108, 107, 159,
                37, 103}
        )]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute inputAttribute) {
            // This is a linear scan in list order, and the first member whose info object equals
            // the input attribute is returned, so later duplicates are never reached.
            java.util.Iterator a = this.getAttributeMembers().iterator();
            dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember b;
            while (a.hasNext()) {
                b = ((dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember)(a.next()));
                // Equals is called on the member's info object, so a member with a null info
                // object throws NullReferenceException here rather than being skipped.
                if (((java.lang.Object)(b.getInfoObject())).Equals(((object)(inputAttribute)))) {
                    return b;
                }
            }
            // Reaching this point means no loaded attribute member matched, and the query view's
            // debug flag decides between failing and fetching.
            dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView c = this.getDimension().getQueryView();
            if (c.isDebugMode()) {
                // In debug mode a missing attribute is treated as a setup error, and the message
                // names the dimension text and lists the attribute members that are present.
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Attribute should have been added to Rs / MemberAccessAttributes of Dimensio" +
                            "n: ").append(this.getDimension().getText()).append(".\n This only has the attributes ").append(((java.lang.Object)(this.getAttributeMembers())).ToString()).ToString()));
            }
            // The cast requires the input to be an IMokuAttribute; any other IProviderAttribute
            // throws InvalidCastException here.
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute d = ((dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute)(inputAttribute));
            // The request asks for this one attribute, filtered to just this member. After submit,
            // getSingleMember takes the one resulting member, and its attribute member for d is
            // returned.
            return this.newRequest().setAttribute(d).setFilter(new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember[] {
                        this}).submit().getSingleMember().getAttributeMember(d);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(57)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject getInfoObject() {
            // The info object is the member's own dimension, so getInfoObject and the bridges that
            // reach it report the same dimension.
            return this.getDimension();
        }
        
        // The member value is passed to the base class, and getKeyType and getStoredObject read it
        // back through getMemberValue.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 162, 103}
        )]
        public AbstractMokuDimensionMember(dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue) : 
                base(memberValue) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(42)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType() {
            // The key type is whatever the member value reports, so members of one dimension can
            // differ in key type.
            return this.getMemberValue().getKeyType();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(47)]
        public virtual object getStoredObject() {
            // The stored object is the member value's filter value, which is the value used when
            // filtering on this member.
            return this.getMemberValue().getFilterValue();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(52)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
            // This class always reports MEMBER; because the method is virtual, subclasses can
            // report another type.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(62)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation() {
            // The cast requires the dimension to implement IMokuPresentable; otherwise it throws
            // InvalidCastException.
            return ((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable)(this.getDimension())).getDefaultSelectionPresentation();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(67)]
        public override int hashCode() {
            // The hash is the base class's hash; no state added here takes part in it.
            return base.hashCode();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                26, 107, 138}
        )]
        public override bool equals(object obj) {
            // When comparing with a literal, the result is whatever literal.Equals(this) returns,
            // so member.equals(literal) and literal.Equals(member) always agree.
            if ((obj is IMokuDimensionMemberLiteral)) {
                return ((java.lang.Object)(obj)).Equals(((object)(this)));
            }
            // Any other object, including null, is compared by the base class.
            return base.equals(obj);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSigAttribute("getAttributeMember", "(Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute" +
            ";)Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMe" +
            "mber;")]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember __nfe4edaa5ec7c963f44d48251(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa) {
            // This bridge exposes getAttributeMember with the IProviderAttributeMember return
            // type; the explicit IProviderAttributeContainerMember implementation below calls it.
            return getAttributeMember(ipa);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSigAttribute("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;")]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable getMokuDrillableInfoObject() {
            // This returns getPolyInfoObject typed as IMokuDrillable, for IMokuFilterableMember.
            return getPolyInfoObject();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        [IKVM.Attributes.NameSigAttribute("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension getPolyDimensionInfoObject() {
            // This returns getPolyInfoObject typed as IPolyDimension, for IPolyDimensionMember.
            return getPolyInfoObject();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        [IKVM.Attributes.NameSigAttribute("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;")]
        public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable getPolyDrillableInfoObject() {
            // This returns getPolyInfoObject typed as IPolyDrillable, for IPolyDrillableMember.
            return getPolyInfoObject();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        [IKVM.Attributes.NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667() {
            // This overrides the base bridge so that IProviderInfoObject callers get
            // getInfoObject, which is the dimension.
            return getInfoObject();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() {
            // IProviderInfoObjectMemberBase.getInfoObject resolves through the bridge above and
            // ends at the dimension.
            return this.__n39dcf82789b5465d2b75d667();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() {
            // IPolyMember is routed to the member declared on AbstractMokuMember rather than to
            // one of the typed bridges in this class.
            return ((dramevel.ip.bi.bics.poly.provider.obj.member.AbstractMokuMember)(this)).__nbd289438a8db7efa1be1cec8();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject() {
            // IPolyDrillableMember resolves through getPolyDrillableInfoObject to
            // getPolyInfoObject.
            return this.getPolyDrillableInfoObject();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember.getPolyInfoObject() {
            // IPolyDimensionMember resolves through getPolyDimensionInfoObject to
            // getPolyInfoObject.
            return this.getPolyDimensionInfoObject();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject() {
            // IMokuFilterableMember resolves through getMokuDrillableInfoObject to
            // getPolyInfoObject.
            return this.getMokuDrillableInfoObject();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember.getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute a) {
            // IProviderAttributeContainerMember resolves through the bridge to getAttributeMember,
            // so it gets the same scan-then-request lookup.
            return this.__nfe4edaa5ec7c963f44d48251(a);
        }
    }
}
