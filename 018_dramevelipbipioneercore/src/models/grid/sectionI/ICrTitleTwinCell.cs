/*
 * A title cell that links a left and a right grid cell. LeadingCell is read-only, so the
 * implementation decides which cell leads.
 */
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    public interface ICrTitleTwinCell
        : ICrTitleCell
    {
        ICrGridCell LeftCell
        { get; set; }

        ICrGridCell RightCell
        { get; set; }

        ICrGridCell LeadingCell
        { get; }
    }
}
