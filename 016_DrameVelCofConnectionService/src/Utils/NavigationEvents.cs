/*
 * Stages of a navigation, from None through Starting and Downloading to Completed.
 */
namespace DrameVel.Cof.ConnectionService.Utils
{
    public enum NavigationEvents
    {
        None,
        Starting,
        Downloading,
        Completed
    }
}
