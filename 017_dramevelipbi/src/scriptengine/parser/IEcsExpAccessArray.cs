/*
 * An array access expression whose parameter is itself an expression.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpression" })]
	public interface IEcsExpAccessArray : IEcsExpression
	{

		IEcsExpression getParameter();
	}
}
