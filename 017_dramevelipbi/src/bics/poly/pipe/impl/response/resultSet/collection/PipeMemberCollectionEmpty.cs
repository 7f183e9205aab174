/*
 * Represents a result set member collection that has no members and carries only the result set
 * state it was created for: member lookup returns null, root node and member lists are empty, and
 * isEmpty is true.
 */
using System;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection {
    public class PipeMemberCollectionEmpty : java.lang.Object, dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection {
        private dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState state;

        /// <summary>
        /// Private, so instances come only from emptyMemberCollection, which creates a new one on
        /// each call instead of sharing one.
        /// </summary>
        private PipeMemberCollectionEmpty(dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState state) {
            this.state = state;
        }

        public static dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection.PipeMemberCollectionEmpty emptyMemberCollection(dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState state) {
            return new dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection.PipeMemberCollectionEmpty(state);
        }

        public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMember(dramevel.ip.bi.bics.poly.api.util.PolyAxis axis, int charIndex, int memberIndex) {
            return null;
        }

        /// <summary>
        /// The lists come from Collections.emptyList, which is immutable, so adding to them throws
        /// UnsupportedOperationException; axis and index arguments are ignored.
        /// </summary>
        public virtual java.util.List getRootNodes(dramevel.ip.bi.bics.poly.api.util.PolyAxis axis, int charIndex) {
            return java.util.Collections.emptyList();
        }

        public virtual java.util.List getMemberList(dramevel.ip.bi.bics.poly.api.util.PolyAxis axis, int charIndex) {
            return java.util.Collections.emptyList();
        }

        public override string ToString() {
            return "EMPTY";
        }

        public virtual bool isEmpty() {
            return true;
        }

        public virtual dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState getState() {
            return state;
        }
    }
}
