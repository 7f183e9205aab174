/*
 * A title cell subclass whose only difference is that its factory creates it with the SCALING grid
 * cell type.
 */
using System;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    [Serializable]
    public class CrTitleScalingCell2 : CrTitleCell2
    {
        public CrTitleScalingCell2(CrGrid2 iGrid, dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCellType iType) : base(iGrid, iType)
        {
        }
        /// <summary>
        /// The title state factory uses this when the state type reports a scaling factor.
        /// </summary>
        public static CrTitleScalingCell2 createTitleScalingCell(CrGrid2 iGrid)
        {
            return new CrTitleScalingCell2(iGrid, dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCellType.SCALING);
        }
    }
}
