/*
 * Whether a condition is value-based (0) or member-based (1).
 */
namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    public enum CreConditionType
    {
        ValueBased = 0,
        MemberBased = 1
    }
}
