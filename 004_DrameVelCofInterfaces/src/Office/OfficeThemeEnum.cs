/*
 * Enumerates Office and related colour themes with implicit values starting at None = 0. Appending
 * a member keeps the existing numbers, but inserting one shifts every later value.
 */
namespace DrameVel.Cof.Interfaces.Office
{
    // As in CoF1
    public enum OfficeThemeEnum
    {
        None,
        Office2007_blue,
        Office2007_silver,
        Office2007_black,
        Office2013_white,
        Office2013_lightGray,
        Office2013_darkGray,
        Office2016_darkGray,
        Office2016_black,
        Office2016_white,
        Office2016_systemSettings,
        Office2016_colorful,
        OfficeWindows,
        Office2007Blue2,
        Office12,
        Office12BlueOfficeXP,
        Office15,
        Office15WhiteOfficeXP,
        Office16,
        Office16LightGray,
        Office16DarkGrayText,
        Office16WhiteOfficeXP,
        Office16BlackOfficeXP,
        MODERN_BLUE_THEME,
        MODERN_GREEN_THEME,
        Metallic,
        Metro,
        Ocean,
        Gray,
        /// <summary>
        /// Last member, with implicit value 29.
        /// </summary>
        Effice
    }
}
