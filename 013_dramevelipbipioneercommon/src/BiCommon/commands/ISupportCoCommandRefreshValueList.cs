namespace BiCommon.commands
{
    /// <summary>
    /// claffier type
    /// </summary>
    public interface ISupportCoCommandRefreshValueList
    {
        /// <summary>
        /// Implementers rebuild their value list when asked; the interface says nothing of when it
        /// is called.
        /// </summary>
        void RefreshValueList();
    }
}
