namespace DrameVel.Cof.Interfaces.Configuration.Tools
{
    /// <summary>
    /// Setting visibility by UI
    /// </summary>
    public enum SettingUiVisibility
    {
        /// <summary>
        /// no filtering - all settings are returned.
        /// </summary>
        All,

        /// <summary>
        /// Only not visible (hidden) settings are returned.
        /// </summary>
        InvisiblesOnly,

        /// <summary>
        /// Only visible settings are returned
        /// </summary>
        VisiblesOnly
    }
}
