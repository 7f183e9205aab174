/*
 * Joins IEcsExpName and IEcsExpression without adding members of its own.
 */
using IKVM.Attributes;
namespace dramevel.ip.bi.scriptengine.parser
{
	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpName" })]
	public interface IEcsExpGetMember : IEcsExpName, IEcsExpression
	{
	}
}
