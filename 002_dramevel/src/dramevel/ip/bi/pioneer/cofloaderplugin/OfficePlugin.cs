/*
 * Provides an abstract Office add-in plugin that stays dormant until a user first touches one of
 * its ribbon controls. On that first touch it loads a connect object from a separate assembly,
 * connects it to the host Excel or PowerPoint application, and forwards later refresh, launch,
 * state and disconnect calls to it. Subclasses build controls and commands through the abstract
 * Configure methods and register them with AddControlToDictionary and AddCommandToList. Each
 * registered control gets handlers that call SetMode(Active), detach every handler, hide the
 * activation-trigger controls and then re-raise the original event. The control dictionary, the
 * command list and the language services are static, so every instance shares them, while
 * GetDetails and SupportSettings are built on first call and cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Framework.Support;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Support;
using DrameVel.Cof.Framework.Extensions.Excel;
using DrameVel.Cof.Interfaces.Ppt;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Collections.ObjectModel;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    /// <summary>
    ///     Initial implementation which can delegate the API functionality to the top end loader plugin implementation
    /// </summary>
    public abstract class OfficePlugin : IPlugin, IPluginDocumentPersistence, IPluginMenuProvider, IPluginDetails
        , IPluginRefresh, IPluginLaunchBusy, IPluginApplicationBuilderDetails, IPluginAdvancedSupport, IPluginActivationState
    {

        /// <summary>
        ///     Indicator when plugin is getting activated to only trigger a certain amount of controls
        /// </summary>
        public const string CONTROL_TRIGGERING_PLUGIN_ACTIVATION = "ControlTriggeringPluginActivation";

        #region Logon controller members

        public static bool? StartUpCancelled {
            get;
            set;
        }

        #endregion

        /// <summary>
        ///     IDs of object model objects of plugin
        /// </summary>
        private static Dictionary<string, List<RibbonEntry>> _controls;

        /// <summary>
        /// Shared by all instances and created on the first AddCommandToList call; it stays null
        /// until then, which OfficeCommands covers by handing out an empty list.
        /// </summary>
        private static List<ICommand> _mOfficeCommands;

        /// <summary>
        ///     Unique ID of application
        /// </summary>
        private const string ID = "dramevel.ip.bi.pioneer";

        /// <summary>
        ///     Decides whether AOPlugin or office plugin is running
        /// </summary>
        private PluginModeEnum _Mode;

        /// <summary>
        ///     Connect answers incoming calls from plugin, here we call methods on connect object but should not use object properties
        /// </summary>
        protected object _aoConnect;

        /// <summary>
        ///     COM / API object to perform actions on, will be null for office plugin
        /// </summary>
        private object _comObject;

        /// <summary>
        ///     API object to perform actions on, will be null for office plugin
        /// </summary>
        private object _apiObject;

        /// <summary>
        ///     Hosting application, needed to get host application (e.g. excel - here we need to remember an instance not just single thread)
        /// </summary>
        private ICofApplication _cofApplication;

        /// <summary>
        ///     Indicator - plugin has already been activated
        /// </summary>
        protected bool IsActivated;

        /// <summary>
        ///     Controls that trigger the activation of the plugin
        /// </summary>
        protected List<ISupportVisibleProperty> ControlsTriggeringPluginActivation;

        #region Options / support settings

        /// <summary>
        ///     Support settings to act on when CVOM is started
        /// </summary>
        private List<ISupportSettingWrap> _supportSettings;

        #endregion

        /// <summary>
        /// Plugin icon and details (XLNC to access icons)
        /// </summary>
        private Bitmap _pluginIcon;

        /// <summary>
        /// Application builder details
        /// </summary>
        private ApplicationBuilderPluginDetails _applicationBuilderAoPluginDetails;

        #region Parameterless Constructor

        /// <summary>
        ///     Parameterless constructor for Composition Container
        /// </summary>
        protected OfficePlugin()
        {
            // Created here so that UnregisterPluginActivationEvents always has a list to walk;
            // subclasses add the controls that should be hidden once activation has completed.
            ControlsTriggeringPluginActivation = new List<ISupportVisibleProperty>();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Hooks a subclass fills in. SetMode calls CheckIfStartUpNeedsToGetCancelled before any
        /// activation work, and a true result ends the activation with Mode left unchanged.
        /// </summary>
        public abstract void ConfigureCommands(ICommandFactory iFactory);
        public abstract void ConfigureRibbonMenu(IRibbonFactory iFactory);
        public abstract void ConfigureContextMenu(IContextMenuFactory iFactory);
        public abstract void ConfigureBackstage(IBackstageFactory iFactory);
        public abstract bool CheckIfStartUpNeedsToGetCancelled();
        public abstract bool HasDocumentContent(ICofDocument iCofDocument);


        /// <summary>
        ///     AO Connect object
        /// </summary>
        protected IConnect AoConnect
        {
            // The "as" cast yields null while nothing is connected, or when the loaded object does
            // not implement IConnect, so every forwarding member below checks for null and does
            // nothing until activation.
            get { return _aoConnect as IConnect; }
        }

        /// <summary>
        ///     Property getter - ID of the object model / module (unique overall)
        /// </summary>
        public string Id
        {
            get { return ID; }
        }

        /// <summary>
        ///     Mode - running office or AOPlugin
        /// </summary>
        public PluginModeEnum Mode
        {
            get { return _Mode; }
        }

        /// <summary>
        ///     Com object - properly cast com object, we know interfaces etc. -> has to be implemented
        /// </summary>
        public object ComObject
        {
            get
            {
                // Fetched lazily and cached once non-null. SetMode assigns Mode only after the
                // plugin is connected, so this getter returns null during activation itself; a
                // null from the connect object is retried on the next read.
                if (_comObject == null && Mode == PluginModeEnum.Active && _aoConnect != null)
                {
                    _comObject = AoConnect.ComObject;
                }

                return _comObject;
            }
        }


        /// <summary>
        ///     API object to perform actions on, will be null for office plugin
        /// </summary>
        public object ApiObject
        {
            get
            {
                if (_apiObject == null && Mode == PluginModeEnum.Active && _aoConnect != null)
                {
                    _apiObject = AoConnect.ApiObject;
                }

                return _apiObject;
            }
        }

        /// <summary>
        ///     Plugin folder - as we case multiple plugins within the same binary they retrieve content from different source
        ///     folders in installation
        /// </summary>
        public string PluginFolder
        {
            get { return APPLICATION_FOLDER; }
        }


        /// <summary>
        ///     Application - might change as we have in- and out of process applications (to await macro trigger)
        /// </summary>
        public ICofApplication CofApplication
        {
            get { return _cofApplication; }
            set
            {
                _cofApplication = value;
                // The value is copied into the shared LoaderGlobals slot, and SetMode and
                // GetRibbonImage read that slot rather than this field, so the last instance to
                // set its application decides the host seen by all of them.
                LoaderGlobals.CofApplication = _cofApplication;
            }
        }

        /// <summary>
        ///     Static list of controls - has to be static as we create multiple object of classes but still need to work on fixed
        ///     ranges of controls
        /// </summary>
        public static Dictionary<string, List<RibbonEntry>> Controls
        {
            get { return _controls; }
        }

        public static IReadOnlyList<ICommand> OfficeCommands
        {
            // When no command has been added yet, a fresh empty list is returned on each read and
            // not kept.
            get { return (_mOfficeCommands != null) ? _mOfficeCommands : new List<ICommand>(); }
        }

        /// <summary>
        ///     Path in add-in folder, for control activation just has to be AnalysisOffice as we share graphs
        /// </summary>
        public const string APPLICATION_FOLDER = "AnalysisOffice";

        #endregion

        public void SetMode(PluginModeEnum iMode)
        {
            // The session singleton is created on the first call whatever the requested mode, so
            // later code can call Reset on it.
            if (CoSession.Instance == null)
            {
                CoSession.Instance = new CoSession();
            }

            if (iMode == PluginModeEnum.Active)
            {
                // A cancelled start-up returns before Mode is assigned and before any connection
                // is made, so IsActivated stays false.
                if (CheckIfStartUpNeedsToGetCancelled())
                {
                    return;
                }

                // Activation is refused while an Excel cell is being edited; the exception carries
                // a localized message and Mode is left as it was.
                if (LoaderGlobals.CofApplication is ICofExcelApplication && ((ICofExcelApplication)LoaderGlobals.CofApplication).ExcelApplication.IsExcelInEditMode())
                {
                    CoLogger.Write("AO is ignoring request to activate because Excel is in edit mode", CoLogger.Severity.Verbose);
                    throw new InvalidOperationException(CoLanguageOptions.GetLocalizedText("msg.err.ActivateDuringEditMode", "Analysis plugin ignored request to activate because Excel is in edit mode"));
                }

                // Runs on every request for Active mode, even when the plugin is already
                // activated, so the one-time activation handlers are always detached and the
                // trigger controls hidden.
                UnregisterPluginActivationEvents();

                if (!IsActivated)
                {
                    // Loads the connect object only on the first activation; if loading yields
                    // null, the ConnectPlugin call below throws a NullReferenceException and
                    // IsActivated stays false.
                    GetCreateConnectObject();
                    CoLogger.Write("Connected AOPlugin object to AO plugin running in process", CoLogger.Severity.Verbose);
                    // The session is reset before the connect object is bound to the host
                    // application, so the new connection starts from a fresh session.
                    CoSession.Instance.Reset();

                    if (LoaderGlobals.CofApplication is ICofExcelApplication)
                    {
                        AoConnect.ConnectPlugin(((ICofExcelApplication)LoaderGlobals.CofApplication).ExcelApplication, CofApplication);
                    }
                    else
                    {
                        // Any host that is not Excel is cast to the PowerPoint interface; a host
                        // that implements neither makes this cast throw InvalidCastException.
                        AoConnect.ConnectPlugin(((ICofPptApplication)LoaderGlobals.CofApplication).PptApplication, CofApplication);
                    }
                    // The host is told about the activation before IsActivated is set, so an
                    // exception here leaves the plugin marked as not activated.
                    LoaderGlobals.CofApplication.PluginActivated(Id);
                    IsActivated = true;


                }
            }

            // Reached only when no early return or exception happened above. A mode other than
            // Active is simply stored: it does not disconnect and does not reset IsActivated.
            _Mode = iMode;
        }
       
        #region Private Methods

        protected void AddControlToDictionary(string iKey, RibbonEntry iEntry)
        {
            // The dictionary is static, so entries from every instance collect under the same
            // keys.
            if (_controls == null)
            {
                _controls = new Dictionary<string, List<RibbonEntry>>();
            }

            if (!_controls.ContainsKey(iKey))
            {
                _controls.Add(iKey, new List<RibbonEntry>());
            }

            // Duplicates are not filtered. Adding the same control twice subscribes its handlers
            // twice, and UnregisterPluginActivationEvents removes one subscription per entry, so
            // both are removed again.
            _controls[iKey].Add(iEntry);

            // A control may implement several of these event interfaces; it gets one handler for
            // each interface it supports.
            if (iEntry.Control is ISupportOnButtonActionEvent)
            {
                ((ISupportOnButtonActionEvent)iEntry.Control).OnButtonAction += OfficePlugin_OnButtonAction;
            }

            if (iEntry.Control is ISupportOnPressedActionEvent)
            {
                ((ISupportOnPressedActionEvent)iEntry.Control).OnPressedAction += OfficePlugin_OnPressedAction;
            }

            if (iEntry.Control is ISupportOnIndexChangedActionEvent)
            {
                ((ISupportOnIndexChangedActionEvent)iEntry.Control).OnIndexChangedAction += OfficePlugin_OnIndexChanged;
            }

            if (iEntry.Control is ISupportItemEvents)
            {
                ((ISupportItemEvents)iEntry.Control).OnGetItemCount += OfficePlugin_OnGetItemCount;
            }
        }

        /// <summary>
        /// Creates a command for the given built-in Office control ID and records it in the shared
        /// command list.
        /// </summary>
        protected void CreateAndAttachCommand(IdMsoEnum commandId, ICommandFactory iFactory)
        {
            ICommand topCommand = iFactory.CreateCommand(commandId);
            AddCommandToList(topCommand);
        }

        protected void AddCommandToList(ICommand iCommand)
        {
            if (_mOfficeCommands == null)
            {
                _mOfficeCommands = new List<ICommand>();
            }

            // Uses the list's own equality check, so handing in the same command again adds
            // nothing.
            if (_mOfficeCommands.Contains(iCommand))
                return;

            _mOfficeCommands.Add(iCommand);
        }

        /// <summary>
        /// The four activation handlers share one pattern: they act only while not activated,
        /// activate the plugin, detach all activation handlers and then re-raise the event the user
        /// caused. Detaching before re-raising means this handler cannot run again for the repeated
        /// event, even when start-up was cancelled and IsActivated is still false.
        /// </summary>
        protected virtual void OfficePlugin_OnGetItemCount(ICustomUiElement iControl)
        {
            if (!IsActivated)
            {
                SetMode(PluginModeEnum.Active);
                UnregisterPluginActivationEvents();

                // Re-raises the item-count request so the control is asked again for its item
                // count, now with the plugin activated.
                if (iControl is ISupportItemEvents)
                    ((ISupportItemEvents)iControl).FireGetItemCountEvent();
            }
        }

        /// <summary>
        /// For example, a drop-down picked at index 2 before activation is activated first, and
        /// then the same id and index 2 are raised again.
        /// </summary>
        protected virtual void OfficePlugin_OnIndexChanged(ICustomUiElement iControl, String iSelectedId, int iSelectedIndex)
        {
            if (!IsActivated)
            {
                SetMode(PluginModeEnum.Active);
                UnregisterPluginActivationEvents();

                if (iControl is ISupportOnIndexChangedActionEvent)
                    ((ISupportOnIndexChangedActionEvent)iControl).FireActionEvent(iSelectedId, iSelectedIndex);
            }
        }

        protected virtual void OfficePlugin_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            if (!IsActivated)
            {
                SetMode(PluginModeEnum.Active);
                UnregisterPluginActivationEvents();

                if (iControl is ISupportOnPressedActionEvent)
                    ((ISupportOnPressedActionEvent)iControl).FireActionEvent(iPressed);
            }
        }

        protected virtual void OfficePlugin_OnButtonAction(ICustomUiElement iControl)
        {
            if (!IsActivated)
            {
                SetMode(PluginModeEnum.Active);
                UnregisterPluginActivationEvents();

                if (iControl is ISupportOnButtonActionEvent)
                    ((ISupportOnButtonActionEvent)iControl).FireActionEvent();
            }
        }

        /// <summary>
        ///     Unregister plugin activation events
        /// </summary>
        private void UnregisterPluginActivationEvents()
        {
            // Nothing was registered yet, so there are no handlers to detach and the trigger
            // controls are left visible.
            if (Controls == null || Controls.Count == 0)
            {
                return;
            }

            // Only this instance's delegates are removed; delegates that another instance attached
            // to the shared controls stay attached, because removing a delegate that was never
            // added has no effect.
            foreach (KeyValuePair<string, List<RibbonEntry>> control in Controls)
            {
                foreach (RibbonEntry entry in control.Value)
                {
                    if (entry.Control is ISupportOnButtonActionEvent)
                    {
                        ((ISupportOnButtonActionEvent)entry.Control).OnButtonAction -= OfficePlugin_OnButtonAction;
                    }

                    if (entry.Control is ISupportOnPressedActionEvent)
                    {
                        ((ISupportOnPressedActionEvent)entry.Control).OnPressedAction -= OfficePlugin_OnPressedAction;
                    }

                    if (entry.Control is ISupportOnIndexChangedActionEvent)
                    {
                        ((ISupportOnIndexChangedActionEvent)entry.Control).OnIndexChangedAction -= OfficePlugin_OnIndexChanged;
                    }

                    if (entry.Control is ISupportItemEvents)
                    {
                        ((ISupportItemEvents)entry.Control).OnGetItemCount -= OfficePlugin_OnGetItemCount;
                    }
                }
            }

            // The trigger controls are hidden only once the registered control dictionary is
            // non-empty, because the method returns earlier otherwise.
            if (ControlsTriggeringPluginActivation == null || ControlsTriggeringPluginActivation.Count == 0)
            {
                return;
            }

            foreach (ISupportVisibleProperty control in ControlsTriggeringPluginActivation)
            {
                control.Visible = false;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Extend custom ui - not relevant for applications
        /// </summary>
        public void ExtendCustomUi()
        {
            // Before activation there is no connect object, so no command listener is started.
            if (AoConnect != null)
            {
                AoConnect.InitCommandListener();
            }
        }

        public void SetApplicationInStartup()
        {
            // If the plugin is already active, activation is run again, which re-checks
            // cancellation and edit mode and detaches the handlers, but does not reconnect because
            // IsActivated is already true.
            if (Mode == PluginModeEnum.Active)
            {
                SetMode(PluginModeEnum.Active);
            }

            // The localized text is only fetched and written to the log.
            string text = CoLanguageOptions.GetLocalizedText("lbl.WspReloadDS", "Reload");
            CoLogger.Write("Text fetched: " + text, CoLogger.Severity.Information);
        }

        /// <summary>
        ///     Deactivates the plugin
        /// </summary>
        public void Deactivate()
        {
            // Only the connect object is told to disconnect; IsActivated, Mode and the cached COM
            // and API objects keep their values.
            if (AoConnect != null)
            {
                AoConnect.Disconnect();
            }
        }

        /// <summary>
        ///     Get and / or create connect object (inside add-in)
        /// </summary>
        private void GetCreateConnectObject()
        {
            // The connect object is created at most once; while creation yields null, each later
            // call tries again.
            if (_aoConnect == null)
            {
                // Create a proxy server instance
                Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new System.Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), Path.Combine(APPLICATION_FOLDER, "BiCofPlugin.dll")));
                // The assembly is loaded from the AnalysisOffice subfolder next to the executing
                // assembly, which is located through its CodeBase URI turned into a local path.
                // CreateInstance returns null when the type is not found, and the cast below gives
                // null when the object does not implement IConnect.
                object serverObject = assembly.CreateInstance("dramevel.ip.bi.pioneer.shared.addin2007.Connect");

                // Create a wrap around the proxy
                _aoConnect = serverObject as IConnect;
            }
        }

        #endregion

        public void SaveToDocument()
        {
        }

        protected Image GetRibbonImage(string iImageName, CoSharedImageList.ImageSizesEnum iImageSize)
        {
            Image iconGraph = null;

            // The cast to int compares versions by their enum values, so the newer image set is
            // tried only for Office2013 and any host whose enum value is higher.
            OfficeVersionEnum officeVersionEnum = LoaderGlobals.CofApplication.OfficeVersion;
            // Parsing ignores case. Enum.TryParse also accepts numeric strings, so a name such as
            // "999" parses to an undefined value that IsDefined then rejects.
            if ((int)officeVersionEnum >= (int)OfficeVersionEnum.Office2013
                && Enum.TryParse(iImageName, true, out CoSharedImageList.Ribbon_2013Enum ribbonImageEnum)
                && Enum.IsDefined(typeof(CoSharedImageList.Ribbon_2013Enum), ribbonImageEnum))
            {
                iconGraph = CoSharedImageList.GetImage(ribbonImageEnum, iImageSize);
            }

            // The general ribbon image set is used when the host is older than Office2013 or when
            // the newer set has no image under this name.
            if (iconGraph == null
                && Enum.TryParse(iImageName, true, out CoSharedImageList.RibbonEnum commonImageEnum)
                && Enum.IsDefined(typeof(CoSharedImageList.RibbonEnum), commonImageEnum))
            {
                iconGraph = CoSharedImageList.GetImage(commonImageEnum, iImageSize);
            }

            // Null when neither image set has an image under this name.
            return iconGraph;
        }

        #region IPluginRefresh

        public void RefreshAll(bool iWithPrompts, ICofDocument iCofDocument, string sourceId)
        {
            // Only the prompt flag is forwarded; the document and source id arguments are not
            // passed on.
            if (AoConnect != null)
            {
                AoConnect.RefreshAll(iWithPrompts);
            }
        }

        public bool HasRefreshableContent(ICofDocument iCofDocument)
        {
            // Reports no refreshable content until the plugin is connected.
            bool hasRefreshableContent = false;
            if (AoConnect != null)
            {
                hasRefreshableContent = AoConnect.HasRefreshableContent(iCofDocument);
            }
            return hasRefreshableContent;
        }

        #endregion

        public LaunchResult Launch(XElement pluginElement)
        {
            // The call is bound at run time, so the COM object only needs a Launch method that
            // accepts the element, and its return value must convert to LaunchResult.
            dynamic obj = ComObject;

            if (obj != null)
            {
                return obj.Launch(pluginElement);
            }
            else
            {
                // Before activation there is no COM object, so the launch counts as a success
                // without doing anything.
                return LaunchResult.Success;
            }
        }

        public T GetImplementation<T>() where T : class
        {
            // Gives null when this plugin does not implement the requested interface.
            return this as T;
        }

        #region IPluginMenuProvider

        public string PluginText
        {
            get { return "Analysis"; }
        }

        public string PluginShortText
        {
            // No short text is given; only PluginText is supplied.
            get { return null; }
        }

        public Bitmap PluginIcon
        {
            get
            {
                // The icon is read from the embedded resource once and the same Bitmap is returned
                // on every later read.
                if (_pluginIcon == null)
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    _pluginIcon = new Bitmap(assembly.GetManifestResourceStream("BiCofLoaderPlugin.Images.AoConnection.png"));
                }

                return _pluginIcon;
            }
        }

        #endregion

        #region IPluginDetails
        public ApplicationBuilderPluginDetails GetDetails()
        {
            // Grouping and visibility rules are built only on the first call, so configuration
            // changes after that are not picked up. SidePanels below is rebuilt on every call.
            if (_applicationBuilderAoPluginDetails == null)
            {
                _applicationBuilderAoPluginDetails = new ApplicationBuilderPluginDetails();
                string applicationPluginRibbon = "Ribbon.AOPlugin.Analysis";
                // For each of the two ribbons this adds ten undo and ten redo menu items, for
                // example "Ribbon.AOPlugin.Analysis.Actions.Undo.menu.item0" through "...item9"
                // under ".Actions.Undo", which makes forty entries in total.
                for (int i = 0; i < 10; i++)
                {
                    // The group is given as a relative id starting with a dot, while the filter
                    // and calculation groups below use the full ribbon path.
                    _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".Actions.Undo.menu.item"}{i}", ".Actions.Undo");
                    _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".Actions.Redo.menu.item"}{i}", ".Actions.Redo");
                }
                // Each line puts a sub-control under its parent control, for example the edit and
                // reset entries of a filter under that filter.
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".Tools.LaunchQueryDesigner"}", $"{applicationPluginRibbon}{".Tools.LaunchQueryDesignerSingleInstallation"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureEdit"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasure"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureReset"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasure"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsAllDimensionsEdit"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsAllDimensions"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsAllDimensionsReset"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsAllDimensions"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsColsEdit"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsCols"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsColsReset"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsCols"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsRowsEdit"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsRows"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsRowsReset"}", $"{applicationPluginRibbon}{".DataAnalysis.FilterByMeasureOnDataCellsRows"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.EditCalculation"}", $"{applicationPluginRibbon}{".DataAnalysis.Calculations"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.EditCalculationName"}", $"{applicationPluginRibbon}{".DataAnalysis.Calculations"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.EditRestrictions"}", $"{applicationPluginRibbon}{".DataAnalysis.Calculations"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.DeleteCalculation"}", $"{applicationPluginRibbon}{".DataAnalysis.Calculations"}");
                _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".DataAnalysis.DeleteRestrictions"}", $"{applicationPluginRibbon}{".DataAnalysis.Calculations"}");

                // The same undo and redo items are repeated for the design ribbon; the variable is
                // not used again after this loop.
                applicationPluginRibbon = "Ribbon.AOPlugin.AnalysisDesign";
                for (int i = 0; i < 10; i++)
                {
                    _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".Actions.Undo.menu.item"}{i}", ".Actions.Undo");
                    _applicationBuilderAoPluginDetails.AddGroupedControl($"{applicationPluginRibbon}{".Actions.Redo.menu.item"}{i}", ".Actions.Redo");
                }

                // Context menu edit and reset entries are grouped under their filter entry by full
                // id.
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByValue.Edit", "ContextMenu.AOPlugin.FilterByValue");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByValue.Reset", "ContextMenu.AOPlugin.FilterByValue");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently.Edit", "ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently.Reset", "ContextMenu.AOPlugin.FilterByMeasure.AllDimensionsIndependently");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows.Edit", "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows.Reset", "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInRows");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns.Edit", "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns");
                _applicationBuilderAoPluginDetails.AddGroupedControl("ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns.Reset", "ContextMenu.AOPlugin.FilterByMeasure.MostDetailedDimensionInColumns");

                // Each backstage open entry's second menu group is grouped under that open entry.
                _applicationBuilderAoPluginDetails.AddGroupedControl("Backstage.AOPlugin.OpenDataSource.Menu.MenuGroup2", "Backstage.AOPlugin.OpenDataSource");
                _applicationBuilderAoPluginDetails.AddGroupedControl("Backstage.AOPlugin.OpenWorkbook.Menu.MenuGroup2", "Backstage.AOPlugin.OpenWorkbook");
                _applicationBuilderAoPluginDetails.AddGroupedControl("Backstage.AOPlugin.OpenPresentation.Menu.MenuGroup2", "Backstage.AOPlugin.OpenPresentation");

                // Every setting read here that is false hides the named control.
                UtilitiesConfiguration utilitiesConfiguration = new UtilitiesConfiguration();
                if (!utilitiesConfiguration.ShowPlanningToolbar.Value)
                {
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl(".Planning");
                }

                if (!utilitiesConfiguration.ShowCreateWebApplicationInToolsGroup.Value)
                {
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl(".Tools.ExportToDesignstudio");
                }

                if (!utilitiesConfiguration.ShowConvertToForumulaInToolsGroup.Value)
                {
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl(".Tools.ConvertToFormula");
                }

                // When resetting the data source is turned off, all three query designer launch
                // controls are hidden.
                DataSourceConfiguration dataSourceConfiguration = new DataSourceConfiguration();
                if (!dataSourceConfiguration.EnableResetDataSource.Value)
                {
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl(".Tools.LaunchQueryDesigner");
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl(".Tools.LaunchQueryDesignerMain");
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl(".Tools.LaunchQueryDesignerSingleInstallation");
                }

                // When workbook conversion is turned off, the backstage conversion entry is
                // hidden.
                WorkbookConversionConfiguration workbookConversionConfiguration =
                   new WorkbookConversionConfiguration();
                if (!workbookConversionConfiguration.EnableWorkbookConversion.Value)
                {
                    _applicationBuilderAoPluginDetails.AddNotVisibleControl("Backstage.AOPlugin.ConvertBExWorkbook");
                }
            }

            // The side panel titles are localized again on every call, so each call returns the
            // titles for the current language.
            _applicationBuilderAoPluginDetails.SidePanels = new Dictionary<String, String>() {
               { "Ribbon.AOPlugin.Analysis.TaskPaneAnalysisTab", CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis") }
               , { "Ribbon.AOPlugin.Analysis.TaskPaneInformationTab", CoLanguageOptions.GetLocalizedText("ttt.Information", "Information") }
               , { "Ribbon.AOPlugin.Analysis.TaskPaneComponentsTab", CoLanguageOptions.GetLocalizedText("ttt.Components", "Components") }
               , { "Ribbon.AOPlugin.Analysis.TaskPaneDesignRulesTab", CoLanguageOptions.GetLocalizedText("ttt.DesignRules", "Design Rules") }
               , { "Ribbon.AOPlugin.Analysis.TaskPaneSACVersions", CoLanguageOptions.GetLocalizedText("ttt.SacVersions", "SAP Analytics Cloud Versions") }
               , { "Ribbon.AOPlugin.Analysis.TaskPaneComments", CoLanguageOptions.GetLocalizedText("ttt.Comments", "Comments") }
            };

            // The same cached object is returned each time, with only SidePanels replaced.
            return _applicationBuilderAoPluginDetails;
        }
        #endregion

        #region IPluginActivationState
        /// <summary>
        /// The plug-in defines no activation states of its own for context menu entries.
        /// </summary>
        public List<ICofActivationState> ContextMenuStates { get; } = new List<ICofActivationState>();

        public bool MatchesRequiredStates(List<String> requiredActivationStates)
        {
            // Evaluates to false while nothing is connected, so entries that need activation
            // states stay unmatched until the plugin is activated.
            return AoConnect != null && AoConnect.MatchesRequiredStates(requiredActivationStates);
        }

        #endregion

        /// <summary>
        ///     Language update services for custom ui elements
        /// </summary>
        protected static CustomUiLanguageUpdateService RibbonLanguageUpdateService = new CustomUiLanguageUpdateService();
        /// <summary>
        /// Static like the ribbon service above, so every instance uses the same service for
        /// context menus and for backstage elements.
        /// </summary>
        protected static CustomUiLanguageUpdateService ContextMenuLanguageUpdateService = new CustomUiLanguageUpdateService();
        protected static CustomUiLanguageUpdateService BackstageLanguageUpdateService = new CustomUiLanguageUpdateService();
        #region IPluginAdvancedSupport

        /// <summary>
        ///     Property with support setting
        /// </summary>
        public IReadOnlyCollection<ISupportSettingWrap> SupportSettings
        {
            get
            {
                // The settings list is built once; the first call returns a read-only wrapper, and
                // later calls return the stored list itself.
                if (_supportSettings != null)
                {
                    return _supportSettings;
                }

                _supportSettings = new List<ISupportSettingWrap>();

                // Fresh configuration objects are created here to read the current settings.
                UtilitiesConfiguration utilitiesConfiguration = new UtilitiesConfiguration();
                ITypedSetting<int> abapTraceLevel = utilitiesConfiguration.AbapTrace;
                ITypedSetting<bool> profilingEnabled = utilitiesConfiguration.Profiling;

                UiCommonConfiguration uiCommonConfiguration = new UiCommonConfiguration();
                ITypedSetting<bool> showSuppressedMessages = uiCommonConfiguration.ShowSuppressedMessages;

                ConnectionConfigurationMapping connectionConfigurationMapping = new ConnectionConfigurationMapping();
                ITypedSetting<String> ncoTraceLevel = connectionConfigurationMapping.NcoTraceLevel;
                ITypedSetting<int> cpicTraceLevel = connectionConfigurationMapping.CpicTraceLevel;

                String supportSettingAbap = CoLanguageOptions.GetLocalizedText("chk.usrPref.enableBwTrace", "Enable BW Server Tracing");
                String supportSettingSupressedMsg = CoLanguageOptions.GetLocalizedText("chk.usrPref.showSupprMsg", "Show Suppressed Messages");
                String supportSettingNco = CoLanguageOptions.GetLocalizedText("chk.usrPref.enableNcoTrace", "Enable NCO Tracing");
                String supportSettingProfiler = CoLanguageOptions.GetLocalizedText("chk.AdvSupOlap", "Enable Workbook Profiling (BW Statistics)");
                String supportSettingCpic = CoLanguageOptions.GetLocalizedText("chk.usrPref.enableCpicTrace", "Enable CPIC Tracing");

                // Five settings in a fixed order: BW server tracing, suppressed messages, NCO
                // tracing, workbook profiling and CPIC tracing, each label paired with its typed
                // setting.
                _supportSettings = new List<ISupportSettingWrap>()
                {
                    new SupportSettingWrap<int>(supportSettingAbap, abapTraceLevel)
                    , new SupportSettingWrap<bool>(supportSettingSupressedMsg, showSuppressedMessages)
                    , new SupportSettingWrap<string>(supportSettingNco, ncoTraceLevel)
                    , new SupportSettingWrap<bool>(supportSettingProfiler, profilingEnabled)
                    , new SupportSettingWrap<int>(supportSettingCpic, cpicTraceLevel)
                    };

                // The wrapper is read-only, but it wraps the stored list without copying it.
                return new ReadOnlyCollection<ISupportSettingWrap>(_supportSettings);
            }
        }

        #endregion
    }
}
