/*
 * Two modes with implicit values 0 and 1: client-server or client-only.
 */
namespace DrameVel.Cof.Interfaces.Profiling
{
    public enum MeasurementMode
    {
        ClientServerMeasurementMode,
        ClientMeasurementMode
    }
}
