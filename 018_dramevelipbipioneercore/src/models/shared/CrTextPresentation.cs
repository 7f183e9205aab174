/*
 * Marks a presentation as text; it adds nothing to the CrPresentation base beyond
 * ICoNameTextSupport.
 */
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.models.shared
{
	public class CrTextPresentation : CrPresentation, ICoNameTextSupport
	{
		public CrTextPresentation(Presentation iBicsPresentation) : base(iBicsPresentation)
		{
		}
	}
}
