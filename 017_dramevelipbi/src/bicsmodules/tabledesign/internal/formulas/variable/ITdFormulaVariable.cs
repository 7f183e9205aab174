/*
 * Declares a formula variable bound to an ITdAddress. It can write that address through an
 * IDomWriter, reports its TdVariableType and evaluates to an ITdVariableResult.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	public interface ITdFormulaVariable
	{
		/// <summary>
		/// Evaluation takes the engine, an axis and a TdPoint, so one variable can yield different
		/// results at different points.
		/// </summary>
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdVariableResult getResult(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine tmgme, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint tp);
		
		void serializeAddress(global::dramevel.ip.bi.@base.service.xml.IDomWriter idw);
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType getVariableType();
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress getAddress();
	}
}
