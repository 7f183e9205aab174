/*
 * Structure selection scope: all (0) or a member (1).
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public enum CreStructureSelectionType
    {
        All = 0,
        Member = 1
    }
}
