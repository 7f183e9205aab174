/*
 * Distinguishes a first request from subsequent requests.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    public enum RequestedTime
    {
        Firstly,
        Subsequent
    }
}
