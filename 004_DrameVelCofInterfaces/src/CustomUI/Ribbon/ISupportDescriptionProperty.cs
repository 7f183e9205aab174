/*
 * Adds a settable Description string to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportDescriptionProperty
    {
        string Description { get; set; }
    }
}
