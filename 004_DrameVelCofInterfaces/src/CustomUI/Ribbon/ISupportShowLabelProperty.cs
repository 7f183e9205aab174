/*
 * Adds a settable ShowLabel flag to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportShowLabelProperty
    {
        bool ShowLabel { get; set; }
    }
}
