/*
 * Works out two per-axis flags for the grid from the current query view and result set. The first
 * says whether any tuple on this axis carries a uniform currency or unit scaling text. The second
 * says whether the axis has at least one characteristic that is not a structure. Call refresh
 * before reading HasScalingUnitInHeader or IsTitleVisible; until then both are false.
 */
#region

using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.axis
{
    [Serializable]
    public class CrAxisDynamicAttributesInfo : CrAxisInfo
    {
        /// <summary>
        /// Set only by checkScalingFactor: true once one tuple on the format axis has a non-empty
        /// scaling text.
        /// </summary>
        private bool mHasScalingUnitInHeader;
        private bool mIsTitleVisible;

        public CrAxisDynamicAttributesInfo(Axis iAxis, CrGridSettings iSettings) : base(iAxis, iSettings)
        {
        }

        /// <summary>
        /// Each check resets its flag first, so calling refresh again after the query view changes
        /// recomputes both from scratch.
        /// </summary>
        public void refresh()
        {
            checkScalingFactor();
            checkHasTitle();
        }

        private void checkScalingFactor()
        {
            mHasScalingUnitInHeader = false;

            // Scaling text is looked for only when the grid has scaling factors and this axis is
            // the query view's format axis. On any other axis the flag stays false: with columns
            // as the format axis, the rows info never reports scaling in its header.
            IQvAxis lQueryViewFormatAxis = Settings.QueryView.getFormatAxis();
            if (Settings.HasScalingFactors && lQueryViewFormatAxis != null &&
                lQueryViewFormatAxis == getQueryViewAxis())
            {
                IRsAxis lRsAxis = getResultsetAxis();

                // Stops at the first tuple with scaling text; null and empty strings both count as
                // no scaling.
                for (int t = 0; t < lRsAxis.getTuplesCount(); t++)
                {
                    string lScalingUnitString = lRsAxis.getTuple(t).getDataCellDetails()
                        .getFormattedUniformCurrencyUnitScaling();

                    if (lScalingUnitString != null && !"".Equals(lScalingUnitString))
                    {
                        mHasScalingUnitInHeader = true;
                        break;
                    }
                }
            }
        }

        private void checkHasTitle()
        {
            mIsTitleVisible = false;

            // With no characteristics, or only structures, the loop finds nothing and the title
            // stays hidden.
            int lNbOfQvCharacteristics = getQueryViewAxis().countCharacteristics();

            for (int i = 0; i < lNbOfQvCharacteristics; i++)
            {
                // IQvStructure have no member name. => do not use the char structure as title or attribute test hidden OBJECT DISPLAY
                // (we could do this directly with NOT IQvStructure Member, but zero suppression cannot handle structures well ATM) 
                if (!(getQueryViewAxis().getQvCharacteristic(i) is IQvStructure))
                {
                    mIsTitleVisible = true;
                    break;
                }
            }
        }

        public bool HasScalingUnitInHeader
        {
            get { return mHasScalingUnitInHeader; }
        }

        public bool IsTitleVisible
        {
            get { return mIsTitleVisible; }
        }
    }
}
