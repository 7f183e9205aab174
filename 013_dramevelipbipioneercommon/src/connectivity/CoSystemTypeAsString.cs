/*
 * Holds the fixed text codes for each supported system type, for comparison with string values.
 */
namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    public class CoSystemTypeAsString
    {
        public const string BW = "BW";
        public const string NW = "NW";
        public const string BIP = "BIP";
        public const string SAC = "SAC";
        public const string HANA = "HANA";
        public const string UNV = "UNV";
    }
}
