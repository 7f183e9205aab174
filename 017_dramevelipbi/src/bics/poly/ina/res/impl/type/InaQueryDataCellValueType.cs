/*
 * Defines a closed Java-style enum of thirteen kinds of query data cell value, each with a numeric
 * id and the PolyValueType that holds its value. The static constructor builds every constant and
 * then the private enumValues array in declaration order. values() hands out copies of that array,
 * and the two of overloads scan such a copy to resolve an id or a name, throwing
 * IllegalArgumentException when nothing matches. Several kinds share one PolyValueType, so
 * getPolyValueType gives up detail that the constant itself keeps. The nested __Enum mirrors the
 * constants with the same numbers.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bics.poly.api.types;
using java.lang;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaQueryDataCellValueType;>;")]
    public sealed class InaQueryDataCellValueType : Enum
    { 
        /// <summary>
        /// Backing fields for the public properties below. The static constructor assigns each one
        /// exactly once, and the properties return them unchanged.
        /// </summary>
        internal static InaQueryDataCellValueType doubleType;
        internal static InaQueryDataCellValueType percentType;
        internal static InaQueryDataCellValueType dateType;
        internal static InaQueryDataCellValueType timeType;
        internal static InaQueryDataCellValueType stringType;
        internal static InaQueryDataCellValueType amountType;
        internal static InaQueryDataCellValueType quantityType;
        internal static InaQueryDataCellValueType priceType;
        internal static InaQueryDataCellValueType dimensionMemberType;
        internal static InaQueryDataCellValueType integerType;
        internal static InaQueryDataCellValueType decimalFloatType;
        internal static InaQueryDataCellValueType timestampType;
        internal static InaQueryDataCellValueType booleanType;
        /// <summary>
        /// Holds all thirteen constants in ordinal order. Only values() reads it, and it copies the
        /// array before returning it, so this array itself never reaches callers.
        /// </summary>
        [Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static InaQueryDataCellValueType[] enumValues;
        /// <summary>
        /// Numeric code that of(int) matches against. Every constant here has an id equal to its
        /// ordinal, but lookups compare this field, not the ordinal.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int id;
        /// <summary>
        /// The PolyValueType that a cell of this kind is stored as. Several constants share it:
        /// PERCENT, AMOUNT, QUANTITY, PRICE and DECIMAL_FLOAT all hold DOUBLE.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private PolyValueType valueType;

        /// <summary>
        /// Private, so the thirteen instances built by the static constructor are the only ones.
        /// The name and ordinal go to java.lang.Enum, which supplies the name() used by of(string).
        /// </summary>
        [LineNumberTable(new byte[] { 
            159, 166, 106, 103, 104
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private InaQueryDataCellValueType(string name, int ordinal, int id, PolyValueType valueType)
            : base(name, ordinal)
        {
            InaQueryDataCellValueType inaQueryDataCellValueType = this;
            this.id = id;
            this.valueType = valueType;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Each of these static properties returns the matching constant from its backing field.
        /// The static constructor has set all of them before first use.
        /// </summary>
        public static InaQueryDataCellValueType DOUBLE
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return doubleType;
            }
         }

        public static InaQueryDataCellValueType PERCENT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return percentType;
            }
         }

        public static InaQueryDataCellValueType DATE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return dateType;
            }
         }

        public static InaQueryDataCellValueType TIME
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return timeType;
            }
         }

        public static InaQueryDataCellValueType STRING
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return stringType;
            }
         }

        public static InaQueryDataCellValueType AMOUNT
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return amountType;
            }
         }

        public static InaQueryDataCellValueType QUANTITY
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return quantityType;
            }
         }

        public static InaQueryDataCellValueType PRICE
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return priceType;
            }
         }

        public static InaQueryDataCellValueType DIMENSION_MEMBER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return dimensionMemberType;
            }
         }

        public static InaQueryDataCellValueType INTEGER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return integerType;
            }
         }

        public static InaQueryDataCellValueType DECIMAL_FLOAT
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return decimalFloatType;
            }
         }

        public static InaQueryDataCellValueType TIMESTAMP
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get
            {
                return timestampType;
            }
         }

        public static InaQueryDataCellValueType BOOLEAN
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return booleanType;
            }
         }

        /// <summary>
        /// Returns a fresh copy of enumValues on every call, so callers may change the returned
        /// array without affecting later lookups. Both of overloads pay for this copy each time
        /// they run.
        /// </summary>
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static InaQueryDataCellValueType[] values()
        {
            InaQueryDataCellValueType[] source = enumValues;
            int length = source.Length;
            InaQueryDataCellValueType[] result = new InaQueryDataCellValueType[length];
            System2.arraycopy(source, 0, result, 0, length);
            return result;
        }

        /// <summary>
        /// Internal accessor that of(int) uses to compare ids.
        /// </summary>
        internal int getId()
        {
            return this.id;
        }

        /// <summary>
        /// Order matters here: every field is assigned before enumValues is built from the
        /// properties, because a property read earlier would put null into the array. Ordinals and
        /// ids both run from 0 to 12 in declaration order.
        /// </summary>
        [LineNumberTable(new byte[] { 
            159, 148, 118, 118, 118, 118, 118, 118, 
            118, 118, 118, 120, 120, 120, 248, 51
        })]
        static InaQueryDataCellValueType()
        {
            InaQueryDataCellValueType.doubleType = new InaQueryDataCellValueType("DOUBLE", 0, 0, PolyValueType.DOUBLE);
            InaQueryDataCellValueType.percentType = new InaQueryDataCellValueType("PERCENT", 1, 1, PolyValueType.DOUBLE);
            InaQueryDataCellValueType.dateType = new InaQueryDataCellValueType("DATE", 2, 2, PolyValueType.DATE);
            InaQueryDataCellValueType.timeType = new InaQueryDataCellValueType("TIME", 3, 3, PolyValueType.TIME);
            InaQueryDataCellValueType.stringType = new InaQueryDataCellValueType("STRING", 4, 4, PolyValueType.STRING);
            InaQueryDataCellValueType.amountType = new InaQueryDataCellValueType("AMOUNT", 5, 5, PolyValueType.DOUBLE);
            InaQueryDataCellValueType.quantityType = new InaQueryDataCellValueType("QUANTITY", 6, 6, PolyValueType.DOUBLE);
            InaQueryDataCellValueType.priceType = new InaQueryDataCellValueType("PRICE", 7, 7, PolyValueType.DOUBLE);
            InaQueryDataCellValueType.dimensionMemberType = new InaQueryDataCellValueType("DIMENSION_MEMBER", 8, 8, PolyValueType.STRING);
            // INTEGER is the only kind mapped to LONG. TIMESTAMP, two lines below, shares
            // PolyValueType.TIME with TIME.
            InaQueryDataCellValueType.integerType = new InaQueryDataCellValueType("INTEGER", 9, 9, PolyValueType.LONG);
            InaQueryDataCellValueType.decimalFloatType = new InaQueryDataCellValueType("DECIMAL_FLOAT", 10, 10, PolyValueType.DOUBLE);
            InaQueryDataCellValueType.timestampType = new InaQueryDataCellValueType("TIMESTAMP", 11, 11, PolyValueType.TIME);
            InaQueryDataCellValueType.booleanType = new InaQueryDataCellValueType("BOOLEAN", 12, 12, PolyValueType.BOOLEAN);
            InaQueryDataCellValueType.enumValues = new InaQueryDataCellValueType[] { InaQueryDataCellValueType.DOUBLE, InaQueryDataCellValueType.PERCENT, InaQueryDataCellValueType.DATE, InaQueryDataCellValueType.TIME, InaQueryDataCellValueType.STRING, InaQueryDataCellValueType.AMOUNT, InaQueryDataCellValueType.QUANTITY, InaQueryDataCellValueType.PRICE, InaQueryDataCellValueType.DIMENSION_MEMBER, InaQueryDataCellValueType.INTEGER, InaQueryDataCellValueType.DECIMAL_FLOAT, InaQueryDataCellValueType.TIMESTAMP, InaQueryDataCellValueType.BOOLEAN };
        }

        /// <summary>
        /// The mapping is many-to-one: DOUBLE and PRICE, for example, both return
        /// PolyValueType.DOUBLE, so the original kind can't be recovered from the result.
        /// </summary>
        public PolyValueType getPolyValueType()
        {
            return this.valueType;
        }

        /// <summary>
        /// Linear search over a copy from values(). For example, of(7) returns PRICE, while any id
        /// outside 0 to 12 falls through the loop and throws an IllegalArgumentException with no
        /// message.
        /// </summary>
        [LineNumberTable(new byte[] { 
            159, 180, 116, 108, 2, 232, 69
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public static InaQueryDataCellValueType of(int id)
        {
            InaQueryDataCellValueType[] array = values();
            for (int i = 0; i < array.Length; i++)
            {
                InaQueryDataCellValueType candidate = array[i];
                if (candidate.getId() == id)
                {
                    return candidate;
                }
            }
            throw Throwable.__unmap((System.Exception)new IllegalArgumentException());
        }

        /// <summary>
        /// Matches the exact, case-sensitive constant name. For example, "DIMENSION_MEMBER" finds
        /// its constant, while "dimension_member" or a null name finds nothing and throws
        /// IllegalArgumentException.
        /// </summary>
        [LineNumberTable(new byte[] { 
            159, 189, 116, 113, 2, 232, 69
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public static InaQueryDataCellValueType of(string name)
        {
            InaQueryDataCellValueType[] array = values();
            for (int i = 0; i < array.Length; i++)
            {
                InaQueryDataCellValueType inaQueryDataCellValueType = array[i];
                if (inaQueryDataCellValueType.name().Equals(name))
                {
                    return inaQueryDataCellValueType;
                }
            }
            throw Throwable.__unmap((System.Exception)new IllegalArgumentException());
        }

        /// <summary>
        /// Resolves a name through java.lang.Enum.valueOf using this type's class object. For a
        /// known name it yields the same constant as of(string).
        /// </summary>
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static InaQueryDataCellValueType valueOf(string s)
        {
            return (InaQueryDataCellValueType)Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaQueryDataCellValueType).TypeHandle), s);
        }

        /// <summary>
        /// Numeric mirror of the constants, hidden from Java callers. Each member's number equals
        /// the constant's ordinal and its id.
        /// </summary>
        [HideFromJava]
        [System.Serializable]
        public enum __Enum
        {
            DOUBLE = 0,
            PERCENT = 1,
            DATE = 2,
            TIME = 3,
            STRING = 4,
            AMOUNT = 5,
            QUANTITY = 6,
            PRICE = 7,
            DIMENSION_MEMBER = 8,
            INTEGER = 9,
            DECIMAL_FLOAT = 10,
            TIMESTAMP = 11,
            BOOLEAN = 12,
        }
    }
}
