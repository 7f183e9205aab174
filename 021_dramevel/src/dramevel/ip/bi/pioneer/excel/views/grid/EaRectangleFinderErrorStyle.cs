/*
 * Builds a byte-based rectangle finder with two style entries, one for the dummy style and one for
 * the error style.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// Rectangle finder for error style
    /// </summary>
    class EaRectangleFinderErrorStyle : EaRectangleFinderByte
    {
        public EaRectangleFinderErrorStyle(EaRenderStructure iStruct, dramevel.ip.bi.pioneer.excel.utils.EaRange iRange, int offset) : base(iStruct, iRange, offset)
        {
            // Byte 0 maps to the dummy style name and byte 1 to the error style name. Capacity 2
            // matches these two entries.
            mXllRangesDefBytes = new List<EaXllRangesDefByte>(2);
            mXllRangesDefBytes.Add(new EaXllRangesDefStyle(0, dramevel.ip.bi.pioneer.excel.formatting.EaStyleSet.StyleNames.Dummy));
            mXllRangesDefBytes.Add(new EaXllRangesDefStyle(1, dramevel.ip.bi.pioneer.excel.formatting.EaStyleSet.StyleNames.Error));
        }

    }
}
