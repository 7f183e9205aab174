/*
 * License types whose Description attributes carry a string form; Unknown has no Description.
 */
using System.ComponentModel;

namespace dramevel.ip.bi.pioneer.core.utils
{
	public enum PlanningLicenseTypes
	{
		Unknown,
		[Description("AFO_BI")]
		AoBi,
		[Description("AFO_PLA")]
		AoPla
	}
}
