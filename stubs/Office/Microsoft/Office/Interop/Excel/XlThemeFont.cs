// Stand-in for the office host's XlThemeFont enum: the theme font that a font follows.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlThemeFont
    {
        xlThemeFontNone = 0,
        xlThemeFontMajor = 1,
        xlThemeFontMinor = 2,
    }
}
