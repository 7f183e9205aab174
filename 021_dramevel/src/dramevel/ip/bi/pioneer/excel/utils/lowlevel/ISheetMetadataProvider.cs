using System.Drawing;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils.lowlevel
{
    /// <summary>
    /// Excel specific implementation of <see cref="ICrSheetMetadataProvider"/>.
    /// </summary>
    public interface ISheetMetadataProvider : ICrSheetMetadataProvider
    {
        /// <summary>
        /// Returns the cell border rectangle of the range as a System.Drawing.Rectangle.
        /// </summary>
        Rectangle CellBorderOf(IRange range);
    }
}
