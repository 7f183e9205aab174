/*
 * Presents a delta drill member as an including equality filter on its member id, so it can be
 * handled like any other compare filter. Operator, exclusion flag and selection type are
 * constants; only the value comes from the wrapped member, and it is read on each call.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    internal sealed class DeltaDrillMemberFilter : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare.IPolyFilterCompare, global::dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction
    {
        internal InaLayout layout;
        
        private global::dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember member;
        
        internal DeltaDrillMemberFilter(InaLayout layout, global::dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember member)
        {
            this.layout = layout;
            this.member = member;
        }
        
        public global::dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator getOperator()
        {
            return global::dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.EQUAL;
        }
        
        public bool isExcluding()
        {
            return false;
        }
        
        public object getValue()
        {
            return member.getMemberId();
        }
        
        public global::dramevel.ip.bi.bics.poly.api.types.PolySelectionType getSelectionType()
        {
            return global::dramevel.ip.bi.bics.poly.api.types.PolySelectionType.VALUE;
        }
        
        /// <summary>
        /// The explicit interface form returns the same EQUAL operator through the general operator
        /// type.
        /// </summary>
        global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator global::dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction.getOperator()
        {
            return getOperator();
        }
    }
}
