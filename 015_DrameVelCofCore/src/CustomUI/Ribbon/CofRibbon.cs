/*
 * Serves as the COM-visible callback target that Office uses to build and drive the add-in's
 * custom ribbon, context menus and backstage. GetCustomUI runs first: it asks plugins to register
 * their menus, configures backstage content and concatenates the XML of four factories. OnLoad
 * then receives the IRibbonUI handle and passes it to the ribbon and backstage factories. Every
 * later callback names a control id, which is looked up in the ribbon, context menu or backstage
 * factory. The control may first raise its own refresh event, and then its property is read, with
 * ApplicationBuilderService able to veto visibility or enabling. Exceptions go to the exception
 * service and a default value is returned.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.Backstage.Controls;
using DrameVel.Cof.Core.CustomUI.ContextMenu.Controls;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using Microsoft.Office.Core;
using DrawingImage = System.Drawing.Image;


namespace DrameVel.Cof.Core.CustomUI.Ribbon
{
    /// <summary>
    /// Implements the ICofRibbon interface.
    /// </summary>
    [ComVisible(true)]
    public class CofRibbon : ICofRibbonInternal, IRibbonExtensibility
    {
        #region Fields
        /// <summary>
        /// Receives every exception caught by the callbacks below, so that no exception propagates
        /// back into the Office host through a COM callback.
        /// </summary>
        private readonly IHandleExceptionService _handleExceptionService;
        /// <summary>
        /// Application object shared by all callbacks; it provides the command, ribbon, backstage
        /// and context menu factories, the host application kind, the Office version and the
        /// ApplicationBuilderService used for visibility and enabling checks.
        /// </summary>
        private CofApplication CofApplication { get; }
        /// <summary>
        /// Used once, at the start of GetCustomUI, to create the task that lets plugins register
        /// their commands and menu entries before any factory XML is generated.
        /// </summary>
        private IAskPluginsForMenuConfigurationTaskFactory AskPluginsForMenuConfigurationTaskFactory { get; set; }
        /// <summary>
        /// When true, GetCustomUI returns null without asking plugins or building XML; it is
        /// publicly settable, so it only has an effect if it is set before Office requests the
        /// custom UI.
        /// </summary>
        public bool StartUpCancelled { get; set; }
        /// <summary>
        /// True between BackstageOnShow and BackstageOnHide; InternalBackstageGetVisible reads it
        /// to decide whether the ApplicationBuilderService filtering applies on hosts whose version
        /// value is below 15.
        /// </summary>
        public bool IsProcessingBackstage { get; private set; }
        /// <summary>
        /// Recast on every access to the concrete RibbonFactory, because GetControl is called
        /// through the concrete type; if the application holds a different implementation, the cast
        /// throws and the calling callback falls into its catch block.
        /// </summary>
        private RibbonFactory RibbonFactory => (RibbonFactory)CofApplication.RibbonFactory;
        #endregion


        #region Constructor
        /// <summary>
        /// Constructor of the CofRibbon object
        /// </summary>
        /// <param name="iCofApp"></param>
        /// <param name="iAskPluginsForMenuConfigurationTaskFactory">Task Factory creating tasks asking all plugins to configure menu and command factory.</param>
        /// <param name="iHandleExceptionService"></param>
        /// <param name="iStartUpCancelled"></param>
        public CofRibbon(CofApplication iCofApp, IAskPluginsForMenuConfigurationTaskFactory iAskPluginsForMenuConfigurationTaskFactory, IHandleExceptionService iHandleExceptionService, bool iStartUpCancelled)
        {
            // Only stores the dependencies and does no work, because all ribbon construction is
            // deferred until Office calls GetCustomUI.
            CofApplication = iCofApp;
            AskPluginsForMenuConfigurationTaskFactory = iAskPluginsForMenuConfigurationTaskFactory;
            _handleExceptionService = iHandleExceptionService;
            StartUpCancelled = iStartUpCancelled;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Callback function to get the content of the custom ribbon.
        /// </summary>
        /// <param name="ribbonID"></param>
        /// <returns></returns>
        public string GetCustomUI(string ribbonID)
        {
            // Stays null unless the whole XML build completes, so a cancelled start-up or any
            // exception during plugin configuration or XML generation returns null to Office.
            string cRibbonXml = null;
            try
            {
                TraceLog.Info(FrameworkLogCategory.Default, "GetCustomUI begin ... ");

                // A cancelled start-up returns before plugins are asked or factories touched, so
                // none of the factory state that later callbacks depend on gets built.
                if (StartUpCancelled)
                {
                    return cRibbonXml;
                }

                // Plugins must fill the command and ribbon factories before their GetXML calls
                // below; if this step came later, the XML would lack the plugin-registered
                // controls.
                AskPluginsForMenuConfigurationTaskFactory.CreateAskPluginsForMenuConfigurationTask().AskPluginsForMenuConfiguration();

                // Backstage content is configured after the plugins have run and before
                // BackstageFactory.GetXML is read, so the backstage XML includes both plugin and
                // built-in entries.
                CofBackstageContent cofBackstageContent = new CofBackstageContent(CofApplication.BackstageFactory);
                cofBackstageContent.ConfigureCofBackstage();

                // Initialized with the same exception service before the XML is emitted; the
                // visibility and enabling callbacks later query ApplicationBuilderService, so this
                // must happen before Office starts calling them.
                FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.Initialize(_handleExceptionService);

                StringBuilder sb = new StringBuilder();
                // Opens the root element in the 2009/07 customUI namespace, which is the schema
                // version that allows backstage and contextMenus elements next to the ribbon.
                sb.Append(@"<customUI xmlns=""http://schemas.microsoft.com/office/2009/07/customui"" ");
                sb.Append("xmlns:x=\"");
                // The x prefix value depends on the host: one value for PowerPoint, one for Word,
                // and any other host, including Excel, gets the third value, so the prefix used in
                // the factories' XML resolves per host.
                if (CofApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
                {
                    sb.Append("SapPptAddIn");
                }
                else if (CofApplication.OfficeApplication == OfficeApplicationEnum.Word)
                {
                    sb.Append("SapWordAddIn");
                }
                else
                {
                    sb.Append("SapExcelAddIn");
                }
                sb.Append("\" ");

                // Names OnLoad as the onLoad callback, so Office calls OnLoad below with the
                // IRibbonUI once it has loaded this XML; without it Ribbon would stay null and no
                // invalidation could ever happen.
                sb.Append(@"onLoad=""OnLoad"">");
                // The four fragments are appended in the order commands, ribbon, backstage,
                // contextMenus, which is the child order the customUI schema requires; reordering
                // them would make Office reject the XML.
                sb.Append(CofApplication.CommandFactory.GetXML());
                sb.Append(CofApplication.RibbonFactory.GetXML());
                sb.Append(CofApplication.BackstageFactory.GetXML());
                sb.Append(CofApplication.ContextMenuFactory.GetXML());
                sb.Append(@"</customUI>");

                cRibbonXml = sb.ToString();
            }
            catch (Exception ex)
            {
                // Only logs and reports; cRibbonXml is still null here because it is assigned only
                // after the full string is built.
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "GetCustomUI end ... ");
            }
            return cRibbonXml;
        }

        /// <summary>
        /// The getEnabled callback object returns if the command is enabled or not.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool CommandsGetEnabled(IRibbonControl iRibbonControl)
        {
            try
            {
                // The control id is parsed as an IdMsoEnum member name; an id that does not match
                // any member leaves the built-in command enabled by returning true, while a
                // matching id with no registered command ends with false below.
                if (!Enum.TryParse(iRibbonControl.Id, out IdMsoEnum customControlEnum))
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, $"Couldn't find IdMso {iRibbonControl.Id} - returning true as fallback");
                    return true;
                }
                else if (CofApplication.CommandFactory.Commands.ContainsKey(customControlEnum))
                {
                    // Only commands registered in CommandFactory.Commands under the parsed enum
                    // value are consulted, for example a repurposed built-in command a plugin
                    // registered.
                    ICommand fControl = CofApplication.CommandFactory.Commands[customControlEnum];
                    // The registered command must implement both the enabled-callback and
                    // enable-property interfaces; otherwise a cast throws and the method returns
                    // false through the catch block.
                    if (fControl != null)
                    {
                        ((ISupportGetEnabledCallback)fControl).FireGetEnabledCallbackEvent();
                        return ((ISupportEnableProperty)fControl).Enabled;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            // Reached for a known IdMso with no registered command, a null registered command, or
            // after an exception, so all of these disable the built-in control.
            return false;
        }

        /// <summary>
        /// The onAction callback for office default button clicks.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="cCancelDefaultOfficeAction"></param>
        public void CommandsOnAction(IRibbonControl iRibbonControl, ref bool cCancelDefaultOfficeAction)
        {
            TraceLog.Info(FrameworkLogCategory.Default, $"Start native Office Command Action with ID: {iRibbonControl.Id}");
            try
            {
                // Reset to false first so the built-in Office action runs unless a registered
                // command handler sets the flag back to true through the ref parameter.
                cCancelDefaultOfficeAction = false;

                if (!Enum.TryParse(iRibbonControl.Id, out IdMsoEnum customControlEnum))
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, $"Couldn't find IdMso {iRibbonControl.Id}");
                }

                // Only registered commands get the action event; any other id leaves
                // cCancelDefaultOfficeAction false so the normal Office behaviour runs.
                if (CofApplication.CommandFactory.Commands.ContainsKey(customControlEnum))
                {
                    ((ISupportCommandActionEvent)CofApplication.CommandFactory.Commands[customControlEnum]).FireActionEvent(ref cCancelDefaultOfficeAction);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, $"End native Office Command Action with ID: {iRibbonControl.Id}");
            }
        }
        /// <summary>
        /// Stores the ribbon UI and passes it to the ribbon and backstage factories.
        /// </summary>
        /// <param name="ribbonUI"></param>
        public void OnLoad(IRibbonUI ribbonUI)
        {
            try
            {
                // Kept here and also pushed into both factories, since those factories call
                // Invalidate or InvalidateControl on it when their controls change.
                Ribbon = ribbonUI;
                ((RibbonFactory)CofApplication.RibbonFactory).Ribbon = Ribbon;
                ((BackstageFactory)CofApplication.BackstageFactory).Ribbon = Ribbon;
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }
        #endregion

        #region Callback functions
        /// <summary>
        /// Holds the IRibbonUI received in OnLoad; it is null before OnLoad runs and is set again
        /// on each OnLoad call.
        /// </summary>
        public IRibbonUI Ribbon { get; private set; }

        /// <summary>
        /// Gets the description of RibbonControl control that gets addressed
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetDescription(IRibbonControl iRibbonControl)
        {
            // Starts as an empty string so a missing control, a control without a description or
            // an exception all return empty text rather than null.
            string cDescriptionAndSuperTip = "";
            try
            {
                // RibbonFactory.GetControl resolves the id; the pattern test also covers a null
                // result, because a null reference does not match any type pattern.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportDescriptionProperty fControl)
                {
                    cDescriptionAndSuperTip = fControl.Description;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cDescriptionAndSuperTip;
        }

        /// <summary>
        /// Used to enable or disable the given object.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool GetEnabled(IRibbonControl iRibbonControl)
        {
            // Defaults to false, so an unknown control id, a control without an enabled property
            // or any exception disables the control.
            bool cEnabled = false;
            try
            {
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportEnableProperty fControl)
                {
                    // Controls that support the callback raise their event first, so a handler can
                    // update Enabled before it is read on the next line.
                    if (fControl is ISupportGetEnabledCallback fSupportGetEnabledCallbackControl)
                    {
                        fSupportGetEnabledCallbackControl.FireGetEnabledCallbackEvent();
                    }
                    // Both conditions must hold: for example, a control whose Enabled is true
                    // stays disabled if ApplicationBuilderService.IsRibbonEnabled returns false
                    // for its id.
                    cEnabled = fControl.Enabled && CofApplication.ApplicationBuilderService.IsRibbonEnabled(iRibbonControl.Id);
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cEnabled;
        }

        /// <summary>
        /// Callback to get the bitmap content of specified ribbon control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public DrawingImage GetImage(IRibbonControl iRibbonControl)
        {
            // Null means no image is supplied for the control, which is also the result after an
            // exception.
            DrawingImage cReturnBitmap = null;
            try
            {
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportImageProperties fControl)
                {
                    // The image callback event runs before Image is read, so handlers can swap the
                    // image each time Office asks for it.
                    if (fControl is ISupportGetImageCallback fSupportGetImageCallbackControl)
                    {
                        fSupportGetImageCallbackControl.FireGetImageCallbackEvent();
                    }
                    cReturnBitmap = fControl.Image;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cReturnBitmap;
        }

        /// <summary>
        /// Used to get the number of items contained in the given dynamic menu object.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns>The number of items the dynamic menu must display.</returns>
        public int GetItemCount(IRibbonControl iRibbonControl)
        {
            // Dynamic item containers raise their item-count event so handlers can fill or resize
            // the items; any other control, or a failure, gives zero items.
            try
            {
                // RibbonItemContainerControl is the common base used for count, label, screentip
                // and supertip lookups on indexed items.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonItemContainerControl fControl)
                {
                    fControl.FireGetItemCountEvent();
                    return fControl.ItemCount;
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        /// <summary>
        /// Get item height of gallery items. The item height can also be changed as soon a call back function of type GetImage() is specified.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns>Height of gallery item.</returns>
        public int GetItemHeight(IRibbonControl iRibbonControl)
        {
            // Height and width are only resolved for RibbonGalleryControl; every other control
            // returns zero.
            try
            {
                // The height event runs first so a handler can set ItemHeight right before it is
                // returned.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonGalleryControl fControl)
                {
                    fControl.FireGetItemHeightEvent();
                    return fControl.ItemHeight;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        /// <summary>
        /// Gets the label for the specified dynamic menu items.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetItemLabel(IRibbonControl iRibbonControl, Int32 index)
        {
            try
            {
                // The label event receives the index so a handler can prepare the label of that
                // single item before it is read.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonItemContainerControl fControl)
                {
                    fControl.FireGetItemLabelEvent(index);
                    // The container is cast to RibbonDropDownControl to reach GetItem; a container
                    // of another kind makes the cast throw, and the method returns null through
                    // the catch block.
                    var fDropDownItemControl = ((RibbonDropDownControl)fControl).GetItem(index);
                    if (fDropDownItemControl != null)
                    {
                        return fDropDownItemControl.Label;
                    }
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Get the screentip of the given dynamic menu item.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetItemScreentip(IRibbonControl iRibbonControl, Int32 index)
        {
            try
            {
                // Follows the same steps as GetItemLabel: fire the indexed event, fetch the item
                // through the drop-down cast, return null when there is no item at that index.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonItemContainerControl fControl)
                {
                    fControl.FireGetItemScreentipEvent(index);
                    var fDropDownItemControl = ((RibbonDropDownControl)fControl).GetItem(index);
                    if (fDropDownItemControl != null)
                    {
                        return fDropDownItemControl.Screentip;
                    }
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Get the supertip of the given dynamic menu item.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetItemSupertip(IRibbonControl iRibbonControl, Int32 index)
        {
            try
            {
                // Follows the same steps as GetItemLabel for the supertip of the indexed item.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonItemContainerControl fControl)
                {
                    fControl.FireGetItemSupertipEvent(index);
                    var fDropDownItemControl = ((RibbonDropDownControl)fControl).GetItem(index);
                    if (fDropDownItemControl != null)
                    {
                        return fDropDownItemControl.Supertip;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Get item width of gallery items. The item width can also be changed as soon a call back function of type GetImage() is specified.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns>Width of gallery item.</returns>
        public int GetItemWidth(IRibbonControl iRibbonControl)
        {
            try
            {
                // The width event runs before ItemWidth is read, mirroring GetItemHeight.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonGalleryControl fControl)
                {
                    fControl.FireGetItemWidthEvent();
                    return fControl.ItemWidth;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        /// <summary>
        /// Gets SelectedIndex of dynamic ribbon content element. The value of this attribute is applied on the next update of the ribbon.
        /// To change the value dynamically call Invalidate() or InvalidateControl() on the ribbon that contains the control.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public int GetSelectedItemIndex(IRibbonControl iRibbonControl)
        {
            try
            {
                // The selected-index event lets handlers set SelectedIndex before Office reads it;
                // non-drop-down controls and failures give index 0.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonDropDownControl fControl)
                {
                    fControl.FireGetSelectedIndexEvent();
                    return fControl.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        /// <summary>
        /// Gets SelectedItemID of dynamic ribbon content element. The value of this attribute is applied on the next update of the ribbon.
        /// To change the value dynamically call Invalidate() or InvalidateControl() on the ribbon that contains the control.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetSelectedItemId(IRibbonControl iRibbonControl)
        {
            try
            {
                // Drop-downs raise their selected-id event first; a control of another kind or an
                // exception returns null as the selected item id.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonDropDownControl fControl)
                {
                    fControl.FireGetSelectedItemIdEvent();
                    return fControl.SelectedItemId;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Get the id definition of the included items.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetItemID(IRibbonControl iRibbonControl, Int32 index)
        {
            try
            {
                // Unlike the label lookups, the id lookup matches RibbonDropDownControl directly,
                // so no further cast is needed before GetItem.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonDropDownControl fControl)
                {
                    fControl.FireGetItemIdEvent(index);
                    var fDropDownItemControl = fControl.GetItem(index);
                    if (fDropDownItemControl != null)
                    {
                        return fDropDownItemControl.Id;
                    }
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Get the image of the specified dynamic menu items. 
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public DrawingImage GetItemImage(IRibbonControl iRibbonControl, Int32 index)
        {
            try
            {
                // The item image event runs with the index first, then the item's Image is
                // returned, or null when GetItem finds no item.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonDropDownControl fControl)
                {
                    fControl.FireGetItemImageEvent(index);
                    var fDropDownItemControl = fControl.GetItem(index);
                    if (fDropDownItemControl != null)
                    {
                        return fDropDownItemControl.Image;
                    }
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Get the KeyTip of given RibbonControl control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetKeytip(IRibbonControl iRibbonControl)
        {
            string cKeytip = "";
            try
            {
                // KeyTip is read without raising any event; controls without a keytip property
                // give an empty string.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportKeytipProperty fControl)
                {
                    cKeytip = fControl.KeyTip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cKeytip;
        }

        /// <summary>
        /// Gets the label of a RibbonControl control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetLabel(IRibbonControl iRibbonControl)
        {
            // Delegates to GetLabelFromId so code that only has an id string can get the same
            // escaped label that Office receives.
            return GetLabelFromId(iRibbonControl.Id);
        }

        /// <summary>
        /// Gets the label of a RibbonControl control given by its control ID
        /// </summary>
        /// <param name="controlId"></param>
        /// <returns></returns>
        public string GetLabelFromId(string controlId)
        {
            string cLabel = "";
            try
            {
                // A control with a label property but no label callback returns its stored Label
                // without any event being raised.
                if (RibbonFactory.GetControl(controlId) is ISupportLabelProperty fControl)
                {
                    if (fControl is ISupportGetLabelCallback fSupportGetLabelCallbackControl)
                    {
                        fSupportGetLabelCallbackControl.FireGetLabelCallbackEvent();
                    }
                    cLabel = fControl.Label;
                    // Ampersands are doubled so that Office shows them literally instead of
                    // treating them as mnemonic markers; for example, "Save & Close" becomes "Save
                    // && Close".
                    if (!string.IsNullOrEmpty(cLabel) && cLabel.Contains("&"))
                    {
                        cLabel = cLabel.Replace("&", "&&");
                    }
                }
                
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cLabel;
        }

        /// <summary>
        /// Callback function for GetMenuGroupText attribute of the dynamic menu.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetMenuGroupText(IRibbonControl iRibbonControl)
        {
            string cLabel = "";
            try
            {
                RibbonFactory.GetControl(iRibbonControl.Id.Replace(".menugroup", ""));
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cLabel;
        }

        /// <summary>
        /// Get the screentip of screentip of given RibbonControl control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetScreentip(IRibbonControl iRibbonControl)
        {
            string cScreentip = "";
            try
            {
                // Screentip and supertip both come from ISupportTipProperties, and no refresh
                // event is raised for either.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportTipProperties fControl)
                {
                    cScreentip = fControl.Screentip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cScreentip;
        }

        /// <summary>
        /// Get the Pressed state of given checkbox (ToggleButton) control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool GetPressed(IRibbonControl iRibbonControl)
        {
            bool cPressed = false;
            try
            {
                // Defaults to not pressed; only controls with a pressed property report state,
                // after their pressed callback has run when they support it.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportPressedProperty fControl)
                {
                    if (fControl is ISupportGetPressedCallback fSupportGetPressedCallbackControl)
                    {
                        fSupportGetPressedCallbackControl.FireGetPressedCallbackEvent();
                    }
                    cPressed = fControl.Pressed;
                }
                
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cPressed;
        }

        /// <summary>
        /// Get the whether to show the image for the given RibbonControl control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool GetShowImage(IRibbonControl iRibbonControl)
        {
            // Defaults to true, so unknown controls and failures keep showing their image; the
            // context menu and backstage variants default to false instead.
            bool cShowImage = true;
            try
            {
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportShowImageProperty control)
                {
                    cShowImage = control.ShowImage;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cShowImage;
        }

        /// <summary>
        /// Gets the size enum of the given ribbon control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public RibbonControlSize GetSize(IRibbonControl iRibbonControl)
        {
            // Starts at the regular size, so an unknown control or an exception yields regular
            // size.
            RibbonControlSize cRibbonControlSize = RibbonControlSize.RibbonControlSizeRegular;
            try
            {
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportSizeProperty fControl)
                {
                    // Only SizePropertyEnum.large maps to the large ribbon size; every other
                    // value, and any failure, gives the regular size.
                    if (fControl.Size == SizePropertyEnum.large)
                    {
                        cRibbonControlSize = RibbonControlSize.RibbonControlSizeLarge;
                    }
                    else
                    {
                        cRibbonControlSize = RibbonControlSize.RibbonControlSizeRegular;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cRibbonControlSize;
        }

        /// <summary>
        /// Get the whether to show the label for the given RibbonControl control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool GetShowLabel(IRibbonControl iRibbonControl)
        {
            // Defaults to true, so labels stay visible unless a control explicitly reports
            // ShowLabel as false.
            bool cShowLabel = true;
            try
            {
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportShowLabelProperty fControl)
                {
                    cShowLabel = fControl.ShowLabel;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cShowLabel;
        }

        /// <summary>
        /// Get the supertip of supertip of given RibbonControl control
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetSupertip(IRibbonControl iRibbonControl)
        {
            // Reads the supertip from the same tip-properties interface as GetScreentip, returning
            // empty text when the control lacks it.
            string cSupertip = "";
            try
            {
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportTipProperties fControl)
                {
                    cSupertip = fControl.Supertip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cSupertip;
        }

        /// <summary>
        /// Gets the text of one ribbon control.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetText(IRibbonControl iRibbonControl)
        {
            string cInitialText = "";
            try
            {
                // Looked up once and then tested against both text-holding types, since edit boxes
                // and combo boxes share this callback.
                var fRibbonControl = RibbonFactory.GetControl(iRibbonControl.Id);

                if (fRibbonControl is RibbonEditBoxControl fControl)
                {
                    cInitialText = fControl.InitialText.Value;
                }
                else if (fRibbonControl is RibbonComboBoxControl fComboControl)
                {
                    cInitialText = fComboControl.InitialText.Value;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cInitialText;
        }

        /// <summary>
        /// Gets the title of one ribbon control.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetTitle(IRibbonControl iRibbonControl)
        {
            string cInitialText = "";
            try
            {
                // Any control with a title property answers; others, and failures, give an empty
                // string.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportTitleProperty fControl)
                {
                    cInitialText = fControl.Title;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cInitialText;
        }

        /// <summary>
        /// Gets the value whether the control is visible or not.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool GetVisible(IRibbonControl iRibbonControl)
        {
            // The normal getVisible path, which applies the full ApplicationBuilderService
            // filtering below.
            return InternalGetVisible(iRibbonControl, false);
        }

        /// <summary>
        /// Gets the value whether the control is visible or not (called from workbook profile callback)
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public bool GetVisibleFromWorkbookProfileCallBack(IRibbonControl iRibbonControl)
        {
            // Separate entry point for visibility queries coming from the workbook-profile
            // callback, which skips the extra filtering when a workbook profile is active.
            return InternalGetVisible(iRibbonControl, true);
        }

        /// <summary>
        /// Computes the visibility in two stages: first the control's own Visible value, refreshed
        /// through its visible callback if it has one, then a filter from ApplicationBuilderService
        /// that depends on whether a workbook profile is active and which entry point called.
        /// </summary>
        private bool InternalGetVisible(IRibbonControl iRibbonControl, bool fromWorkbookProfileCallback)
        {
            bool cVisible = false;
            try
            {
                // A control that is missing or has no visible property leaves cVisible false, and
                // every return path below then also yields false.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is ISupportVisibleProperty fControl)
                {
                    if (fControl is ISupportGetVisibleCallback fSupportGetVisibleCallbackControl)
                    {
                        fSupportGetVisibleCallbackControl.FireGetVisibleCallbackEvent();
                    }
                    cVisible = fControl.Visible;
                }

                // With a workbook profile active, the workbook-profile entry point gets the raw
                // control visibility, while the normal entry point also requires the id to be a
                // tab control.
                if (CofApplication.ApplicationBuilderService.IsWorkbookProfile)
                {
                    if (fromWorkbookProfileCallback)
                    {
                        return cVisible;
                    }
                    // For example, a visible button whose id is not a tab control returns false
                    // here even though IsRibbonControlVisible would allow it.
                    return cVisible && CofApplication.ApplicationBuilderService.IsTabControl(iRibbonControl.Id) && CofApplication.ApplicationBuilderService.IsRibbonControlVisible(iRibbonControl.Id);
                }
                // Without a workbook profile, both entry points end here, so the workbook-profile
                // flag makes no difference.
                return cVisible && CofApplication.ApplicationBuilderService.IsRibbonControlVisible(iRibbonControl.Id);
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            // Reached only after an exception, returning whatever cVisible held when the failure
            // occurred.
            return cVisible;
        }

        /// <summary>
        /// Callback function that is raised when a button is pressed.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        public void OnButtonAction(IRibbonControl iRibbonControl)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start Button Action with ID: " + iRibbonControl.Id);
            try
            {
                // Only RibbonButtonControl reacts to this callback; other controls with the same
                // id pattern are ignored, and the finally block logs the end in all cases.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonButtonControl control)
                {
                    control.FireActionEvent();
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End Button Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// The Conditional attribute strips calls to this method from builds without the DEBUG
        /// symbol; when called, it throws for one fixed id so the exception dialog path can be
        /// exercised.
        /// </summary>
        [Conditional("DEBUG")]
        private void CheckIfCofExceptionDialogShouldGetDisplayed(string iId)
        {
            if (iId.Equals("Ribbon.AOPlugin.AdvancedFeatures.Trace.TraceShowCOFException"))
            {
                throw new Exception("COF test exception for Error Dialog.");
            }
        }

        /// <summary>
        /// Callback for check box pressed (fires when toggle button state changes).
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iPressed"></param>
        public void OnCheckboxAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start CheckBox Action with ID: " + iRibbonControl.Id);

            try
            {
                // The pressed state from Office is handed to the action event as is; unlike the
                // context menu and backstage checkbox handlers, Pressed is not set here before
                // firing.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonCheckboxControl control)
                {
                    control.FireActionEvent(iPressed);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End CheckBox Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for edit box.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iText"></param>
        public void OnChange(IRibbonControl iRibbonControl, string iText)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start OnChange Action with ID: " + iRibbonControl.Id);

            try
            {
                // Edit boxes and combo boxes both accept the typed text through their own
                // OnChange; any other control type ignores the change.
                var ribbonControl = RibbonFactory.GetControl(iRibbonControl.Id);
                if (ribbonControl is RibbonEditBoxControl control)
                {
                    control.OnChange(iText);
                }
                else if (ribbonControl is RibbonComboBoxControl comboControl)
                {
                    comboControl.OnChange(iText);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End OnChange Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for toggle button pressed.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iPressed"></param>
        public void OnToggleAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            try
            {
                TraceLog.Info(FrameworkLogCategory.Default, "Start Toggle Action with ID: " + iRibbonControl.Id);
                // Toggle buttons get the requested state, and their Pressed value is compared with
                // it afterwards.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonToggleButtonControl control)
                {
                    // The inner try/finally makes the comparison and invalidation run even if a
                    // handler throws; the exception then reaches the outer catch.
                    try
                    {
                        control.FireActionEvent(iPressed);
                    }
                    finally
                    {
                        // A handler may refuse or alter the state: for example, when iPressed is
                        // true but Pressed stays false, the control is invalidated so Office calls
                        // GetPressed again and redraws it unpressed.
                        if (control.Pressed != iPressed)
                        {
                            CofApplication.RibbonFactory.InvalidateControl(iRibbonControl.Id);
                        }
                    }
                }
                TraceLog.Info(FrameworkLogCategory.Default, "End Toggle Action with ID: " + iRibbonControl.Id);
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End OnChange Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for dynamic ribbon content.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iSelectedId"></param>
        /// <param name="iSelectedIndex"></param>
        public void OnDropdownAction(IRibbonControl iRibbonControl, string iSelectedId, int iSelectedIndex)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start DropDown Action with ID: " + iRibbonControl.Id);
            try
            {
                // The selected item id and index are passed together to the drop-down's action
                // event; other control types ignore the selection.
                if (RibbonFactory.GetControl(iRibbonControl.Id) is RibbonDropDownControl control)
                {
                    control.FireActionEvent(iSelectedId, iSelectedIndex);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End DropDown Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Called by the dynamic menu class.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string GetContent(IRibbonControl iRibbonControl)
        {
            TraceLog.Info(FrameworkLogCategory.Default, $"Start GetContent for ID: {iRibbonControl.Id}");
            string cContentXml = null;

            try
            {
                // Every control that supports the content callback raises it, but XML is only
                // produced for RibbonDynamicMenuControl; any other control returns null content.
                ICustomUiElement control = RibbonFactory.GetControl(iRibbonControl.Id);
                if (control is ISupportGetContentCallback fSupportGetContentCallbackControl)
                {
                    fSupportGetContentCallbackControl.FireGetContentCallbackEvent();
                }

                // The host application is passed to GetContentXml, which lets the menu produce
                // content suited to PowerPoint, Word or Excel.
                if (control is RibbonDynamicMenuControl fDynamicMenuControl)
                {
                    cContentXml = fDynamicMenuControl.GetContentXml(CofApplication.OfficeApplication);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                // The log entry distinguishes returned XML from null or empty content, so the
                // debug trace shows whether a dynamic menu was populated.
                if (!string.IsNullOrEmpty(cContentXml))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"Following Content is getting returned (for ID {iRibbonControl.Id}): ", cContentXml);
                }
                else
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"No Content returned for ID: {iRibbonControl.Id}", cContentXml);
                }
                TraceLog.Info(FrameworkLogCategory.Default, $"End GetContent for ID: {iRibbonControl.Id}");
            }

            return cContentXml;
        }
        #endregion

        /// <summary>
        /// Context menu callbacks look controls up in ContextMenuFactory.Controls instead of the
        /// ribbon factory, and most of them return empty text or false when the id is unknown.
        /// </summary>
        public string ContextMenuGetLabel(IRibbonControl iRibbonControl)
        {
            return ContextMenuGetLabelFromId(iRibbonControl.Id);
        }

        public string ContextMenuGetLabelFromId(string controlId)
        {
            try
            {
                // The ContainsKey check guards the indexer, so an id that is not registered
                // returns an empty string instead of throwing.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(controlId) && CofApplication.ContextMenuFactory.Controls[controlId] is ISupportLabelProperty label)
                {
                    string labelText = label.Label;
                    // Ampersands are doubled as in GetLabelFromId, so a literal "&" in a context
                    // menu label is not taken as a mnemonic marker.
                    if (!string.IsNullOrEmpty(labelText) && labelText.Contains("&"))
                        labelText = labelText.Replace("&", "&&");
                    return labelText;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string ContextMenuGetKeytip(IRibbonControl iRibbonControl)
        {
            try
            {
                // The keytip is read without any refresh event, and an unknown id returns an empty
                // string.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportKeytipProperty keyTip)
                {
                    return keyTip.KeyTip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string ContextMenuGetDescription(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportDescriptionProperty desc)
                {
                    return desc.Description;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string ContextMenuGetSupertip(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportTipProperties tip)
                {
                    return tip.Supertip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string ContextMenuGetScreentip(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportTipProperties tip)
                {
                    return tip.Screentip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public bool ContextMenuGetEnabled(IRibbonControl iRibbonControl)
        {
            try
            {
                // Enabled requires both the control's own flag and
                // ApplicationBuilderService.IsContextMenuEnabled for the id; no enabled callback
                // event is raised on this path.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportEnableProperty enable)
                {
                    return enable.Enabled && CofApplication.ApplicationBuilderService.IsContextMenuEnabled(iRibbonControl.Id);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool ContextMenuGetShowImage(IRibbonControl iRibbonControl)
        {
            try
            {
                // Unlike the ribbon GetShowImage, an unknown control or a failure hides the image,
                // because the default here is false.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportShowImageProperty image)
                {
                    return image.ShowImage;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool ContextMenuGetShowLabel(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportShowLabelProperty label)
                {
                    return label.ShowLabel;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool ContextMenuGetVisible(IRibbonControl iRibbonControl)
        {
            return InternalContextMenuGetVisible(iRibbonControl, false);
        }

        public bool ContextMenuGetVisibleFromWorkbookProfileCallback(IRibbonControl iRibbonControl)
        {
            return InternalContextMenuGetVisible(iRibbonControl, true);
        }

        /// <summary>
        /// Handles two kinds of ids: open-trigger ids, which are used only to notify the factory
        /// that a context menu is opening, and registered controls, whose visibility is filtered by
        /// the workbook-profile state and ApplicationBuilderService.
        /// </summary>
        public bool InternalContextMenuGetVisible(IRibbonControl iRibbonControl, bool fromWorkbookProfileCallback)
        {
            try
            {
                // For an id ending in the open-trigger suffix, the factory raises its open event
                // and the method falls through to return false, so the trigger control itself is
                // never shown.
                if (iRibbonControl.Id.EndsWith(".ContextMenuFactory.OpenTrigger"))
                {
                    CofApplication.ContextMenuFactory.TriggerContextMenuOpenEvent(iRibbonControl.Id);
                }
                else if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportVisibleProperty isVisible)
                {
                    bool visible = isVisible.Visible;
                    // With a workbook profile active, only the workbook-profile entry point can
                    // show a context menu control; the normal entry point always gets false.
                    if (CofApplication.ApplicationBuilderService.IsWorkbookProfile)
                    {
                        if (fromWorkbookProfileCallback)
                        {
                            return visible;
                        }
                        return false;
                    }
                    // Without a workbook profile, for example, a control with Visible true is
                    // hidden when IsContextMenuVisible returns false for its id.
                    return visible && CofApplication.ApplicationBuilderService.IsContextMenuVisible(iRibbonControl.Id);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool ContextMenuGetPressed(IRibbonControl iRibbonControl)
        {
            bool cPressed = false;
            try
            {
                // The control must have a pressed property to report state; the pressed callback
                // is raised first when the same entry also supports it.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportPressedProperty fControl)
                {
                    // The entry is looked up again by id to test for the callback interface, so
                    // the event fires only when the registered control supports it.
                    if (CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportGetPressedCallback fSupportGetPressedCallbackControl)
                    {
                        fSupportGetPressedCallbackControl.FireGetPressedCallbackEvent();
                    }
                    cPressed = fControl.Pressed;
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cPressed;
        }

        public DrawingImage ContextMenuGetImage(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportImageProperties fControl)
                {
                    return fControl.Image;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        /// <summary>
        /// Callback function that is raised when a context menu button is clicked or button triggered through a hotkey.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        public void ContextMenuOnButtonAction(IRibbonControl iRibbonControl)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start Button Action with ID: " + iRibbonControl.Id);
            try
            {
                // Any registered control that exposes a button action event can be triggered,
                // whether the request comes from a click or from a hotkey.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ISupportOnButtonActionEvent fControl)
                {
                    fControl.FireActionEvent();
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End Button Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for toggle button pressed.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iPressed"></param>
        public void ContextMenuOnToggleButtonAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start Toggle Action with ID: " + iRibbonControl.Id);
            try
            {
                // Only context menu toggle buttons react; the requested state is passed to their
                // action event.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && (CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is IContextMenuToggleButton fControl))
                {
                    fControl.FireActionEvent(iPressed);
                    // When the handler leaves Pressed different from the requested state, the id
                    // is invalidated through RibbonFactory so Office queries its pressed state
                    // again.
                    if (fControl.Pressed != iPressed)
                    {
                        CofApplication.RibbonFactory.InvalidateControl(iRibbonControl.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End Toggle Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for check box pressed (fires when toggle button state changes).
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iPressed"></param>
        public void ContextMenuOnCheckBoxAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start CheckBox Action with ID: " + iRibbonControl.Id);

            try
            {
                // Only context menu checkboxes react to this callback.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is IContextMenuCheckBox fControl)
                {
                    // Pressed is stored before the action event fires, so handlers that read the
                    // control see the new state.
                    fControl.Pressed = iPressed;
                    fControl.FireActionEvent(iPressed);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End CheckBox Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Called by the dynamic menus.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <returns></returns>
        public string ContextMenuGetContent(IRibbonControl iRibbonControl)
        {
            TraceLog.Info(FrameworkLogCategory.Default, $"Start GetContent for ID: {iRibbonControl.Id}");
            string cContentXml = null;

            try
            {
                // For a dynamic context menu, the content event runs and the XML from GetContent
                // is returned directly from inside the try; other ids end with null.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuDynamicMenu fDynamicMenuControl)
                {
                    fDynamicMenuControl.FireGetContentCallbackEvent();
                    return fDynamicMenuControl.GetContent(CofApplication.OfficeApplication);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                if (!string.IsNullOrEmpty(cContentXml))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"Following Content is getting returned (for ID {iRibbonControl.Id}): ", cContentXml);
                }
                else
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"No Content returned for ID: {iRibbonControl.Id}", cContentXml);
                }
                TraceLog.Info(FrameworkLogCategory.Default, $"End GetContent for ID: {iRibbonControl.Id}");
            }

            return cContentXml;
        }

        public string ContextMenuGetGalleryItemLabel(IRibbonControl iRibbonControl, int index)
        {
            try
            {
                // Gallery item lookups index straight into Items; an index outside the list throws
                // and the catch block returns null.
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                {
                    // The item is null-checked because Items may hold null entries, which also
                    // yield a null label.
                    var item = gallery.Items[index];
                    if (item != null)
                    {
                        return item.Label;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        public string ContextMenuGetGalleryItemScreentip(IRibbonControl iRibbonControl, int index)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                {
                    var item = gallery.Items[index];
                    if (item != null)
                    {
                        return item.Screentip;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        public string ContextMenuGetGalleryItemSupertip(IRibbonControl iRibbonControl, int index)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                {
                    var item = gallery.Items[index];
                    if (item != null)
                    {
                        return item.Supertip;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        public DrawingImage ContextMenuGetGalleryItemImage(IRibbonControl iRibbonControl, int index)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                {
                    var item = gallery.Items[index];
                    if (item != null)
                    {
                        return item.Image;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        public int ContextMenuGetGalleryItemHeight(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                {
                    // A gallery without an ItemHeight value, like an unknown id, returns 0; the
                    // width callback below follows the same rule.
                    if (gallery.ItemHeight.HasValue)
                        return gallery.ItemHeight.Value;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        public int ContextMenuGetGalleryItemWidth(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id) && CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                {
                    if (gallery.ItemWidth.HasValue)
                        return gallery.ItemWidth.Value;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        public void ContextMenuGetGalleryOnAction(IRibbonControl iRibbonControl, string selectedId, int selectedIndex)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start Action with ID: " + iRibbonControl.Id);
            try
            {
                if (CofApplication.ContextMenuFactory.Controls.ContainsKey(iRibbonControl.Id))
                {
                    if (CofApplication.ContextMenuFactory.Controls[iRibbonControl.Id] is ContextMenuGallery gallery)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End Action with ID: " + iRibbonControl.Id);
            }
        }

        public string BackstageGetLabel(IRibbonControl iRibbonControl)
        {
            try
            {
                // Backstage callbacks resolve ids through BackstageFactory.Controls with
                // TryGetValue, so an unknown id skips the body and returns the default.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control))
                {
                    // The label callback event fires before the label check, so it is raised even
                    // for a control that does not expose a label.
                    if (control is ISupportGetLabelCallback fSupportGetLabelCallbackControl)
                    {
                        fSupportGetLabelCallbackControl.FireGetLabelCallbackEvent();
                    }
                    if (control is ISupportLabelProperty label)
                    {
                        string labelText = label.Label;
                        if (!string.IsNullOrEmpty(labelText) && labelText.Contains("&"))
                            labelText = labelText.Replace("&", "&&");
                        return labelText;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string BackstageGetKeytip(IRibbonControl iRibbonControl)
        {
            try
            {
                // The keytip is read without raising any event; a missing control or missing
                // interface gives an empty string.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportKeytipProperty keyTip)
                {
                    return keyTip.KeyTip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string BackstageGetDescription(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportDescriptionProperty desc)
                {
                    return desc.Description;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string BackstageGetSupertip(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportTipProperties tip)
                {
                    return tip.Supertip;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string BackstageGetScreentip(IRibbonControl iRibbonControl)
        {
            try
            {
                // Raises the screentip callback when supported, so handlers can refresh the tip
                // just before it is returned.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control))
                {
                    if (control is ISupportGetScreenTipCallback fSupportGetScreenTipCallbackControl)
                    {
                        fSupportGetScreenTipCallbackControl.FireGetScreenTipCallbackEvent();
                    }
                    if (control is ISupportTipProperties tips)
                    {
                        return tips.Screentip;
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public bool BackstageGetEnabled(IRibbonControl iRibbonControl)
        {
            try
            {
                // The first lookup only raises the enabled callback event; the second lookup then
                // reads Enabled, so a handler can change the value before it is returned.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportGetEnabledCallback)
                {
                    if (control is ISupportGetEnabledCallback fSupportGetEnabledCallbackControl)
                    {
                        fSupportGetEnabledCallbackControl.FireGetEnabledCallbackEvent();
                    }
                }
                // A control without an enable property returns false even if it raised the
                // callback above.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control2) && control2 is ISupportEnableProperty enable)
                {
                    return enable.Enabled;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool BackstageGetShowImage(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportShowImageProperty image)
                {
                    return image.ShowImage;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool BackstageGetShowLabel(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportShowLabelProperty label)
                {
                    return label.ShowLabel;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public int BackstageGetGroupStyle(IRibbonControl iRibbonControl)
        {
            try
            {
                // The style enum is returned as its integer value; an unknown id or an unstyled
                // control gives 0.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportStyleProperty style)
                {
                    return (int) style.Style;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return 0;
        }

        public bool BackstageGetVisible(IRibbonControl iRibbonControl)
        {
            return InternalBackstageGetVisible(iRibbonControl, false);
        }

        public bool BackstageGetVisibleFromWorkbookProfile(IRibbonControl iRibbonControl)
        {
            return InternalBackstageGetVisible(iRibbonControl, true);
        }

        /// <summary>
        /// Computes backstage visibility in two stages: the control's Visible value after its
        /// optional callback, then, on hosts with a version value of 15 or higher or while
        /// backstage is shown, the same workbook-profile and ApplicationBuilderService filtering
        /// used for context menus.
        /// </summary>
        public bool InternalBackstageGetVisible(IRibbonControl iRibbonControl, bool fromWorkbookProfileCallback)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control))
                {
                    if (control is ISupportGetVisibleCallback fSupportGetVisibleCallbackControl)
                    {
                        fSupportGetVisibleCallbackControl.FireGetVisibleCallbackEvent();
                    }
                    if (control is ISupportVisibleProperty isVisible)
                    {
                        bool cVisible = isVisible.Visible;
                        // For example, with an OfficeVersion value of 14 and backstage not being
                        // shown, the control's own Visible value is returned without any
                        // ApplicationBuilderService check.
                        if ((int)CofApplication.OfficeVersion >= 15 || IsProcessingBackstage)
                        {
                            // With a workbook profile active, only the workbook-profile entry
                            // point can show a backstage control; the normal entry point always
                            // gets false.
                            if (CofApplication.ApplicationBuilderService.IsWorkbookProfile)
                            {
                                if (fromWorkbookProfileCallback)
                                {
                                    return cVisible;
                                }
                                return false;
                            }
                            return cVisible && CofApplication.ApplicationBuilderService.IsBackstageControlVisible(iRibbonControl.Id);
                        }
                        // Reached only when the version value is below 15 and
                        // IsProcessingBackstage is false.
                        return cVisible;

                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return false;
        }

        public bool BackstageGetPressed(IRibbonControl iRibbonControl)
        {
            bool cPressed = false;
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportPressedProperty fControl)
                {
                    if (control is ISupportGetPressedCallback fSupportGetPressedCallbackControl)
                    {
                        fSupportGetPressedCallbackControl.FireGetPressedCallbackEvent();
                    }
                    cPressed = fControl.Pressed;
                }

            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return cPressed;
        }

        public DrawingImage BackstageGetImage(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportImageProperties fControl)
                {
                    return fControl.Image;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return null;
        }

        public void BackstageOnButtonAction(IRibbonControl iRibbonControl)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start Button Action with ID: " + iRibbonControl.Id);
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportOnButtonActionEvent events)
                {
                    events.FireActionEvent();
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End Button Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for toggle button pressed.
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iPressed"></param>
        public void BackstageOnToggleButtonAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start Toggle Action with ID: " + iRibbonControl.Id);
            try
            {
                // Backstage toggle buttons receive the requested state, and Pressed is compared
                // with it afterwards.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is IBackstageToggleButton events)
                {
                    events.FireActionEvent(iPressed);
                    // When a handler keeps or changes the state away from the request, the control
                    // is invalidated through the backstage factory so Office redraws it with the
                    // stored state.
                    if (events.Pressed != iPressed)
                    {
                        CofApplication.BackstageFactory.InvalidateControl(iRibbonControl.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End Toggle Action with ID: " + iRibbonControl.Id);
            }
        }

        /// <summary>
        /// Callback for check box pressed (fires when toggle button state changes).
        /// </summary>
        /// <param name="iRibbonControl"></param>
        /// <param name="iPressed"></param>
        public void BackstageOnCheckBoxAction(IRibbonControl iRibbonControl, bool iPressed)
        {
            TraceLog.Info(FrameworkLogCategory.Default, "Start CheckBox Action with ID: " + iRibbonControl.Id);

            try
            {
                // Pressed is set before firing, matching the context menu checkbox handling, so
                // the action event sees the new state.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is IBackstageCheckBox events)
                {
                    events.Pressed = iPressed;
                    events.FireActionEvent(iPressed);
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            finally
            {
                TraceLog.Info(FrameworkLogCategory.Default, "End CheckBox Action with ID: " + iRibbonControl.Id);
            }
        }

        public void BackstageOnHide(object contextObject)
        {
            try
            {
                // Cleared before the hide event is propagated, so any visibility query during or
                // after the event no longer counts as backstage being shown.
                IsProcessingBackstage = false;
                ((IBackStageEventPropagator)CofApplication.BackstageEvents).FireBackstageOnHide();
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        public void BackstageOnShow(object contextObject)
        {
            try
            {
                // Set before the Ribbon check, so the flag is true even when the method returns
                // early because OnLoad has not supplied a ribbon yet.
                IsProcessingBackstage = true;
                var fBackstageFactory = CofApplication.BackstageFactory as BackstageFactory;
                // Without a ribbon nothing can be invalidated, and the show event is then not
                // propagated either.
                if (fBackstageFactory?.Ribbon == null)
                {
                    return;
                }
                // Invalidating the whole ribbon makes Office query every callback again, so
                // backstage visibility is recomputed now that IsProcessingBackstage is true.
                fBackstageFactory.Ribbon.Invalidate();
                ((IBackStageEventPropagator)CofApplication.BackstageEvents).FireBackstageOnShow();
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        public string BackstageGetTitle(IRibbonControl iRibbonControl)
        {
            try
            {
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportTitleProperty title)
                {
                    return title.Title;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }

        public string BackstageGetHelperText(IRibbonControl iRibbonControl)
        {
            try
            {
                // Helper text is read directly from the control; an unknown id or a control
                // without the property returns an empty string.
                if (CofApplication.BackstageFactory.Controls.TryGetValue(iRibbonControl.Id, out IBackstageControl control) && control is ISupportHelperTextProperty helperText)
                {
                    return helperText.HelperText;
                }
            }
            catch (Exception ex)
            {
                _handleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
            return string.Empty;
        }
    }
}
