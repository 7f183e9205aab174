/*
 * Fixed names for two profiling listeners, shared as compile-time constants.
 */
namespace DrameVel.Cof.Interfaces.Profiling
{
    public class ProfilingConstants
    {
        public const string InaSupaListener = "InaSupaListener";
        public const string AoDefaultProfilingListener = "AoDefaultProfilingListener";
    }
}
