/*
 * Selection kinds with fixed values 0 to 4.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public enum CreSelectionType
    {
        Members = 0,
        AllMembers = 1,
        Level = 2,
        Structure = 3,
        Result = 4
    }
}
