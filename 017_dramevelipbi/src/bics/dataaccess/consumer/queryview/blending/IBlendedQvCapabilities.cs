/*
 * Reports whether a blended query view permits mixed formulas and mixed restrictions.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	public interface IBlendedQvCapabilities
	{
		bool supportsMixedFormulas();

		bool supportsMixedRestrictions();
	}
}
