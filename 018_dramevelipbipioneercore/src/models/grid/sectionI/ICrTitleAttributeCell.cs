using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    /// <summary>
    /// Title cell of an attribute of a characteristic.
    /// </summary>
    public interface ICrTitleAttributeCell
         : ICrTitleCharCell,
           ICrAttributeCell
    {
    }
}
