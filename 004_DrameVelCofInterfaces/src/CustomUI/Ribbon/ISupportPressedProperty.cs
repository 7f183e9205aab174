/*
 * Adds a settable Pressed flag to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportPressedProperty
    {
        bool Pressed { get; set; }
    }
}
