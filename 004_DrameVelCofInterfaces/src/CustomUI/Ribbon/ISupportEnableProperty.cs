/*
 * Adds a settable Enabled flag to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportEnableProperty
    {
        bool Enabled { get; set; }
    }
}
