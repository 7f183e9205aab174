/*
 * Holds any caller object, since the interface does not constrain its type.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportTagProperty
    {
        object Tag { get; set; }
    }
}
