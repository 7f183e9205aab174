/*
 * Adds a settable HelperText string to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportHelperTextProperty
    {
        string HelperText { get; set; }
    }
}
