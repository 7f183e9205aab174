/*
 * Java-style enumeration of thirteen table design context types, each a single shared instance
 * with a fixed name and ordinal. The static constructor builds them in ordinal order and records
 * them in allValues. values hands out copies of that array, and valueOf resolves a name through
 * java.lang.Enum. The nested __Enum gives each constant a plain .NET enum value equal to its
 * ordinal, and each static property returns the same stored instance on every call.
 */
using java;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdContextType;>;")]
    public sealed class TdContextType : java.lang.Enum
    {
        /// <summary>
        /// Field order here differs from ordinal order; ordinals come only from the numbers passed
        /// in the static constructor.
        /// </summary>
        internal static TdContextType characteristic;
        internal static TdContextType characteristicMember;
        internal static TdContextType addLineOperation;
        internal static TdContextType characteristicPresentation;
        internal static TdContextType attributePresentation;
        internal static TdContextType emptyCharacteristicMember;
        internal static TdContextType groupLine;
        internal static TdContextType emptyCharacteristic;
        internal static TdContextType scalingFactorCharacteristic;
        internal static TdContextType planningCharacteristicMember;
        internal static TdContextType headerline;
        internal static TdContextType staticLine;
        internal static TdContextType lineRange;
        /// <summary>
        /// Holds the constants with index equal to ordinal; only values reads it, and it hands out
        /// a copy rather than the array itself.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static TdContextType[] allValues;

        /// <summary>
        /// Each constant is created once with its name and a running ordinal from 0 to 12. Adding a
        /// constant needs a new name, the next ordinal, an entry in allValues and a matching __Enum
        /// member, all in the same position.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 152, 171, 101, 171, 101, 171, 101, 171, 101, 171, 133, 235, 70, 133, 203, 133, 171, 133, 203, 133, 172, 133, 172, 133, 172, 133, 172, 229, 159, 190 })]
        static TdContextType()
        {
            characteristicPresentation = new TdContextType("CHARACTERISTIC_PRESENTATION", 0);
            attributePresentation = new TdContextType("ATTRIBUTE_PRESENTATION", 1);
            characteristic = new TdContextType("CHARACTERISTIC", 2);
            characteristicMember = new TdContextType("CHARACTERISTIC_MEMBER", 3);
            addLineOperation = new TdContextType("ADD_LINE_OPERATION", 4);
            headerline = new TdContextType("HEADERLINE", 5);
            planningCharacteristicMember = new TdContextType("PLANNING_CHARACTERISTIC_MEMBER", 6);
            emptyCharacteristicMember = new TdContextType("EMPTY_CHARACTERISTIC_MEMBER", 7);
            emptyCharacteristic = new TdContextType("EMPTY_CHARACTERISTIC", 8);
            scalingFactorCharacteristic = new TdContextType("SCALING_FACTOR_CHARACTERISTIC", 9);
            lineRange = new TdContextType("LINE_RANGE", 10);
            groupLine = new TdContextType("GROUP_LINE", 11);
            staticLine = new TdContextType("STATIC_LINE", 12);
            // Listed in ordinal order, so allValues[3] is CHARACTERISTIC_MEMBER and values()
            // yields constants 0 to 12 in the order compareTo uses.
            allValues = new TdContextType[13] { characteristicPresentation, attributePresentation, characteristic, characteristicMember, addLineOperation, headerline, planningCharacteristicMember, emptyCharacteristicMember, emptyCharacteristic, scalingFactorCharacteristic, lineRange, groupLine, staticLine };
        }

        /// <summary>
        /// Returns a fresh 13-element array on each call, so a caller may reorder or overwrite its
        /// copy without affecting allValues or other callers.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdContextType[] values()
        {
            TdContextType[] copy = new TdContextType[allValues.Length];
            java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
            return copy;
        }

        /// <summary>
        /// Private, so the thirteen instances made by the static constructor are the only ones;
        /// java.lang.Enum keeps the name and ordinal and supplies name(), ordinal() and compareTo
        /// by ordinal.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(8)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TdContextType(string a, int b)
            : base(a, b)
        {
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Looks a constant up by its exact name; for example, valueOf("LINE_RANGE") returns
        /// LINE_RANGE. java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name
        /// such as "line_range" and NullPointerException for null.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdContextType valueOf(string s)
        {
            // The class object obtained from the .NET type handle is what lets the Java enum
            // lookup find this type's constants.
            return (TdContextType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdContextType).TypeHandle), s);
        }

        /// <summary>
        /// Ordinal 2. This and the properties below each return the instance stored by the static
        /// constructor.
        /// </summary>
        public static TdContextType CHARACTERISTIC
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return characteristic;
            }
        }

        public static TdContextType CHARACTERISTIC_MEMBER
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return characteristicMember;
            }
        }

        /// <summary>
        /// Ordinal 4, created between CHARACTERISTIC_MEMBER and HEADERLINE.
        /// </summary>
        public static TdContextType ADD_LINE_OPERATION
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return addLineOperation;
            }
        }

        /// <summary>
        /// Ordinal 0, the first entry of values().
        /// </summary>
        public static TdContextType CHARACTERISTIC_PRESENTATION
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return characteristicPresentation;
            }
        }

        /// <summary>
        /// Ordinal 1.
        /// </summary>
        public static TdContextType ATTRIBUTE_PRESENTATION
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return attributePresentation;
            }
        }

        /// <summary>
        /// Ordinal 7; a separate constant from EMPTY_CHARACTERISTIC, which has ordinal 8.
        /// </summary>
        public static TdContextType EMPTY_CHARACTERISTIC_MEMBER
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return emptyCharacteristicMember;
            }
        }

        /// <summary>
        /// Ordinal 11, after LINE_RANGE at 10.
        /// </summary>
        public static TdContextType GROUP_LINE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return groupLine;
            }
        }

        public static TdContextType EMPTY_CHARACTERISTIC
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return emptyCharacteristic;
            }
        }

        public static TdContextType SCALING_FACTOR_CHARACTERISTIC
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return scalingFactorCharacteristic;
            }
        }

        public static TdContextType PLANNING_CHARACTERISTIC_MEMBER
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return planningCharacteristicMember;
            }
        }

        public static TdContextType HEADERLINE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return headerline;
            }
        }

        public static TdContextType STATIC_LINE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return staticLine;
            }
        }

        /// <summary>
        /// Ordinal 10.
        /// </summary>
        public static TdContextType LINE_RANGE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return lineRange;
            }
        }

        /// <summary>
        /// Mirrors the Java constants as a .NET enum whose numbers equal the ordinals; for example,
        /// (int)__Enum.GROUP_LINE is 11, matching GROUP_LINE.ordinal(). The two lists must change
        /// together.
        /// </summary>
        [global::System.Serializable]
        [IKVM.Attributes.HideFromJava]
        public enum __Enum : int
        {
            CHARACTERISTIC_PRESENTATION = 0,
            ATTRIBUTE_PRESENTATION = 1,
            CHARACTERISTIC = 2,
            CHARACTERISTIC_MEMBER = 3,
            ADD_LINE_OPERATION = 4,
            HEADERLINE = 5,
            PLANNING_CHARACTERISTIC_MEMBER = 6,
            EMPTY_CHARACTERISTIC_MEMBER = 7,
            EMPTY_CHARACTERISTIC = 8,
            SCALING_FACTOR_CHARACTERISTIC = 9,
            LINE_RANGE = 10,
            GROUP_LINE = 11,
            STATIC_LINE = 12,
        }
    }
}
