/*
 * String value type that wraps cell content in string data cells and turns any other non-null
 * value into its string form.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using java;

namespace dramevel.ip.bi.bics.poly.provider.type {
    internal sealed class MokuStringValueType : MokuValueType {
        internal MokuStringValueType(string name, int ordinal, ValueType valueType, PolyValueType polyValueType) : base(name, ordinal, valueType, polyValueType,
            null) {
        }

        protected internal override IMokuRsDataCell newDataCell(object cellContent, IMokuMeasure measure,
            bool newIfConverted) {
            // The content is cast to string, so it must already be a string or null.
            return new MokuRsDataCellString((string) cellContent, measure);
        }

        public override object convertIfNecessary(object o) {
            if (o is string) {
                return o;
            } else if (o != null) {
                // For example, an integer 42 becomes "42"; only null falls through to the base
                // conversion.
                return o.ToString();
            }

            return base.convertIfNecessary(o);
        }
    }
}
