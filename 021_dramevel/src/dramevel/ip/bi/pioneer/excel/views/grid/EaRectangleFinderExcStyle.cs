/*
 * Builds a byte-based rectangle finder for the exception styles, taking their count and names from
 * the runtime style set.
 */
namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// Rectangle finder for excpetion styles
    /// </summary>
    class EaRectangleFinderExcStyle : EaRectangleFinderByte
    {
        public EaRectangleFinderExcStyle(EaRenderStructure iStruct, dramevel.ip.bi.pioneer.excel.utils.EaRange iRange, int offset) : base(iStruct, iRange, offset)
        {
            mXllRangesDefBytes = new System.Collections.Generic.List<EaXllRangesDefByte>((int)mStylesRuntime.NumberOfExceptionStyles());
            // Entry i holds byte i and the name of exception style i, so a list position equals
            // the byte it matches.
            for (byte i = 0; i < mStylesRuntime.NumberOfExceptionStyles(); i++)
            {
                mXllRangesDefBytes.Add(new EaXllRangesDefStyle(i, mStylesRuntime.GetExceptionStyle(i).StyleName));
            }
        }
    }
}
