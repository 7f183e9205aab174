/*
 * Serves the callbacks Office raises for custom UI embedded in a workbook profile, covering
 * ribbon, Backstage and context menu controls. Most getters follow one path: take the matching
 * factory from FrameworkGlobals.CofOfficeApplication, map the embedded control id back to its
 * original id with GetNativeRibbonControl, ask the factory's CofRibbon for the value, and hand
 * that value back through the ref returnedVal parameter, while the method's own return value is a
 * fixed placeholder. Several callbacks first ask the application builder's element callback
 * whether the raw id belongs to a custom control, and if so answer from that callback instead of
 * the CofRibbon. WorkbookProfile_OnLoad builds one CofRibbonUiAggregator on first use and then
 * registers each workbook's embedded ribbon UI with it, wrapped so that tab activation and
 * invalidation requests are turned back into embedded ids.
 */
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using Microsoft.Office.Core;
using AlviRia;
using System;
using System.Drawing;
using System.Reflection;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.COM
{
    /// <summary>
    /// One instance answers every ribbon, Backstage and context menu callback of the embedded
    /// profiles. Its only state is the placeholder image, the application builder captured at
    /// construction and the aggregator that OnLoad builds lazily.
    /// </summary>
    public class EmbeddedProfileCallbacksImplementation : IEmbeddedProfileCallbacks
    {
        /// <summary>
        /// Placeholder returned by the image callbacks that substitute it when the CofRibbon yields
        /// null. It stays null when the embedded resource is not found, and then the substitution
        /// also yields null.
        /// </summary>
        private readonly Image _emptyImage;
        /// <summary>
        /// Source of CofElementCallBack, which the routing callbacks read directly to decide
        /// whether an id is a custom control. It is obtained with an as cast, so it is null when
        /// the service is of another type.
        /// </summary>
        private readonly ApplicationBuilderManager _applicationBuilder;
        /// <summary>
        /// Null until the first OnLoad that finds an active workbook. After that it is reused for
        /// every later embedded profile load, and each workbook's ribbon is added to it.
        /// </summary>
        private CofRibbonUiAggregator _ribbonuiAggregator;

        /// <summary>
        /// FrameworkGlobals.CofOfficeApplication must already be set when an instance is created,
        /// because it is read here to capture the application builder service.
        /// </summary>
        public EmbeddedProfileCallbacksImplementation()
        {
            var thisExecutingAssembly = Assembly.GetExecutingAssembly();
            // Manifest resource names are case-sensitive, so this name must match the embedded
            // resource exactly for the placeholder to load.
            var name = "DrameVel.Cof.ApplicationBuilder.Images.Empty.png";
            // The image reads from its source stream for its whole lifetime, so the stream is
            // left open and owned by the image.
            var stream = thisExecutingAssembly.GetManifestResourceStream(name);
            // GetManifestResourceStream gives null when no resource has this name, and then
            // _emptyImage keeps its default of null.
            if (stream != null)
            {
                _emptyImage = Image.FromStream(stream);
            }

            // The service is read once, so a later replacement of ApplicationBuilderService is not
            // seen by this instance.
            _applicationBuilder = FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService as ApplicationBuilderManager;
        }

        #region Ribbon Callbacks

        /// <summary>
        /// The enabled state for commands is delivered in returnedVal. The bool return is always
        /// false and carries no meaning. If the ribbon factory or its CofRibbon is not of the
        /// expected type, returnedVal is left as the caller passed it.
        /// </summary>
        public bool WorkbookProfile_CommandsGetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            // Both type checks must pass before anything is read. This two-level guard repeats in
            // every ribbon callback below, and when either check fails the callback silently does
            // nothing.
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    // Controls in the embedded profile carry ids that differ from the ids the
                    // CofRibbon knows, so the id is mapped back to its original form before the
                    // lookup.
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.CommandsGetEnabled(control);
                }
            }
            return false;
        }

        /// <summary>
        /// The CofRibbon can set cCancelDefaultOfficeAction to stop Office from running its own
        /// command. The object return is always null.
        /// </summary>
        public object WorkbookProfile_CommandsOnAction(IRibbonControl iRibbonControl, ref bool cCancelDefaultOfficeAction)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.CommandsOnAction(control, ref cCancelDefaultOfficeAction);
                }
            }
            return null;
        }

        /// <summary>
        /// The label text comes back in returnedVal. string.Empty is only the placeholder return
        /// value, not the label.
        /// </summary>
        public string WorkbookProfile_GetLabel(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetLabel(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same pattern as the label getter, for the key tip shown when the user navigates by
        /// keyboard.
        /// </summary>
        public string WorkbookProfile_GetKeytip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetKeytip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Visibility for ids the element callback treats as custom comes from
        /// IsCustomUiControlVisible. All other ids go through the id mapping to the CofRibbon's
        /// workbook-profile visibility check. The bool return is always false.
        /// </summary>
        public bool WorkbookProfile_GetVisible(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            // The custom-control test uses the raw embedded id before any translation, and the
            // custom branch also passes that raw id on.
            if (callBack.IsCustomControl(id))
            {
                returnedVal = callBack.IsCustomUiControlVisible(iRibbonControl.Id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.GetVisibleFromWorkbookProfileCallBack(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This getter uses as casts with null checks, and it does not require the value to be of
        /// type CofRibbon. The image is delivered in returnedVal, and the method returns null on
        /// every path.
        /// </summary>
        public Image WorkbookProfile_GetImage(IRibbonControl ribbonControl, ref object returnedVal)
        {
            var ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
            if (ribbonFactory == null)
            {
                return null;
            }

            var cofRibbon = ribbonFactory.CofRibbon;
            if (cofRibbon == null)
            {
                return null;
            }

            var control = GetNativeRibbonControl(ribbonControl);
            // No placeholder is substituted here, so a null from GetImage is passed on in
            // returnedVal as it is.
            returnedVal = cofRibbon.GetImage(control);

            return null;
        }

        /// <summary>
        /// The screen tip text is delivered in returnedVal, and the string return is only a
        /// placeholder.
        /// </summary>
        public string WorkbookProfile_GetScreentip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetScreentip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The super tip text is delivered in returnedVal. If either type check fails, returnedVal
        /// is left untouched.
        /// </summary>
        public string WorkbookProfile_GetSupertip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetSupertip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The description text is delivered in returnedVal, and string.Empty is the fixed return.
        /// </summary>
        public string WorkbookProfile_GetDescription(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetDescription(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Ids recognised as custom get their enabled state from IsCustomUiElementEnabled using the
        /// embedded id. Other ids are mapped and answered by CofRibbon.GetEnabled.
        /// </summary>
        public bool WorkbookProfile_GetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                returnedVal = callBack.IsCustomUiElementEnabled(iRibbonControl.Id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.GetEnabled(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The number of items for a list-style control is delivered in returnedVal. The int return
        /// is always 0 and does not reflect the count.
        /// </summary>
        public int WorkbookProfile_GetItemCount(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemCount(control);
                }
            }
            return 0;
        }

        /// <summary>
        /// Item height in returnedVal. It takes no index, so one height applies to every item of
        /// the control.
        /// </summary>
        public int WorkbookProfile_GetItemHeight(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemHeight(control);
                }
            }
            return 0;
        }

        /// <summary>
        /// The index Office supplies is forwarded unchanged, so the CofRibbon must number items the
        /// same way Office does. The item id is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_GetItemID(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemID(control, index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// When the CofRibbon has no image for the item at this index, _emptyImage is returned in
        /// its place, so the item still receives an image object whenever the resource loaded.
        /// </summary>
        public Image WorkbookProfile_GetItemImage(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemImage(control, index);
                    if (returnedVal == null)
                    {
                        returnedVal = _emptyImage;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The label of the item at the given index is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_GetItemLabel(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemLabel(control, index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The screen tip of the item at the given index is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_GetItemScreentip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemScreentip(control, index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The super tip of the item at the given index is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_GetItemSupertip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemSupertip(control, index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Item width has no index parameter, so one width applies to all items of the control.
        /// </summary>
        public int WorkbookProfile_GetItemWidth(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetItemWidth(control);
                }
            }
            return 0;
        }

        /// <summary>
        /// Whether the control shows its image is delivered in returnedVal. The false return is a
        /// placeholder and does not hide the image.
        /// </summary>
        public bool WorkbookProfile_GetShowImage(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetShowImage(control);
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the control shows its label is delivered in returnedVal, and the false return is
        /// a placeholder.
        /// </summary>
        public bool WorkbookProfile_GetShowLabel(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetShowLabel(control);
                }
            }
            return false;
        }

        /// <summary>
        /// The size from the CofRibbon is in returnedVal. The method's own return is the enum
        /// member name "RibbonControlSizeRegular" as text, whatever the control's real size.
        /// </summary>
        public string WorkbookProfile_GetSize(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.GetSize(control);
                }
            }
            return RibbonControlSize.RibbonControlSizeRegular.ToString();
        }

        /// <summary>
        /// Custom ids get their pressed state from GetPressedFromEmbeddedProfile with the embedded
        /// id. Other ids are mapped and answered by CofRibbon.GetPressed.
        /// </summary>
        public bool WorkbookProfile_GetPressed(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                returnedVal = callBack.GetPressedFromEmbeddedProfile(id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.GetPressed(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A button press on a custom id is handed to OnButtonActionFromEmbeddedProfile with the
        /// embedded id. Any other id is mapped and sent to CofRibbon.OnButtonAction. The method
        /// always returns null.
        /// </summary>
        public object WorkbookProfile_OnButtonAction(IRibbonControl iRibbonControl)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                callBack.OnButtonActionFromEmbeddedProfile(id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        cofRibbon.OnButtonAction(control);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Custom checkboxes use the same OnPressedActionFromEmbeddedProfile entry as custom toggle
        /// buttons, so the element callback gets only the id and the new state, not the control
        /// kind.
        /// </summary>
        public object WorkbookProfile_OnCheckboxAction(IRibbonControl ribbonControl, bool isPressed)
        {
            var id = ribbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                callBack.OnPressedActionFromEmbeddedProfile(id, isPressed);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(ribbonControl);
                        cofRibbon.OnCheckboxAction(control, isPressed);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A toggle on a custom id goes to OnPressedActionFromEmbeddedProfile. Any other id is
        /// mapped and sent to CofRibbon.OnToggleAction with the new pressed state.
        /// </summary>
        public object WorkbookProfile_OnToggleAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                callBack.OnPressedActionFromEmbeddedProfile(id, iPressed);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        cofRibbon.OnToggleAction(control, iPressed);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Dynamic menu XML from the CofRibbon is rewritten with the ribbon artefact prefix before
        /// it is returned. This keeps the ids and callback names it declares pointing back into
        /// this embedded profile.
        /// </summary>
        public string WorkbookProfile_GetContent(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    // ProcessDynamicContent calls Replace on the content, so CofRibbon.GetContent
                    // must return a non-null string here.
                    returnedVal = ProcessDynamicContent(cofRibbon.GetContent(control), CofArtefact.RibbonArtefact);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The selected item id and index are forwarded as Office supplies them. Only the control's
        /// own id is mapped back.
        /// </summary>
        public object WorkbookProfile_OnDropdownAction(IRibbonControl iRibbonControl, string iSelectedId, int iSelectedIndex)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.OnDropdownAction(control, iSelectedId, iSelectedIndex);
                }
            }
            return null;
        }

        #endregion Ribbon Callbacks

        #region Backstage Callbacks

        /// <summary>
        /// The Backstage callbacks follow the same pattern, but they take the CofRibbon from
        /// BackstageFactory. The ribbon factory plays no part in them.
        /// </summary>
        public string WorkbookProfile_BackstageGetLabel(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetLabel(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Backstage key tip is delivered in returnedVal, and the string return is a
        /// placeholder.
        /// </summary>
        public string WorkbookProfile_BackstageGetKeytip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetKeytip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Backstage description is delivered in returnedVal, and string.Empty is the fixed
        /// return.
        /// </summary>
        public string WorkbookProfile_BackstageGetDescription(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetDescription(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Backstage super tip is delivered in returnedVal. If either type check fails,
        /// returnedVal is left unchanged.
        /// </summary>
        public string WorkbookProfile_BackstageGetSupertip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetSupertip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Backstage screen tip is delivered in returnedVal, and the string return is a
        /// placeholder.
        /// </summary>
        public string WorkbookProfile_BackstageGetScreentip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetScreentip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// In Backstage, custom controls are always reported as enabled. returnedVal is set to true
        /// without asking the element callback for a per-control state, unlike the ribbon and
        /// context menu enabled getters.
        /// </summary>
        public bool WorkbookProfile_BackstageGetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            if (_applicationBuilder.CofElementCallBack.IsCustomControl(id))
            {
                returnedVal = true;
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.BackstageGetEnabled(control);
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Backstage show-image flag in returnedVal. The false return is only a placeholder.
        /// </summary>
        public bool WorkbookProfile_BackstageGetShowImage(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetShowImage(control);
                }
            }
            return false;
        }

        /// <summary>
        /// Backstage show-label flag in returnedVal. The false return is only a placeholder.
        /// </summary>
        public bool WorkbookProfile_BackstageGetShowLabel(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetShowLabel(control);
                }
            }
            return false;
        }

        /// <summary>
        /// In Backstage, custom controls are always reported as visible. Other ids are mapped and
        /// answered by the CofRibbon's workbook-profile visibility check.
        /// </summary>
        public bool WorkbookProfile_BackstageGetVisible(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            if (_applicationBuilder.CofElementCallBack.IsCustomControl(id))
            {
                returnedVal = true;
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.BackstageGetVisibleFromWorkbookProfile(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// There is no custom-control branch here, so every id, custom or not, is mapped and
        /// answered by BackstageGetPressed.
        /// </summary>
        public bool WorkbookProfile_BackstageGetPressed(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetPressed(control);
                }
            }
            return false;
        }

        /// <summary>
        /// When BackstageGetImage yields null, _emptyImage is substituted in returnedVal. The
        /// method itself always returns null.
        /// </summary>
        public Image WorkbookProfile_BackstageGetImage(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetImage(control);
                    if (returnedVal == null)
                    {
                        returnedVal = _emptyImage;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Backstage button actions have no custom-control branch. Every id is mapped and sent to
        /// the CofRibbon.
        /// </summary>
        public object WorkbookProfile_BackstageOnButtonAction(IRibbonControl iRibbonControl)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.BackstageOnButtonAction(control);
                }
            }
            return null;
        }

        /// <summary>
        /// The Backstage toggle state is passed on unchanged after the id is mapped. No
        /// custom-control routing happens here.
        /// </summary>
        public object WorkbookProfile_BackstageOnToggleButtonAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.BackstageOnToggleButtonAction(control, iPressed);
                }
            }
            return null;
        }

        /// <summary>
        /// The Backstage checkbox state is passed on unchanged after the id is mapped. No
        /// custom-control routing happens here.
        /// </summary>
        public object WorkbookProfile_BackstageOnCheckBoxAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.BackstageOnCheckBoxAction(control, iPressed);
                }
            }
            return null;
        }

        /// <summary>
        /// The Backstage hide notification carries a context object rather than a control, so no id
        /// mapping is needed. The object is forwarded to the CofRibbon as it is.
        /// </summary>
        public object WorkbookProfile_BackstageOnHide(object contextObject)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    cofRibbon.BackstageOnHide(contextObject);
                }
            }
            return null;
        }

        /// <summary>
        /// The Backstage show notification forwards its context object to the CofRibbon unchanged.
        /// </summary>
        public object WorkbookProfile_BackstageOnShow(object contextObject)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    cofRibbon.BackstageOnShow(contextObject);
                }
            }
            return null;
        }

        /// <summary>
        /// The Backstage title is delivered in returnedVal, and the string return is a placeholder.
        /// </summary>
        public string WorkbookProfile_BackstageGetTitle(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetTitle(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Backstage helper text is delivered in returnedVal, and the string return is a
        /// placeholder.
        /// </summary>
        public string WorkbookProfile_BackstageGetHelperText(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetHelperText(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Backstage group style comes back in returnedVal. The int return is always 0 and is
        /// not the style.
        /// </summary>
        public int WorkbookProfile_BackstageGetGroupStyle(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.BackstageGetGroupStyle(control);
                }
            }
            return 0;
        }

        #endregion Backstage Callbacks

        #region ContextMenu Callbacks

        /// <summary>
        /// The context menu callbacks take the CofRibbon from ContextMenuFactory, and otherwise
        /// follow the same pattern of id mapping plus returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetLabel(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetLabel(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The context menu key tip is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetKeytip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetKeytip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The context menu description is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetDescription(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetDescription(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The context menu super tip is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetSupertip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetSupertip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The context menu screen tip is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetScreentip(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetScreentip(control);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Custom ids get their enabled state from IsCustomUiElementEnabled, the same source the
        /// ribbon enabled getter uses. Other ids are mapped and answered by ContextMenuGetEnabled.
        /// </summary>
        public bool WorkbookProfile_ContextMenuGetEnabled(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                returnedVal = callBack.IsCustomUiElementEnabled(id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.ContextMenuGetEnabled(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The context menu show-image flag is delivered in returnedVal, and the false return is a
        /// placeholder.
        /// </summary>
        public bool WorkbookProfile_ContextMenuGetShowImage(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetShowImage(control);
                }
            }
            return false;
        }

        /// <summary>
        /// The context menu show-label flag is delivered in returnedVal, and the false return is a
        /// placeholder.
        /// </summary>
        public bool WorkbookProfile_ContextMenuGetShowLabel(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetShowLabel(control);
                }
            }
            return false;
        }

        /// <summary>
        /// Custom ids get their visibility from IsCustomUiControlVisible. Other ids are mapped and
        /// answered by the context menu's workbook-profile visibility check.
        /// </summary>
        public bool WorkbookProfile_ContextMenuGetVisible(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                returnedVal = callBack.IsCustomUiControlVisible(id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.ContextMenuGetVisibleFromWorkbookProfileCallback(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Custom ids get their pressed state from GetPressedFromEmbeddedProfile. Other ids are
        /// mapped and answered by ContextMenuGetPressed.
        /// </summary>
        public bool WorkbookProfile_ContextMenuGetPressed(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                returnedVal = callBack.GetPressedFromEmbeddedProfile(id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        returnedVal = cofRibbon.ContextMenuGetPressed(control);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A null context menu image is replaced with _emptyImage in returnedVal.
        /// </summary>
        public Image WorkbookProfile_ContextMenuGetImage(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetImage(control);
                    if (returnedVal == null)
                    {
                        returnedVal = _emptyImage;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Custom context menu buttons use the same OnButtonActionFromEmbeddedProfile entry as
        /// custom ribbon buttons. Other ids are mapped and sent to the CofRibbon.
        /// </summary>
        public object WorkbookProfile_ContextMenuOnButtonAction(IRibbonControl iRibbonControl)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                callBack.OnButtonActionFromEmbeddedProfile(iRibbonControl.Id);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        cofRibbon.ContextMenuOnButtonAction(control);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Custom context menu toggles use the same OnPressedActionFromEmbeddedProfile entry as
        /// ribbon toggles and checkboxes.
        /// </summary>
        public object WorkbookProfile_ContextMenuOnToggleButtonAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            var id = iRibbonControl.Id;
            var callBack = _applicationBuilder.CofElementCallBack;
            if (callBack.IsCustomControl(id))
            {
                callBack.OnPressedActionFromEmbeddedProfile(iRibbonControl.Id, iPressed);
            }
            else
            {
                if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
                {
                    if (factory.CofRibbon is CofRibbon cofRibbon)
                    {
                        var control = GetNativeRibbonControl(iRibbonControl);
                        cofRibbon.ContextMenuOnToggleButtonAction(control, iPressed);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the ribbon checkbox callback, this one has no custom-control branch. Every id is
        /// mapped and sent to ContextMenuOnCheckBoxAction.
        /// </summary>
        public object WorkbookProfile_ContextMenuOnCheckBoxAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.ContextMenuOnCheckBoxAction(control, iPressed);
                }
            }
            return null;
        }

        /// <summary>
        /// Dynamic context menu XML is rewritten with the context menu artefact prefix, so the ids
        /// it declares do not share the ribbon artefact's prefix.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetContent(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = ProcessDynamicContent(cofRibbon.ContextMenuGetContent(control), CofArtefact.ContextMenuArtefact);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The gallery item label at the given index is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetGalleryItemLabel(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetGalleryItemLabel(control, index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The gallery item screen tip at the given index is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetGalleryItemScreentip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetGalleryItemScreentip(control, index);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The gallery item super tip at the given index is delivered in returnedVal.
        /// </summary>
        public string WorkbookProfile_ContextMenuGetGalleryItemSupertip(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetGalleryItemSupertip(control, index);
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// A null gallery item image is replaced with _emptyImage, so each item gets the
        /// placeholder whenever the resource loaded.
        /// </summary>
        public Image WorkbookProfile_ContextMenuGetGalleryItemImage(IRibbonControl iRibbonControl, int index, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetGalleryItemImage(control, index);
                    if (returnedVal == null)
                    {
                        returnedVal = _emptyImage;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gallery item height in returnedVal. It has no index, so the height is the same for every
        /// item.
        /// </summary>
        public int WorkbookProfile_ContextMenuGetGalleryItemHeight(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetGalleryItemHeight(control);
                }
            }
            return 0;
        }

        /// <summary>
        /// Gallery item width in returnedVal. It has no index, so the width is the same for every
        /// item.
        /// </summary>
        public int WorkbookProfile_ContextMenuGetGalleryItemWidth(IRibbonControl iRibbonControl, ref object returnedVal)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    returnedVal = cofRibbon.ContextMenuGetGalleryItemWidth(control);
                }
            }
            return 0;
        }

        /// <summary>
        /// The selected gallery item's id and index are forwarded as Office supplies them, after
        /// the gallery's own id is mapped back.
        /// </summary>
        public object WorkbookProfile_ContextMenuGetGalleryOnAction(IRibbonControl iRibbonControl, string selectedId, int selectedIndex)
        {
            if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory factory)
            {
                if (factory.CofRibbon is CofRibbon cofRibbon)
                {
                    var control = GetNativeRibbonControl(iRibbonControl);
                    cofRibbon.ContextMenuGetGalleryOnAction(control, selectedId, selectedIndex);
                }
            }
            return null;
        }

        #endregion ContextMenu Callbacks

        /// <summary>
        /// Runs when an embedded profile's custom UI loads. It only acts for Excel, with a
        /// CofRibbon present and an active workbook. The first successful call creates the shared
        /// aggregator and gives it to the CofRibbon. Every successful call then registers the
        /// embedded ribbon, wrapped, under the active workbook's id.
        /// </summary>
        public object WorkbookProfile_OnLoad(IRibbonUI embeddedRibbonUi)
        {
            if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory factory)
            {
                // The Excel check and the CofRibbon type check share one condition. If either
                // fails, nothing is logged and nothing is registered.
                if (factory.CofRibbon is CofRibbon cofRibbon && FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.Excel)
                {
                    // OfficeApplication can report Excel while the application object is not a
                    // CofExcelApplication, and that case is logged below.
                    if (FrameworkGlobals.CofOfficeApplication is CofExcelApplication excelApplication)
                    {
                        if (excelApplication.ActiveWorkbook != null)
                        {
                            // The active workbook's id is the key under which this embedded ribbon
                            // is registered in the aggregator.
                            var workbookId = ((ICofWorkbook)(excelApplication.ActiveWorkbook as IInternalCofWorkbook)).Id;
                            // The aggregator is built only once, around CofRibbon.Ribbon.
                            // CofRibbon.OnLoad then receives the aggregator as its IRibbonUI
                            // instead of any one embedded ribbon, and later loads skip this step.
                            if (_ribbonuiAggregator == null)
                            {
                                _ribbonuiAggregator = new CofRibbonUiAggregator(cofRibbon.Ribbon, excelApplication);
                                cofRibbon.OnLoad((IRibbonUI)_ribbonuiAggregator);
                            }

                            // Each embedded ribbon is wrapped in WorkbookProfileRibbonUi before it
                            // is registered, so calls made with original ids are translated into
                            // embedded ids.
                            _ribbonuiAggregator.AddRibbon(new WorkbookProfileRibbonUi(embeddedRibbonUi, _applicationBuilder.CofElementCallBack), workbookId);
                        }
                        else
                        {
                            // Without an active workbook there is no key, so the load is only
                            // logged. On this path the aggregator is not created.
                            TraceLog.Error(FrameworkLogCategory.Default, "No Active Workbook while calling OnLoad callback from embedded CustomUi");
                        }
                    }
                    else
                    {
                        TraceLog.Error(FrameworkLogCategory.Default, "Embedded profiles are supported by Exel only.");
                    }
                }
            }
            // The result Office receives is always null. Success or failure shows only in the
            // registration or the log.
            return null;
        }

        /// <summary>
        /// Returns the fixed string "Loaded" and touches no state.
        /// </summary>
        public object WorkbookProfile_BridgeLoaded()
        {
            return "Loaded";
        }

        /// <summary>
        /// Pairs the original control id, which IdManager recovers from the embedded id, with the
        /// Office control itself. The CofRibbon therefore sees its own ids and can still reach the
        /// control object.
        /// </summary>
        private NativeRibbonControl GetNativeRibbonControl(IRibbonControl iRibbonControl)
        {
            return new NativeRibbonControl(IdManager.GetOriginalControlIdFromEmbeddedProfile(iRibbonControl.Id), iRibbonControl);
        }

        /// <summary>
        /// Adapts dynamic XML produced for the original UI so it can live in an embedded profile,
        /// by prefixing qualified ids and redirecting callback attributes to the WorkbookProfile_
        /// entry points. originalContent must be non-null.
        /// </summary>
        private string ProcessDynamicContent(string originalContent, CofArtefact artefact)
        {
            // Each occurrence of idQ="x: becomes id=" followed by the artefact prefix. For
            // example, idQ="x:btn1" becomes id=" plus the prefix plus btn1, so a qualified id
            // turns into a plain id carrying the artefact's prefix.
            var processedContent = originalContent.Replace("idQ=\"x:", "id=\"" + IdManager.GetEmbeddedProfileArtefactPrefix(artefact));
            // For each registered callback, its attribute gains the WorkbookProfile_ prefix on its
            // value. For a callback whose Name is onAction, onAction="Run" becomes
            // onAction="WorkbookProfile_Run", which routes the call to this class's method of that
            // name.
            CustomUiCallback.ForeachCallBack(callBack =>
            {
                processedContent = processedContent.Replace(callBack.Name + "=\"", callBack.Name + "=\"WorkbookProfile_");
            });
            return processedContent;
        }

        /// <summary>
        /// Wraps one workbook's embedded IRibbonUI for the aggregator. Calls that carry a control
        /// id defined by the original UI are translated into the embedded id first, and built-in
        /// (Mso) and qualified ids pass through.
        /// </summary>
        private class WorkbookProfileRibbonUi : IRibbonUI
        {
            private readonly IRibbonUI _ribbon;
            private readonly ICofElementCallBack _cofElementCallback;

            public WorkbookProfileRibbonUi(IRibbonUI ribbon, ICofElementCallBack cofElementCallback)
            {
                _ribbon = ribbon;
                _cofElementCallback = cofElementCallback;
            }

            /// <summary>
            /// The tab id is mapped using the ribbon artefact, because tabs exist only on the
            /// ribbon.
            /// </summary>
            public void ActivateTab(string controlId)
            {
                var embeddedControlId = IdManager.GetEmbeddedProfileControlId(controlId, CofArtefact.RibbonArtefact);
                _ribbon.ActivateTab(embeddedControlId);
            }

            /// <summary>
            /// Built-in tab ids are never prefixed, so they go to the embedded ribbon as they are.
            /// </summary>
            public void ActivateTabMso(string controlId)
            {
                _ribbon.ActivateTabMso(controlId);
            }

            /// <summary>
            /// Qualified tab ids and their namespace are passed through unchanged.
            /// </summary>
            public void ActivateTabQ(string controlId, string Namespace)
            {
                _ribbon.ActivateTabQ(controlId, Namespace);
            }

            /// <summary>
            /// Invalidates everything the embedded ribbon shows. No id is involved, so nothing is
            /// translated.
            /// </summary>
            public void Invalidate()
            {
                _ribbon.Invalidate();
            }

            /// <summary>
            /// The caller gives only an original id and not the artefact, so the control is
            /// invalidated once for every artefact, each time under that artefact's embedded id. An
            /// id the element callback treats as custom is passed through unchanged, so the same id
            /// is invalidated once per artefact.
            /// </summary>
            public void InvalidateControl(string controlId)
            {
                CofArtefactManager.ForEachArtefact(artefact =>
                {
                    var embeddedControlId = controlId;
                    if (!_cofElementCallback.IsCustomControl(controlId))
                    {
                        embeddedControlId = IdManager.GetEmbeddedProfileControlId(controlId, artefact);
                    }
                    _ribbon.InvalidateControl(embeddedControlId);
                });
            }

            /// <summary>
            /// Built-in control ids are passed through without translation.
            /// </summary>
            public void InvalidateControlMso(string controlId)
            {
                _ribbon.InvalidateControlMso(controlId);
            }
        }
    }
}
