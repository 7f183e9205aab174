/*
 * Java-style enumeration of four variable subtypes: HIERARCHY, NODE, FORMULA and NONE, with
 * ordinals 0 to 3 in that order. The static constructor creates each instance once and records
 * them in allValues. values returns copies of that array, valueOf resolves exact names through
 * java.lang.Enum, and the static properties return the stored instances. The nested __Enum repeats
 * the names with numbers equal to the ordinals.
 */
using java;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.api.types
{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSubType;>;")]
    public sealed class PolyVariableSubType : java.lang.Enum
    {
        /// <summary>
        /// Field order differs from ordinal order; HIERARCHY, not NODE, has ordinal 0.
        /// </summary>
        internal static PolyVariableSubType node;
        internal static PolyVariableSubType hierarchy;
        internal static PolyVariableSubType formula;
        internal static PolyVariableSubType none;
        /// <summary>
        /// Constants in ordinal order; only values reads it, and it copies the array.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        private static PolyVariableSubType[] allValues;

        /// <summary>
        /// Creates the constants with ordinals 0 to 3, then fills allValues in the same order, so
        /// allValues[3] is NONE.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 146, 112, 112, 112, 240, 60 })]
        static PolyVariableSubType()
        {
            hierarchy = new PolyVariableSubType("HIERARCHY", 0);
            node = new PolyVariableSubType("NODE", 1);
            formula = new PolyVariableSubType("FORMULA", 2);
            none = new PolyVariableSubType("NONE", 3);
            allValues = new PolyVariableSubType[4] { hierarchy, node, formula, none };
        }

        /// <summary>
        /// A new four-element array per call, so changes by one caller reach neither allValues nor
        /// other callers.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyVariableSubType[] values()
        {
            PolyVariableSubType[] copy = new PolyVariableSubType[allValues.Length];
            java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
            return copy;
        }

        /// <summary>
        /// Exact-name lookup: valueOf("NODE") returns NODE, while "node" or any unknown name throws
        /// IllegalArgumentException and null throws NullPointerException.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyVariableSubType valueOf(string s)
        {
            return (PolyVariableSubType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyVariableSubType).TypeHandle), s);
        }

        /// <summary>
        /// Private, so the four instances from the static constructor are the only ones;
        /// java.lang.Enum stores the name and ordinal.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PolyVariableSubType(string a, int b)
            : base(a, b)
        {
            global::System.GC.KeepAlive(this);
        }

        public static PolyVariableSubType NODE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return node;
            }
        }

        public static PolyVariableSubType HIERARCHY
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return hierarchy;
            }
        }

        public static PolyVariableSubType FORMULA
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return formula;
            }
        }

        /// <summary>
        /// NONE is an ordinary non-null constant with ordinal 3.
        /// </summary>
        public static PolyVariableSubType NONE
        {
            [IKVM.Attributes.HideFromJava]
            [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
            get
            {
                return none;
            }
        }

        /// <summary>
        /// Numbers equal the ordinals; for example, (int)__Enum.FORMULA is 2. Keep both lists
        /// aligned when constants change.
        /// </summary>
        [global::System.Serializable]
        [IKVM.Attributes.HideFromJava]
        public enum __Enum : int
        {
            HIERARCHY = 0,
            NODE = 1,
            FORMULA = 2,
            NONE = 3,
        }
    }
}
