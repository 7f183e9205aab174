/*
 * Holds a leaf type, creates search expressions and returns an expression list as a raw java.util
 * List.
 */
using dramevel.ip.bi.bics.objectservices.generic;
using System.Collections.Generic;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.search
{
    public interface IOsSearchCriteria
    {
        void setLeafType(OsNodeTypeLeaf ontl);
        OsNodeTypeLeaf getLeafType();
        IOsSearchExpression createExpression();
        List getExpressionList();
    }
}
