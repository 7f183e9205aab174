/*
 * A single change applied to a whole IPipeTupleTree through one enrich call.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree {
    public interface IPipeTupleTreeEnrichment {
        
        void enrich(global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTree iptt);
    }
}
