/*
 * DPI awareness levels of a process, with minus one marking an invalid value.
 */
namespace DrameVel.Cof.Framework.Utilities.PInvoke.Enums
{
    public enum ProcessDpiAwareness
    {
        DPI_AWARENESS_INVALID = -1,
        DPI_AWARENESS_UNAWARE = 0,
        DPI_AWARENESS_SYSTEM_AWARE = 1,
        DPI_AWARENESS_PER_MONITOR_AWARE = 2
    }
}
