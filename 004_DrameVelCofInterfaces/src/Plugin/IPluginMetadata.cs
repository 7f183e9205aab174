namespace DrameVel.Cof.Interfaces.Plugin
{
    /// <summary>
    /// COF metadata and other useful configuration-dependent properties.
    /// </summary>
    public interface IPluginMetadata
    {
        /// <summary>
        /// Plugin id taken from the metadata.
        /// </summary>
        string Id { get; }
    }
}
