/*
 * Wraps an internal variable result for the public table-design API. The constructor hands the
 * wrapped result's variable to the base class. Each list getter passes straight through to the
 * wrapped result, so callers get its lists as it builds them.
 */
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

		/// <summary>
		/// variableResult must not be null, because its variable is read before the constructor
		/// body runs.
		/// </summary>
		public TableDesignFormulaVariableResult(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm, ITdVariableResult variableResult) : base(tdm, variableResult.getVariable())
		{
			this.variableResult = variableResult;
		}

		public virtual java.util.List getPointLocations()
		{
			return variableResult.getPointLocations();
		}

		public virtual java.util.List getDisplayValuesAsDouble()
		{
			return variableResult.getDisplayValuesAsDouble();
		}

		public virtual java.util.List getValuesAsDouble()
		{
			return variableResult.getValuesAsDouble();
		}

		public virtual java.util.List getValuesAsString()
		{
			return variableResult.getValuesAsString();
		}

		// Null for a variable that keeps no location comment.
		public virtual string getLocationComment()
		{
			// The comment comes from the variable rather than the result, and only when that
			// variable supports location comments.
			ITdLocationCommentSupport commentSupport = variableResult.getVariable() as ITdLocationCommentSupport;
			return commentSupport != null ? commentSupport.getLocationCommenText() : null;
		}
	}
}
