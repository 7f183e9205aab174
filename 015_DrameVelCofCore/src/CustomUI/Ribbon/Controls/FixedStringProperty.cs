/*
 * Closes the generic fixed-property base over string and adds no members.
 */
namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class FixedStringProperty : DrameVel.Cof.Interfaces.CustomUI.Ribbon.FixedPropertyBase<string>
    {
    }
}
