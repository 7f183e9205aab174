
/*
 * Builds a byte-based rectangle finder for the planning styles, taking their count and names from
 * the runtime style set.
 */
namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// Rectangle finder for planning styles
    /// </summary>
    class EaRectangleFinderPlanningStyle : EaRectangleFinderByte
    {
        public EaRectangleFinderPlanningStyle(EaRenderStructure iStruct, dramevel.ip.bi.pioneer.excel.utils.EaRange iRange, int offset) : base(iStruct, iRange, offset)
        {
            mXllRangesDefBytes = new System.Collections.Generic.List<EaXllRangesDefByte>((int)mStylesRuntime.NumberOfPlanningStyles());
            // Entry i holds byte i and the name of planning style i, so a list position equals the
            // byte it matches.
            for (byte i = 0; i < mStylesRuntime.NumberOfPlanningStyles(); i++)
            {
                mXllRangesDefBytes.Add(new EaXllRangesDefStyle(i, mStylesRuntime.GetPlanningStyle(i).StyleName));
            }
        }
    }
}
