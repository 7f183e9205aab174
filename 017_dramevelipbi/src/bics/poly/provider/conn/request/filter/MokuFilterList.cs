/*
 * Wraps a list of filters so that two wrappers compare equal and hash alike when their lists do,
 * and a null list is allowed. The list reference passed to the constructor is kept and handed out
 * by getFilters, so changes made through either reference are visible through the other.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyFilterList" })]
    public class MokuFilterList : java.lang.Object
    , IPolyFilterList
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilterWithPresentation;>;")]
        private List filters;

        [LineNumberTable(new byte[] { 159, 154, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilterWithPresentation;>;)V")]
        public MokuFilterList(List filters)
        {
            this.filters = filters;
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilterWithPresentation;>;")]
        public virtual List getFilters()
        {
            return filters;
        }

        [LineNumberTable(new byte[] { 159, 166, 98, 127, 3 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // With a null list the result is 31 * 1 + 0 = 31; otherwise it is 31 plus the list's
            // hash code, matching equals, which also compares only the list.
            var hash = 1;
            hash = 31 * hash + ((filters == null) ? 0 : filters.GetHashCode());
            return hash;
        }

        [LineNumberTable(new byte[]
        {
            159, 173, 103, 130, 102, 130, 107, 130,
            103, 107, 107, 130, 118, 130
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // The is check admits subclasses, so a subclass instance with an equal list also
            // compares equal.
            if (!(obj is MokuFilterList))
            {
                return false;
            }
            var mokuFilterList = (MokuFilterList)obj;
            // Two null lists are equal, and a null list never equals a non-null one; otherwise the
            // lists' own Equals decides.
            if (filters == null)
            {
                if (mokuFilterList.filters != null)
                {
                    return false;
                }
            }
            else if (!filters.Equals(mokuFilterList.filters))
            {
                return false;
            }
            return true;
        }
    }
}
