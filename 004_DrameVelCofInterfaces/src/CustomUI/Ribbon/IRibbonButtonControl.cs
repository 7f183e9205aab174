/*
 * Composes a ribbon button from the base element and property interfaces for position, visibility,
 * enabled state, label, image, size, tips and tag, with callbacks for enabled state, label and
 * image, and a button action event.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonButtonControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties, ISupportEnableProperty, ISupportGetEnabledCallback
        , ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback, ISupportTagProperty, ISupportTipProperties
        , ISupportImageProperties, ISupportGetImageCallback, ISupportSizeProperty, ISupportShowLabelProperty
        , ISupportShowImageProperty, ISupportIgnoreSizeProperty, ISupportDescriptionProperty, ISupportOnButtonActionEvent
    {
    }
}
