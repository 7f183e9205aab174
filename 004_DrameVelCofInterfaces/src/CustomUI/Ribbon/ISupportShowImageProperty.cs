/*
 * Adds a settable ShowImage flag to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportShowImageProperty
    {
        bool ShowImage { get; set; }
    }
}
