/*
 * Declares a ribbon container whose children are listed in Controls and added only through typed
 * AddControl overloads, one for each of the ten kinds.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface IRibbonControlContainer : ISupportControlsProperty
    {
        void AddControl(IRibbonButtonControl iControl);

        void AddControl(IRibbonCheckBoxControl iControl);

        void AddControl(IRibbonDropDownControl iControl);

        void AddControl(IRibbonDynamicMenuControl iControl);

        void AddControl(IRibbonGalleryControl iControl);

        void AddControl(IRibbonMenuControl iControl);

        void AddControl(IRibbonSplitButtonControl iControl);

        void AddControl(IRibbonDynamicSplitButtonControl iControl);

        void AddControl(IRibbonToggleButtonControl iControl);

        /// <summary>
        /// Menu separators are not in this set, so containers that take them declare their own
        /// overload.
        /// </summary>
        void AddControl(IRibbonSeparatorControl iControl);
    }
}
