/*
 * Declares a ribbon menu that holds the IRibbonControlContainer kinds and also menu separators,
 * with enabled, label, image and visibility callbacks.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonMenuControl : ICustomUiElement, IRibbonControlContainer, ISupportSizeProperty
        , ISupportDescriptionProperty, ISupportEnableProperty, ISupportGetEnabledCallback, ISupportShowImageProperty
        , ISupportShowLabelProperty, ISupportImageProperties, ISupportKeytipProperty, ISupportGetImageCallback
        , ISupportLabelProperty, ISupportGetLabelCallback, ISupportTipProperties
        , ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties, ISupportGetVisibleCallback
        , ISupportInsertPositionProperty, ISupportContainerToChildDependencies
    {
        void AddControl(IRibbonMenuSeparatorControl iControl);
    }
}
