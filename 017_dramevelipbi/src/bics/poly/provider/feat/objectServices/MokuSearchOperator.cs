/*
 * Maps search-expression operators onto a fixed set of five java.lang.Enum-style constants, each
 * carrying a text constant. The static initializer builds the constants and the backing array. The
 * of method compares each constant's text against the incoming operator's ToString. It scans
 * values, which returns a copy of the array in declaration order.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices
{
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.objectservices.search;
    using java.lang;
    using IKVM.Attributes;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/feat/objectServices/MokuSearchOperator;>;")]
    public sealed class MokuSearchOperator : Enum
    {
        internal static MokuSearchOperator equalValue;
        internal static MokuSearchOperator greaterValue;
        internal static MokuSearchOperator lowerValue;
        internal static MokuSearchOperator notEqualValue;
        internal static MokuSearchOperator betweenValue;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static MokuSearchOperator[] valueArray;
        /// <summary>
        /// This text is what of compares against. The match is exact and case-sensitive, so "Equal"
        /// matches only an operator whose ToString is exactly "Equal".
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string constant;

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x9f, 0xa1, 0x74, 0x76, 2, 0xe8, 0x45
         })]
        public static MokuSearchOperator of(IOsSearchExpression.Operator @operator)
        {
            // Each values call clones the array, so every lookup allocates a copy.
            foreach (MokuSearchOperator operator2 in values())
            {
                if (operator2.constant.Equals(@operator.ToString()))
                {
                    return operator2;
                }
            }
            throw new IllegalArgumentException();
        }

        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuSearchOperator[] values()
        {
            return (MokuSearchOperator[]) valueArray.Clone();
        }

        [LineNumberTable(new byte[] { 0x9f, 0x94, 0x75, 0x75, 0x75, 0x75, 0xf5, 0x3b })]
        static MokuSearchOperator()
        {
            // Each constant gets its name, an ordinal that matches __Enum, and its text. The
            // ordinals follow creation order, not the order of the field declarations.
            equalValue = new MokuSearchOperator("EQUAL", 0, "Equal");
            notEqualValue = new MokuSearchOperator("NOT_EQUAL", 1, "NotEqual");
            lowerValue = new MokuSearchOperator("LOWER", 2, "Lower");
            greaterValue = new MokuSearchOperator("GREATER", 3, "Greater");
            betweenValue = new MokuSearchOperator("BETWEEN", 4, "Between");
            // Built only after all five constants exist, since the property getters read the
            // fields. Building it earlier would store nulls.
            valueArray = new MokuSearchOperator[] { EQUAL, NOT_EQUAL, LOWER, GREATER, BETWEEN };
        }

        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuSearchOperator valueOf(string s)
        {
            // Looks up by constant name such as "NOT_EQUAL", not by the text, so "NotEqual" fails
            // here even though of accepts an operator with that text.
            return (MokuSearchOperator) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuSearchOperator).TypeHandle), s);
        }

        [LineNumberTable(new byte[] { 0x9f, 0x9c, 0x6a, 0x67 }), MethodImpl(MethodImplOptions.NoInlining)]
        private MokuSearchOperator(string name, int ordinal, string constant) : base(name, ordinal)
        {
            this.constant = constant;
            System.GC.KeepAlive(this);
        }

        public static MokuSearchOperator BETWEEN
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return betweenValue;
            }
        }

        public static MokuSearchOperator EQUAL
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return equalValue;
            }
        }

        public static MokuSearchOperator GREATER
        {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
            get
            {
                return greaterValue;
            }
        }

        public static MokuSearchOperator LOWER
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return lowerValue;
            }
        }

        public static MokuSearchOperator NOT_EQUAL
        {
            [HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return notEqualValue;
            }
        }

        [System.Serializable, HideFromJava]
        public enum __Enum
        {
            EQUAL=0,
            NOT_EQUAL=1,
            LOWER=2,
            GREATER=3,
            BETWEEN=4
        }
    }
}
