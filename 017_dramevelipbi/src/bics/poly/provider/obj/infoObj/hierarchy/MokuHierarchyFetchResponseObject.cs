/*
 * Holds a hierarchy fetch response made of two member collections, one read as id members and one
 * as text members. Both are set once in the constructor. On every call, each getter reads the
 * member list on the rows axis at position 0 from its collection.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy {
    
    public class MokuHierarchyFetchResponseObject : java.lang.Object {
        
        /// <summary>
        /// Collection read as the id members; it is never replaced after construction.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi" +
                "/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | 
                IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection idMemberCollection;
        
        /// <summary>
        /// Collection of the same kind, read as the text members.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi" +
                "/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | 
                IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection textMemberCollection;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi" +
                "/bics/poly/provider/obj/member/IMokuDrillableMember;>;Lcom/sap/ip/bi/bics/poly/" +
                "api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi/bics/poly/provider/ob" +
                "j/member/IMokuDrillableMember;>;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 155, 104, 103, 103})]
        public MokuHierarchyFetchResponseObject(dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection idMemberCollection, dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection textMemberCollection) {
            // Both collections are stored as passed.
            this.idMemberCollection = idMemberCollection;
            this.textMemberCollection = textMemberCollection;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(19)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember" +
                ";>;")]
        public virtual java.util.List getIdMembers() {
            // Asks for the list on the rows axis at index 0; members at other axes or positions
            // are not returned by this getter.
            return this.idMemberCollection.getMemberList(dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS, 0);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(23)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember" +
                ";>;")]
        public virtual java.util.List getTextMembers() {
            // Same lookup as getIdMembers, on the text collection.
            return this.textMemberCollection.getMemberList(dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS, 0);
        }
    }
}
