/*
 * A scaling-factor header cell, created with cell type SCALING, that differs from other header
 * cells only in where pasted content may land.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.tabledesign;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    [Serializable]
    public class CrScalingCell2 : CrHeaderCell2, ICrScalingCell
    {
        private CrScalingCell2(CrGrid2 iGrid, CrGridCellType iType)
            : base(iGrid, iType)
        {
            
        }

        public static CrScalingCell2 createScalingCell (CrGrid2 iGrid)
        {
            return new CrScalingCell2(iGrid, CrGridCellType.SCALING);
        }

        /// <summary>
        /// Offers at most one paste location. When the query view axis named by AxisName allows
        /// OnElement pasting, one entry is added, keyed by its location (Left on the rows axis, Top
        /// otherwise), with the axis as drop target and the grid's data drop range as visual
        /// anchor; otherwise the result is empty.
        /// </summary>
        public override CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo)
        {      
            CoPasteLocations wPasteLocations = new CoPasteLocations();
            CrQvAxis wAxis = Grid.ModelItem.DataProvider.CrQueryView.GetAxis(AxisName);
            if (wAxis.PasteAllowed(iPasteInfo).AllowedPositions.
                Contains(CoePastePosition.OnElement))
            {
                CoPasteLocation wCoPasteLocation = new CoPasteLocation();
                if (AxisName == Axis.ROWS)
                {
                    wCoPasteLocation.Location = CoePasteLocation.Left;
                }
                else
                {
                    wCoPasteLocation.Location = CoePasteLocation.Top;
                }
                wCoPasteLocation.Position = CoePastePosition.OnElement;
                wCoPasteLocation.DropTarget = wAxis;
                wCoPasteLocation.DropTargetVisualisationAnchor = Grid.GetDataDropRange();
                wCoPasteLocation.DropTargetVisualisationLocation = wCoPasteLocation.Location;

                wPasteLocations.Dictionary.Add(wCoPasteLocation.Location, wCoPasteLocation);
            }
            return wPasteLocations;
        }
    }
}
