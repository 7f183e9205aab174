/*
 * Declares a contract that is told which PolyAxis and int index it is on, receives untyped lists
 * of members and root nodes, and builds an IPolyMemberCollection from a PolyResultSetState.
 */
using java.util;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.response.resultSet;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.memberFiller
{
    public interface IPipeMemberFiller
    {
        void enterAxis(PolyAxis axis, int index);
        void addMembers(List members);
        IPolyMemberCollection createMemberCollection(PolyResultSetState state);
        void addRootNodes(List rootNodes);
    }
}
