/*
 * Composes a ribbon drop-down from property interfaces for position, visibility, enabled state,
 * label and image, with their callbacks, plus child dependencies, an index-changed event and item
 * events.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonDropDownControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties, ISupportEnableProperty, ISupportGetEnabledCallback
        , ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback, ISupportTipProperties
        , ISupportImageProperties, ISupportGetImageCallback, ISupportShowImageProperty, ISupportShowLabelProperty
        , ISupportContainerToChildDependencies, ISupportOnIndexChangedActionEvent, ISupportDropDownItemEvents, ISupportItemEvents
    {
    }
}
