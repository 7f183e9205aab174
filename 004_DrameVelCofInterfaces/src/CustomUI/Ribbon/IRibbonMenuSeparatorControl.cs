/*
 * A ribbon separator control that also supports a title property.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonMenuSeparatorControl : IRibbonSeparatorControl, ISupportTitleProperty
    {
    }
}
