/*
 * Declares the same interfaces as the ribbon button control except the button action event, and
 * adds pressed state, a pressed callback and a pressed action event; it does not extend the button
 * interface itself.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonToggleButtonControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties, ISupportEnableProperty, ISupportGetEnabledCallback
        , ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback, ISupportTagProperty, ISupportTipProperties
        , ISupportImageProperties, ISupportGetImageCallback, ISupportSizeProperty, ISupportShowLabelProperty
        , ISupportShowImageProperty, ISupportIgnoreSizeProperty, ISupportDescriptionProperty, ISupportPressedProperty
        , ISupportGetPressedCallback, ISupportOnPressedActionEvent
    {
    }
}
