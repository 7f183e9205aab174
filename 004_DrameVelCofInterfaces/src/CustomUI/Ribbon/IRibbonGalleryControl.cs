namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    ///  represents a custom gallery container. Note that the gallery itself
    ///  doesn't support the enable and pressed attribute. The only way to enable or disable
    ///  an item in the gallery is to use the method EnableItem in the ui custom handling.
    ///  note that that is only applicable for the item and not the gallery. 
    /// </summary>
    public interface IRibbonGalleryControl : ICustomUiElement, ISupportKeytipProperty
        , ISupportInsertPositionProperty, ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties
        , ISupportEnableProperty, ISupportLabelProperty, ISupportTagProperty, ISupportTipProperties
        , ISupportImageProperties, ISupportShowImageProperty, ISupportShowLabelProperty, ISupportSizeProperty
        , ISupportDescriptionProperty, ISupportOnIndexChangedActionEvent, ISupportGalleryEvents
        , ISupportDropDownItemEvents, ISupportItemEvents, ISupportContainerToChildDependencies, ISupportInvalidateContentOnDropProperty
    {
        /// <summary>
        /// Buttons appear below the gallery items. They are separate from the item list used by
        /// ISupportItemEvents.
        /// </summary>
        void AddButton(IRibbonButtonControl iButtonControl);

        /// <summary>
        /// Rows and Columns set the item grid of the drop-down. For example, 3 rows and 4 columns
        /// shows 12 items per view.
        /// </summary>
        int Rows { get; set; }

        int Columns { get; set; }

        /// <summary>
        /// Width of items in the drop-down.
        /// </summary>
        int ItemWidth { get; set; }

        /// <summary>
        /// Height of items in the drop-down.
        /// </summary>
        int ItemHeight { get; set; }
    }
}
