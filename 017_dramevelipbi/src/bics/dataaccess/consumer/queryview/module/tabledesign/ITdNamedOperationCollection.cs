/*
 * A java.util.Collection of table-design operations with extra ways to reach them. Operations can
 * be looked up by name, filtered by characteristic or by line address type together with a
 * position, split into sub-lists by group type, or iterated in reverse.
 */
using System;
using System.Collections.Generic;


using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
#pragma warning disable 1987
    public interface ITdNamedOperationCollection /*<T extends ITableDesignOperation>*/ : java.util.Collection /*<T>*/ {

       bool isOperationNameAssigned(String s);

       ITableDesignOperation getOperationByName(String s);

       java.util.List /*<? extends ITableDesignOperation>*/ getAssociatedOperations(IQvCharacteristic iqc, TdPosition tp);

       java.util.List /*<? extends ITableDesignOperation>*/ getAssociatedOperations(TdLineAddressType tlat, TdPosition tp);

       /// <summary>
       /// The returned ITableDesignOperationSubList lets the operations of one group be reordered
       /// with move.
       /// </summary>
       ITableDesignOperationSubList getSubList(TdOperationGroupType togt);

       java.util.Iterator /*<T>*/ reverseIterator();

    }
#pragma warning restore 1987
}
