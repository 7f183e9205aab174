namespace dramevel.ip.bi.bicsmodules.tabledesign.api.formula
{
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
	using global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;

	/// <summary>
	/// Exposes the resolved values of an internal formula variable through the public
	/// table-design interface.
	/// </summary>
	public class TableDesignFormulaVariableResult : TableDesignFormulaVariable, ITableDesignFormulaVariableResult
	{
		private readonly ITdVariableResult variableResult;

		public TableDesignFormulaVariableResult(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm, ITdVariableResult variableResult) : base(tdm, variableResult.getVariable())
		{
			this.variableResult = variableResult;
		}

		public virtual pritatix.util.List getPointLocations()
		{
			return variableResult.getPointLocations();
		}

		public virtual pritatix.util.List getDisplayValuesAsDouble()
		{
			return variableResult.getDisplayValuesAsDouble();
		}

		public virtual pritatix.util.List getValuesAsDouble()
		{
			return variableResult.getValuesAsDouble();
		}

		public virtual pritatix.util.List getValuesAsString()
		{
			return variableResult.getValuesAsString();
		}

		// Null for a variable that keeps no location comment.
		public virtual string getLocationComment()
		{
			ITdLocationCommentSupport commentSupport = variableResult.getVariable() as ITdLocationCommentSupport;
			return commentSupport != null ? commentSupport.getLocationCommenText() : null;
		}
	}
}
