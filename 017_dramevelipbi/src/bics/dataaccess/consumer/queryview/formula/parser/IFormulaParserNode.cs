/*
 * Tree node of the formula parser. It adds open and close hooks, parent links and child insertion
 * to the read-only child access of ISimpleParserNode.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode" })]
	public interface IFormulaParserNode : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode
	{
		void jjtOpen();

		void jjtClose();

		// Parent and child links are both typed IFormulaParserNode, so a whole parse tree is built
		// from this contract.
		void jjtSetParent(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode ifpn);

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode jjtGetParent();

		void jjtAddChild(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode ifpn, int i);
	}
}
