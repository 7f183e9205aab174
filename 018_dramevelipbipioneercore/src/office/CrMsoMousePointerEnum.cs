namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Describes mouse pointer types.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msomousepointer%28v=office.12%29.aspx.
    /// </summary>
    [System.Serializable]
    public enum CrMsoMousePointerEnum
    {
        /// <summary>
        /// Unknown is a local marker; the other numbers match the host's cursor constants.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Host value for the default pointer.
        /// </summary>
        Default = -4143,
        IBeam = 3,
        NorthwestArrow = 1,
        Wait = 2
    }
}
