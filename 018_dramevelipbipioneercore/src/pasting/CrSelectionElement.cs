/*
 * Mutable data holder for one parsed selection; Parse sets HighValue only for BETWEEN selections.
 */
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    internal class CrSelectionElement : ICrSelectionElement
    {
        public RangeOperator Operator { get; set; }
        public RangeSign Sign { get; set; }
        public string LowValue { get; set; }
        public string HighValue { get; set; }
    }

}
