/*
 * Defines a closed set of selection operators as SelOptOperator instances, each pairing a constant
 * name, handed to the Constant base, with a display string. The static constructor builds all
 * thirteen instances once, and the static properties only return those shared fields. ToString
 * yields the display string rather than the name. The constructor is private, so callers can only
 * use these instances.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
    using java;
    using dramevel.ip.bi.@base.constants;
    using IKVM.Attributes;
    using System;
    using System.Runtime.CompilerServices;

    public sealed class SelOptOperator : Constant
    {
        /// <summary>
        /// Each field holds one shared instance, assigned in the static constructor and exposed by
        /// the matching property below.
        /// </summary>
        internal static SelOptOperator skOperator;
        internal static SelOptOperator eqOperator;
        internal static SelOptOperator ndOperator;
        internal static SelOptOperator snOperator;
        internal static SelOptOperator btOperator;
        internal static SelOptOperator nbOperator;
        internal static SelOptOperator cpOperator;
        internal static SelOptOperator leOperator;
        internal static SelOptOperator ltOperator;
        internal static SelOptOperator gtOperator;
        internal static SelOptOperator geOperator;
        internal static SelOptOperator neOperator;
        internal static SelOptOperator npOperator;
        /// <summary>
        /// Text returned by ToString. It is empty for EQ, BT, NB and CP, and "&lt;&gt;" for both NE
        /// and NP, so it cannot tell those operators apart; identity rests on the instance.
        /// </summary>
        internal string pDisplayString;

        /// <summary>
        /// Empty body; calling it only makes the runtime run the static constructor if it has not
        /// run yet, so every operator field is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void initialize()
        {
        }

        public static SelOptOperator SK
        {
            [HideFromJava]
            get
            {
                return skOperator;
            }
        }

        public static SelOptOperator EQ
        {
            [HideFromJava]
            get
            {
                return eqOperator;
            }
        }

        public static SelOptOperator ND
        {
            [HideFromJava]
            get
            {
                return ndOperator;
            }
        }

        public static SelOptOperator SN
        {
            [HideFromJava]
            get
            {
                return snOperator;
            }
        }

        public static SelOptOperator BT
        {
            [HideFromJava]
            get
            {
                return btOperator;
            }
        }

        public static SelOptOperator NB
        {
            [HideFromJava]
            get
            {
                return nbOperator;
            }
        }

        /// <summary>
        /// Returns the display symbol, not the constant name: LE prints as "&lt;=", SN as "+#", and
        /// EQ as an empty string.
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return this.pDisplayString;
        }

        public static SelOptOperator CP
        {
            [HideFromJava]
            get
            {
                return cpOperator;
            }
        }

        public static SelOptOperator LE
        {
            [HideFromJava]
            get
            {
                return leOperator;
            }
        }

        public static SelOptOperator LT
        {
            [HideFromJava]
            get
            {
                return ltOperator;
            }
        }

        public static SelOptOperator GT
        {
            [HideFromJava]
            get
            {
                return gtOperator;
            }
        }

        public static SelOptOperator GE
        {
            [HideFromJava]
            get
            {
                return geOperator;
            }
        }

        public static SelOptOperator NE
        {
            [HideFromJava]
            get
            {
                return neOperator;
            }
        }

        public static SelOptOperator NP
        {
            [HideFromJava]
            get
            {
                return npOperator;
            }
        }

        /// <summary>
        /// Private, so the instances built in the static constructor are the only ones;
        /// constantName goes to the Constant base and displayString is kept for ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x9f, 0x9a, 0x69, 0x67
         })]
        private SelOptOperator(string constantName, string displayString) : base(constantName)
        {
            this.pDisplayString = displayString;
        }

        /// <summary>
        /// Creates each operator exactly once. No instance refers to another, so the order of these
        /// assignments does not matter.
        /// </summary>
        [LineNumberTable(new byte[] { 
            0x9f, 0xa1, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 
            0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45, 0xf4, 0x45
         })]
        static SelOptOperator()
        {
            eqOperator = new SelOptOperator("EQ", "");
            neOperator = new SelOptOperator("NE", "<>");
            btOperator = new SelOptOperator("BT", "");
            nbOperator = new SelOptOperator("NB", "");
            cpOperator = new SelOptOperator("CP", "");
            npOperator = new SelOptOperator("NP", "<>");
            ltOperator = new SelOptOperator("LT", "<");
            leOperator = new SelOptOperator("LE", "<=");
            gtOperator = new SelOptOperator("GT", ">");
            geOperator = new SelOptOperator("GE", ">=");
            ndOperator = new SelOptOperator("ND", "+");
            skOperator = new SelOptOperator("SK", "#");
            snOperator = new SelOptOperator("SN", "+#");
        }
    }
}
