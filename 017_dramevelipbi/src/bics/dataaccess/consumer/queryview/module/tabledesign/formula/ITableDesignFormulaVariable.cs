/*
 * Reports a formula variable's type and the semantic address it refers to.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula {

	public interface ITableDesignFormulaVariable {

		TdVariableType getVariableType();

		ITableDesignSemanticAddress getAddress();
	}

}
