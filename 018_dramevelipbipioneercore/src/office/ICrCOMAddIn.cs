namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Experimental Word COM addin wrapper.
    /// </summary>
    public interface ICrCOMAddIn
    {
        /// <summary>
        /// See http://msdn.microsoft.com/en-us/library/bb256200%28v=office.12%29.aspx
        /// </summary>
        object Object
        { get; set; }

        /// <summary>
        /// Returns or sets a value indicating whether the COM add-in is loaded.
        /// See http://msdn.microsoft.com/en-us/library/bb253606%28v=office.12%29.aspx
        /// </summary>
        bool Connect
        { get; set; }

        /// <summary>
        /// Progid of this addin.
        /// </summary>
        string ProgId
        { get; }
    }
}
