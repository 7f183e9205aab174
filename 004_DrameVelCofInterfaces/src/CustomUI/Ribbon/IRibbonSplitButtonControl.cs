/*
 * Declares a ribbon split button: a settable primary Button plus children added through seven
 * typed AddControl overloads, nested split buttons included.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonSplitButtonControl : ICustomUiElement, ISupportImageProperties, ISupportLabelProperty
    , ISupportShowLabelProperty, ISupportKeytipProperty, ISupportTipProperties, ISupportSizeProperty
    , ISupportTitleProperty, ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties
    {
        /// <summary>
        /// Button is the primary button, and the drop-down children are added separately below.
        /// </summary>
        IRibbonButtonControl Button { get; set; }

        void AddControl(IRibbonButtonControl iControl);

        void AddControl(IRibbonDynamicMenuControl iControl);

        void AddControl(IRibbonGalleryControl iControl);

        void AddControl(IRibbonMenuControl iControl);

        void AddControl(IRibbonSeparatorControl iControl);

        void AddControl(IRibbonSplitButtonControl iControl);

        void AddControl(IRibbonToggleButtonControl iControl);
    }
}
