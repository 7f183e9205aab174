/*
 * Exposes an internal formula variable through the public table design interface. The variable
 * type is read straight from it, while its address is turned into a semantic address with the help
 * of the table design manager. The wrapped variable is also returned unchanged for callers that
 * need the internal form.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.formula
{
	using System.Runtime.CompilerServices;
	using global::java.lang;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.api.address;
	using global::IKVM.Attributes;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable" })]
	public class TableDesignFormulaVariable : Object, ITableDesignFormulaVariable
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 158, 104, 103, 103
		})]
		public TableDesignFormulaVariable(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable variable)
		{
			this.tdm = tdm;
			this.variable = variable;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(23)]
		public virtual TdVariableType getVariableType()
		{
			return variable.getVariableType();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(28)]
		public virtual ITableDesignSemanticAddress getAddress()
		{
			return TableDesignSemanticAddress.createInstance(tdm, variable.getAddress());
		}

		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable getVariable()
		{
			return variable;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable variable;
	}
}
