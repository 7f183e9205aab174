/*
 * Three close outcomes; Cross is first and therefore the default value.
 */
namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Enums
{
    public enum CloseResult
    {
        Cross,
        OK,
        Cancel
    }
}
