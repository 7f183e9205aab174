/*
 * A named metadata group with delivery checks, version cleanup, item class, group, visibility and
 * a per-model lookup.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.metadata
{

	[Implements(new[] { "dramevel.ip.bi.metadata.IMdName" })]
	public interface IMdGroup : IMdName
	{

		bool isDelivered(int i);
		IMdGroup getForModel(IMdModel imm);
		void cleanUpVersions(int i);
		MdItemClass getItemClass();
		IMdGroup getMdGroup();
		bool isVisible();
	}
}
