using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Off disables communication tracking.
    /// </summary>
    public enum CommunicationTrackingMode
    {
        Off,
        WebService
    }
}
