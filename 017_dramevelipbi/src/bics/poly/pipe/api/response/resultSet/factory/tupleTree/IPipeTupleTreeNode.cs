/*
 * One node of an IPipeTupleTree, as returned by its per-axis get: a member and its depth.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree {
    public interface IPipeTupleTreeNode {
        
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMember();
        
        int getDepth();
    }
}
