/*
 * Describes a table-design formula operation placed at a point. Construction and all behaviour are
 * inherited from TableDesignOperationPoint. The two getAddress methods exist because
 * ITableDesignOperationPoint and ITableDesignOperation declare getAddress with different return
 * types: one yields a semantic point and the other a semantic address, both taken from the base
 * class.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation {
    /// <summary>
    /// The Signature string shows the base class's generic arguments: the description type is
    /// ITableDesignFormulaDescription and the wrapper type is TdFormulaWrapper.
    /// </summary>
    [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationPoint<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaDescription;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula"})]
    public class TableDesignOperationFormula : dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue {
        // Passes the cell operation, the manager and the addOperations flag straight to the base
        // class. That flag's effect is decided there.
        public TableDesignOperationFormula(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject baseOperation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager, bool addOperations) : base(baseOperation, tableDesignManager, addOperations) {
        }

        // Point view of the address: gives the address as a semantic point through
        // getAddressAsSemanticPoint.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint.getAddress() {
            return ((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint)this).getAddressAsSemanticPoint();
        }
        
        // Operation view of the address: returns the broader ITableDesignSemanticAddress from a
        // separate base method, not from getAddressAsSemanticPoint.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticAddress dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation.getAddress() {
            return ((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint)this).__nf926b1d26caa2a61b21c9c5b();
        }
    }
}
