/*
 * Parser node that also exposes a string value. IFormulaParserNodeConstant redeclares the same
 * getValue.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode" })]
	public interface ISimpleParserNodeWithValue : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode
	{
		string getValue();
	}
}
