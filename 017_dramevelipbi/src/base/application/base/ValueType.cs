/*
 * Defines a fixed set of value-type constants and registers every instance by name in one shared
 * sorted map. Each constant carries a bit mask of category flags, a default precision and a
 * default number of decimal places. The static constructor creates the fourteen instances, and
 * each private constructor call adds its instance to the map, creating the map on first use. get
 * looks a type up by name, getAllConstants returns them all, and the is* methods each test one
 * flag bit.
 */
namespace dramevel.ip.bi.@base.application.@base
{
    using System;
    using System.Runtime.CompilerServices;
    using java;
    using java.lang;
    using dramevel.ip.bi.@base.constants;
    using java.util;
    using IKVM.Attributes;

    public sealed class ValueType : Constant
    {
        internal static ValueType s_string;

        internal static ValueType s_calendarDay;

        internal static ValueType s_dateTime;

        internal static ValueType s_timespan;

        internal static ValueType s_double;

        internal static ValueType s_integer;

        internal static ValueType s_percent;

        internal static ValueType s_time;

        internal static ValueType s_boolean;

        internal static ValueType s_long;

        internal static ValueType s_upperCaseString;

        internal static ValueType s_lowerCaseString;

        internal static ValueType s_geometry;

        internal static ValueType s_raw;

        /// <summary>
        /// Bit mask of categories: 1 boolean, 2 number, 4 string, 8 date-based, 16 date or time. A
        /// type may set several bits, for example DATE_TIME uses 24 = 8 + 16. A mask of 0 makes
        /// every is* method return false.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int m_flags;

        /// <summary>
        /// Default decimal places; non-zero only for DOUBLE (2) and PERCENT (3).
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int m_decimals;

        /// <summary>
        /// Default precision; 7 for DOUBLE and PERCENT and 0 for every other type.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int m_precision;

        /// <summary>
        /// Registry keyed by the name passed to the constructor. It is a TreeMap, so keys compare
        /// in string order: lookup is case-sensitive and getAllConstants lists the types sorted by
        /// name. It has no initializer and starts null until the constructor creates it.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
        private static Map instances;

        /// <summary>
        /// These properties only return the fields set by the static constructor, so they are
        /// non-null once the class is initialized.
        /// </summary>
        public static ValueType STRING
        {
            [HideFromJava]
            get
            {
                return ValueType.s_string;
            }
        }

        public static ValueType CALENDAR_DAY
        {
            [HideFromJava]
            get
            {
                return ValueType.s_calendarDay;
            }
        }

        public static ValueType DATE_TIME
        {
            [HideFromJava]
            get
            {
                return ValueType.s_dateTime;
            }
        }

        public static ValueType TIMESPAN
        {
            [HideFromJava]
            get
            {
                return ValueType.s_timespan;
            }
        }

        public static ValueType DOUBLE
        {
            [HideFromJava]
            get
            {
                return ValueType.s_double;
            }
        }

        public static ValueType INTEGER
        {
            [HideFromJava]
            get
            {
                return ValueType.s_integer;
            }
        }

        public static ValueType PERCENT
        {
            [HideFromJava]
            get
            {
                return ValueType.s_percent;
            }
        }

        public static ValueType TIME
        {
            [HideFromJava]
            get
            {
                return ValueType.s_time;
            }
        }

        public static ValueType BOOLEAN
        {
            [HideFromJava]
            get
            {
                return ValueType.s_boolean;
            }
        }

        public static ValueType LONG
        {
            [HideFromJava]
            get
            {
                return ValueType.s_long;
            }
        }

        public static ValueType UPPER_CASE_STRING
        {
            [HideFromJava]
            get
            {
                return ValueType.s_upperCaseString;
            }
        }

        public static ValueType LOWER_CASE_STRING
        {
            [HideFromJava]
            get
            {
                return ValueType.s_lowerCaseString;
            }
        }

        public static ValueType GEOMETRY
        {
            [HideFromJava]
            get
            {
                return ValueType.s_geometry;
            }
        }

        public static ValueType RAW
        {
            [HideFromJava]
            get
            {
                return ValueType.s_raw;
            }
        }

        /// <summary>
        /// Registers the new instance under its name, then stores its fields. The map is created on
        /// the first call because the field is still null when the static constructor builds the
        /// first instance. A later instance with the same name would replace the earlier one in the
        /// map, although the earlier one stays reachable through its own field.
        /// </summary>
        [LineNumberTable(new byte[] { 123, 137, 106, 191, 3, 141, 104, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ValueType(string name, int flags, int precision, int decimals) : base(name)
        {
            if (ValueType.instances == null)
            {
                object o = new TreeMap();
                Map map = (o as Map);
                if (!(o is Map) && o != null)
                {
                    throw new IncompatibleClassChangeError("java.util.Map");
                }
                ValueType.instances = map;
            }
            ValueType.instances.put(name, this);
            m_decimals = decimals;
            m_precision = precision;
            m_flags = flags;
        }

        /// <summary>
        /// Exact, case-sensitive lookup; an unknown name yields null, so the raw type is found
        /// under "Raw" but not under "RAW". A null name makes the TreeMap throw
        /// NullPointerException.
        /// </summary>
        [LineNumberTable(135)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueType get(string name)
        {
            return (ValueType)ValueType.instances.get(name);
        }

        /// <summary>
        /// Copies the registry values into a new array in key order; the zero-length array passed
        /// to toArray only fixes the element type. Changing the returned array does not change the
        /// registry.
        /// </summary>
        [LineNumberTable(144)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValueType[] getAllConstants()
        {
            return (ValueType[])ValueType.instances.values().toArray(new ValueType[0]);
        }

        /// <summary>
        /// Creation order here does not affect getAllConstants, which follows name order. Example:
        /// TIME (16) is date/time but not date-based, CALENDAR_DAY (24) is both, and GEOMETRY and
        /// Raw (0) set no flag.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 156, 178, 178, 178, 178, 242, 70, 243, 69, 243, 69, 243, 70, 179, 178, 178, 178, 178, 242, 160, 84 })]
        static ValueType()
        {
            ValueType.s_boolean = new ValueType("BOOLEAN", 1, 0, 0);
            ValueType.s_integer = new ValueType("INTEGER", 2, 0, 0);
            ValueType.s_long = new ValueType("LONG", 2, 0, 0);
            ValueType.s_double = new ValueType("DOUBLE", 2, 7, 2);
            ValueType.s_raw = new ValueType("Raw", 0, 0, 0);
            ValueType.s_dateTime = new ValueType("DATE_TIME", 24, 0, 0);
            ValueType.s_calendarDay = new ValueType("CALENDAR_DAY", 24, 0, 0);
            ValueType.s_time = new ValueType("TIME", 16, 0, 0);
            ValueType.s_timespan = new ValueType("TIMESPAN", 16, 0, 0);
            ValueType.s_percent = new ValueType("PERCENT", 2, 7, 3);
            ValueType.s_string = new ValueType("STRING", 4, 0, 0);
            ValueType.s_lowerCaseString = new ValueType("LOWER_CASE_STRING", 4, 0, 0);
            ValueType.s_upperCaseString = new ValueType("UPPER_CASE_STRING", 4, 0, 0);
            ValueType.s_geometry = new ValueType("GEOMETRY", 0, 0, 0);
        }

        /// <summary>
        /// True only when bit 1 is set; the other is* methods use the same pattern with bits 4, 2,
        /// 16 and 8. Only BOOLEAN sets bit 1.
        /// </summary>
        public bool isBoolean()
        {
            if ((m_flags & 1) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bit 4 is set by STRING, LOWER_CASE_STRING and UPPER_CASE_STRING.
        /// </summary>
        public bool isString()
        {
            if ((m_flags & 4) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bit 2 is set by INTEGER, LONG, DOUBLE and PERCENT.
        /// </summary>
        public bool isNumber()
        {
            if ((m_flags & 2) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bit 16 is set by TIME, TIMESPAN, DATE_TIME and CALENDAR_DAY.
        /// </summary>
        public bool isDateTime()
        {
            if ((m_flags & 16) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Bit 8 is set only by DATE_TIME and CALENDAR_DAY, so every date-based type here is also
        /// date/time, but not the reverse.
        /// </summary>
        public bool isDateBased()
        {
            if ((m_flags & 8) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the value fixed at construction, for example 2 for DOUBLE and 0 for INTEGER.
        /// </summary>
        public int getDefaultDecimalPlaces()
        {
            return m_decimals;
        }

        public int getDefaultPrecision()
        {
            return m_precision;
        }
    }
}
