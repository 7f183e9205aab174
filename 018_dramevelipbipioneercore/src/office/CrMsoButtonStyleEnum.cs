/*
 * Each member carries an explicit number, and the numbers have gaps (0 to 3, then 7, 11, 14 and
 * 15). Because the attribute is Serializable, changing a number changes the stored value, while
 * reordering members does not.
 */
namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Describes what is displayed for a button.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msobuttonstyle%28v=office.12%29.aspx
    /// </summary>
    [System.Serializable]
    public enum CrMsoButtonStyleEnum
    {
        msoButtonAutomatic = 0,
        msoButtonIcon = 1,
        msoButtonCaption = 2,
        msoButtonIconAndCaption = 3,
        msoButtonIconAndWrapCaption = 7,
        msoButtonIconAndCaptionBelow = 11,
        msoButtonWrapCaption = 14,
        msoButtonIconAndWrapCaptionBelow = 15
    }
}
