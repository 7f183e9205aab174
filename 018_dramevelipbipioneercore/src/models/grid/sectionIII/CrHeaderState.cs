/*
 * Holds the running state for one header: the current axis tuple and characteristic member, the
 * cell where a column span starts, the span's length, the total kind and a count of visible total
 * cells. setSpanStartCell opens a span at length one and incSpan extends it, updating the start
 * cell's span origin. set decides whether the unit is shown in the cell, which depends on whether
 * the tuple's data cell details report a uniform currency unit. The constructor and reset return
 * every field to its empty value.
 */
using System;
using java.lang;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    [System.Serializable]
    public class CrHeaderState
    {
        /// <summary>
        /// NonSerialized, so this field, the tuple and the cached details are null after
        /// deserialization even if they were set before.
        /// </summary>
        [NonSerialized]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember mCharacteristicMember;
        protected dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell mSpanStartCell;
        /// <summary>
        /// Zero before any span starts; setSpanStartCell sets it to 1.
        /// </summary>
        protected int mSpan;
        private CrHeaderStateTotal mTotal;
        [NonSerialized]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple mTuple;

        [NonSerialized]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails mTupleDataCellDetails;

        private bool mDisplayUnitInCell;
        private int mVisibleTotalCellCount;
        public CrHeaderState()
        {
            this.reset();
        }

        public void reset()
        {
            mCharacteristicMember = null;
            mSpanStartCell = null;
            mSpan = 0;
            mTotal = CrHeaderStateTotal.NONE;
            mTuple = null;
            mTupleDataCellDetails = null;
            mDisplayUnitInCell = false;
            mVisibleTotalCellCount = 0;
        }

        /// <summary>
        /// When the unit is not shown in the header, it always goes in the cell; otherwise it goes
        /// in the cell only when the tuple has no uniform currency unit.
        /// </summary>
        public void set(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple, bool displayScalingUnitInHeader)
        {
            mTuple = tuple;
            if (!displayScalingUnitInHeader)
            {
                mDisplayUnitInCell = true;
            }
            else
            {
                // The details are cached only once per reset, so a later set with a different
                // tuple still reads the first tuple's details; the tuple must not be null the
                // first time they are fetched.
                if (mTupleDataCellDetails == null)
                {
                    mTupleDataCellDetails = mTuple.getDataCellDetails();
                }
                if(mTupleDataCellDetails.getUniformCurrencyUnit() != null)
                {
                    mDisplayUnitInCell = false;
                }
                else
                {
                    mDisplayUnitInCell = true;
                }
            }
        }

        public CrHeaderStateTotal Totals
        {
            get
            {
                return mTotal;
            }
            set
            {
                mTotal = value;
            }
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember()
        {
            return mCharacteristicMember;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple()
        {
            return mTuple;
        }

        /// <summary>
        /// Fetches and caches the details the same way as set, so it needs a tuple before it is
        /// called.
        /// </summary>
        public string getScalingFactor()
        {
            if (mTupleDataCellDetails == null)
            {
                mTupleDataCellDetails = mTuple.getDataCellDetails();
            }

            return mTupleDataCellDetails.getFormattedUniformCurrencyUnitScaling();
        }

        public bool displayUnitInCell()
        {
            return mDisplayUnitInCell;
        }

        /// <summary>
        /// Starting a span replaces the previous member and cell and counts the start cell as
        /// length 1.
        /// </summary>
        public void setSpanStartCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember, dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell cell)
        {
            mCharacteristicMember = characteristicMember;
            mSpanStartCell = cell;
            mSpan = 1;
        }

        /// <summary>
        /// For example, after setSpanStartCell two calls give length 3 and the start cell's span
        /// origin is set to 3. Without a start cell the count still grows and null is returned.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell incSpan()
        {
            this.mSpan += 1;
            if (this.mSpanStartCell != null)
            {
                this.mSpanStartCell.setColSpanOrigin(this.mSpan, true);
            }
            return this.mSpanStartCell;
        }

        /// <summary>
        /// True only for SECONDARY.
        /// </summary>
        public bool isInheritedTotals()
        {
            return this.mTotal == CrHeaderStateTotal.SECONDARY;
        }

        /// <summary>
        /// Any kind other than NONE, including ANCHOR, counts as totals.
        /// </summary>
        public bool isTotals()
        {
            return !(this.mTotal == CrHeaderStateTotal.NONE);
        }

        public int getVisibleTotalCellCount()
        {
            return this.mVisibleTotalCellCount;
        }

        public void incVisibleTotalCellCount()
        {
            this.mVisibleTotalCellCount += 1;
        }

        public string toString()
        {
            // The result is empty when no characteristic member is set.
            StringBuffer lBuffer = new StringBuffer();

            if (mCharacteristicMember != null)
            {
                lBuffer.append(" - Characteristic QvStructureMember: ");
                lBuffer.append(mCharacteristicMember.ToString());
            }

            return lBuffer.ToString();
        }
    }
}
