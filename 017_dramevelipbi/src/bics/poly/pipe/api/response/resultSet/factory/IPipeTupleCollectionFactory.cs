/*
 * Second step of result set building: reads an IPolyMemberCollection and returns tuples of type T
 * grouped in a PolyAxisMapList.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory {
    
    using System;
    
    
    [global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;>Ljava/lang/Object;")]
    public interface IPipeTupleCollectionFactory {
        
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;)Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMapList<TT;>;")]
        global::dramevel.ip.bi.bics.poly.api.util.PolyAxisMapList newTupleCollection(global::dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection ipmc);
        
        /// <summary>
        /// Accepts an IPipeTupleTreeEnrichment, such as the one
        /// IPipeResultSetFactory.newTupleEnrichmentForAddingMeasures returns; each enrichment
        /// exposes enrich, which receives an IPipeTupleTree.
        /// </summary>
        void addTupleTreeEnrichment(global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeEnrichment iptte);
    }
}
