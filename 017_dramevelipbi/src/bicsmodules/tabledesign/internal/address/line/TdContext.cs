/*
 * Wraps a list of table-design context elements, exposes it unchanged, and renders it as text by
 * joining each element's own string form inside one pair of square brackets.
 */
using System;
using System.Collections.Generic;

using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line {

    public class TdContext : global::java.lang.Object, ITableDesignContext {

        /// <summary>
        /// Holds the very list passed to the constructor, so later changes to that list show up in
        /// getContextElements and ToString.
        /// </summary>
        internal global::java.util.List contextElements;

        public TdContext(global::java.util.List contextElements) {
            this.contextElements = contextElements;
        }

        public virtual global::java.util.List getContextElements() {
            return contextElements;
        }

        public override string ToString() {
            // Elements are appended with no separator, so elements printing as A and B give
            // "[AB]"; an empty list prints "[]".
            global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
            sb.append("[");
            global::java.util.Iterator it = contextElements.iterator();
            while (it.hasNext())     {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement element = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement)it.next();
                sb.append(element.ToString());
            }
            sb.append("]");
            return sb.ToString();
        }
    }
}
