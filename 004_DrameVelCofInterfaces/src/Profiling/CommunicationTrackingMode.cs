using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// None disables communication tracking.
    /// </summary>
    public enum CommunicationTrackingMode
    {
        None,
        WebService,
        Error
    }
}
