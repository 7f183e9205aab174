/*
 * Internal flags telling whether an axis is shared and whether this side is master.
 */
namespace dramevel.ip.bi.pioneer.core.models.grid
{
    internal interface IAxisSharing
    {
        bool IsSharingAxis { get; set; }

        bool IsMaster { get; set; }
    }
}
