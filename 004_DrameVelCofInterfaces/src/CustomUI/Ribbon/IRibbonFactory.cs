namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// The central factory for ribbon elements. Every element it creates can be looked up by id
    /// through GetControl.
    /// </summary>
    public interface IRibbonFactory
    {
        IRibbonButtonControl CreateButton(string id);

        /// <summary>
        /// Creates a button that repurposes a built-in control instead of defining a custom one.
        /// </summary>
        IRibbonButtonControl CreateButton(IdMsoEnum id);

        IRibbonGroupControl CreateGroup(string id);

        IRibbonCheckBoxControl CreateCheckBox(string id);

        /// <summary>
        /// creates a ribbon menu which supports the event OnGetContent for creating the content dynamically.
        /// Note that this requires an extra event handling between this classes, since a normal ribbonMenu
        /// doesn't have that event hook.
        /// </summary>
        /// <param name="id">local id for the menu</param>
        /// <returns></returns>
        IRibbonDynamicMenuControl CreateDynamicMenu(string id);

        /// <summary>
        /// a custom container which can be used to assign child controls which are contained
        /// in a menu.
        /// </summary>
        IRibbonMenuControl CreateMenu(string id);

        /// <summary>
        /// iMaxItem caps how many dynamic items the split button keeps.
        /// </summary>
        IRibbonDynamicSplitButtonControl CreateDynamicSplitButton(string id, int iMaxItem);

        IRibbonGalleryControl CreateGallery(string id);

        IRibbonSeparatorControl CreateSeparator(string id);

        IRibbonMenuSeparatorControl CreateMenuSeparator(string id, string title);

        /// <summary>
        /// The default button is the clickable part of the split button. These two overloads accept
        /// either a plain button or a toggle button.
        /// </summary>
        IRibbonSplitButtonControl CreateSplitButton(string id, IRibbonButtonControl iDefaultButton);

        IRibbonSplitButtonControl CreateSplitButton(string id, IRibbonToggleButtonControl iDefaultButton);

        IRibbonTabControl CreateTab(string id);

        /// <summary>
        /// The overload without a position leaves the tab at its default placement.
        /// </summary>
        IRibbonTabControl CreateTab(string id, InsertPosition iPosition);

        IRibbonToggleButtonControl CreateToggleButton(string id);

        IRibbonItemControl CreateItem(string id);

        /// <summary>Gets and sets COF ribbion id.</summary>
        /// <value>COF ribbion id.</value>
        string RibbionId { get; set; }

        /// <summary>
        /// Creates a helper container for grouping child controls inside menus.
        /// </summary>
        IRibbonControlContainerHelperControl CreateControlContainerHelperControl(string id);

        /// <summary>
        /// Returns the full ribbon markup for all created elements.
        /// </summary>
        string GetXML();

        ICustomUiElement GetControl(string id);

        /// <summary>
        /// Asks the host to re-query callbacks for one control only, instead of the whole ribbon.
        /// </summary>
        void InvalidateControl(string id);

        /// <summary>
        /// Forces all callbacks to be re-queried. A single change costs more this way than with
        /// InvalidateControl.
        /// </summary>
        void Invalidate();
    }
}
