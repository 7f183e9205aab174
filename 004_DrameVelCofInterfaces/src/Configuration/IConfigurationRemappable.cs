namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    ///   Extends <see cref="IConfigurationFactory" /> by remap methods exporting and importing the configuration settings
    ///   from/to specified container
    /// </summary>
    public interface IConfigurationRemappable
    {
        /// <summary>
        ///   Exports the configuration into the specified destination container. Throws a
        ///   <see cref="ConfigurationException" /> if the source configuration is locked.
        /// </summary>
        /// <param name="iDestinationFolderPath">The destination folder path.</param>
        void ExportConfiguration(string iDestinationFolderPath);

        /// <summary>
        ///   Imports the configuration from the specified destination container. Throws a
        ///   <see cref="ConfigurationException" /> if the destination configuration is locked.
        /// </summary>
        /// <param name="iDestinationFolderPath">The destination folder path.</param>
        void ImportConfiguration(string iDestinationFolderPath);
    }
}
