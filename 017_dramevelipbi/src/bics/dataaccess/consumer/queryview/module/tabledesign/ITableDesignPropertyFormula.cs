/*
 * Specializes a table-design property for formulas, typing its current value as
 * ITableDesignFormula and redeclaring the list of applied values.
 */
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignPropertyFormula : ITableDesignProperty /*<ITableDesignFormulaDescription, ITableDesignOperationPoint<ITableDesignFormulaDescription>>*/ {

        /// <summary>
        /// This return type differs from the object returned by ITdValue.getValue, so an
        /// implementer needs an explicit implementation for one of the two.
        /// </summary>
        new ITableDesignFormula getValue();

        new java.util.List /*<ITableDesignFormula>*/ getAppliedValues();
    }
}
