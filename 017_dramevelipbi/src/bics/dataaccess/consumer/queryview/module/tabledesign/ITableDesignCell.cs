/*
 * Declares what a table-design cell exposes: the operations applied to it and its style, text and
 * formula properties. The style and text getters have the same signatures as in the provider
 * interfaces, so a class implementing both can satisfy each pair with one method.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignCell {

        java.util.List /*<ITableDesignOperation>*/ getAppliedOperations();
        
        ITableDesignProperty /*<ITdCellStyle, ? extends ITableDesignOperationPoint<ITdCellStyle>>*/ getStyleProperties();

        ITableDesignProperty /*<String, ? extends ITableDesignOperationPoint<String>>*/ getTextProperties();

        ITableDesignPropertyFormula getFormulaProperties();
    }
}
