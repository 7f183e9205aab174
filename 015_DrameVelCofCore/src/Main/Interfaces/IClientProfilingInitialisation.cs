using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// Implement this interface in order to initialise the profiling Instance to be used when COF is loaded.
    /// </summary>
    public interface IClientProfilingInitialisation   {

        /// <summary>
        /// Setup the profiling instance
        /// </summary>
        /// <returns>profiler isntance</returns>
        IProfilingService SetupProfiling();
    }
}
