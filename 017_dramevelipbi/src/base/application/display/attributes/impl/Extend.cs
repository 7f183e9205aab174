/*
 * Holds a display size either as a number plus a size unit or as a client-autodetect marker that
 * carries no size, and renders it as HTML-style text such as "250px". Objects come from the static
 * create methods or are filled through the set overloads. Every overload that takes a number or
 * text ends in set(unit, int), which also switches the type to EXACT. While the type is
 * CLIENT_AUTODETECT, htmlValue yields an empty string and getUnit and intValue throw, so callers
 * check getType before reading the size. Both reset and create() put an object into the autodetect
 * state.
 */
namespace dramevel.ip.bi.@base.application.display.attributes.impl {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.display.attributes.IExtend" })]
    public class Extend : java.lang.Object, dramevel.ip.bi.@base.application.display.attributes.IExtend {
        // Decides how the other two fields are read. CLIENT_AUTODETECT makes them meaningless, and
        // EXACT makes them the stored size. A plain new Extend() leaves this null until setType or
        // a set overload runs.
        private dramevel.ip.bi.@base.application.display.attributes.GenericExtendType m_type;
        private dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit m_unit;
        // Numeric part of the size, read together with m_unit; reset puts it back to 0.
        private int m_value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)13)]
        public Extend() {
        }
        // Every numeric and text setter and factory funnels into this method. Storing a value
        // always makes the extend EXACT, so an object that was autodetect becomes readable through
        // getUnit and intValue.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)109, (byte)103, (byte)103, (byte)107 })]
        public virtual void @set(dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit unit, int extend) {
            m_unit = unit;
            m_value = extend;
            setType(dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.EXACT);
        }
        public virtual void setType(dramevel.ip.bi.@base.application.display.attributes.GenericExtendType extendType) {
            m_type = extendType;
        }
        // Builds the text as the digits directly followed by the unit name, so a value of 250 with
        // a unit named px gives "250px". For autodetect it returns an empty string instead of a
        // size.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)52, (byte)112, (byte)134 })]
        public virtual string htmlValue() {
            if ((object)m_type == (object)dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.CLIENT_AUTODETECT) {
                return "";
            }
            // The builder comes from a shared factory, and resolveAndRelease ends the chain and
            // yields the finished string.
            return dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Extend).TypeHandle)).append(m_value).append(m_unit.getName()).resolveAndRelease();
        }
        // Factory for an extend that leaves sizing to the client; reading its unit or integer
        // value afterwards throws.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)178, (byte)102, (byte)107 })]
        public static dramevel.ip.bi.@base.application.display.attributes.IExtend create() {
            dramevel.ip.bi.@base.application.display.attributes.impl.Extend extend = new Extend();
            extend.setType(dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.CLIENT_AUTODETECT);
            return extend;
        }
        // Factory that parses a size string through set(string), so the same parsing rules and
        // NumberFormatException cases apply.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)190, (byte)102, (byte)103 })]
        public static dramevel.ip.bi.@base.application.display.attributes.IExtend create(string value) {
            dramevel.ip.bi.@base.application.display.attributes.impl.Extend extend = new Extend();
            extend.@set(value);
            return extend;
        }
        // Factory for a pixel size; createWithPixel(10) renders as 10 followed by the PX unit
        // name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)10, (byte)102, (byte)108 })]
        public static dramevel.ip.bi.@base.application.display.attributes.IExtend createWithPixel(int pixel) {
            dramevel.ip.bi.@base.application.display.attributes.impl.Extend extend = new Extend();
            extend.@set(dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit.PX, pixel);
            return extend;
        }
        // Returns the object to the same state create() produces, clearing the unit and value so
        // no stale size remains behind the autodetect type.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)17, (byte)107, (byte)103, (byte)103 })]
        public virtual void reset() {
            m_type = dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.CLIENT_AUTODETECT;
            m_unit = null;
            m_value = 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)24, (byte)112, (byte)176 })]
        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit getUnit() {
            // The guard tests the type, not whether m_unit is null. An autodetect extend therefore
            // always throws an IllegalAccessError here, even if it held a unit before.
            if ((object)m_type == (object)dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.CLIENT_AUTODETECT) {
                throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalAccessError("Assertion: Extend is autodetect, no unit available"));
            }
            return m_unit;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)33, (byte)112, (byte)176 })]
        public virtual int intValue() {
            // Uses the same type guard as getUnit, so the 0 left by reset is never returned as a
            // real size.
            if ((object)m_type == (object)dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.CLIENT_AUTODETECT) {
                throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalAccessError("Assertion: Extend is autodetect, no integer value available"));
            }
            return m_value;
        }
        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericExtendType getType() {
            return m_type;
        }
        // Copies another extend, taking the type first and the unit and value only when that type
        // is not autodetect, because the source's getUnit and intValue would throw in that case.
        // Copying an autodetect source keeps this object's old unit and value, hidden behind the
        // autodetect type.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)61, (byte)140, (byte)112, (byte)108, (byte)140 })]
        public virtual void @set(dramevel.ip.bi.@base.application.display.attributes.IExtend extend) {
            m_type = extend.getType();
            if ((object)m_type != (object)dramevel.ip.bi.@base.application.display.attributes.GenericExtendType.CLIENT_AUTODETECT) {
                m_unit = extend.getUnit();
                m_value = extend.intValue();
            }
        }
        // Splits text into a leading number and a trailing unit name and stores them as an EXACT
        // size. An empty string, or text that starts with a non-digit such as "-5px" or " 5px",
        // leaves an empty number part, and parseInt then throws a NumberFormatException.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)71, (byte)103, (byte)130, (byte)103, (byte)132, (byte)112, (byte)133, (byte)98, (byte)229, (byte)57, (byte)233, (byte)78, (byte)103, (byte)103, (byte)103, (byte)101, (byte)106, (byte)136, (byte)105, (byte)169, (byte)105 })]
        public virtual void @set(string htmlValue) {
            char[] characters = java.lang.String.instancehelper_toCharArray(htmlValue);
            int unitStart = -1;
            // Finds the first non-digit. For "12em" it stops at position 2, so "12" becomes the
            // value and "em" is looked up as the unit.
            for (int position = 0; position < characters.Length; position++) {
                char character = characters[position];
                if (character >= '0' && character <= '9') {
                    continue;
                }
                unitStart = position;
                break;
            }
            int value;
            dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit unit;
            // Text made only of digits, such as "300", is taken as a pixel size.
            if (unitStart == -1) {
                value = java.lang.Integer.parseInt(htmlValue);
                unit = dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit.PX;
            } else {
                string numberText = java.lang.String.instancehelper_substring(htmlValue, 0, unitStart);
                value = java.lang.Integer.parseInt(numberText);
                string unitText = java.lang.String.instancehelper_substring(htmlValue, unitStart);
                unit = dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit.@get(unitText);
            }
            @set(unit, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)104, (byte)108 })]
        public virtual void @set(int pixelExtend) {
            // Shorthand for a pixel size, with the same EXACT switch as the other setters.
            @set(dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit.PX, pixelExtend);
        }
        // Debug text: the html value followed by the type's string form in brackets. An autodetect
        // extend shows an empty value before the bracket.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)166)]
        public override string ToString() {
            return new java.lang.StringBuilder(java.lang.String.valueOf((object)htmlValue())).append(" [").append(m_type.ToString()).append("]").ToString();
        }
    }
}
