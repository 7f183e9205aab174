/*
 * Represents a fixed equality filter on one string value: the operator is always EQUAL, the
 * selection type is always VALUE, and the filter never excludes. The layout and value are set once
 * at construction.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare;
using String = System.String;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    internal sealed class EqualValueFilter : java.lang.Object, IPolyFilterCompare, IPolyFilterFunction
    {
        internal InaLayout layout;

        private String value;

        internal EqualValueFilter(InaLayout layout, String value)
        {
            this.layout = layout;
            this.value = value;
        }

        public PolyFilterCompareOperator getOperator()
        {
            return PolyFilterCompareOperator.EQUAL;
        }

        public bool isExcluding()
        {
            return false;
        }

        public object getValue()
        {
            return value;
        }

        public PolySelectionType getSelectionType()
        {
            return PolySelectionType.VALUE;
        }

        /// <summary>
        /// Both interfaces declare getOperator, so this explicit implementation lets calls through
        /// IPolyFilterFunction return the same EQUAL operator.
        /// </summary>
        IPolyFilterOperator IPolyFilterFunction.getOperator()
        {
            return getOperator();
        }
    }
}
