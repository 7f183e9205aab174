/*
 * Minimal parser node: it accepts an ICalculatorVisitor with an extra argument and exposes
 * children by index alongside jjtGetNumChildren.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	public interface ISimpleParserNode
	{
		object jjtAccept(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor icv, object o);

		int jjtGetNumChildren();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode jjtGetChild(int i);
	}
}
