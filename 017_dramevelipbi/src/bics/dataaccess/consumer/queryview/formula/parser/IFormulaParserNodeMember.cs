/*
 * Parser node for a characteristic member reference, holding the member input string through a
 * getter and a setter. Unlike the constant node, it does not extend ISimpleParserNodeWithValue.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode" })]
	public interface IFormulaParserNodeMember : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode
	{
		string getCharacteristicMemberInputString();

		void setCharacteristicMemberInputString(string s);
	}
}
