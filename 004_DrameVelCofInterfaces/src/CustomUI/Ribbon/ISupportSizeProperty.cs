/*
 * Adds a settable Size of type SizePropertyEnum to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportSizeProperty
    {
        SizePropertyEnum Size { get; set; }
    }
}
