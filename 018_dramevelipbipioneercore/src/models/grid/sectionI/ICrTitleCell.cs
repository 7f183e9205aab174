/*
 * A grid cell that also carries a settable CrTitleState.
 */
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    public interface ICrTitleCell
        : ICrGridCell
    {
        CrTitleState TitleState
        { get; set; }
    }
}
