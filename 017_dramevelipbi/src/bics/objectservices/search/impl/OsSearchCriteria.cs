/*
 * Holds search criteria made of a mutable list of expressions and a leaf node type.
 * createExpression only builds a new OsSearchExpression without adding it anywhere, so callers add
 * it to the list from getExpressionList. That list is the live backing list, not a copy.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;

using IKVM.Attributes;

using java;
using java.util;
using java.lang;
using java.io;

using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.bics.objectservices.search.impl;

namespace dramevel.ip.bi.bics.objectservices.search.impl
{
    public class OsSearchCriteria : java.lang.Object, IOsSearchCriteria
    {
        [LineNumberTable(new byte[]
        {
            159, 157, 232, 73, 235, 55
        })]
        public OsSearchCriteria()
        {
            // Starts with an empty list, so getExpressionList does not return null.
            this.m_expressionList = new java.util.ArrayList();
        }

        [LineNumberTable(28)]
        public virtual IOsSearchExpression createExpression()
        {
            return new OsSearchExpression();
        }

        public virtual List getExpressionList()
        {
            return this.m_expressionList;
        }

        public virtual void setLeafType(OsNodeTypeLeaf leafType)
        {
            this.m_leafType = leafType;
        }

        public virtual OsNodeTypeLeaf getLeafType()
        {
            return this.m_leafType;
        }


        private List m_expressionList;

        /// <summary>
        /// Stays null until setLeafType is called.
        /// </summary>
        private OsNodeTypeLeaf m_leafType;
    }
}
