/*
 * Holds one typed scalar value for the script interpreter: a boolean, int, long, float or double.
 * The m_type field records the kind, and only the matching one of the five value fields is
 * meaningful; the others stay at their defaults. Static create methods build a value of each kind,
 * and their string overloads parse text first. TRUE and FALSE are shared boolean instances. The
 * convertTo methods box the value as a Java wrapper, widening numbers where allowed, and
 * runOperator hands the work to EcsOperations.
 */
namespace dramevel.ip.bi.scriptengine.interpreter.impl {
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;
	using dramevel.ip.bi.scriptengine.interpreter;
	using dramevel.ip.bi.scriptengine.parser;
	
	#region Attributes

	[Implements(new string[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsAtomicValue" })]
    public partial class EcsAtomicValue : Object, IEcsAtomicValue {
        
        #region Static Fields

        // Shared instances built once by the static constructor; they are plain EcsAtomicValue
        // objects, which expose no setters.
        internal static IEcsAtomicValue TRUE_EcsAtomicValue;

        internal static IEcsAtomicValue FALSE_EcsAtomicValue;

        public static IEcsAtomicValue TRUE {
            [HideFromJava]
            get {
                return TRUE_EcsAtomicValue;
            }
        }

        public static IEcsAtomicValue FALSE {
            [HideFromJava]
            get {
                return FALSE_EcsAtomicValue;
            }
        }

        #endregion Static Fields
        
        #region Fields

        // Kind of the value; it is set by a constructor and decides which of the slots below holds
        // the data.
        protected internal EcsAtomicType m_type;

        // Value slots, one per kind. The create methods and the copy constructor write only the
        // slot matching m_type, so reading another slot returns its default of 0 or false.
        protected internal bool m_booleanValue;

        protected internal int m_intValue;

        protected internal long m_longValue;

        protected internal float m_floatValue;

        protected internal double m_doubleValue;

        #endregion Fields
        
        #region Methods

        [LineNumberTable(new byte[] { 159, 188, 235, 69 })]
        static EcsAtomicValue() {
            TRUE_EcsAtomicValue = createBoolean(true);
            FALSE_EcsAtomicValue = createBoolean(false);
        }

        [LineNumberTable(new byte[] { 159, 119, 131, 107, 103 }), Modifiers(Modifiers.Static | Modifiers.Final), MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEcsAtomicValue createBoolean(bool value) {
            int isTrue = value ? 1 : 0;
            EcsAtomicValue atomicValue = new EcsAtomicValue(EcsAtomicType.BOOLEAN);
            atomicValue.m_booleanValue = isTrue != 0;
            return atomicValue;
        }

        [LineNumberTable(new byte[] { 8, 104, 102, 176, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal EcsAtomicValue(EcsAtomicType type) {
            // Every value needs a kind, so a null type is rejected with IllegalArgumentException.
            // All value slots start at zero or false.
            if (type == null) {
                throw new IllegalArgumentException("Assertion: Type is null");
            }

            m_type = type;
        }

        // Each typed factory sets the kind first and then writes only the matching slot. For
        // example, createLong(5) gives type LONG with m_longValue 5 while m_intValue stays 0.
        [LineNumberTable(new byte[] { 100, 107, 103 }), Modifiers(Modifiers.Static | Modifiers.Final), MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEcsAtomicValue createLong(long value) {
            EcsAtomicValue atomicValue = new EcsAtomicValue(EcsAtomicType.LONG);
            atomicValue.m_longValue = value;
            return atomicValue;
        }

        internal static IEcsAtomicValue createDouble(double value) {
            EcsAtomicValue atomicValue = new EcsAtomicValue(EcsAtomicType.DOUBLE);
            atomicValue.m_doubleValue = value;
            return atomicValue;
        }

        internal static IEcsAtomicValue createFloat(float value) {
            EcsAtomicValue atomicValue = new EcsAtomicValue(EcsAtomicType.FLOAT);
            atomicValue.m_floatValue = value;
            return atomicValue;
        }

        [LineNumberTable(new byte[] { 122, 107, 103 }), Modifiers(Modifiers.Static | Modifiers.Final), MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEcsAtomicValue createInt(int value) {
            EcsAtomicValue atomicValue = new EcsAtomicValue(EcsAtomicType.INT);
            atomicValue.m_intValue = value;
            return atomicValue;
        }

        [LineNumberTable(new byte[] { 21, 104, 140, 112, 108, 117, 108, 117, 108, 117, 109, 117, 141 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal EcsAtomicValue(IEcsAtomicValue from) {
            // Copies the kind from the source and then only the matching slot. For a kind outside
            // the five checked here, every slot keeps its default.
            m_type = from.getType();
            if (m_type == EcsAtomicType.BOOLEAN) {
                m_booleanValue = from.getBooleanValue();
                return;
            }

            if (m_type == EcsAtomicType.INT) {
                m_intValue = from.getIntValue();
                return;
            }

            if (m_type == EcsAtomicType.LONG) {
                m_longValue = from.getLongValue();
                return;
            }

            if (m_type == EcsAtomicType.FLOAT) {
                m_floatValue = from.getFloatValue();
                return;
            }

            if (m_type != EcsAtomicType.DOUBLE) {
                return;
            }

            m_doubleValue = from.getDoubleValue();
        }

        public EcsAtomicType getType() {
            return m_type;
        }

        // Parses with Java number rules before building the value. Text such as "1.5" gives a
        // DOUBLE of 1.5, and unparsable text throws NumberFormatException.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort)118), Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static IEcsAtomicValue createDouble(string value) {
            return EcsAtomicValue.createDouble(Double.parseDouble(value));
        }

        [Modifiers(Modifiers.Static | Modifiers.Final), LineNumberTable(140), MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEcsAtomicValue createFloat(string value) {
            return EcsAtomicValue.createFloat(Float.parseFloat(value));
        }

        [LineNumberTable((ushort)162), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static IEcsAtomicValue createLong(string value) {
            return EcsAtomicValue.createLong(Long.parseLong(value));
        }

        // Integer.parseInt accepts only a whole number in int range: "42" gives an INT of 42,
        // while "3000000000" or "4.2" throw NumberFormatException.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(184), Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static IEcsAtomicValue createInt(string value) {
            return EcsAtomicValue.createInt(Integer.parseInt(value));
        }

        [LineNumberTable(196), MethodImpl(MethodImplOptions.NoInlining)]
        public IEcsAtomicValue cloneValue() {
            return new EcsAtomicValue(this);
        }

        public bool getBooleanValue() {
            return m_booleanValue;
        }

        public double getDoubleValue() {
            return m_doubleValue;
        }

        public long getLongValue() {
            return m_longValue;
        }

        public virtual float getFloatValue() {
            return m_floatValue;
        }

        public virtual int getIntValue() {
            return m_intValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 116, 112, 142 })]
        public Boolean convertToBooleanObject() {
            // Only a BOOLEAN converts; numeric kinds throw IllegalArgumentException naming the
            // actual type.
            if (m_type == EcsAtomicType.BOOLEAN) {
                return new Boolean(m_booleanValue);
            }

            throw new IllegalArgumentException(new StringBuilder("Cannot convert to boolean: ").append(m_type.ToString()).ToString());
        }

        [LineNumberTable(new byte[] { 160, 125, 112, 110, 112, 111, 112, 111, 112, 143 }), MethodImpl(MethodImplOptions.NoInlining)]
        public Double convertToDoubleObject() {
            // Accepts every numeric kind and widens it to double, while BOOLEAN throws. A LONG
            // above 2^53 can lose precision: 9007199254740993 becomes 9007199254740992.
            if (m_type == EcsAtomicType.DOUBLE) {
                return new Double(m_doubleValue);
            }

            if (m_type == EcsAtomicType.FLOAT) {
                return new Double((double)m_floatValue);
            }

            if (m_type == EcsAtomicType.LONG) {
                return new Double((double)m_longValue);
            }

            if (m_type == EcsAtomicType.INT) {
                return new Double((double)m_intValue);
            }

            throw new IllegalArgumentException(new StringBuilder("Cannot convert to double: ").append(m_type.ToString()).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 140, 112, 110, 112, 143 })]
        public Float convertToFloatObject() {
            // Accepts DOUBLE, FLOAT and LONG, and any other kind, INT included, throws. DOUBLE is
            // narrowed to float, and a LONG of 16777217 becomes 16777216 because a float keeps
            // only 24 bits of mantissa.
            if (m_type == EcsAtomicType.DOUBLE) {
                return new Float(m_doubleValue);
            }

            if (m_type == EcsAtomicType.FLOAT) {
                return new Float(m_floatValue);
            }

            if (m_type == EcsAtomicType.LONG) {
                return new Float((float)m_longValue);
            }

            throw new IllegalArgumentException(new StringBuilder("Cannot convert to float: ").append(m_type.ToString()).ToString());
        }

        [LineNumberTable(new byte[] { 160, 151, 112, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
        public Integer convertToIntegerObject() {
            // No widening here: only an exact INT converts, and a LONG or BOOLEAN throws even when
            // its value would fit.
            if (m_type == EcsAtomicType.INT) {
                return new Integer(m_intValue);
            }

            throw new IllegalArgumentException(new StringBuilder("Cannot convert to int: ").append(m_type.ToString()).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 160, 112, 142 })]
        public Long convertToLongObject() {
            if (m_type == EcsAtomicType.LONG) {
                return new Long(m_longValue);
            }

            throw new IllegalArgumentException(new StringBuilder("Cannot convert to long: ").append(m_type.ToString()).ToString());
        }

        [LineNumberTable(285), MethodImpl(MethodImplOptions.NoInlining)]
        public IEcsAtomicValue runOperator(EcsOperatorType @operator, object parameter) {
            // The result comes from EcsOperations, which receives this value, the operator and its
            // parameter.
            return EcsOperations.runOperator(this, @operator, parameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 160, 176, 112, 120, 112, 110, 112, 142 }), NameSig("toString", "()Ljava.lang.String;")]
        public override sealed string ToString() {
            // Text is produced only for BOOLEAN ("true" or "false"), DOUBLE and LONG; INT and
            // FLOAT throw UnsupportedOperationException. Because this method is sealed, subclasses
            // such as EcsAtomicValueStore print the same way.
            if (getType() == EcsAtomicType.BOOLEAN) {
                return new StringBuilder().append(m_booleanValue).ToString();
            }

            if (getType() == EcsAtomicType.DOUBLE) {
                return Double.ToString(m_doubleValue);
            }

            if (getType() != EcsAtomicType.LONG) {
                throw new UnsupportedOperationException();
            }

            return Long.ToString(m_longValue);
        }

        #endregion
    }

    #endregion
}
