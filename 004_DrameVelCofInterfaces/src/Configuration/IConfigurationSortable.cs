namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    ///   Extends <see cref="IConfigurationFactory" /> by Sort method sorting (writing them to disk) all the config
    ///   prefixes which were used since instantiation
    /// </summary>
    public interface IConfigurationSortable
    {
        /// <summary>
        ///   Sorts all config prefixes which were used from since instantiation.
        /// </summary>
        /// <param name="alsoSortAdminRequiringConfiguration">If set to <c>true</c> also sorts admin requiring configuration (per machine). Results in an exception if
        /// machine configuration is locked.</param>
        void SortAllPersistedConfiguration(bool alsoSortAdminRequiringConfiguration);
    }
}
