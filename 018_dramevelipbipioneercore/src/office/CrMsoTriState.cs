namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Specifies true, false, or default state.
    /// See http://msdn.microsoft.com/en-us/library/microsoft.office.core.msotristate%28v=office.12%29.aspx
    /// </summary>
    [System.Serializable]
    public enum CrMsoTriState
    {
        /// <summary>
        /// True is -1 as in COM booleans, not 1; comparing against 1 would fail.
        /// </summary>
        msoFalse = 0,
        msoTrue = -1
    }
}
