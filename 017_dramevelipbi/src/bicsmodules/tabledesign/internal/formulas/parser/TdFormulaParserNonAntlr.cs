/*
 * Parses a table design formula in two stages taken from the supplied factory. A variable parser
 * first processes the raw formula together with the list, and its result is then given to a
 * formula parser. The outcome, the intermediate formula, the result and the error log are fixed in
 * the constructor and only read afterwards. getResult may only be called when isValid is true.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.parser
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{
			"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParser"
		})]
	public class TdFormulaParserNonAntlr : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParser
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string rawformula;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string formula;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string result;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool valid;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string errorLog;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/" +
			"consumer/queryview/module/tabledesign/formula/ITdParserFactory;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				159, 162, 104, 102, 144, 105, 103, 107, 108, 109, 
				107, 108, 103, 108, 101, 103, 103, 140, 101, 103, 
				103, 103, 140
			})]
		public TdFormulaParserNonAntlr(string inputFormula, global::java.util.List array, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParserFactory parserFactory)
			
		{
			// A null factory is rejected before any parsing starts.
			if (parserFactory == null)
			{
				throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException("Invalid Parser Factory."));
			}
			// The first stage works on the raw input; rawformula is kept whether or not this stage
			// succeeds.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParser variableParser = parserFactory.getVariableParser(inputFormula, array);
			rawformula = inputFormula;
			if (variableParser.isValid())
			{
				// The intermediate formula after the variable stage. getFormula returns it, and it
				// is null when the first stage fails.
				formula = variableParser.getResult();
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParser formulaParser = parserFactory.getFormulaParser(formula);
				if (formulaParser.isValid())
				{
					result = formulaParser.getResult();
					valid = true;
					// The error log is copied even on success, so it may carry the formula
					// parser's messages for a valid formula.
					errorLog = formulaParser.getErrorLog();
				}
				else
				{
					result = null;
					valid = false;
					errorLog = formulaParser.getErrorLog();
				}
			}
			else
			{
				// The first stage failed, so the formula parser is never created and the error log
				// comes from the variable parser.
				result = null;
				formula = null;
				valid = false;
				errorLog = variableParser.getErrorLog();
			}
		}
		
		// Returns the parsed result only for a valid formula; otherwise it throws
		// IllegalArgumentException instead of returning null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
				17, 107, 135
			})]
		public virtual string getResult()
		{
			if (valid)
			{
				return result;
			}
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException("Invalid Formula: Check isValid() before retrieving results"));
		}
		
		public virtual string getErrorLog()
		{
			return errorLog;
		}
		
		public virtual string getFormula()
		{
			return formula;
		}
		
		// Returns the input exactly as passed to the constructor, before the variable stage.
		public virtual string getFormulaWithVariables()
		{
			return rawformula;
		}
		
		public virtual bool isValid()
		{
			return valid;
		}
	}
}
