/*
 * Parser node for a constant, holding its text as a string that can be read and set. This getValue
 * satisfies both this interface and ISimpleParserNodeWithValue, which declares the same signature.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNodeWithValue" })]
	public interface IFormulaParserNodeConstant : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNodeWithValue
	{
		string getValue();

		void setValue(string s);
	}
}
