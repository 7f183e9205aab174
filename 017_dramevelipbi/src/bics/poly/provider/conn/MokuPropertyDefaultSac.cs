/*
 * Supplies fixed property defaults that ignore the current value: the measure structure [Measures]
 * with text Account, and the version characteristic on columns only when data entry is supported,
 * otherwise null.
 */
using dramevel.ip.bi.bics.poly.api.util;

namespace dramevel.ip.bi.bics.poly.provider.conn
{
    public class MokuPropertyDefaultSac : MokuDefaultProperty
    {
        public override string getMeasureStructureName(string current)
        {
            return "[Measures]";
        }

        public override string getMeasureStructureText(string current)
        {
            return "Account";
        }

        public override PolyAxis getVersionCharacteristicAxis(bool supportsDataEntry)
        {
            return supportsDataEntry ? PolyAxis.COLUMNS : null;
        }

    }
}
