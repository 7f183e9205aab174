namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Specifies the state of a button.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msobuttonstate%28v=office.12%29.aspx
    /// </summary>
    [System.Serializable]
    public enum CrMsoButtonStateEnum
    {
        /// <summary>
        /// Down is -1, the COM value for true; keep the numbers aligned with the Office constants.
        /// </summary>
        msoButtonDown = -1,
        msoButtonMixed = 2,
        msoButtonUp = 0
    }
}
