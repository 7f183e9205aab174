/*
 * Fallback when a window touches no monitor: null, primary, or nearest monitor.
 */
namespace DrameVel.Cof.Framework.Utilities.PInvoke.Enums
{
    public enum MonitorDefaultTo : uint
    {
        MonitorDefaultToNull = 0x00000000,
        MonitorDefaultToPrimary = 0x00000001,
        MonitorDefaultToNearest = 0x00000002
    }
}
