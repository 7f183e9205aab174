/*
 * An operator call that also carries one parameter expression, for infix use.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpCallOperator" })]
	public interface IEcsExpCallOperatorInfix : IEcsExpCallOperator, IEcsExpName, IEcsExpression
	{

		IEcsExpression getParameter();
	}
}
