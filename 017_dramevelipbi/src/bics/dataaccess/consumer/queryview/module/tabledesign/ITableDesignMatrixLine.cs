/*
 * Describes one line of a table-design matrix: whether it is virtual, the add-line operation that
 * created it, the operations applied to it and its extent property. The list and property values
 * are untyped.
 */
using System.Collections.Generic;

using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignMatrixLine {

        bool isVirtual();

        ITableDesignOperationAddLine getCreatorOperation();

        java.util.List /*<ITableDesignOperation>*/ getAppliedOperations();

        ITableDesignProperty /*<Integer, ? extends ITableDesignOperationLine<Integer>>*/ getLineExtentProperties();
    }
}
