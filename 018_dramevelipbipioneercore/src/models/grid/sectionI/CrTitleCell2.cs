/*
 * Models a text-valued title cell of the grid that can carry a title state and classifies itself
 * for table-design formatting. InitTdCellType looks up the table-design point at the cell's grid
 * column and row. It maps that point's primary line type, and its twin's line type if there is
 * one, to table-design cell types. GetScopeTexts then passes the primary or twin type to
 * CrTdFormatManager. The classification is filled only while the primary type is still UNKNOWN, so
 * later calls keep the first result found.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    [System.Serializable]
    public class CrTitleCell2 : dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCell2, ICrTitleCell, dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell, dramevel.ip.bi.pioneer.common.utils.debug.ICoDebugSupport, dramevel.ip.bi.pioneer.common.models.ICoModel, dramevel.ip.bi.pioneer.common.models.ICoModelPasteable
    {

        /// <summary>
        /// Set through TitleState and cleared by reset; no other member here reads it.
        /// </summary>
        private CrTitleState mTitleState;
        public CrTitleState TitleState
        {
            get
            {
                return this.mTitleState;
            }
            set
            {
                this.mTitleState = value;
            }
        }

        /// <summary>
        /// Filled only by InitTdCellType when the point has a twin coordinate, and read by
        /// GetScopeTexts(true); reset does not clear it.
        /// </summary>
        private dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType mTdTwinCellType;

        /// <summary>
        /// Passes the HEADER cell type and, unlike the two-argument constructor, sets neither the
        /// semantic style nor the value type here.
        /// </summary>
        public CrTitleCell2(CrGrid2 iGrid) : base(iGrid, dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCellType.HEADER)
        {
        }
        /// <summary>
        /// Every cell built through this constructor, including the subclasses in this namespace,
        /// starts with the TITLE semantic style and a STRING value type.
        /// </summary>
        public CrTitleCell2(CrGrid2 iGrid, dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCellType type) : base(iGrid, type)
        {
            this.SemanticStyle = dramevel.ip.bi.pioneer.core.models.grid.cell.CrGenericSemanticCellStyle.TITLE;

            this.ValueType = CrValueType.STRING;
        }

        /// <summary>
        /// Builds the cell with the TITLE grid cell type; the initializer assigns the same TITLE
        /// semantic style that the constructor already set.
        /// </summary>
        public static CrTitleCell2 createTitleCell(CrGrid2 iGrid)
        {
            return new CrTitleCell2(iGrid, dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCellType.TITLE) { SemanticStyle = dramevel.ip.bi.pioneer.core.models.grid.cell.CrGenericSemanticCellStyle.TITLE };

        }

        /// <summary>
        /// Clears the title state after the base reset; the twin table-design type is kept.
        /// </summary>
        public override void reset()
        {
            base.reset();
            this.mTitleState = null;
        }

        /// <summary>
        /// Any early return or unmatched line type leaves mTdCellType UNKNOWN, so the next call
        /// looks the point up again.
        /// </summary>
        protected override void InitTdCellType()
        {
            if (mTdCellType == dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.UNKNOWN)
            {
                // An explicit cast, so a grid that is not an ICrMatrix throws InvalidCastException
                // instead of reaching the null check.
                dramevel.ip.bi.pioneer.core.models.grid.matrix.ICrMatrix lMatrix = (dramevel.ip.bi.pioneer.core.models.grid.matrix.ICrMatrix)this.Grid;
                if (lMatrix == null) return;

                // The null-conditional chain turns a missing manager or matrix into a null point;
                // the lookup takes the column first, then the row.
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPoint td =lMatrix.GetTableDesignManager()?.getMatrix()?.getPoint(this.GridColumn, this.GridRow);

                if (td == null) return;

                // If the point has no primary line, type is null, none of the branches match and
                // the cell type stays UNKNOWN, but the twin check below still runs.
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType type = td.getPrimaryLine()?.getLineAddressType();
                // For example, a CHARACTERISTIC line gives DIMENSION_HEADER and a
                // CHARACTERISTIC_SCALING_FACTOR line gives SCALING; line types not listed here
                // leave the value unchanged.
                if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR)
                    mTdCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.SCALING;
                else if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC)
                    mTdCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.DIMENSION_HEADER;
                else if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_VIRTUAL)
                    mTdCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.VIRTUAL_DIMENSION_HEADER;
                else if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE)
                    mTdCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.KEY_FIGURES_HEADER;

                if (td.hasTwinCoordinate())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint twinPoint = td.getTwin();

                    // Uses the same mapping as the primary line, but without null-conditionals, so
                    // the twin point and its primary line must exist once hasTwinCoordinate is
                    // true.
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType twinType = twinPoint.getPrimaryLine().getLineAddressType();
                    if (twinType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR)
                        mTdTwinCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.SCALING;
                    else if (twinType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC)
                        mTdTwinCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.DIMENSION_HEADER;
                    else if (twinType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_VIRTUAL)
                        mTdTwinCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.VIRTUAL_DIMENSION_HEADER;
                    else if (twinType == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE)
                        mTdTwinCellType = dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdCellType.KEY_FIGURES_HEADER;
                }
            }
        }

        /// <summary>
        /// Reads the stored types as they stand; until InitTdCellType has filled them, the primary
        /// type is UNKNOWN and the twin type keeps its default.
        /// </summary>
        public override System.Collections.Generic.List<string> GetScopeTexts(bool iIsTwin)
        {
            if (iIsTwin == true) return dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdFormatManager.GetCellScopeTexts(mTdTwinCellType);
            return dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdFormatManager.GetCellScopeTexts(mTdCellType);
        }
    }
}
