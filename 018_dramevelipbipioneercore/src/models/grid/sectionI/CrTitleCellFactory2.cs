/*
 * Chooses and builds the empty title-cell subclass that fits a pivot title state, based on the
 * state's type flags. It never sets the state on the cell.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{


    [Serializable]
    public class CrTitleCellFactory2
    {
        /// <summary>
        /// The private constructor leaves only the static factory method for use.
        /// </summary>
        private CrTitleCellFactory2()
        {
        }

        public static CrTitleCell2 createEmptyTitleCellFromState(CrGrid2 iGrid, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState iTitleState)
        {
            CrTitleCell2 lCell = null;
            // A null state or a NEW_LINE state gives a plain TITLE cell.
            if (iTitleState == null || (iTitleState.getType()).Equals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState.Type.NEW_LINE))
            {
                lCell = CrTitleCell2.createTitleCell(iGrid);
            }
            else
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState.Type lType = iTitleState.getType();

                // Scaling is tested before presentation, so a type that reports both becomes a
                // scaling cell.
                if (lType.isScalingFactor())
                {
                    lCell = CrTitleScalingCell2.createTitleScalingCell(iGrid);
                }
                else if (lType.isPresentation())
                {
                    // An attribute type without an attribute object falls through to the
                    // characteristic or hierarchy test.
                    if (lType.isAttribute() && iTitleState.getAttribute() != null)
                    {
                        lCell = CrTitleAttributeCell2.createTitleAttributeCell(iGrid);
                    }
                    else if (lType.isCharacteristic() || lType.isHierarchy())
                    {
                        lCell = CrTitleCharacteristicCell2.createTitleCharacteristicCell(iGrid);
                    }
                }

            }

            // Null when the type is neither scaling nor presentation, or is a presentation type
            // that matches no branch.
            return lCell;
        }

    }
}
