/*
 * Presents, for one attribute position, the attribute member of each dimension member as a list
 * computed on every access. Index i maps to dimension member i, and get picks that member's
 * attribute member at attributeIndex. A dimension member with too few attribute members yields a
 * placeholder built from the collection and the dimension with a null key value. Only get and size
 * are supplied, so modifying calls fall to AbstractList, which rejects them.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.member {
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
    [global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection", "getAttributeMembers", "(Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension;Ljava.util.List;I)Ljava.util.List;")]
    [global::IKVM.Attributes.SourceFileAttribute("AbstractMokuMemberCollection.java")]
    internal sealed class AttributeMemberList : global::java.util.AbstractList {
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal global::dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection collection;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::java.util.List dimensionMembers;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private int attributeIndex;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(41)]
        internal AttributeMemberList(global::dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection collection, global::java.util.List dimensionMembers, int attributeIndex, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension) {
            this.collection = collection;
            this.dimensionMembers = dimensionMembers;
            this.attributeIndex = attributeIndex;
            this.dimension = dimension;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 187, 114, 103, 113, 159, 5 })]
        public override object @get(int index) {
            // The index goes straight to dimensionMembers, so that list's own bounds check
            // applies.
            global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember member = (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember)dimensionMembers.@get(index);
            global::java.util.List attributeMembers = member.getAttributeMembers();
            // Positions with no entry get a placeholder. For example, with attributeIndex 2, a
            // member with 2 attribute members (positions 0 and 1) gives 2 <= 2, so a placeholder
            // is returned. A new placeholder object is built on every such call.
            if (attributeMembers.size() <= attributeIndex) {
                return new global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.MokuAttributeMember(global::dramevel.ip.bi.bics.poly.provider.conn.request.member.AbstractMokuMemberCollection.bfg(collection, dimension, attributeIndex), new global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special.MokuMemberValueNullKey());
            }
            return (global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember)attributeMembers.@get(attributeIndex);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(55)]
        public override int size() {
            // One entry per dimension member, placeholders included, so the size always matches
            // dimensionMembers.
            return dimensionMembers.size();
        }
    }
}
