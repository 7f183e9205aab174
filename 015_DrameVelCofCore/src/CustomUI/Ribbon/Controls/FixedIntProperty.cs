/*
 * Closes the generic fixed-property base over int and declares no members of its own.
 */
namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class FixedIntProperty : DrameVel.Cof.Interfaces.CustomUI.Ribbon.FixedPropertyBase<int> { }
}
