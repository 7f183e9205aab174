/*
 * Adds a settable ItemSize of type SizePropertyEnum to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportItemSizeProperty
    {
        SizePropertyEnum ItemSize { get; set; }
    }
}
