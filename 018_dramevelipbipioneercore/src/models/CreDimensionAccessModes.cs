/*
 * Holds the string codes for member access modes, split into a BW set and a HANA set of plain
 * string constants.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    public static class CreDimensionAccessModes
    {
        public static class BW
        {
            public const string MASTER_DATA = "MASTER_DATA";
            public const string DIMENSION_TABLE = "DIMENSION_TABLE";
            public const string BOOKED_VALUES = "BOOKED_VALUES";
            /// <summary>
            /// Unlike the other codes, which match their constant names, PLANNING uses the single
            /// letter P.
            /// </summary>
            public const string PLANNING = "P";
        }

        public static class HANA
        {
            public const string MASTER_DATA = "MODE_MASTER_DATA";
            public const string FACT_TABLE = "MODE_FACT_TABLE";
            public const string POSTED_VALUES = "MODE_POSTED_VALUES";
            public const string DIMENSION_GROUPING = "MODE_DIMENSION_GROUPING";
        }
    }
}
