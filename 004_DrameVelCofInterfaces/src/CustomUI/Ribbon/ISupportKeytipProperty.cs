/*
 * Adds a settable KeyTip string to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportKeytipProperty
    {
        string KeyTip { get; set; }
    }
}
