#pragma warning disable 1591

namespace AlviRia
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;
    using System.Drawing;
    
    
    /// <summary>
    /// ComVisible exposes the interface to COM. The dual interface type lets clients call it either
    /// through IDispatch by dispatch id or directly through the vtable. The GUID is the interface
    /// identity COM callers bind to, so changing it makes this a different interface to them.
    /// Because vtable clients depend on member order, add new members at the end rather than
    /// inserting or reordering them.
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("DFEC9673-5FA9-444F-B992-E26B4A058C90")]
    public interface IEmbeddedProfileCallbacks
    {
        
        /// <summary>
        /// Each member sets its dispatch id explicitly, so late-bound callers that invoke by id
        /// keep reaching the same member; changing or reusing an id would send those calls to a
        /// different method. Most getters also take a ref object returnedVal beside their typed
        /// return value, and both are part of the dispatch signature callers see.
        /// </summary>
        [DispId(1610743808)]
        bool WorkbookProfile_CommandsGetEnabled(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// The ref bool follows the Office convention for repurposed built-in commands. Setting it
        /// to true suppresses Office's own handling of the command, while leaving it false lets the
        /// built-in action run as well.
        /// </summary>
        [DispId(1610743809)]
        object WorkbookProfile_CommandsOnAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref bool cCancelDefaultOfficeAction);
        
        [DispId(1610743810)]
        string WorkbookProfile_GetLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743811)]
        string WorkbookProfile_GetKeytip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743812)]
        bool WorkbookProfile_GetVisible(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743813)]
        System.Drawing.Image WorkbookProfile_GetImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743814)]
        string WorkbookProfile_GetScreentip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743815)]
        string WorkbookProfile_GetSupertip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743816)]
        string WorkbookProfile_GetDescription(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743817)]
        bool WorkbookProfile_GetEnabled(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// GetItemCount sets how many items a dynamic gallery or dropdown shows. Office then calls
        /// the per-item getters once for each index below that count: a count of 3 means GetItemID,
        /// GetItemLabel, GetItemImage, GetItemScreentip and GetItemSupertip are called with indexes
        /// 0, 1 and 2.
        /// </summary>
        [DispId(1610743824)]
        int WorkbookProfile_GetItemCount(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// GetItemHeight and GetItemWidth take no index, unlike the per-item getters around them,
        /// so a single height and width applies to every item of the control.
        /// </summary>
        [DispId(1610743825)]
        int WorkbookProfile_GetItemHeight(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743826)]
        string WorkbookProfile_GetItemID(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743827)]
        System.Drawing.Image WorkbookProfile_GetItemImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743828)]
        string WorkbookProfile_GetItemLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743829)]
        string WorkbookProfile_GetItemScreentip(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743830)]
        string WorkbookProfile_GetItemSupertip(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743831)]
        int WorkbookProfile_GetItemWidth(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743832)]
        bool WorkbookProfile_GetShowImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743833)]
        bool WorkbookProfile_GetShowLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743840)]
        string WorkbookProfile_GetSize(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// GetPressed supplies the current state of toggle buttons and checkboxes, and
        /// OnToggleAction and OnCheckboxAction receive the new state after a click. An
        /// implementation that keeps its own state should update it in those actions so that the
        /// next GetPressed call agrees with what the user sees.
        /// </summary>
        [DispId(1610743841)]
        bool WorkbookProfile_GetPressed(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743842)]
        object WorkbookProfile_OnButtonAction(Microsoft.Office.Core.IRibbonControl iRibbonControl);
        
        [DispId(1610743843)]
        object WorkbookProfile_OnToggleAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, bool iPressed);
        
        /// <summary>
        /// The dropdown action receives both the selected item's id and its index, so an
        /// implementation can match the selection by either one.
        /// </summary>
        [DispId(1610743844)]
        object WorkbookProfile_OnDropdownAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, string iSelectedId, int iSelectedIndex);
        
        [DispId(1610743845)]
        object WorkbookProfile_OnCheckboxAction(Microsoft.Office.Core.IRibbonControl ribbonControl, bool isPressed);
        
        /// <summary>
        /// GetContent returns ribbon XML as a string for a dynamic menu, and Office parses that
        /// markup to build the menu's items.
        /// </summary>
        [DispId(1610743846)]
        string WorkbookProfile_GetContent(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// The Backstage members repeat the ribbon getters for controls placed in the Backstage
        /// view, and add title, helper text and group style members that the ribbon set lacks.
        /// </summary>
        [DispId(1610743847)]
        string WorkbookProfile_BackstageGetLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743848)]
        string WorkbookProfile_BackstageGetKeytip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743849)]
        string WorkbookProfile_BackstageGetDescription(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743856)]
        string WorkbookProfile_BackstageGetSupertip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743857)]
        string WorkbookProfile_BackstageGetScreentip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743858)]
        bool WorkbookProfile_BackstageGetEnabled(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743859)]
        bool WorkbookProfile_BackstageGetShowImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743860)]
        bool WorkbookProfile_BackstageGetShowLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743861)]
        bool WorkbookProfile_BackstageGetVisible(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743862)]
        bool WorkbookProfile_BackstageGetPressed(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743863)]
        System.Drawing.Image WorkbookProfile_BackstageGetImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743864)]
        object WorkbookProfile_BackstageOnButtonAction(Microsoft.Office.Core.IRibbonControl iRibbonControl);
        
        [DispId(1610743865)]
        object WorkbookProfile_BackstageOnToggleButtonAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, bool iPressed);
        
        [DispId(1610743872)]
        object WorkbookProfile_BackstageOnCheckBoxAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, bool iPressed);
        
        /// <summary>
        /// BackstageOnHide and BackstageOnShow take the context object Office passes when the
        /// Backstage view closes or opens, not a control, because they concern the whole view
        /// rather than a single control.
        /// </summary>
        [DispId(1610743873)]
        object WorkbookProfile_BackstageOnHide(object contextObject);
        
        [DispId(1610743874)]
        object WorkbookProfile_BackstageOnShow(object contextObject);
        
        [DispId(1610743875)]
        string WorkbookProfile_BackstageGetTitle(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743876)]
        string WorkbookProfile_BackstageGetHelperText(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// The ContextMenu members serve controls shown in right-click menus, with the same getter
        /// and action shapes as the ribbon set, so one control's logic can be shared across both.
        /// </summary>
        [DispId(1610743877)]
        string WorkbookProfile_ContextMenuGetLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743878)]
        string WorkbookProfile_ContextMenuGetKeytip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743879)]
        string WorkbookProfile_ContextMenuGetDescription(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743880)]
        string WorkbookProfile_ContextMenuGetSupertip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743881)]
        string WorkbookProfile_ContextMenuGetScreentip(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743888)]
        bool WorkbookProfile_ContextMenuGetEnabled(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743889)]
        bool WorkbookProfile_ContextMenuGetShowImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743890)]
        bool WorkbookProfile_ContextMenuGetShowLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743891)]
        bool WorkbookProfile_ContextMenuGetVisible(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743892)]
        bool WorkbookProfile_ContextMenuGetPressed(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743893)]
        System.Drawing.Image WorkbookProfile_ContextMenuGetImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743894)]
        object WorkbookProfile_ContextMenuOnButtonAction(Microsoft.Office.Core.IRibbonControl iRibbonControl);
        
        [DispId(1610743895)]
        object WorkbookProfile_ContextMenuOnToggleButtonAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, bool iPressed);
        
        [DispId(1610743896)]
        object WorkbookProfile_ContextMenuOnCheckBoxAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, bool iPressed);
        
        [DispId(1610743897)]
        string WorkbookProfile_ContextMenuGetContent(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        /// <summary>
        /// Context-menu gallery item getters take the item index like the ribbon item getters,
        /// while ContextMenuGetGalleryItemHeight and ContextMenuGetGalleryItemWidth apply to all
        /// items. The chosen id and index arrive together in ContextMenuGetGalleryOnAction.
        /// </summary>
        [DispId(1610743904)]
        string WorkbookProfile_ContextMenuGetGalleryItemLabel(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743905)]
        string WorkbookProfile_ContextMenuGetGalleryItemScreentip(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743906)]
        string WorkbookProfile_ContextMenuGetGalleryItemSupertip(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743907)]
        System.Drawing.Image WorkbookProfile_ContextMenuGetGalleryItemImage(Microsoft.Office.Core.IRibbonControl iRibbonControl, int index, ref object returnedVal);
        
        [DispId(1610743908)]
        int WorkbookProfile_ContextMenuGetGalleryItemHeight(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743909)]
        int WorkbookProfile_ContextMenuGetGalleryItemWidth(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
        
        [DispId(1610743910)]
        object WorkbookProfile_ContextMenuGetGalleryOnAction(Microsoft.Office.Core.IRibbonControl iRibbonControl, string selectedId, int selectedIndex);
        
        /// <summary>
        /// OnLoad receives the IRibbonUI once the ribbon loads. Office caches the values the
        /// getters return, so an implementation has to keep this reference to call Invalidate or
        /// InvalidateControl later, which makes Office call the getters again.
        /// </summary>
        [DispId(1610743911)]
        object WorkbookProfile_OnLoad(Microsoft.Office.Core.IRibbonUI ribbonUi);
        
        /// <summary>
        /// BridgeLoaded takes no control or ribbon argument, unlike every other member of this
        /// interface.
        /// </summary>
        [DispId(1610743912)]
        object WorkbookProfile_BridgeLoaded();
        
        /// <summary>
        /// The group style comes back as an int, unlike the string, bool and Image results of the
        /// other Backstage getters. This is the last declared member, so new members go after it to
        /// keep the vtable layout of the existing ones.
        /// </summary>
        [DispId(1610743913)]
        int WorkbookProfile_BackstageGetGroupStyle(Microsoft.Office.Core.IRibbonControl iRibbonControl, ref object returnedVal);
    }
}
