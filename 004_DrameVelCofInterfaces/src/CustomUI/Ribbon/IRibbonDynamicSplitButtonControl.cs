using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// custom container which wraps a ribbonButton.
    /// Its also a ribbonMenu where you can add menu items
    /// for the splitButton which uses the primary button.
    /// It also uses the same event as the ribbonDynamic Menu,
    /// onGetContent, so the content can be added on the fly.
    /// </summary>
    public interface IRibbonDynamicSplitButtonControl : ICustomUiElement, ISupportEnableProperty
        , ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties
        , ISupportKeytipProperty, ISupportSizeProperty, ISupportShowLabelProperty
        , ISupportTipProperties, ISupportImageProperties, ISupportTitleProperty
        , ISupportLabelProperty, ISupportOnIndexChangedActionEvent
    {
        /// <summary>
        /// The primary button, which is clicked directly.
        /// </summary>
        IRibbonButtonControl Button { get; set; }

        /// <summary>
        /// The list of dynamically added items that are actually generated in the ribbon XML
        /// </summary>
        List<IRibbonButtonControl> DynamicButtons { get; }

        /// <summary>
        /// Adds an item to the dropdown part. If iFireStateChangeEvent is false, no state change
        /// event is raised for this addition.
        /// </summary>
        void AddControl(ICustomUiElement itemControl, bool iFireStateChangeEvent);
    }
}
