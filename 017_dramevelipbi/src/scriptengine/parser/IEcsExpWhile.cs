/*
 * Describes a parsed while loop: a condition expression together with the expression that forms
 * its loop body.
 */
namespace dramevel.ip.bi.scriptengine.parser
{
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.scriptengine.parser.IEcsExpCondition"})]
	public interface IEcsExpWhile : dramevel.ip.bi.scriptengine.parser.IEcsExpCondition, dramevel.ip.bi.scriptengine.parser.IEcsExpression
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression getLoopExpression();
	}
}
