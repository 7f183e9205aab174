/*
 * Defines three severity levels with fixed values 0, 1 and 2, so casts from int stay stable.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public enum Style {
        Normal = 0,
        Warning = 1,
        Error = 2
    }
}
