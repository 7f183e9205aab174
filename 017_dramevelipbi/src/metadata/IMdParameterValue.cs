/*
 * A named parameter value with delivery and visibility checks.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.metadata
{

	[Implements(new[] { "dramevel.ip.bi.metadata.IMdName" })]
	public interface IMdParameterValue : IMdName
	{

		bool isDelivered(int i);
		bool isVisible();
	}
}
