namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Describes command bar control types.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msocontroltype%28v=office.12%29.aspx
    /// </summary>
    [System.Serializable]
    public enum CrMsoControlType
    {
        /// <summary>
        /// Numbers match the Office control type constants passed to Add.
        /// </summary>
        msoControlButton = 1,
        msoControlPopup = 10
    }
}
