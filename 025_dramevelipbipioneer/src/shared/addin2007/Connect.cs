/*
 * Connects an Office add-in host to either Excel or PowerPoint and disconnects it again.
 * ConnectPlugin stores the services from the host application in CrCofGlobals, then branches on
 * the Office application type to start the matching add-in, session, command listener and interop
 * objects. For Excel, the class also builds workbook, range and window wrappers, and it removes
 * per-workbook command bar wraps when a workbook is finalized. Later calls such as RefreshAll,
 * MatchesRequiredStates and Disconnect rely on the fields and global session state set during
 * connection, so ConnectPlugin must run first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Office;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.addins.xl;
using dramevel.ip.bi.pioneer.addins.xlwrap;
using dramevel.ip.bi.pioneer.common.Help;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.cofplugin.Commands;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.api;
using dramevel.ip.bi.pioneer.core.comobject;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.api;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.main;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using xlwrap = dramevel.ip.bi.pioneer.addins.xlwrap;
using pptwrap = dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.shared.addin2007
{
    /// <summary>
    /// Entry object for the add-in. It serves both as the IConnect plugin and as the factory that
    /// wraps Excel interop objects.
    /// </summary>
    public class Connect : IConnect, IExcelWrapperFactory
    {
        /// <summary>
        /// Host application passed to ConnectPlugin; its runtime type decides whether the Excel or
        /// the PowerPoint path runs.
        /// </summary>
        private object _application;

        /// <summary>
        /// Set only on the Excel path and reset to null if Excel startup throws. RefreshAll treats
        /// a null value here as the PowerPoint case.
        /// </summary>
        private EaOfficeAddin _xlsAddIn;
        /// <summary>
        /// Set only on the PowerPoint path; Disconnect shuts it down when it is non-null.
        /// </summary>
        private PaOfficeAddin _pptAddIn;

        /// <summary>
        /// Interop object fetched from the session under the name "PIONEER" and exposed through
        /// ComObject.
        /// </summary>
        private CrPioneerInterop _pioneerInterop;

        /// <summary>
        /// Created lazily by InitCommandListener and reused on later calls, so events are attached
        /// to the same listener instance.
        /// </summary>
        private RibbonCommandListener _commandListener;
        /// <summary>
        /// Volatile, so a read on any thread sees the latest handler assigned through the property
        /// setter.
        /// </summary>
        private volatile IExcelCallbackHandler _notifiableOfficeEvents;

        #region IConnect Members
        /// <summary>
        /// Stays null until InitCofInterop or InitInteropObjectPpt has run.
        /// </summary>
        public object ComObject => _pioneerInterop;

        public object ApiObject { get; private set; }

        /// <summary>
        /// Setting this property moves the WorkbookFinalized subscription from the old handler to
        /// the new one. Assigning null only unsubscribes.
        /// </summary>
        public IExcelCallbackHandler NotifiableOfficeEvents
        {
            get { return _notifiableOfficeEvents; }
            private set
            {
                // Skips re-assigning the same non-null handler, which would otherwise unsubscribe
                // and subscribe it again with no net change.
                if (value != null && value == _notifiableOfficeEvents) return;

                if (_notifiableOfficeEvents != null)
                {
                    _notifiableOfficeEvents.WorkbookFinalized -= OnWorkbookFinalized;
                }

                _notifiableOfficeEvents = value;

                if (_notifiableOfficeEvents != null)
                {
                    _notifiableOfficeEvents.WorkbookFinalized += OnWorkbookFinalized;
                }
            }
        }

        /// <summary>
        /// The factory methods below wrap raw Excel interop objects; EaSession.InitExcelSession
        /// receives this instance as the factory.
        /// </summary>
        public object CreateWorkbookWrap(Workbook workbook)
        {
            return new xlwrap.WorkbookWrap(workbook);
        }

        public object CreateRangeWrap(Range range)
        {
            return new xlwrap.RangeWrap(range);
        }

        public object CreateWindow(Window window)
        {
            return new xlwrap.WindowWrap(window);
        }
        #endregion

        public Connect()
        {
            //nothing to do in constructor
        }

        /// <summary>
        /// Both arguments are required. Global services are copied first because the Excel and
        /// PowerPoint startup paths read them from CrCofGlobals.
        /// </summary>
        public void ConnectPlugin(object application, ICofApplication cofApplication)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            if (cofApplication == null)
            {
                throw new ArgumentNullException(nameof(cofApplication));
            }
            // Starts a timer under the key "OnConnection"; the EndTime call at the end of this
            // method logs the elapsed time under the same key.
            CoTicker.StartTime("OnConnection");
            _application = application;

            CrCofGlobals.CofApplication = cofApplication;
            CrCofGlobals.ProfilingService = cofApplication.ProfilingService;
            CrCofGlobals.ReleaseInfo = cofApplication.ReleaseInfo;

            //Initialize connection service, BW connection manager and BW session provider
            CrCofGlobals.ConnectionService = cofApplication.ConnectionService;
            // The connection manager for Protocol.Rfc is cast to IBwConnectionManager. The session
            // provider below becomes null if that manager is null.
            CrCofGlobals.BwConnectionManager = (IBwConnectionManager)CrCofGlobals.CofApplication.ConnectionService.GetConnectionManager(Protocol.Rfc);
            CrCofGlobals.BwSessionProvider = CrCofGlobals.BwConnectionManager?.SessionProvider;

            CrCofGlobals.ComService = cofApplication.ComService;

            // Stays null when the host application does not implement ICofExcelApplication.
            CrCofGlobals.CofExcelOpenWorkbook = (cofApplication as ICofExcelApplication)?.ExcelOpenWorkbook;

            #region Initialization Code

            // Enables visual styles for WinForms controls before any add-in UI is created.
            System.Windows.Forms.Application.EnableVisualStyles();

            //initialize the pioneer addin depending on the host app type:

            if (_application is Microsoft.Office.Interop.Excel.Application)
            {
                ConnectToExcelApplication(cofApplication);
            }
            else if (_application is Microsoft.Office.Interop.PowerPoint.Application pptApp)
            {
                ConnectToPpt(pptApp);
            }
            else
            {
                // For an unsupported host, no add-in is created and only this error is logged; the
                // F1 hook below still starts.
                CoLogger.Write("Unsupported Office application", CoLogger.Severity.Error, null);
            }
            #endregion

            //start F1 event hook
            CoHelp.Instance.StartF1Hook();

            CoLogger.Write( CoTicker.EndTime("OnConnection") + ": OnConnection", CoLogger.Severity.Verbose, null);
        }

        /// <summary>
        /// The PowerPoint startup order is: create the add-in and session, call Startup, set up the
        /// interop objects, attach the command listener, and finally signal Addin_Initialized.
        /// </summary>
        private void ConnectToPpt(Microsoft.Office.Interop.PowerPoint.Application pptApp)
        {
            try
            {
                // The wrap is created with the ProgId string "ExcelAddin", the same value the
                // Excel path assigns to its application wrap.
                _pptAddIn = new PaOfficeAddin
                {
                    PptApplication = new PaPptApplicationWrap(pptApp, "ExcelAddin"),
                    RealPptApplication = pptApp
                };

                // Reading PaSession.Instance here creates the PowerPoint session, as the verbose
                // log message after the try block states.
                PaSession pptSession = PaSession.Instance;

                CoLogger.ForcedWrite("@@@@@ Application Start. (SharedAddIn 2007 Build 2.8.2301.1605 loaded/OnConnection method) @@@@@");
                CoLogger.Write(pptSession.GetBicsVersionInfo(), CoLogger.Severity.Information, null);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
                // Exceptions raised while the add-in or session is being created are logged and
                // passed to the session's handler. Startup below still runs afterwards.
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            CoLogger.Write( "PaSession.Instance created", CoLogger.Severity.Verbose, null);

            _pptAddIn.Startup();

            InitInteropObjectPpt();

            InitCommandListener();

            PaSession.Instance.PptCallbackHandler.Addin_Initialized();
        }

        /// <summary>
        /// The Excel startup order is: session, add-in wrap, Startup, taskpane and context menu
        /// managers, session init, event handler, command listener, taskpane collection, interop.
        /// Any exception stops the remaining steps and clears _xlsAddIn.
        /// </summary>
        private void ConnectToExcelApplication(ICofApplication cofApplication)
        {
            try
            {
                EaSession instance = EaSession.Instance;

                CoLogger.ForcedWrite("@@@@@ Application Start. (SharedAddIn 2007 Build 2.8.2301.1605 loaded/OnConnection method) @@@@@");
                CoLogger.Write(instance.GetBicsVersionInfo(), CoLogger.Severity.Information, null);

                // RealXlApplication keeps the raw COM object, and XlApplicationWrap wraps the same
                // Excel application.
                _xlsAddIn = new EaOffice2007Addin();
                _xlsAddIn.RealXlApplication = _application;
                _xlsAddIn.XlApplicationWrap = new XlApplicationWrap((Microsoft.Office.Interop.Excel.Application)_application);
                ((XlApplicationWrap)_xlsAddIn.XlApplicationWrap).AddinProgId = "ExcelAddin";

                _xlsAddIn.Menu = new EaMenu();

                // Startup runs after Menu is assigned, and before the context menu manager is
                // attached to that Menu below.
                _xlsAddIn.Startup();

                //Init TaskpaneManager and ContextMenuManager depending on Office version:
                if (CrCofGlobals.CofApplication.OfficeVersion >= OfficeVersionEnum.Office2013)
                {
                    // Office 2013 and later use the SDI taskpane and context-menu managers;
                    // earlier versions use the MDI variants.
                    CnSession.Instance.TaskpaneManager = new EaTaskpaneManagerSDI();
                    _xlsAddIn.Menu.ContextMenuManager = new EaContextMenuManagerSDI();
                }
                else
                {
                    CnSession.Instance.TaskpaneManager = new EaTaskpaneManagerMDI();
                    _xlsAddIn.Menu.ContextMenuManager = new EaContextMenuManagerMDI();
                }

                // The timer only runs when verbose logging is on, and the matching end-time log
                // below checks the same condition.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    //performance ticker:
                    CoTicker.StartTime("OutsideInitExcelSession");
                }

                // Passes this instance so the session can use the workbook, range and window
                // wrapper factory methods.
                EaSession.Instance.InitExcelSession(this);

                // Must follow InitExcelSession because XlCallBackHandler comes from the
                // initialized session. The assignment also subscribes OnWorkbookFinalized.
                NotifiableOfficeEvents = EaSession.Instance.XlCallBackHandler;

                InitCommandListener();

                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    //performance ticker:
                    CoLogger.Write(CoTicker.EndTime("OutsideInitExcelSession") + ": Outside of InitExcelSession (Connect)", CoLogger.Severity.Verbose, null);
                }

                //Provide CustomTaskPaneCollection to TaskpaneManager
                (CnSession.Instance.TaskpaneManager as EaTaskpaneManagerBase)?.SetCustomTaskpaneCollection(cofApplication.CustomTaskPanes);

                //Initialize the interop object for the VBA samples.
                InitCofInterop();
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
                // After a failure, _xlsAddIn is null, so Disconnect skips the Excel shutdown and
                // RefreshAll takes the PowerPoint branch.
                _xlsAddIn = null;
            }
        }

        /// <summary>
        /// Builds a map from ribbon label text to control id for the help system. It runs at most
        /// once, guarded by the map-initialized flag.
        /// </summary>
        private static void InitRibbonItemTexts2IdsMappingForHelp()
        {
            if (OfficePlugin.Controls == null) //Can be null in unit tests. Would throw exceptions anyway in that case.
            {
                return;
            }

            if (CoHelp.Instance.RibbonItemTexts2IdsMapInitialized)
            {
                return;
            }

            // When several controls share a label, only the first one enumerated is kept, and
            // later duplicates are ignored.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            //obtain RibbonFactory
            var ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
            try
            {
                // Don't work directly with COF Controls collection!
                // Reason: If an add-in w/ Shared Add-in/ribbon window implementation is running,
                // the collection returned by ribbonFactory.Controls is not the one, which is filled by Pioneer's
                // COF controls. This is why we work with the collection dictionary (Controls, not ActiveControls).
                foreach (KeyValuePair<string, RibbonControl> kvp in ribbonFactory.Controls)
                {
                    RibbonControl rc = kvp.Value;
                    // The properties are looked up by reflection because not every RibbonControl
                    // type defines Label and Id. Controls lacking either property are skipped.
                    PropertyInfo lblPropInfo = rc.GetType().GetProperty("Label", BindingFlags.Public | BindingFlags.Instance);
                    PropertyInfo idPropInfo  = rc.GetType().GetProperty("Id",    BindingFlags.Public | BindingFlags.Instance);

                    if (lblPropInfo == null || idPropInfo == null)
                    {
                        continue;
                    }

                    string label = lblPropInfo.GetValue(rc) as string;
                    string id    = idPropInfo.GetValue(rc) as string;

                    // Controls whose label or id is null, empty or not a string are left out of
                    // the map.
                    if (string.IsNullOrEmpty(label) || string.IsNullOrEmpty(id))
                    {
                        continue;
                    }

                    if (!dictionary.ContainsKey(label))
                    {
                        dictionary.Add(label, id);
                    }
                }

                // Setting the map here lets the RibbonItemTexts2IdsMapInitialized check above
                // return early on later calls.
                CoHelp.Instance.SetRibbonItemTexts2IdsMap(dictionary);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
                // The exception is logged and then rethrown, so InitCommandListener and the
                // startup path that called it also see the failure.
                throw;
            }
        }

        /// <summary>
        /// Clones a command by its id and runs it on the main command processor. Excel uses the
        /// refresh-all decision command, and every other case uses the plain refresh command.
        /// </summary>
        public void RefreshAll(bool withPrompts)
        {
            try
            {
                CoCommandProcessor commandProcessor = CrCommandManager.Instance.MainCommandProcessor;

                CoCommandBase command;

                if (_xlsAddIn != null)
                {
                    command = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshAllDecision");
                }
                else
                {
                    //PowerPoint
                    command = commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh");
                }

                commandProcessor.DoExecuteCommand(command);
            }
            catch (Exception ex)
            {
                // Exceptions do not leave this method; the session's unhandled-exception handler
                // processes them instead.
                CrSession.Instance.ProcessUnhandledException(ex);
            }
        }

        /// <summary>
        /// The answer is based on the session's active application; the cofDocument argument is not
        /// read.
        /// </summary>
        public bool HasRefreshableContent(ICofDocument cofDocument)
        {
            var wbApp = CrSession.Instance.ActiveApplication;

            return CrCommandRefreshAll.HasContent(wbApp);
        }

        public string GetDocumentXml()
        {
            return null;
        }

        /// <summary>
        /// Shutdown exceptions are logged and swallowed. The finally block still clears all command
        /// bar control wraps.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                //stop F1 event hook
                CoHelp.Instance.StopF1Hook();

                // Only the add-in created during connection is non-null, so at most one Shutdown
                // runs.
                _xlsAddIn?.Shutdown();
                _pptAddIn?.Shutdown();

                // Setting the property to null unsubscribes OnWorkbookFinalized from the current
                // handler.
                NotifiableOfficeEvents = null;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
            }
            finally
            {
                CommandBarControlWrap.ClearAll();
            }
        }

        /// <summary>
        /// Only the Excel add-in receives this notification; nothing happens for PowerPoint or when
        /// Excel startup failed.
        /// </summary>
        public void BeforeTaskpaneDispose()
        {
            try
            {
                _xlsAddIn?.BeforeTaskpaneDispose();
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error, null);
            }
        }

        /// <summary>
        /// Calling this more than once reuses the same listener and calls AttachEvents again on it.
        /// The help map is built only on the first successful run.
        /// </summary>
        public void InitCommandListener()
        {
            if (_commandListener == null)
            {
                _commandListener = new RibbonCommandListener();
            }

            _commandListener.AttachEvents();

            // Can throw, because the mapping method rethrows after logging.
            InitRibbonItemTexts2IdsMappingForHelp();
        }

        private void InitInteropObjectPpt()
        {
            var control = new Control();
            // The cast assumes the session returns a CrPioneerInterop for "PIONEER". The Excel
            // version below does the same through EaSession.
            _pioneerInterop = (CrPioneerInterop)PaSession.Instance.GetInternalComObject("PIONEER");
            ApiObject = new CrApiApplication();
        }

        /// <summary>
        /// Excel counterpart of InitInteropObjectPpt, using EaSession and an EaApiApplication.
        /// </summary>
        private void InitCofInterop()
        {
            var control = new Control();
            _pioneerInterop = (CrPioneerInterop)EaSession.Instance.GetInternalComObject("PIONEER");
            ApiObject = new EaApiApplication();
        }

        /// <summary>
        /// Drops the command bar control wraps stored for the finalized workbook id.
        /// </summary>
        private void OnWorkbookFinalized(object s, string wbId)
        {
            CommandBarControlWrap.Clear(wbId);
        }

        /// <summary>
        /// Returns true only if every required state holds in the current host. An empty list
        /// returns true, and for an Office application other than Excel or PowerPoint every state
        /// passes.
        /// </summary>
        public bool MatchesRequiredStates(System.Collections.Generic.List<string> requiredActivationStates)
        {
            foreach (string state in requiredActivationStates)
            {
                // Each state is checked against the host application. The first unmet or unknown
                // state returns false, while continue moves on to the next state.
                switch (CrCofGlobals.CofApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                    {
                        switch (state)
                        {
                            case "Sap.Cof.PluginState.AO.Worksheet":
                                {
                                    // Compares the worksheet type of the active sheet with the
                                    // loader's AO worksheet type.
                                    if (!EaSession.Instance.ActiveWbApplication.GetActiveSheet().CofWorksheet.WorksheetType.Equals(LoaderGlobals.AoWorksheetType))
                                    {
                                        return false;
                                    }

                                    continue;
                                }
                            case "Sap.Cof.PluginState.AO.DataSource":
                                {
                                    // The active cell is wrapped as a multi-range to get a command
                                    // context. The state holds when the first view's model object
                                    // resolves to a grid.
                                    var range = new EaMultiRange();

                                    var xlRange = EaSession.Instance.XlApplication.ActiveCell;
                                    range.CreateFromXlRange(xlRange, EaSession.Instance.ActiveWbApplication);

                                    EaCommandContext context =
                                        EaSession.Instance.GetContextFromRange(range, false);

                                    CrModelItemGrid grid =
                                        CrTypes.Instance.TryGetModelItemGrid(context.FirstView.ModelObject);

                                    if (grid == null)
                                    {
                                        return false;
                                    }

                                    continue;
                                }
                            case "Sap.Cof.PluginState.AO.ActiveDataSource":
                                {
                                    var range = new EaMultiRange();

                                    var xlRange = EaSession.Instance.XlApplication.ActiveCell;
                                    range.CreateFromXlRange(xlRange, EaSession.Instance.ActiveWbApplication);

                                    EaCommandContext context =
                                        EaSession.Instance.GetContextFromRange(range, false);

                                    CrModelItemGrid grid =
                                        CrTypes.Instance.TryGetModelItemGrid(context.FirstView.ModelObject);

                                    if (grid == null)
                                    {
                                        return false;
                                    }

                                    // Requires both a grid at the active cell and a data provider
                                    // that reports ready.
                                    bool isActive = grid.DataProvider.IsReady();

                                    if (!isActive)
                                    {
                                        return false;
                                    }

                                    continue;
                                }
                            case "Sap.Cof.PluginState.AO.InactiveDataSource":
                                {
                                    // Mirror of the ActiveDataSource check: a grid must exist, but
                                    // its data provider must not be ready.
                                    EaMultiRange range = new EaMultiRange();

                                    var xlRange = EaSession.Instance.XlApplication.ActiveCell;
                                    range.CreateFromXlRange(xlRange, EaSession.Instance.ActiveWbApplication);

                                    EaCommandContext context =
                                        EaSession.Instance.GetContextFromRange(range, false);

                                    CrModelItemGrid grid =
                                        CrTypes.Instance.TryGetModelItemGrid(context.FirstView.ModelObject);

                                    if (grid == null)
                                    {
                                        return false;
                                    }

                                    bool isActive = grid.DataProvider.IsReady();

                                    if (isActive)
                                    {
                                        return false;
                                    }

                                    continue;
                                }
                            // Any other state name fails for Excel.
                            default:
                                return false;
                        }
                    }
                    case OfficeApplicationEnum.PowerPoint:
                        {
                        switch (state)
                        {
                            case "Sap.Cof.PluginState.AO.ActiveDataSource":
                                {
                                    // PowerPoint reads the current command context of the main
                                    // processor instead of a cell range.
                                    CoCommandContext context = PaSession.Instance.CommandManager.MainCommandProcessor.CommandContext;
                                    // The first view must be a cell context entry with a model
                                    // object, and its query view must exist and report ready;
                                    // otherwise the state fails.
                                    if (context?.FirstView?.ModelObject != null && context.FirstView is PaCellContextEntry)
                                    {
                                        var queryView = CrTypes.Instance.TryGetCrQueryView(context.FirstView.ModelObject);
                                        if (queryView != null && queryView.DataProvider.IsQueryViewReady())
                                        {
                                            continue;
                                        }
                                        return false;
                                    }

                                    return false;
                                }
                            default:
                                // For PowerPoint, only the ActiveDataSource state is supported,
                                // and every other state fails.
                                return false;
                        }
                        }
                    default:
                        continue;
                }
            }

            return true;
        }
    }
}
