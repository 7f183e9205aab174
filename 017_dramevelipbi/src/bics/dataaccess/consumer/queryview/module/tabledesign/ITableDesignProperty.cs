/*
 * A valued table-design property that reports whether it was modified and gives the values and
 * operations applied to it, plus a single operation. Every list is an untyped java.util.List, so
 * elements arrive as object.
 */
using System.Collections.Generic;

using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
#pragma warning disable 1987
    public interface ITableDesignProperty /*<T, S extends ITableDesignOperation & ITdValue<T>>*/ : ITdValue {

        bool isModified();

        java.util.List /*<? extends T>*/ getAppliedValues();

        ITableDesignOperation /*S*/ getOperation();

        java.util.List /*<S>*/ getAppliedOperations();
    }
#pragma warning restore 1987
}
