/*
 * Empty internal class in the pasting namespace; it declares no members.
 */
namespace dramevel.ip.bi.pioneer.core.pasting
{
    internal class CrClipBoardElementConstants
    {
    }

}
