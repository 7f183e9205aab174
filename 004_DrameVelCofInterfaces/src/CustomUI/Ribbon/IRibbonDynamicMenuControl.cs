/*
 * Declares a ribbon menu whose content can be built on demand. It raises GetContentCallback, can
 * be emptied with ClearControls and refilled through typed AddControl overloads, and has
 * visibility, enabled, label and image callbacks.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonDynamicMenuControl : ICustomUiElement, ISupportInsertPositionProperty, ISupportVisibleProperty
        , ISupportApiVisibleProperty, ISupportApiProperties, ISupportGetVisibleCallback, ISupportEnableProperty
        , ISupportGetEnabledCallback, ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback
        , ISupportImageProperties, ISupportShowImageProperty, ISupportShowLabelProperty, ISupportGetImageCallback
        , ISupportTipProperties, ISupportSizeProperty, ISupportOnIndexChangedActionEvent
        , ISupportContainerToChildDependencies, ISupportInvalidateContentOnDropProperty, ISupportGetContentCallback
        , ISupportControlsProperty
    {
        /// <summary>
        /// Paired with the AddControl overloads below to replace the menu's children, for example
        /// inside a GetContentCallback handler.
        /// </summary>
        void ClearControls();

        void AddControl(IRibbonButtonControl iControl);

        void AddControl(IRibbonCheckBoxControl iControl);

        /// <summary>
        /// A dynamic menu can hold another dynamic menu, so content can nest.
        /// </summary>
        void AddControl(IRibbonDynamicMenuControl iControl);

        void AddControl(IRibbonGalleryControl iControl);

        void AddControl(IRibbonSeparatorControl iControl);

        void AddControl(IRibbonToggleButtonControl iControl);

        void AddControl(IRibbonControlContainerHelperControl iControl);

        void AddControl(IRibbonMenuSeparatorControl iControl);
    }
}
