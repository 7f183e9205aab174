/*
 * Date-time constant of the MokuValueType enum. convertIfNecessary turns strings into dates
 * through the JDBC date handler and keeps java.util.Date values as they are. It passes anything
 * else to the base conversion. newDataCell wraps such a date, together with its measure, in a
 * date-time data cell.
 */
namespace dramevel.ip.bi.bics.poly.provider.type {
    
    
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Enum | 
            IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.InnerClassAttribute(((string)(null)), IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.provider.type.MokuValueType", null, null)]
    [IKVM.Attributes.SourceFileAttribute("MokuValueType.java")]
    internal sealed class MokuDateTimeValueType : MokuValueType {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ensureClassInitialized() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(141)]
        internal MokuDateTimeValueType(string name, int ordinal, dramevel.ip.bi.@base.application.@base.ValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType) : 
                base(name, ordinal, valueType, polyValueType, ((MokuValueType)(null))) {
            System.GC.KeepAlive(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(145)]
        protected internal override dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell newDataCell(object o, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure mo, bool b) {
            // The value must already be a java.util.Date; anything else fails the cast, so run it
            // through convertIfNecessary first.
            return new dramevel.ip.bi.bics.poly.provider.rs.dataCell.MokuRsDataCellDateTime(((java.util.Date)(o)), mo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                100, 107, 147, 107, 130})]
        public override object convertIfNecessary(object o) {
            // Strings are parsed by fromDateTimeFormat of the shared JDBC date handler instance.
            if ((o is string)) {
                return dramevel.ip.bi.bics.poly.util.dateHandler.JdbcDateHandler.INSTANCE.fromDateTimeFormat(((string)(o)));
            }
            // Date values are returned as the same object.
            if ((o is java.util.Date)) {
                return o;
            }
            // Every other input, null included, goes to the base implementation.
            return base.convertIfNecessary(o);
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        static MokuDateTimeValueType() {
            // Runs MokuValueType's class initialization before this type is used.
            MokuValueType.ensureClassInitialized();
        }
    }
}
