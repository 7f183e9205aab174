using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    [Serializable]
    public class CrHeaderCellFactory2
    {
        private CrHeaderCellFactory2()
        {
        }

        /// <summary>
        /// Chooses the header cell subclass from the title state: scaling factor first, then
        /// attribute, then tuple element. A null title state, or an attribute type with no
        /// attribute, gives a tuple element cell that is not a hierarchy cell.
        /// </summary>
        public static CrHeaderCell2 createEmptyHeaderCellFromState(CrGrid2 iGrid, ITitleState iTitleState)
        {
            CrHeaderCell2 wCell = null;

            if (iTitleState != null && iTitleState.getType().isScalingFactor())
            {
                wCell = CrScalingCell2.createScalingCell(iGrid);
            }
            else if (iTitleState != null && iTitleState.getType().isAttribute()
                       && iTitleState.getAttribute() != null)
            {
                wCell = CrTupleAttributeCell2.createTupleAttributeCell(iGrid);
            }
            else
            {
                wCell = CrTupleElementCell2.createTupleElementCell(iGrid) as CrHeaderCell2;
            }

            if (iTitleState != null)
            {
                wCell.IsHierarchyCell = iTitleState.getType().isHierarchy();
            }
            else
            {
                wCell.IsHierarchyCell = false;
            }

            // initially we make exceptions of how typically the bics sdk works 
            // by deviating from their behaviour in regard to hierarchy cells (positions below  momentum)...
            // we asign dedicated cell types for these cells in core 
            // additionally we assign level 1
            // this way we do not need to distinguish those cells  from others 
            // which saves a lot of effort in ui_bundle
            if (wCell.IsHierarchyCell)
            {
                wCell.CellType = CrGridCellType.HIERARCHY;
                wCell.HierarchyLevel = 1;
                wCell.SemanticStyle = CrGenericSemanticCellStyle.HIERARCHY_LEVEL1;
            }

            return wCell;
        }
    }
}
