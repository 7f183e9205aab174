/*
 * A semantic point typed as a data cell that can be turned into a formula variable for use in
 * table-design formulas.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign{
    public interface ITableDesignSemanticDataCell : ITableDesignSemanticPoint{

        ITableDesignFormulaVariable toFormulaVariable();

        TableDesignSemanticDataCellType getType();

    }
}
