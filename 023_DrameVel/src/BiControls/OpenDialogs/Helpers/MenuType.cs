namespace BiControls.OpenDialogs.Helpers
{
    /// <summary>
    /// Enum type of the different context menu entries
    /// </summary>
    public enum MenuType
    {
        /// <summary>
        /// no context menu
        /// </summary>
        None = 0,
        /// <summary>
        /// Refresh of document, folder or connection
        /// </summary>
        Refresh,
        /// <summary>
        /// Create a new folder
        /// </summary>
        Create,
        /// <summary>
        /// Edit document, folder or connection
        /// </summary>
        Edit,
        /// <summary>
        /// Delete document, folder or connection
        /// </summary>
        Delete,
        /// <summary>
        /// Forces logon
        /// </summary>
        ForceLogon,
        /// <summary>
        /// Clear credentials (current user)
        /// </summary>
        ClearCredentials
    }
}
