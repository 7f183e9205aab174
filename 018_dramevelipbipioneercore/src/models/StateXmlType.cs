/*
 * Chooses what a state XML holds: no variables, variables, or variables without state.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public enum StateXmlType
    {
        WithoutVariables,
        WithVariables,
        WithVariablesOmitState,
    }
}
