/*
 * Small DpiScale helpers: an Equals comparison against DpiUtils.Identity, and a display string,
 * e.g. 144 and 96 pixels per inch give "X: 144 / Y: 96".
 */
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    public static class DpiScaleExtensions
    {
        public static bool IsIdentity(this DpiScale dpi)
        {
            return dpi.Equals(FrameworkExt.UI.Utilities.Dpi.DpiUtils.Identity);
        }

        public static string ToReadableString(this DpiScale dpi)
        {
            return string.Format($"X: {dpi.PixelsPerInchX} / Y: {dpi.PixelsPerInchY}");
        }
    }
}
