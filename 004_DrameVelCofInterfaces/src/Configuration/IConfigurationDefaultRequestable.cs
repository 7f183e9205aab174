namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Turns on a mode in which every setting request returns its default value.
    /// </summary>
    public interface IConfigurationDefaultRequestable
    {
        /// <summary>
        /// Sets that requests for setting values will return default values. 
        /// 
        /// This is used i.e. for tests that want to ensure fixed defaults under all circumstances.
        /// </summary>
        void SetRequestDefault(bool defaultsAlways);
    }
}
