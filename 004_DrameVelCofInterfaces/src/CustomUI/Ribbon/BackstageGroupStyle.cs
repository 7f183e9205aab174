/*
 * The three styles read through ISupportGroupStyleProperty.Style.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public enum BackstageGroupStyle
    {
        normal,
        warning,
        error
    }
}
