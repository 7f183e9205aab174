/*
 * Two special members sit outside the main range: msoThemeColorMixed is -2 and msoNotThemeColor is
 * 0. The rest run from 1 to 16 without gaps, so a check of 1 to 16 inclusive selects exactly
 * msoThemeColorDark1 through msoThemeColorBackground2.
 */
namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Describes theme color indexes.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msothemecolorindex%28v=office.12%29.aspx
    /// </summary>
    [System.Serializable]
    public enum CrMsoThemeColorIndex
    {
        msoThemeColorMixed = -2,
        msoNotThemeColor = 0,
        msoThemeColorDark1 = 1,
        msoThemeColorLight1 = 2,
        msoThemeColorDark2 = 3,
        msoThemeColorLight2 = 4,
        msoThemeColorAccent1 = 5,
        msoThemeColorAccent2 = 6,
        msoThemeColorAccent3 = 7,
        msoThemeColorAccent4 = 8,
        msoThemeColorAccent5 = 9,
        msoThemeColorAccent6 = 10,
        msoThemeColorHyperlink = 11,
        msoThemeColorFollowedHyperlink = 12,
        msoThemeColorText1 = 13,
        msoThemeColorBackground1 = 14,
        msoThemeColorText2 = 15,
        msoThemeColorBackground2 = 16
    }
}
