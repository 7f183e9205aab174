/*
 * Defines seven aggregation kinds as a Java-style enum whose instances are created once, in the
 * static constructor. Each constant is stored in a static field, exposed through a read-only
 * property, and listed in allValues in ordinal order. values returns a copy of that list, and
 * valueOf looks a constant up by its exact name. The nested __Enum repeats the same names in the
 * same order.
 */
namespace dramevel.ip.bi.bics.poly.api.types {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java.lang;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;")]
    public sealed class PolyResultAggregationType : Enum {
        /// <summary>
        /// Assigned only in the static constructor. Each property returns the same instance every
        /// time, so reference comparison distinguishes constants.
        /// </summary>
        internal static PolyResultAggregationType defaultAggregation;
        internal static PolyResultAggregationType sum;
        internal static PolyResultAggregationType average;
        internal static PolyResultAggregationType count;
        internal static PolyResultAggregationType min;
        internal static PolyResultAggregationType max;
        internal static PolyResultAggregationType unknown;
        /// <summary>
        /// Ordered by ordinal, from DEFAULT_AGGREGATION at 0 to UNKNOWN at 6; values hands out
        /// copies of it.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static PolyResultAggregationType[] allValues;
    
        /// <summary>
        /// Empty; the constants are set up by the static constructor below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void __clinit()
        {
        }
        
        public static PolyResultAggregationType DEFAULT_AGGREGATION { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return defaultAggregation; } }
        public static PolyResultAggregationType SUM { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return sum; } }
        public static PolyResultAggregationType AVERAGE { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return average; } }
        public static PolyResultAggregationType COUNT { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return count; } }
        public static PolyResultAggregationType MIN { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return min; } }
        public static PolyResultAggregationType MAX { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return max; } }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyResultAggregationType[] values()
        {
            // Cloning returns a new array on each call, so writing into the result does not change
            // allValues or what later calls return.
            PolyResultAggregationType[] result_ = (((PolyResultAggregationType[]) allValues.Clone()));
            return ((PolyResultAggregationType[])(result_));
        }

        public static PolyResultAggregationType UNKNOWN { [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)] get { return unknown; } }

        [LineNumberTable(3)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PolyResultAggregationType(string name, int ordinal) : base(((string)(name)), ((int)(ordinal))) {
            {
            }
        }

        [LineNumberTable(new byte[] { 
            159, 146, 112, 112, 112, 112, 112, 112, 240, 57
        })]
        static PolyResultAggregationType() {
            // Ordinals follow creation order, 0 through 6. The allValues array below must list the
            // constants in the same order for values to match the ordinals.
            defaultAggregation = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("DEFAULT_AGGREGATION", 0);
            sum = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("SUM", 1);
            average = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("AVERAGE", 2);
            count = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("COUNT", 3);
            min = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("MIN", 4);
            max = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("MAX", 5);
            unknown = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType("UNKNOWN", 6);
            allValues = new dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType[] {defaultAggregation, sum, average, count, min, max, unknown};
        }
        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyResultAggregationType valueOf(string s) {
            // Matching is by exact, case-sensitive name, e.g. "MIN" gives the min instance; an
            // unknown name makes Enum.valueOf throw IllegalArgumentException.
            return ((PolyResultAggregationType)(object)(Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyResultAggregationType).TypeHandle), ((string)(s)))));
        }

        [System.Serializable]
        [HideFromJava]
        public enum __Enum {
            /// <summary>
            /// C# numbers these members from zero in declaration order, so DEFAULT_AGGREGATION is 0
            /// and UNKNOWN is 6, the same as the ordinals.
            /// </summary>
            DEFAULT_AGGREGATION,
            SUM,
            AVERAGE,
            COUNT,
            MIN,
            MAX,
            UNKNOWN
        }
    }
}
