/*
 * A ribbon check box: the ribbon button's interfaces without the image and size ones, and with
 * pressed state and a pressed action event instead of a button action.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonCheckBoxControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties, ISupportEnableProperty, ISupportGetEnabledCallback
        , ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback, ISupportTagProperty, ISupportTipProperties
        , ISupportDescriptionProperty, ISupportPressedProperty, ISupportOnPressedActionEvent
    {
    }
}
