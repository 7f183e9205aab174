/*
 * Adds a string name to the int identifier of IWithId.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.km.@base
{
	[Implements(new[] { "dramevel.ip.bi.km.base.IWithId" })]
	public interface IWithIdAndName : IWithId
	{
		string getName();
	}
}
