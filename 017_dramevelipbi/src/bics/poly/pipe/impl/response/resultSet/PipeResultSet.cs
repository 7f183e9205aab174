/*
 * Result set that stores the member collection, the per-axis tuple lists, the data cells and the
 * ids of queries with duplicate measures, all given at construction. Nothing is computed or
 * copied. The getters hand out the same map and list references that were passed in, so a change a
 * caller makes through one of them is seen by every other reader. getTuples looks up one axis in
 * the PolyAxisMap. getResultSetState returns a constant.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet {
    using java;
    
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
                "dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet"})]
    [IKVM.Attributes.SignatureAttribute("<TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip" +
        "/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bi" +
        "cs/poly/api/response/resultSet/IPolyResultSet<TTupleT;TDataCellT;>;")]
    public class PipeResultSet : java.lang.Object, dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet {
        
        // Members of the result, declared to hold drillable members.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/b" +
            "i/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;")]
        private dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection memberCollection;
        
        // Holds one tuple list per PolyAxis; getTuples reads it by axis.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<TTupleT;>;>;")]
        private dramevel.ip.bi.bics.poly.api.util.PolyAxisMap tuples;
        
        // Data cells exactly as the constructor received them.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<TDataCellT;>;")]
        private java.util.List dataCells;
        
        // Ids of source queries, exactly as the constructor received them.
        [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(18)))]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;")]
        private java.util.List sourcesWithDuplicateMeasures;
        
        // Arguments are stored without null checks or copies. A null passed in is stored and later
        // returned by the matching getter.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip" +
            "/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;Lcom/sap/ip/bi" +
            "/bics/poly/api/util/PolyAxisMap<Ljava/util/List<TTupleT;>;>;Ljava/util/List<TDa" +
            "taCellT;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 167, 104, 103, 103, 103, 104})]
        public PipeResultSet(dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection memberCollection, dramevel.ip.bi.bics.poly.api.util.PolyAxisMap tuples, java.util.List dataCells, java.util.List sourcesWithDuplicateMeasures) {
            this.memberCollection = memberCollection;
            this.tuples = tuples;
            this.dataCells = dataCells;
            this.sourcesWithDuplicateMeasures = sourcesWithDuplicateMeasures;
        }
        
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/b" +
            "i/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;")]
        public virtual dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection getMemberCollection() {
            return memberCollection;
        }
        
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<TDataCellT;>;")]
        public virtual java.util.List getDataCells() {
            return dataCells;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<TTupleT;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(44)]
        public virtual java.util.List getTuples(dramevel.ip.bi.bics.poly.api.util.PolyAxis axis) {
            // The map's value is cast to List, which matches the declared value type of the map, a
            // list of tuples.
            return ((java.util.List)(tuples.@get(axis)));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(49)]
        public virtual dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState getResultSetState() {
            // Always DATA_AVAILABLE, even when dataCells is empty.
            return dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState.DATA_AVAILABLE;
        }
        
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;")]
        public virtual java.util.List getSourcesWithDuplicateMeasures() {
            return sourcesWithDuplicateMeasures;
        }
    }
}
