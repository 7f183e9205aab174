/*
 * Members are listed alphabetically, not by value. Their explicit numbers cover 0 to 6 once each,
 * so declaration order means nothing.
 */
namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Describes command bar positions.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msobarposition%28v=office.12%29.aspx
    /// </summary>
    [System.Serializable]
    public enum CrMsoBarPositionEnum
    {
        msoBarBottom = 3,
        msoBarFloating = 4,
        msoBarLeft = 0,
        msoBarMenuBar = 6,
        msoBarPopup = 5,
        msoBarRight = 2,
        msoBarTop = 1
    }
}
