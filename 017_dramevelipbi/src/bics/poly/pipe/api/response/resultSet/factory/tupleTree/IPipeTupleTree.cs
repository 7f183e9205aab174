/*
 * Tree of tuple nodes kept per PolyAxis; it is the structure that an IPipeTupleTreeEnrichment
 * receives in enrich.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree {
    public interface IPipeTupleTree {
        
        /// <summary>
        /// The wildcard accepts a list of any IPolyDrillableMember subtype, so a list of MemberT
        /// can be passed as it is.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;)V")]
        void insertMeasureStructure(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, int i, global::java.util.List l);
        
        int getDepth(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis pa);
        
        /// <summary>
        /// Returns the nodes for one axis as an Iterable of IPipeTupleTreeNode; each node reports
        /// its own member and depth.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/lang/Iterable<Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTreeNode;>;")]
        global::java.lang.Iterable get(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis pa);
        
        /// <summary>
        /// Takes a plain array of members rather than a list, together with an axis and an int.
        /// </summary>
        void addElementToEachLevel(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, int i, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember[] ipdmarr);
    }
}
