/*
 * Parser node that also exposes an operator, typed only as object here. IFormulaParserNodeOperator
 * adds a string-typed version.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode" })]
	public interface ISimpleParserNodeWithOperator : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode
	{
		object getOperator();
	}
}
