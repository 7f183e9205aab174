/*
 * Holds a name constant for Pioneer interop.
 */
namespace dramevel.ip.bi.pioneer.core.comobject
{
    public class CrComConstants
    {
        public const string PIONEER_INTEROP = "PIONEER";
    }
}
