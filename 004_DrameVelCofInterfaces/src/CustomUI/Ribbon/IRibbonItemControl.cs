/*
 * An element that adds image, label and tip properties.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonItemControl : ICustomUiElement, ISupportImageProperties, ISupportLabelProperty, ISupportTipProperties
    {
    }
}
