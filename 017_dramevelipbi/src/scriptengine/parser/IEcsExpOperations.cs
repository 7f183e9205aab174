/*
 * Describes a parsed expression made of an ordered sequence of sub-expressions.
 */
namespace dramevel.ip.bi.scriptengine.parser
{
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.scriptengine.parser.IEcsExpression"})]
	public interface IEcsExpOperations : dramevel.ip.bi.scriptengine.parser.IEcsExpression
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression[] getExpressionSequence();
	}
}
