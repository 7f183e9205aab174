/*
 * Exposes a COM-creatable object whose every callback forwards to one object held in a static
 * field, so all instances, however many COM creates, share the same target. Control always goes
 * through unchanged: arguments, including ref parameters, go to the matching member of the stored
 * IEmbeddedProfileCallbacks, and its return value comes back to the caller. SetImplementation must
 * run before any callback other than WorkbookProfile_BridgeLoaded. The others dereference the
 * field without a check, so calling them while it is null throws NullReferenceException. The
 * callbacks form ribbon, Backstage and context-menu groups, plus load hooks at the end.
 */
using Microsoft.Office.Core;
using System;
using System.Runtime.InteropServices;
using System.Drawing;


namespace AlviRia
{
  /// <summary>
  /// ClassInterfaceType.None means COM gets no generated class interface, so clients see the
  /// members only through the implemented IEmbeddedProfileCallbacks interface. The Guid becomes the
  /// class's CLSID and the ProgId its registered name, so changing either breaks any client that
  /// creates the object by them.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None), Guid("3886B75F-119C-4B06-A895-1E4DC309723F"), ProgId("AlviRia.EmbeddedProfileCallbacks"), ComVisible(true)]
  public class EmbeddedProfileCallbacks : IEmbeddedProfileCallbacks
  {
    /// <summary>
    /// Static rather than per-instance, so a callback reaches the same target no matter which
    /// instance COM created. It is written only by SetImplementation, with no locking. A reference
    /// assignment is atomic in .NET, so readers see either the old or the new target.
    /// </summary>
    static private IEmbeddedProfileCallbacks _implementation;

    /// <summary>
    /// Takes effect for every existing and future instance at once. Passing null puts the class
    /// back in the unset state, where only WorkbookProfile_BridgeLoaded can be called without
    /// throwing.
    /// </summary>
    public static void SetImplementation(IEmbeddedProfileCallbacks implementation)
    {
      _implementation = implementation;
    }

    /// <summary>
    /// returnedVal is passed by ref, so any value the implementation writes into it is seen by the
    /// caller after this returns. The same holds for every ref parameter below, since no wrapper
    /// copies or inspects them.
    /// </summary>
    public bool WorkbookProfile_CommandsGetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_CommandsGetEnabled(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// The implementation may set cCancelDefaultOfficeAction. Because it is forwarded by ref, that
    /// change reaches the caller and can stop the built-in action from running.
    /// </summary>
    public object WorkbookProfile_CommandsOnAction(IRibbonControl iRibbonControl, ref bool cCancelDefaultOfficeAction)
    {
      return _implementation.WorkbookProfile_CommandsOnAction(iRibbonControl, ref cCancelDefaultOfficeAction);
    }

    public string WorkbookProfile_GetLabel(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetLabel(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_GetKeytip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetKeytip(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_GetVisible(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetVisible(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// The image is a System.Drawing.Image built by the implementation. No conversion happens here.
    /// </summary>
    public Image WorkbookProfile_GetImage(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetImage(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_GetScreentip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetScreentip(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_GetSupertip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetSupertip(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_GetDescription(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetDescription(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_GetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetEnabled(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// The count returned here is not kept, so nothing in this class limits the index later passed
    /// to the per-item getters. For example, if this returns 3, only the implementation decides
    /// what index 5 yields.
    /// </summary>
    public int WorkbookProfile_GetItemCount(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemCount(iRibbonControl, ref returnedVal);
    }

    public int WorkbookProfile_GetItemHeight(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemHeight(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// index is forwarded as given, with no range or sign check. Negative or too-large values reach
    /// the implementation unchanged.
    /// </summary>
    public string WorkbookProfile_GetItemID(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemID(iRibbonControl, index, ref returnedVal);
    }

    public Image WorkbookProfile_GetItemImage(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemImage(iRibbonControl, index, ref returnedVal);
    }

    public string WorkbookProfile_GetItemLabel(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemLabel(iRibbonControl, index, ref returnedVal);
    }

    public string WorkbookProfile_GetItemScreentip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemScreentip(iRibbonControl, index, ref returnedVal);
    }

    public string WorkbookProfile_GetItemSupertip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemSupertip(iRibbonControl, index, ref returnedVal);
    }

    /// <summary>
    /// Unlike the label, ID and image item getters, width and height take no index, so one value
    /// applies to all items of the control.
    /// </summary>
    public int WorkbookProfile_GetItemWidth(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetItemWidth(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_GetShowImage(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetShowImage(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_GetShowLabel(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetShowLabel(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_GetSize(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetSize(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_GetPressed(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetPressed(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// Action callbacks take no returnedVal. The object returned by the implementation is the only
    /// result passed back.
    /// </summary>
    public object WorkbookProfile_OnButtonAction(IRibbonControl iRibbonControl)
    {
      return _implementation.WorkbookProfile_OnButtonAction(iRibbonControl);
    }

    /// <summary>
    /// The parameter is named ribbonControl rather than iRibbonControl, but it is forwarded in the
    /// same position, so the behaviour matches the other wrappers.
    /// </summary>
    public object WorkbookProfile_OnCheckboxAction(IRibbonControl ribbonControl, bool isPressed)
    {
      return _implementation.WorkbookProfile_OnCheckboxAction(ribbonControl, isPressed);
    }

    public object WorkbookProfile_OnToggleAction(IRibbonControl iRibbonControl, bool iPressed)
    {
      return _implementation.WorkbookProfile_OnToggleAction(iRibbonControl, iPressed);
    }

    public string WorkbookProfile_GetContent(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_GetContent(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// Both the selected ID and the selected index are passed on. Which one the implementation
    /// relies on is not decided here.
    /// </summary>
    public object WorkbookProfile_OnDropdownAction(IRibbonControl iRibbonControl, string iSelectedId, int iSelectedIndex)
    {
      return _implementation.WorkbookProfile_OnDropdownAction(iRibbonControl, iSelectedId, iSelectedIndex);
    }

    /// <summary>
    /// The Backstage getters below mirror the ribbon ones above one for one, and forward to
    /// distinct members of the stored object. An implementation can therefore answer differently
    /// for Backstage controls.
    /// </summary>
    public string WorkbookProfile_BackstageGetLabel(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetLabel(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_BackstageGetKeytip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetKeytip(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_BackstageGetDescription(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetDescription(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_BackstageGetSupertip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetSupertip(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_BackstageGetScreentip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetScreentip(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_BackstageGetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetEnabled(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_BackstageGetShowImage(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetShowImage(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_BackstageGetShowLabel(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetShowLabel(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// The group style is passed back as a raw int. This class applies no mapping or range check to
    /// it.
    /// </summary>
    public int WorkbookProfile_BackstageGetGroupStyle(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetGroupStyle(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_BackstageGetVisible(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetVisible(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_BackstageGetPressed(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetPressed(iRibbonControl, ref returnedVal);
    }

    public Image WorkbookProfile_BackstageGetImage(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetImage(iRibbonControl, ref returnedVal);
    }

    public object WorkbookProfile_BackstageOnButtonAction(IRibbonControl iRibbonControl)
    {
      return _implementation.WorkbookProfile_BackstageOnButtonAction(iRibbonControl);
    }

    public object WorkbookProfile_BackstageOnToggleButtonAction(IRibbonControl iRibbonControl, bool iPressed)
    {
      return _implementation.WorkbookProfile_BackstageOnToggleButtonAction(iRibbonControl, iPressed);
    }

    public object WorkbookProfile_BackstageOnCheckBoxAction(IRibbonControl iRibbonControl, bool iPressed)
    {
      return _implementation.WorkbookProfile_BackstageOnCheckBoxAction(iRibbonControl, iPressed);
    }

    /// <summary>
    /// OnHide and OnShow receive a plain contextObject instead of an IRibbonControl. It is
    /// forwarded as an untyped object without casting.
    /// </summary>
    public object WorkbookProfile_BackstageOnHide(object contextObject)
    {
      return _implementation.WorkbookProfile_BackstageOnHide(contextObject);
    }

    public object WorkbookProfile_BackstageOnShow(object contextObject)
    {
      return _implementation.WorkbookProfile_BackstageOnShow(contextObject);
    }

    public string WorkbookProfile_BackstageGetTitle(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetTitle(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_BackstageGetHelperText(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_BackstageGetHelperText(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// The context-menu group repeats the label, tip, state and action shape of the ribbon and
    /// Backstage groups. Each forwards to its own distinctly named member.
    /// </summary>
    public string WorkbookProfile_ContextMenuGetLabel(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetLabel(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_ContextMenuGetKeytip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetKeytip(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_ContextMenuGetDescription(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetDescription(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_ContextMenuGetSupertip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetSupertip(iRibbonControl, ref returnedVal);
    }

    public string WorkbookProfile_ContextMenuGetScreentip(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetScreentip(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_ContextMenuGetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetEnabled(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_ContextMenuGetShowImage(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetShowImage(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_ContextMenuGetShowLabel(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetShowLabel(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_ContextMenuGetVisible(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetVisible(iRibbonControl, ref returnedVal);
    }

    public bool WorkbookProfile_ContextMenuGetPressed(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetPressed(iRibbonControl, ref returnedVal);
    }

    public Image WorkbookProfile_ContextMenuGetImage(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetImage(iRibbonControl, ref returnedVal);
    }

    public object WorkbookProfile_ContextMenuOnButtonAction(IRibbonControl iRibbonControl)
    {
      return _implementation.WorkbookProfile_ContextMenuOnButtonAction(iRibbonControl);
    }

    public object WorkbookProfile_ContextMenuOnToggleButtonAction(IRibbonControl iRibbonControl, bool iPressed)
    {
      return _implementation.WorkbookProfile_ContextMenuOnToggleButtonAction(iRibbonControl, iPressed);
    }

    public object WorkbookProfile_ContextMenuOnCheckBoxAction(IRibbonControl iRibbonControl, bool iPressed)
    {
      return _implementation.WorkbookProfile_ContextMenuOnCheckBoxAction(iRibbonControl, iPressed);
    }

    public string WorkbookProfile_ContextMenuGetContent(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetContent(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// Gallery item getters take the item index like the ribbon item getters. Their bounds likewise
    /// depend only on the implementation.
    /// </summary>
    public string WorkbookProfile_ContextMenuGetGalleryItemLabel(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryItemLabel(iRibbonControl, index, ref returnedVal);
    }

    public string WorkbookProfile_ContextMenuGetGalleryItemScreentip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryItemScreentip(iRibbonControl, index, ref returnedVal);
    }

    public string WorkbookProfile_ContextMenuGetGalleryItemSupertip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryItemSupertip(iRibbonControl, index, ref returnedVal);
    }

    public Image WorkbookProfile_ContextMenuGetGalleryItemImage(IRibbonControl iRibbonControl, int index, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryItemImage(iRibbonControl, index, ref returnedVal);
    }

    /// <summary>
    /// As with the ribbon item size, gallery height and width are per-control values with no index
    /// argument.
    /// </summary>
    public int WorkbookProfile_ContextMenuGetGalleryItemHeight(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryItemHeight(iRibbonControl, ref returnedVal);
    }

    public int WorkbookProfile_ContextMenuGetGalleryItemWidth(IRibbonControl iRibbonControl, ref object returnedVal)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryItemWidth(iRibbonControl, ref returnedVal);
    }

    /// <summary>
    /// Despite the Get prefix, this receives a selection, as ID plus index, and returns an action
    /// result like the other action callbacks rather than a display value.
    /// </summary>
    public object WorkbookProfile_ContextMenuGetGalleryOnAction(IRibbonControl iRibbonControl, string selectedId, int selectedIndex)
    {
      return _implementation.WorkbookProfile_ContextMenuGetGalleryOnAction(iRibbonControl, selectedId, selectedIndex);
    }

    /// <summary>
    /// The IRibbonUI is handed straight to the implementation. This class keeps no reference to it,
    /// so any later refresh has to go through whatever the implementation does with it.
    /// </summary>
    public object WorkbookProfile_OnLoad(IRibbonUI embeddedRibbonUi)
    {
      return _implementation.WorkbookProfile_OnLoad(embeddedRibbonUi);
    }

    /// <summary>
    /// This is the only member that tolerates an unset implementation. It can therefore be called
    /// before SetImplementation without throwing.
    /// </summary>
    public object WorkbookProfile_BridgeLoaded()
    {
      // When no implementation is set the result is null. A caller cannot tell that apart from an
      // implementation that itself returns null.
      if (_implementation == null)
      {
        return null;
      }
      return _implementation.WorkbookProfile_BridgeLoaded();
    }
  }
}
