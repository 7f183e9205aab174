/*
 * Parser node for an operator. It inherits a getOperator returning object and declares its own
 * returning string with the same parameters, so an implementing class must implement one of the
 * two explicitly.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNodeWithOperator", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode" })]
	public interface IFormulaParserNodeOperator : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNodeWithOperator, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode
	{
		string getOperator();
	}
}
