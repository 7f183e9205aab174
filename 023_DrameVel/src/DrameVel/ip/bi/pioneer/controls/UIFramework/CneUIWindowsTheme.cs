/*
 * Lists Windows visual themes, classic, XP variants and high contrast, with None first.
 */
namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
    public enum CneUIWindowsTheme
    {
        None,
        WindowsClassic,
        XPBlue,
        XPGreen,
        XPSilver,
        HighContrastBlack,
        HighContrastWhite,
        HighContrast_1,
        HighContrast_2
    }
}
