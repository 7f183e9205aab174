/*
 * A tuple element cell marked as a fill cell.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    public class CrTupleElementFillCell : CrTupleElementCell2
    {
        public CrTupleElementFillCell(ICrGrid iGrid, CrGridCellType iType)
            : base(iGrid, iType)
        {
            IsFillCell = true;
        }

        /// <summary>
        /// Only the setter is overridden: it stores the characteristic straight into the field,
        /// while reads use the inherited getter.
        /// </summary>
        public override CrQvCharacteristic CrQvCharacteristic
        {
            set
            {
                mCrQvCharacteristic = value;
            }
        }
    }
}
