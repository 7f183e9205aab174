/*
 * A ribbon element with insert position, visibility and API property interfaces.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonSeparatorControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties
    {
    }
}
