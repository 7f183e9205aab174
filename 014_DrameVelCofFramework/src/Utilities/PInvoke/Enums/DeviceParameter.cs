/*
 * GetDeviceCaps indexes for logical pixels per inch, horizontally and vertically.
 */
namespace DrameVel.Cof.Framework.Utilities.PInvoke.Enums
{
    public enum DeviceParameter
    {
        LOGPIXELSX = 88,
        LOGPIXELSY = 90
    }
}
