/*
 * Wraps the dimension members answered for a member request. newInstance checks the requested
 * maximum, takes the member list from the answer on the default axis at position 0, trims it to
 * the maximum itself when the provider does not, and stores the result. Lookups then run through
 * the shared search of AbstractMokuMemberCollection, over either that stored list or the attribute
 * members of the request's dimension. The base class stores the request, and it is cast back to
 * MokuMemberRequest wherever its dimension or assigned properties are needed.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member {
    [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/AbstractMokuMemberCollection<Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/MokuMemberRequest;>;")]
    public class MokuMemberCollection : AbstractMokuMemberCollection {
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember" +
            ";>;")]
        private global::java.util.List members;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 12, 127, 17, 144, 112, 130 })]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember getSingleMember() {
            // In debug mode of the dimension's query view, more than one member is treated as an
            // error instead of silently picking the first.
            if (((global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest)this.request).getDimension().getQueryView().isDebugMode() && members.size() > 1) {
                throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException("This has a low chance of being the case and might indicate an error. If this is exp" +
                            "ected then please use setDebugMode(false) in your test."));
            }
            // An empty list gives null; otherwise the first member is returned. For example, of
            // three members outside debug mode, position 0 is returned and the rest are ignored.
            if (members.size() == 0) {
                return null;
            }
            return (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember)members
                .@get(0);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensi" +
            "onMemberNode;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(92)]
        public virtual global::java.util.List getRootNodes() {
            // Root nodes come straight from the answer on the default axis at position 0, the same
            // axis and position newInstance reads members from.
            return polyCollection.getRootNodes(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis.getDefaultAxis(), 0);
        }
        
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMem" +
            "ber;>;")]
        public virtual global::java.util.List getMembers() {
            return members;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(53)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember findMember(string value, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType presentation) {
            // Searches only the stored member list, trimmed or not.
            return (global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember)((global::dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection)this).findMember(getMembers(), value, presentation);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/MokuMemberRequest;Lcom/sap/ip/bi/" +
            "bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi/bics/poly/pr" +
            "ovider/obj/member/IMokuDrillableMember;>;Ljava/lang/Boolean;)Lcom/sap/ip/bi/bi" +
            "cs/poly/provider/conn/request/member/MokuMemberCollection;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 169, 103, 114, 176, 141, 113, 173 })]
        public static global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection newInstance(global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest request, global::dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection polyCollection, global::java.lang.Boolean providerSupportsMaxMembers) {
            // Null when the request sets no limit.
            global::java.lang.Integer maxMembers = request.getMaxMembers();
            // Null means unlimited, and 0 or any negative value is refused, so the code below sees
            // only null or a count of at least 1.
            if (maxMembers != null && maxMembers.intValue() < 1) {
                throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException("1 is the lowest requestable max members. Use null for unlimited"));
            }
            global::java.util.List memberList = polyCollection.getMemberList(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis.getDefaultAxis(), 0);
            // When the provider already honours the limit, its list is kept. Otherwise the limit
            // is applied here; for example, 250 members with a maximum of 100 keep the first 100.
            if (!providerSupportsMaxMembers.booleanValue() && maxMembers != null) {
                memberList = trimMembers(memberList, maxMembers.intValue());
            }
            // The constructor is private and is called only here, so every instance has passed the
            // limit check above.
            return new global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection(request, polyCollection, memberList);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 30, 102, 154 })]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember findMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute attribute, string value, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType presentation) {
            // Without an attribute, the search covers the dimension members, which
            // getMembers(dimension) maps to the stored list. With an attribute, it covers that
            // attribute's members for the request's dimension.
            if (attribute == null) {
                return (global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember)((global::dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection)this).findMember(getMembers(getDimension()), value, presentation);
            }
            return (global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember)((global::dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection)this).findMember(getAttributeMembers(getDimension(), attribute), value, presentation);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>(Ljava/util/List<TT;>;I)Ljava/util/List<TT;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 184, 115, 139 })]
        public static global::java.util.List trimMembers(global::java.util.List members, int maxMembers) {
            // Trims only when the limit is positive and smaller than the size. For example, 5
            // members with limit 3 keep positions 0 to 2, while limit 0 or 7 returns the list
            // unchanged. The trimmed result is a subList view backed by the given list, not a
            // copy.
            if (maxMembers > 0 && members.size() > maxMembers) {
                return members.subList(0, maxMembers);
            }
            return members;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/MokuMemberRequest;Lcom/sap/ip/bi/" +
            "bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi/bics/poly/pr" +
            "ovider/obj/member/IMokuDrillableMember;>;Ljava/util/List<Lcom/sap/ip/bi/bics/pol" +
            "y/provider/obj/member/dimension/IMokuDimensionMember;>;)V")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 164, 106, 103 })]
        private MokuMemberCollection(global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest request, global::dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection polyCollection, global::java.util.List memberList)
            : base(request, polyCollection) {
            // Stored as newInstance passed it, with no further copy.
            this.members = memberList;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(72)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension() {
            // Always the request's own dimension; the cast is needed because the base class holds
            // the request under a general type.
            return ((global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest)this.request).getDimension();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;)Ljava/util/List" +
            "<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(58)]
        protected internal override global::java.util.List getMembers(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension) {
            // The dimension argument is ignored: whatever dimension is passed, the stored member
            // list comes back.
            return getMembers();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(76)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;)Ljava/util/" +
            "List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>" +
            ";")]
        public virtual global::java.util.List getAttributeMembers(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute attribute) {
            // Fixes the dimension to the request's own, so callers supply only the attribute.
            return base.getAttributeMembers(getDimension(), attribute);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;)Ljava/util/List" +
            "<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(88)]
        protected internal override global::java.util.List getAttributes(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension) {
            // Attributes come from the properties the request assigns to the given dimension.
            return ((global::dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest)this.request).getAssignedProperties(dimension).getAttributes();
        }
    }
}
