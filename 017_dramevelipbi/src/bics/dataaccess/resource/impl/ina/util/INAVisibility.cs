/*
 * Models a Java-style enum of three visibility levels, each carrying the integer code used in the
 * protocol. The static constructor builds the three constants and the array behind values(), and
 * of maps a code back to its constant.
 */
using java.lang;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util
{
    public sealed class INAVisibility : Enum
    {
        internal static INAVisibility visible;
        internal static INAVisibility metadata;
        internal static INAVisibility hidden;

        private static INAVisibility[] enumValues;
        /// <summary>
        /// The protocol code; here it equals the ordinal (0, 1, 2), but of matches on this field,
        /// not on the ordinal.
        /// </summary>
        internal int inaValue;

        public static INAVisibility VISIBLE
        {
            get
            {
                return visible;
            }
        }

        public static INAVisibility METADATA
        {
            get
            {
                return metadata;
            }
        }

        public static INAVisibility HIDDEN
        {
            get
            {
                return hidden;
            }
        }

        public static INAVisibility[] values()
        {
            // Returns a copy, so callers cannot change the shared array that of searches.
            return (INAVisibility[])enumValues.Clone();
        }

        public static INAVisibility valueOf(string s)
        {
            return (INAVisibility)Enum.valueOf(typeof(INAVisibility), s);
        }

        /// <summary>
        /// Linear search over all constants. For example, of(1) returns METADATA, while of(3)
        /// matches none and throws IllegalArgumentException.
        /// </summary>
        public static INAVisibility of(int inaValue)
        {
            INAVisibility[] values = INAVisibility.values();
            for (int i = 0, n = values.Length; i < n; i++)
            {
                INAVisibility v = values[i];
                if (v.inaValue == inaValue)
                {
                    return v;
                }
            }
            throw new IllegalArgumentException(inaValue + " is an invalid Visibility value");
        }

        private INAVisibility(string name, int ordinal, int value) : base(name, ordinal)
        {
            this.inaValue = value;
        }

        static INAVisibility()
        {
            {
                visible = new INAVisibility("VISIBLE", 0, 0);
                metadata = new INAVisibility("METADATA", 1, 1);
                hidden = new INAVisibility("HIDDEN", 2, 2);
                // The array is filled after the three fields are set, since the properties it
                // reads return those fields.
                enumValues = new INAVisibility[] {VISIBLE, METADATA, HIDDEN};
            }
        }
    }
}
