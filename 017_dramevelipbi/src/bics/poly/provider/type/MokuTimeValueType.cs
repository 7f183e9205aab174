/*
 * Time variant of MokuValueType: it turns incoming values into java.util.Date and builds time data
 * cells from them. convertIfNecessary parses strings with JdbcDateHandler.INSTANCE.fromTimeFormat,
 * passes Date values through unchanged and hands anything else to the base conversion. newDataCell
 * casts the value to Date and wraps it, together with the measure, in a MokuRsDataCellTime; the
 * flag argument is not read.
 */
namespace dramevel.ip.bi.bics.poly.provider.type {
    using java;
    
    
    [IKVM.Attributes.ModifiersAttribute(((IKVM.Attributes.Modifiers)(16416)))]
    [IKVM.Attributes.InnerClassAttribute(null, ((IKVM.Attributes.Modifiers)(16384)))]
    [IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.provider.type.MokuValueType", null, null)]
    [IKVM.Attributes.SourceFileAttribute("MokuValueType.java")]
    internal sealed class MokuTimeValueType : dramevel.ip.bi.bics.poly.provider.type.MokuValueType {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(160)]
        internal MokuTimeValueType(string name, int ordinal, dramevel.ip.bi.@base.application.@base.ValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType) : 
                base(name, ordinal, valueType, polyValueType, ((dramevel.ip.bi.bics.poly.provider.type.MokuValueType)(null))) {
            System.GC.KeepAlive(this);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(164)]
        protected internal override dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell newDataCell(object value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure, bool flag) {
            // The cast succeeds for null and for Date values; any other type makes it throw, so a
            // string has to be converted first.
            return new dramevel.ip.bi.bics.poly.provider.rs.dataCell.MokuRsDataCellTime(((java.util.Date)(value)), measure);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    119, 107, 147, 107, 130})]
        public override object convertIfNecessary(object value) {
            // Strings are parsed here rather than passed on to the base conversion.
            if ((value is string)) {
                return dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromTimeFormat(((string)(value)));
            }
            if ((value is java.util.Date)) {
                return value;
            }
            // Values that are neither strings nor Dates are left to the base class's conversion.
            return base.convertIfNecessary(value);
        }
    }
}
