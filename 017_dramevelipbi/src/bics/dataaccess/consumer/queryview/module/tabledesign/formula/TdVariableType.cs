/*
 * Defines six variable kinds as java.lang.Enum-style constants, with ordinals 0 to 5 in
 * declaration order. values hands out a copy of the private allValues array, and valueOf finds a
 * constant by exact name and throws when none matches. No case-insensitive lookup is declared
 * here.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula
{
    /// <summary>
    /// The kinds of table design formula variables.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/TdVariableType;>;")]
    public sealed class TdVariableType : java.lang.Enum
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdVariableType SINGLE = new TdVariableType("SINGLE", 0);
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdVariableType RANGE = new TdVariableType("RANGE", 1);
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdVariableType STATIC = new TdVariableType("STATIC", 2);
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdVariableType MEMBER = new TdVariableType("MEMBER", 3);
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdVariableType MEMBER_DYNAMIC_LINE = new TdVariableType("MEMBER_DYNAMIC_LINE", 4);
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdVariableType EXPANDING_STATIC = new TdVariableType("EXPANDING_STATIC", 5);
        /// <summary>
        /// Same order as the ordinals; a constant left out here is neither listed by values nor
        /// found by valueOf.
        /// </summary>
        private static readonly TdVariableType[] allValues = { SINGLE, RANGE, STATIC, MEMBER, MEMBER_DYNAMIC_LINE, EXPANDING_STATIC };

        /// <summary>
        /// Private, so the six static fields are the only instances.
        /// </summary>
        private TdVariableType(string name, int ordinal) : base(name, ordinal)
        {
        }

        public static TdVariableType[] values()
        {
            // A clone, so callers can't change the shared array.
            return (TdVariableType[])allValues.Clone();
        }

        public static TdVariableType valueOf(string name)
        {
            foreach (TdVariableType value in allValues)
            {
                // Case-sensitive: "RANGE" returns RANGE, but "range" does not match.
                if (value.name() == name)
                {
                    return value;
                }
            }
            // Thrown for any unmatched name, null included, with that name as the message.
            throw new java.lang.IllegalArgumentException(name);
        }
    }
}
