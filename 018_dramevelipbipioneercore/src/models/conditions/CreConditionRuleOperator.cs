/*
 * Operators joining condition rules, with fixed values 0 to 5.
 */
namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    public enum CreConditionRuleOperator
    {
        And = 0,
        Or = 1,
        Then = 2,
        Undefined = 3,
        XOR = 4,
        PARENT_MEMBER = 5
    }
}
