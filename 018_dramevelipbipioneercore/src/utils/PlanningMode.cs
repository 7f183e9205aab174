/*
 * Planning relevance modes; NoPlanningRelevance is 0 and so it is the default.
 */
namespace dramevel.ip.bi.pioneer.core.utils
{
	public enum PlanningMode
	{
		NoPlanningRelevance,
		BwPlanning,
		SacPlanningInAo
	}
}
