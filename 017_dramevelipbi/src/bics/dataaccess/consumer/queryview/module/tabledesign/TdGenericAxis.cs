/*
 * Defines two constants in the java.lang.Enum style: PRIMARY with ordinal 0 and SECONDARY with
 * ordinal 1. Both lookups scan allValues; valueOf matches names exactly and throws on a miss,
 * while getEnum ignores case and returns null.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    /// <summary>
    /// The axes of a range in generic terms: the primary axis and the one across it.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdGenericAxis;>;")]
    public sealed class TdGenericAxis : java.lang.Enum
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdGenericAxis PRIMARY = new TdGenericAxis("PRIMARY", 0);
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static readonly TdGenericAxis SECONDARY = new TdGenericAxis("SECONDARY", 1);
        /// <summary>
        /// Lists every constant in ordinal order; values and both lookups read only this array, so
        /// a new constant belongs here too.
        /// </summary>
        private static readonly TdGenericAxis[] allValues = { PRIMARY, SECONDARY };

        private TdGenericAxis(string name, int ordinal) : base(name, ordinal)
        {
        }

        public static TdGenericAxis[] values()
        {
            // Cloned so callers can't change the shared array.
            return (TdGenericAxis[])allValues.Clone();
        }

        public static TdGenericAxis valueOf(string name)
        {
            foreach (TdGenericAxis value in allValues)
            {
                if (value.name() == name)
                {
                    return value;
                }
            }
            // Also reached for a null name; the exception message is the name given.
            throw new java.lang.IllegalArgumentException(name);
        }

        /// <summary>
        /// Finds the constant whose name matches the value, ignoring case; null if none does.
        /// </summary>
        public static TdGenericAxis getEnum(string value)
        {
            foreach (TdGenericAxis item in allValues)
            {
                // The null test means getEnum(null) returns null, while "secondary" still finds
                // SECONDARY.
                if (value != null && string.Equals(value, item.name(), System.StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
