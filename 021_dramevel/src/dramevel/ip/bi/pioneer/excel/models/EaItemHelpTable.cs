/*
 * Read-only holder that pairs a chart with its labels range and values range. Nothing is
 * validated, so null ranges are kept as given.
 */
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaItemHelpTable
    {
        private EaItemChart mChart;
        private IRange mValuesRange;
        private IRange mLabelsRange;

        /// <summary>
        /// The labels range comes before the values range in the parameter list.
        /// </summary>
        public EaItemHelpTable(EaItemChart iChart, IRange iLabelsRange, IRange iValueRange) 
        {
            mChart = iChart;
            mLabelsRange = iLabelsRange;
            mValuesRange = iValueRange;
        }

        public EaItemChart GetChart()
        {
            return mChart;
        }

        public IRange GetValuesRange()
        {
            return mValuesRange;
        }

        public IRange GetLabelsRange()
        {
            return mLabelsRange;
        }
    }
}
