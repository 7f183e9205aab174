/*
 * Adds a settable Label string to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportLabelProperty
    {
        string Label { get; set; }
    }
}
