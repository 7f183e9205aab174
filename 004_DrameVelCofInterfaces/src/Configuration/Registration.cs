/*
 * Registration modes, reported as a setting's load location and registration mode.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    public enum Registration
    {
        NoFile,
        PerMachine,
        UserRoaming,
        UserLocal,
        Manual
    }
}
