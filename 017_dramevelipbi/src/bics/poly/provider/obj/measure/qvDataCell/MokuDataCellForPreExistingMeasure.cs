/*
 * Wraps one pre-existing measure, fixed at construction, as a data cell and answers questions
 * about the cell by asking that measure. The aggregation mode is FORMULA for a pre-existing
 * formula measure; otherwise it is whatever the measure's aggregation type maps to through
 * getBicsAggregation. Data entry follows the setting on the measure's query view.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellEnt" +
        "ryEnabled" })]
    public partial class MokuDataCellForPreExistingMeasure : AbstractMokuDataCell, IProviderQvDataCellEntryEnabled
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMokuMeasurePreExisting measure;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 154, 104, 103 })]
        public MokuDataCellForPreExistingMeasure(IMokuMeasurePreExisting measure)
        {
            this.measure = measure;
        }

        public override IMokuMeasure getMeasure()
        {
            return measure;
        }

        [LineNumberTable(new byte[]
		{
			159, 165, 112, 134
		})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataCell.AggregationMode getAggregationMode()
        {
            // The formula check runs first, so a formula measure's aggregation type is never read.
            if (getMeasure() is IMokuMeasurePreExistingFormula)
            {
                return DataCell.AggregationMode.FORMULA;
            }
            return measure.getMeasureAggregationType().getBicsAggregation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(31)]
        public virtual bool isDataEntryEnabled()
        {
            // The cell does not store this setting: each call asks the query view again, so the
            // answer reflects that view's current setting.
            return measure.getQueryView().isDataEntryEnabled();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getMeasure", "()Ldramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        public virtual IMokuMeasure __na755e62a7f8114ea4ee071e2()
        {
            // Forwards to getMeasure, so both calls return the same measure.
            return getMeasure();
        }
    }
}
