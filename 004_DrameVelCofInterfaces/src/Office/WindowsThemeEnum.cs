/*
 * Lists window themes with implicit values from None = 0 to OFC201XDark = 16, so reordering
 * members changes their numbers.
 */
namespace DrameVel.Cof.Interfaces.Office
{
    // As in CoF1
    public enum WindowsThemeEnum
    {
        None,
        WindowsClassic,
        XPBlue,
        XPGreen,
        XPSilver,
        HighContrastBlack,
        HighContrastWhite,
        HighContrast_1,
        HighContrast_2,
        Office2007,
        MetroTouch,
        NativeOlke,
        OFC10Touch,
        OFC201XTouch,
        Dark,
        OFC10Dark,
        OFC201XDark
    }
}
