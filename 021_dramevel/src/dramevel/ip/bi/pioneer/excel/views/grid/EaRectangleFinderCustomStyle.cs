using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// Rectangle finder for custom styles
    /// </summary>
    class EaRectangleFinderCustomStyle : EaRectangleFinderByte
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iStruct">Render structure</param>
        /// <param name="iRange">Range over which ranges shall be found</param>
        /// <param name="offset">Style offset of first custom style</param>
        public EaRectangleFinderCustomStyle(EaRenderStructure iStruct, dramevel.ip.bi.pioneer.excel.utils.EaRange iRange, int offset) : base(iStruct, iRange, offset)
        {
            // Byte 0 maps to an empty style name and stands for cells without a custom style.
            mXllRangesDefBytes = new List<EaXllRangesDefByte>();
            mXllRangesDefBytes.Add(new EaXllRangesDefStyle(0, ""));
        }

        /// <summary>
        /// Style numbers start at the list count, 1 after the empty style, so each style's byte is
        /// its position in the list, as the render bytes give it.
        /// </summary>
        public void AddStyles(List<string> iCustomStyles)
        {
            int styleOffset = mXllRangesDefBytes.Count;
            for (int i = 0; i < iCustomStyles.Count; i++)
            {
                // The cast to byte wraps once styleOffset plus i exceeds 255.
                mXllRangesDefBytes.Add(new EaXllRangesDefStyle((byte)(styleOffset + i), iCustomStyles[i]));
            }
        }
    }
}
