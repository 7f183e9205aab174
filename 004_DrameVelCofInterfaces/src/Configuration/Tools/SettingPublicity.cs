namespace DrameVel.Cof.Interfaces.Configuration.Tools
{
    /// <summary>
    /// Settings should be returned by type:
    /// </summary>
    public enum SettingPublicity
    {
        /// <summary>
        /// All (registered (<see cref="ConfigurationGlobals.Factory" />) or published settings).
        /// </summary>
        All,

        /// <summary>
        /// Registered (<see cref="ConfigurationGlobals.Factory"/>) or published settings only.
        /// </summary>
        RegisteredOrPublishedOnly,

        /// <summary>
        /// Registered (<see cref="ConfigurationGlobals.Factory" />) settings only.
        /// </summary>
        RegisteredOnly
    }
}
