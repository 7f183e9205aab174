
/*
 * Builds a byte-based rectangle finder for the emphasized styles, taking their count and names
 * from the runtime style set.
 */
namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// Rectangle finder for emphasized styles
    /// </summary>
    class EaRectangleFinderEmphStyle : EaRectangleFinderByte
    {
        public EaRectangleFinderEmphStyle(EaRenderStructure iStruct, dramevel.ip.bi.pioneer.excel.utils.EaRange iRange, int offset) : base(iStruct, iRange, offset)
        {
            mXllRangesDefBytes = new System.Collections.Generic.List<EaXllRangesDefByte>((int)mStylesRuntime.NumberOfEmphasizedStyles());
            // Entry i holds byte i and the name of emphasized style i, so a list position equals
            // the byte it matches.
            for (byte i = 0; i < mStylesRuntime.NumberOfEmphasizedStyles(); i++)
            {
                mXllRangesDefBytes.Add(new EaXllRangesDefStyle(i, mStylesRuntime.GetEmphasizedStyle(i).StyleName));
            }
        }
    }
}
