/*
 * Has one member, SetPlanQueriesToDisplayMode, with value 0.
 */
namespace dramevel.ip.bi.pioneer.core.TimeoutActions.Builder
{
    public enum TimeoutActionBuilderTypes
    {
        SetPlanQueriesToDisplayMode,
    }
}
