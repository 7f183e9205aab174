/*
 * A title cell that is also a characteristic cell and adds a settable sort direction.
 */
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    public interface ICrTitleCharCell
         : ICrTitleCell,
           ICrCharacteristicCell
    {
        CrGenericSortDirection SortDirection
        { get; set; }
    }
}
