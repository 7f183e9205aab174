/*
 * Holds the single session object that connects the spreadsheet host to the analysis model. It
 * keeps one EaModelWbApplication per open workbook in a dictionary keyed by Cof workbook, tracks
 * which one is active, and owns the command processors for the main UI, the task pane and each
 * pane. InitExcelSession must run first; its main part runs once and sets up formatting, commands,
 * menus, callbacks and the first workbook activation. After that, workbook events flow through
 * ActivateWorkbook, RemoveWorkbook and SyncWorkbookDictionary, and each selection, sheet or
 * workbook change ends in a context calculation that maps cells to model objects for the main
 * command processor. Host callbacks are wrapped in CallbackStart/CallbackEnd, and an unhandled
 * error may lead to ReactivateDocument, which releases a workbook's model application and builds
 * it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using BiControls.Commands;
using BiExcelBase.commands;
using BiExcelBase.commands.Support;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.DragDropPane;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.uiservices;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.commands.LaunchQD;
using dramevel.ip.bi.pioneer.core.commands.restriction;
using dramevel.ip.bi.pioneer.core.commands.Support;
using dramevel.ip.bi.pioneer.core.commands.workspaces;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.automation;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.commands.SharedAxis;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign.text;
using dramevel.ip.bi.pioneer.excel.commands.workspaces;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.controls.informationpane;
using dramevel.ip.bi.pioneer.excel.controls.structurepane;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main.xlcallback;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.serializing;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.lowlevel;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.main
{
  /// <summary>
  /// This class represents the central object of a Pioneer Excel session.
  /// </summary>
  public partial class EaSession : CnSession, IExcelSession
  {                                           
    /// <summary>
    /// Taken only by SyncWorkbookDictionary, so two rebuilds of the workbook list cannot
    /// interleave. The other members that read or change WorkbookApplications do not take this
    /// lock.
    /// </summary>
    private readonly object _sessionLock = new object();

    /// <summary>
    /// Backing store for StoreIgnoreEvents, last in, first out. Example: set true, then set false;
    /// the reads then give false, then true, then false because the stack is empty.
    /// </summary>
    private readonly Stack<bool> _ignoreEventsStack = new Stack<bool>();

    /// <summary>
    /// Set only as the last step of the guarded block in InitExcelSession. If an exception stops
    /// that block early, the flag stays false and the next call runs every step again.
    /// </summary>
    private bool _initDone;

    #region Properties

    public bool StoreScreenUpdating { get; set; } = true;

    public bool ExcelInteropRetryMode { get; set; } = true;

    public bool ExcelScreenUpdatingSwitchAllowed { get; set; } = true;

    /// <summary>
    /// Gets or sets the property referring to the Excel Application object "XlApplication" of the session.
    /// </summary>
    /// <value>
    /// The "Excel-Application" object that the current session is based on.
    /// </value>
    public IXlApplication XlApplication { get; set; }

    /// <summary>
    /// The model applications of the open workbooks, by their Cof workbook.
    /// </summary>
    public Dictionary<ICofWorkbook, EaModelWbApplication> WorkbookApplications { get; private set; }

    /// <summary>
    /// Creates the wrappers of the spreadsheet program's objects; handed in by the add-in at start.
    /// </summary>
    public IExcelWrapperFactory WrapperFactory { get; private set; }

    /// <summary>
    /// This is the Application of the currently active workbook, where you can find the active dataproviders, worksheets, etc.
    /// If there is no active workbook, it will also return null.
    /// </summary>
    public EaModelWbApplication ActiveWbApplication
    {
      // The "as" cast gives null both when no application is active and when the active
      // application is of another model type.
      get
      {
        return _activeApplication as EaModelWbApplication;
      }
    }

    /// <summary>
    /// Gets or sets the property referring to the Excel menu items.
    /// </summary>
    /// <value>
    /// The object with the references to the Excel menu items.
    /// </value>
    public EaMenu Menu { get; set; }
    
    /// <summary>
    /// Gets the property referring to the COF command queue.
    /// </summary>
    /// <value>
    /// The COF command queue
    /// </value>
    public CoCommandProcessor CommandProcessorTaskPane { get; private set; }

    /// <summary>
    /// Manages the model session and the binding for the views.
    /// </summary> 
    public EaViewManagerSession ViewManagerSession { get; private set; }

    /// <summary>
    /// Gets the property referring the class for which manages the Excel callbacks.
    /// </summary>
    /// <value>
    /// Object <c>EaHandleExcelCallBack</c> containing the Callback implementations
    /// </value>
    public EaExcelCallBackHandler XlCallBackHandler { get; private set; }

    /// <summary>
    /// RecreateContext sets this to true while it moves the selection to a helper cell, and always
    /// sets it back to false in its finally block.
    /// </summary>
    public bool IgnoreEvents { get; set; }

    public bool InSyncFromExcel { get; set; }

    public bool StoreXlEventsActive { get; set; }

    /// <summary>
    /// Setting pushes a value, getting pops the last pushed value (false if none is left).
    /// </summary>
    public bool StoreIgnoreEvents
    {
      get
      {
        if (_ignoreEventsStack.Count == 0)
        {
          return false;
        }

        return _ignoreEventsStack.Pop();
      }
      set
      {
        _ignoreEventsStack.Push(value);
      }
    }

    /// <summary>
    /// Holds the host's DisplayAlerts value from CancelableAction_StartWaitForTasksEvent until
    /// CancelableAction_EndWaitForTasksEvent restores it.
    /// </summary>
    public bool StoreDisplayAlerts { get; set; }

    public bool IsExcelInFunctionWizardMode { get; set; }

    public bool ConvertingToFormula { get; set; }

    public IEaXllAddin XllAddin { get; set; }

    public IPptAddInFinder PptAddInFinder { get; set; }

    public bool IsCurrentlyClearingRangeContent { get; set; }

    public ICoUndoRedoView UndoRedoView { get; set; }

    /// <summary>
    /// Created on the first read of StylesManager and kept for the rest of the session.
    /// </summary>
    private EaStylesManager _stylesManager;

    /// <summary>
    /// Gets a global instance of <c>EaStylesManager</c>.
    /// </summary>
    public EaStylesManager StylesManager
    {
      // The first read creates the manager and tries once to move older style sets into AppData. A
      // failure is only logged at Information level and the manager is still returned. Later reads
      // return the cached instance and do not retry the move.
      get
      {
        if (_stylesManager != null)
        {
          return _stylesManager;
        }

        _stylesManager = new EaStylesManager();
        try
        {
          _stylesManager.MoveIsolatedStorageStylesToAppData();
        }
        catch (Exception ex)
        {
          CoLogger.Write("Exception, when trying to move legacy user and default style sets and from isolaged storage to AppData.", ex, CoLogger.Severity.Information);
        }
        return _stylesManager;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor.
    /// </summary>
    protected EaSession()
    {
    }

    /// <summary>
    /// Gets the singelton instance of EaSession class.
    /// </summary>
    public new static EaSession Instance
    {
      // Creates the session on first access and stores it in the inherited _instance field. The
      // cast needs whatever filled _instance to have made an EaSession.
      get
      {
        if (_instance == null)
        {
          _instance = new EaSession();
        }

        return (EaSession)_instance;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Releases resources in this order: cache cleanup, each workbook's model application, the
    /// open-services connectivity context, the connection manager, the wait-for-tasks handlers and
    /// the XLL. An XLL failure is caught and logged as a warning, so it is the only step whose
    /// exception does not escape.
    /// </summary>
    public virtual void ShutDown()
    {
      // no need to wait for this (anymore), if it goes wrong we still clear it with each start
      CnOpenSaveCommandsHelper.TryCleanupCache();

      // The dictionary is created only in InitExcelSession, so it is null if init never got that
      // far. The applications are released but their entries stay in the dictionary.
      if (WorkbookApplications != null)
      {
        foreach (EaModelWbApplication app in WorkbookApplications.Values)
        {
          app?.Release();
        }
      }
      if (ConnectivityContextForOpenServices != null)
      {
        ConnectionManager.ReleaseContext(ConnectivityContextForOpenServices);
      }
      ConnectionManager?.ShutDown();

      // Undoes the subscription made in InitExcelSession. After this, a cancelable action no
      // longer touches XlApplication.DisplayAlerts through this session.
      if (CancelableAction != null)
      {
        CancelableAction.StartWaitForTasksEvent -= CancelableAction_StartWaitForTasksEvent;
        CancelableAction.EndWaitForTasksEvent -= CancelableAction_EndWaitForTasksEvent;
      }

      try
      {
        XllAddin?.ShutdownXll();
      }
      catch (Exception ex)
      {
        CoLogger.Write(string.Format("Exception occurred during shutting down XLL: {0}", ex), CoLogger.Severity.Warning);
      }
    }

    /// <summary>
    /// WrapperFactory is replaced on every call, even after init is done. Everything else inside
    /// the _initDone block runs once. The CoTicker timers are started and stopped in named pairs,
    /// and only when Performance logging is on, so the extra cost appears only in that mode.
    /// </summary>
    public void InitExcelSession(IExcelWrapperFactory excelWrapperFactory)
    {
      if (CoLogger.IsLogged(CoLogger.Severity.Performance))
      {
        CoTicker.StartTime("EaSession.InitExcelSession");
        CoTicker.StartTime("EaSession.InitExcelSession#BeforeCommands");
      }

      // Logs the file location of the assembly that defines the runtime type of the session, so
      // the log shows which binary was loaded.
      var assemblyExcel = Assembly.GetAssembly(GetType());
      CoLogger.Write("Assembly location05: " + assemblyExcel.Location, CoLogger.Severity.Information);

      WrapperFactory = excelWrapperFactory;

      if (!_initDone)
      {
        // InitFormatHelper reads XlApplication separators right away, so XlApplication must be
        // non-null by this point.
        Init1();
        InitFormatHelper();

        // This sets the default BICS prerties and resets the PM.
        // Note: The Application has been set via Init1(). So we are in Active App = no can do for the PM is aleady set.
        // This should not be an issue as the code below core should not be using the PM.
        BicsApplicationProperties = dramevel.ip.bi.pioneer.core.main.Utils.ApplicationProperties.BicsDefaultProperties;

        GetOpenServicesConnectivityContext();

        // initialize CrTypes object
        CrTypes.SetInstance(new EaTypes());

        // Both handlers read and write XlApplication.DisplayAlerts. They are removed again in
        // ShutDown.
        if (CancelableAction != null)
        {
          CancelableAction.StartWaitForTasksEvent += CancelableAction_StartWaitForTasksEvent;
          CancelableAction.EndWaitForTasksEvent += CancelableAction_EndWaitForTasksEvent;
        }

        // Must exist before ActivateWorkbook below, which adds the first entry through
        // AddWorkbook.
        WorkbookApplications = new Dictionary<ICofWorkbook, EaModelWbApplication>();

        //Command queue 
        _commandManager = CrCommandManager.Instance;
        // A second processor built on the same command manager, handed to the active task pane
        // further down.
        CommandProcessorTaskPane = CrCommandProcessor.Create(_commandManager, false, "TaskPane");

        ViewManagerSession = new EaViewManagerSession(this);

        // Registers the main, task-pane and API processors with the view manager. EnsureControls
        // later registers one more processor for each pane it builds.
        ViewManagerSession.RegisterCommandProcessor(CommandManager.MainCommandProcessor);
        ViewManagerSession.RegisterCommandProcessor(CommandProcessorTaskPane);
        ViewManagerSession.RegisterCommandProcessor(_commandProcessorAPI);

        if (CoLogger.IsLogged(CoLogger.Severity.Performance))
        {
          CoLogger.Write(string.Format("{0}: EaSession.InitExcelSession#BeforeCommands",
                                  CoTicker.EndTime("EaSession.InitExcelSession#BeforeCommands")),
                                  CoLogger.Severity.Performance);
          CoTicker.StartTime("EaSession.InitExcelSession#AddCommands");
        }

        // Every main command is registered here, before commandProcessor.EndInit is called below.
        var commandProcessor = _commandManager.MainCommandProcessor;
        AddCommandsToMainCommandProcessor(commandProcessor);

        if (CoLogger.IsLogged(CoLogger.Severity.Performance))
        {
          CoLogger.Write(string.Format("{0}: EaSession.InitExcelSession#AddCommands",
                                           CoTicker.EndTime("EaSession.InitExcelSession#AddCommands")),
                                           CoLogger.Severity.Performance);
          CoTicker.StartTime("EaSession.InitExcelSession#CommandsEndInit");
        }

        // Firstly the commands have to been initialized, cause doing it this way a AddCommand can't be dodged.
        commandProcessor.EndInit();

        if (CoLogger.IsLogged(CoLogger.Severity.Performance))
        {
          CoLogger.Write(string.Format("{0}: EaSession.InitExcelSession#CommandsEndInit",
                                     CoTicker.EndTime("EaSession.InitExcelSession#CommandsEndInit")),
                         CoLogger.Severity.Performance);

          CoTicker.StartTime("EaSession.InitExcelSession#Menus");
        }

        if (CoLogger.IsLogged(CoLogger.Severity.Performance))
        {
          CoLogger.Write(string.Format("{0}: EaSession.InitExcelSession#Menus",
                                       CoTicker.EndTime("EaSession.InitExcelSession#Menus")),
                         CoLogger.Severity.Performance);
        }

        // Subscribed after EndInit. Both events lead to RecreateContext, so a replayed command or
        // context acts on a selection rebuilt in the current sheet.
        _commandManager.MainCommandProcessor.CommandDeserialized += EhCommandDeserializedEventHandler;
        _commandManager.MainCommandProcessor.ContextDeserialized += EhContextDeserializedEventHandler;

        Menu?.Init();

        // There may be no task pane yet. In that case ActivateWorkbook later creates one through
        // TaskpaneManager.SetTaskPane.
        var taskpane = TaskpaneManager.GetActiveTaskpane();
        //Übergabe der ActCommands Objekts und der CommandQueue
        if (taskpane != null)
        {
          taskpane.TaskpaneCommandProcessor = CommandProcessorTaskPane;
          taskpane.MainCommandProcessor = CommandManager.MainCommandProcessor;
        }

        // Created before the first workbook is activated below, so callbacks raised during
        // activation find a handler.
        XlCallBackHandler = new EaExcelCallBackHandler(this);
        EaProtectionCheck.Initialize();

        ICofWorkbook cofWorkbook = null;
        // The workbook active in the host at start, or null when there is none or no host
        // application. The true passed to GetCofWorkbook differs from RemoveWorkbook and
        // SyncWorkbookDictionary, which pass false.
        Microsoft.Office.Interop.Excel.Workbook workbook = CrCofGlobals.CofExcelApplication.ExcelApplication?.ActiveWorkbook;
        if (workbook != null)
        {
          cofWorkbook = WorkbookCache.GetCofWorkbook(workbook, true);
        }

        // In precalculation mode no workbook is activated here, even if one is open; only the
        // selection context is calculated.
        if (cofWorkbook != null
            && PrecalculationMode == false)
        {
          // extra safety because activating a new workbook can change the saved status too
          bool? saved = workbook.Saved;
          CoLogger.Write(string.Format("Workbook.Saved={0}", saved), CoLogger.Severity.Performance);

          ActivateWorkbook(cofWorkbook);

          // Saved is forced back only when it was true before activation. A workbook that was
          // already unsaved keeps whatever state activation left. The comparison with true also
          // handles a null value.
          if (true == saved)
          {
            CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Performance);
            workbook.Saved = true;
          }
        }
        else
        {
          // When ActiveWbApplication is null, this sets a context built on EaModelNoWorkbook.
          RecalculateContextForCurrentSelection();    //evtl. unnecessary
        }

        // set the default SessionCookiesProvider for connections to browser-based sessions.
        // only relevant for connections, that were instanciated under this context (which is the case here).
        HttpConnection.DefaultSessionCookiesProvider = new BiControls.Connections.BrowserBasedLogon.BrowserBasedSessionCookieProvider();

        // Set last, so a failure in any earlier step leaves the session open to another full init.
        _initDone = true;
      }

      if (CoLogger.IsLogged(CoLogger.Severity.Performance))
      {
        CoLogger.Write(string.Format("{0}: EaSession.InitExcelSession()",
                         CoTicker.EndTime("EaSession.InitExcelSession")),
                         CoLogger.Severity.Performance);
      }
    }

    #endregion Public Methods

    #region Command Processing

    /// <summary>
    /// In precalculation mode only the refresh-all command is registered; otherwise the full set
    /// is. Each command is built with the processor passed in, but AddCommandMain always adds to
    /// _commandManager.MainCommandProcessor, so the two must be the same object, as they are in
    /// InitExcelSession.
    /// </summary>
    protected void AddCommandsToMainCommandProcessor(CoCommandProcessor mainCommandProcessor)
    {
      //Precalculation mode - Only calculate and save
      if (PrecalculationMode)
      {
        // With only this command registered, ExecuteById shows its "Not yet implemented" box for
        // any other id.
        AddCommandMain(new CrCommandRefreshAll(mainCommandProcessor));
      }
      else
      {
        // Command for supporting
        AddCommandMain(new SupportCommandShowFullWbXml(mainCommandProcessor));
        AddCommandMain(new SupportCommandShowBicsXml(mainCommandProcessor));
        AddCommandMain(new CrCommandSupportApplyBicsXml(mainCommandProcessor));
        AddCommandMain(new CnCommandShowAdvancedConfigurationBrowser(mainCommandProcessor));
        AddCommandMain(new CrCommandCopySacRefreshTokenToClipboard(mainCommandProcessor));

        AddCommandMain(new BiExcelBase.commands.Support.Dpi.SupportCommandShowDpiDialogV2WithOwner(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Support.Dpi.SupportCommandShowDpiDialogV2WithoutOwner(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Support.Dpi.SupportCommandShowDpiDialogSaWithOwner(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Support.Dpi.SupportCommandShowDpiDialogSaWithoutOwner(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Support.Dpi.SupportCommandClearSacEditionLicensingSettings(mainCommandProcessor));


        // R5.5
        //Main commands
        //Commands from planning begin
        AddCommandMain(new CrCommandShowPlanningGroup(mainCommandProcessor));

        AddCommandMain(new CrCommandExecutePlanningFunction(mainCommandProcessor));
        AddCommandMain(new CrCommandExecutePlanningSequence(mainCommandProcessor));

        AddCommandMain(new CrCommandTransferPlanValues(mainCommandProcessor));
        AddCommandMain(new CrCommandResetPlanValues(mainCommandProcessor));
        AddCommandMain(new CrCommandDiscardClientPlanValues(mainCommandProcessor));
        AddCommandMain(new CrCommandSavePlanValues(mainCommandProcessor));

        AddCommandMain(new CrCommandSetPlanningWorkStatus(mainCommandProcessor));
        AddCommandMain(new CrCommandSetPlanningWorkStatusIncludeDescendants(mainCommandProcessor));
        AddCommandMain(new CrCommandSetPlanningWorkStatusMenu(mainCommandProcessor));
        AddCommandMain(new CrCommandSetPlanningWorkStatusHierarchy(mainCommandProcessor));

        AddCommandMain(new CrCommandOpenWorkStatusInfoDialog(mainCommandProcessor));

        AddCommandMain(new CrCommandSetPlanningDisplayMode(mainCommandProcessor));
        AddCommandMain(new CrCommandSetPlanningChangeMode(mainCommandProcessor));

        AddCommandMain(new CrCommandRefreshSinglePlanningObject(mainCommandProcessor));

        AddCommandMain(new CrCommandInsertEmptyLine(mainCommandProcessor));

        //Commands from planning end
        AddCommandMain(new EaCommandInsertSourceAndTable(mainCommandProcessor));

        AddCommandMain(new EaCommandValueListInsertQueryFromRecentList(mainCommandProcessor));

        AddCommandMain(new EaCommandInsertChart(mainCommandProcessor));
        AddCommandMain(new EaCommandInsertWaterfallChart(mainCommandProcessor));
        AddCommandMain(new EaCommandInsertPivotedWaterfallChart(mainCommandProcessor));

        // destructive commands
        AddCommandMain(new CrCommandRefreshAll(mainCommandProcessor));
        AddCommandMain(new CrCommandRefreshAllDecision(mainCommandProcessor));
        AddCommandMain(new CrCommandLogOffAndRefreshAll(mainCommandProcessor));
        AddCommandMain(new CrCommandCofRefreshAll(mainCommandProcessor));

        AddCommandMain(new CrCommandRefreshWithPrompt(mainCommandProcessor));
        AddCommandMain(new CrCommandSingleDpPrompt(mainCommandProcessor));
        AddCommandMain(new CrCommandRefreshSingleDp(mainCommandProcessor));

        AddCommandMain(new CrCommandContextMenuActivateAutoRefresh(mainCommandProcessor));
        AddCommandMain(new CrCommandTogglePauseAutoRefresh(mainCommandProcessor));

        AddCommandMain(new CnCommandShowPane(mainCommandProcessor));

        AddCommandMain(new EaCommandNewAnalysis(mainCommandProcessor));

        AddCommandMain(new CoCommandCut(mainCommandProcessor));
        AddCommandMain(new CoCommandCopy(mainCommandProcessor));
        AddCommandMain(new CoCommandPaste(mainCommandProcessor));
        AddCommandMain(new CoCommandDrag(mainCommandProcessor));
        AddCommandMain(new CoCommandDrop(mainCommandProcessor));

        AddCommandMain(new CoCommandUndo(mainCommandProcessor));
        AddCommandMain(new CoCommandValueListUndo(mainCommandProcessor));
        AddCommandMain(new CoCommandUndoAll(mainCommandProcessor));
        AddCommandMain(new CoCommandRedo(mainCommandProcessor));
        AddCommandMain(new CoCommandValueListRedo(mainCommandProcessor));

        AddCommandMain(new CrCommandFilterKeepAxis(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterOtherMembers(mainCommandProcessor));
        AddCommandMain(new CrCommandExpandHierNode(mainCommandProcessor));
        AddCommandMain(new CrCommandExpandHierNodeDimension(mainCommandProcessor));
        AddCommandMain(new CrCommandCollapseHierNode(mainCommandProcessor));
        AddCommandMain(new CrCommandHierFocusDrillUp(mainCommandProcessor));
        AddCommandMain(new CrCommandValueListHierExpandToLevel(mainCommandProcessor));
        AddCommandMain(new CrCommandValueListHierExpandToDimension(mainCommandProcessor));
        AddCommandMain(new CrCommandToggleCompactHierarchyRows(mainCommandProcessor));
        AddCommandMain(new CrCommandToggleCompactHierarchyColumns(mainCommandProcessor));
        AddCommandMain(new CrCommandToggleParentBelowDetail(mainCommandProcessor));
        AddCommandMain(new CrCommandToggleParentRightOfDetail(mainCommandProcessor));
        AddCommandMain(new CrCommandValueListSuppressTotals(mainCommandProcessor));
        AddCommandMain(new CrCommandSortAscending(mainCommandProcessor));
        AddCommandMain(new CrCommandSortDescending(mainCommandProcessor));
        AddCommandMain(new CnCommandChangeResultSorting(mainCommandProcessor));
        AddCommandMain(new CrCommandSwapAxes(mainCommandProcessor));

        AddCommandMain(new CrCommandShowMessages(mainCommandProcessor));
        AddCommandMain(new CnCommandShowStatistics(mainCommandProcessor));
        AddCommandMain(new CnCommandShowProfilingResults(mainCommandProcessor));

        AddCommandMain(new CrCommandFillClipboard(mainCommandProcessor));
        AddCommandMain(new EaCommandFillClipboard(mainCommandProcessor));
        AddCommandMain(new EaCommandSmartPasteTable(mainCommandProcessor));
        AddCommandMain(new EaCommandDelete(mainCommandProcessor));

        AddCommandMain(new CrCommandToggleScalingInHeader(mainCommandProcessor));

        AddCommandMain(new EaCommandApplyStyleSet(mainCommandProcessor));
        AddCommandMain(new EaCommandDeleteStyleSet(mainCommandProcessor));
        AddCommandMain(new EaCommandSaveStyleSetFromWorkbook(mainCommandProcessor));
        AddCommandMain(new EaCommandImportStyles(mainCommandProcessor));
        AddCommandMain(new EaCommandExportStyles(mainCommandProcessor));
        AddCommandMain(new EaCommandSaveStyleSetFromWorkbook(mainCommandProcessor));

        AddCommandMain(new EaSaveWorkbookAsTemplate(mainCommandProcessor));

        // new documents
        AddCommandMain(new CnCommandOpenTlogo(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandOpenTlogo(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandSaveTlogo(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandSaveAsTlogo(mainCommandProcessor));
        AddCommandMain(new CnCommandOpenDocument(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandOpenDocument(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandOpenDocumentSac(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandSaveDocument(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandSaveDocumentSac(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandSaveAsDocument(mainCommandProcessor));
        AddCommandMain(new BiExcelBase.commands.Document.EaCommandSaveAsDocumentSac(mainCommandProcessor));

        AddCommandMain(new CnCommandShowSelector(mainCommandProcessor));
        AddCommandMain(new CnCommandShowRangeSelector(mainCommandProcessor));

        AddCommandMain(new CnCommandExceptionNew(mainCommandProcessor));
        AddCommandMain(new CnCommandExceptionEdit(mainCommandProcessor));
        AddCommandMain(new CnCommandExceptionActivate(mainCommandProcessor));
        AddCommandMain(new CnCommandExceptionDelete(mainCommandProcessor));
        AddCommandMain(new CnCommandExceptionCommands(mainCommandProcessor));

        AddCommandMain(new CnCommandFilterByValue(mainCommandProcessor));

        AddCommandMain(new CnCommandFilterMeasureFilters(mainCommandProcessor));
        AddCommandMain(new CnCommandFilterMeasureFiltersRows(mainCommandProcessor));
        AddCommandMain(new CnCommandFilterMeasureFiltersCols(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterClearMeasureFilters(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterClearMeasureFiltersRows(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterClearMeasureFiltersCols(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterClearMeasureFiltersDimension(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterClearFilters(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterMoveMember(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterDrillDownBy(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterSuppressZerosRows(mainCommandProcessor));
        AddCommandMain(new CrCommandFilterSuppressZerosColumns(mainCommandProcessor));
        AddCommandMain(new CnCommandFilterDefaultAction(mainCommandProcessor));

        AddCommandMain(new EaCommandValueListInsertInfoField(mainCommandProcessor));
        AddCommandMain(new EaCommandChangeWorksheetType(mainCommandProcessor));
        AddCommandMain(new EaCommandValueListInsertFddFormula(mainCommandProcessor));
        AddCommandMain(new EaCommandConvertToFormula(mainCommandProcessor));
        AddCommandMain(new EaCommandConvertToFormulaByInternalKey(mainCommandProcessor));
        AddCommandMain(new EaCommandValueListOpenDatasourceFromRecentList(mainCommandProcessor));
        AddCommandMain(new EaCommandValueListOpenWorkbook(mainCommandProcessor));
        AddCommandMain(new EaCommandValueListSaveWorkbook(mainCommandProcessor));
        AddCommandMain(new EaCommandSetFddValueUsingValueHelp(mainCommandProcessor));
        AddCommandMain(new EaCommandSetHeaderCellUsingValueHelp(mainCommandProcessor));
        AddCommandMain(new EaCommandSetDataCellUsingValueHelp(mainCommandProcessor));
        AddCommandMain(new CnCommandOpenPquery(mainCommandProcessor));
        AddCommandMain(new CnCommandSavePquery(mainCommandProcessor));
        AddCommandMain(new CrCommandChangePresentation(mainCommandProcessor));

        AddCommandMain(new EaCommandShowUserPreferencesDialog(mainCommandProcessor));
        AddCommandMain(new CoCommandShowHelp(mainCommandProcessor));
        AddCommandMain(new EaCommandShowWorkbookProtectionDialog(mainCommandProcessor));
        AddCommandMain(new EaCommandShowWorksheetProtectionDialog(mainCommandProcessor));
        AddCommandMain(new CnCommandShowLevelsDialog(mainCommandProcessor));
        AddCommandMain(new CnCommandShowNumberFormatDialog(mainCommandProcessor));

        AddCommandMain(new CrCommandCalcListCalcNewMember(mainCommandProcessor));
        AddCommandMain(new CrCommandCalcQuickCalc(mainCommandProcessor));
        AddCommandMain(new CrCommandNavDelete(mainCommandProcessor));
        AddCommandMain(new CnCommandCalcEditName(mainCommandProcessor));
        AddCommandMain(new CrCommandCalcTotalsCalculation(mainCommandProcessor));
        AddCommandMain(new CrCommandCalcTotalsPositionTopBottom(mainCommandProcessor));
        AddCommandMain(new CrCommandCalcTotalsPositionLeftRight(mainCommandProcessor));

        AddCommandMain(new CnCommandCurrencyTranslation(mainCommandProcessor));
        AddCommandMain(new CnCommandMeasureDisplay(mainCommandProcessor));
        AddCommandMain(new EaCommandInvokeVBAFunction(mainCommandProcessor));

        AddCommandMain(new CrCommandCleanseWorkbook(mainCommandProcessor));
        AddCommandMain(new CrCommandCellLock(mainCommandProcessor));

        AddCommandMain(new EaCommandValueListOpenWorkbookFromRecentList(mainCommandProcessor));

        AddCommandMain(new CnCommandMigrationWizard(mainCommandProcessor));

        AddCommandMain(new CnCommandSynchronizeDimension(mainCommandProcessor));
        AddCommandMain(new CnCommandUnsynchronizeDimension(mainCommandProcessor));
        AddCommandMain(new CnCommandSynchronizeDimensionsOfDataProviders(mainCommandProcessor));
        AddCommandMain(new CrCommandSynchronizeResultVisiblity(mainCommandProcessor));

        AddCommandMain(new EaCommandWorkspaceUpload(mainCommandProcessor));
        AddCommandMain(new EaCommandWorkspaceReload(mainCommandProcessor));
        AddCommandMain(new EaCommandWorkspaceEnrichJoin(mainCommandProcessor));
        AddCommandMain(new EaCommandWorkspaceEnrichUnion(mainCommandProcessor));
        AddCommandMain(new CrCommandDeleteProviderFromWorkspace(mainCommandProcessor));

        AddCommandMain(new CnCommandConditionActivate(mainCommandProcessor));

        AddCommandMain(new EaCommandValueListRRI(mainCommandProcessor));
        AddCommandMain(new EaCommandConvertWorkbook(mainCommandProcessor));
        AddCommandMain(new EaCommandPlanPropertyChange(mainCommandProcessor));
        AddCommandMain(new EaCommandLaunchWithFile(mainCommandProcessor));
        AddCommandMain(new EaCommandExportToZen(mainCommandProcessor));

        AddCommandMain(new CrCommandLaunchQueryDesigner(mainCommandProcessor));
        AddCommandMain(new CrCommandLaunchUniqueQueryDesigner(mainCommandProcessor));
        AddCommandMain(new CnCommandReloadDataSource(mainCommandProcessor));

        AddCommandMain(new CrCommandValueListReadModeResultSetAccess(mainCommandProcessor));
        AddCommandMain(new CnCommandTogglePanePropertyDisplay(mainCommandProcessor));
        AddCommandMain(new CnCommandTogglePaneTechnicalNames(mainCommandProcessor));
        AddCommandMain(new CnCommandTogglePaneGroupedDimensions(mainCommandProcessor));

        AddCommandMain(new CnCommandSaveQueryView(mainCommandProcessor));

        AddCommandMain(new CrCommandSaveView(mainCommandProcessor));
        AddCommandMain(new CrCommandLoadBIPComments(mainCommandProcessor));
        AddCommandMain(new CrCommandSaveBWComments(mainCommandProcessor));
        AddCommandMain(new CrCommandSaveBIPComments(mainCommandProcessor));
        AddCommandMain(new CrCommandSaveComments(mainCommandProcessor));
        AddCommandMain(new EaCommandEditComment(mainCommandProcessor));
        AddCommandMain(new EaCommandDeleteComment(mainCommandProcessor));
        AddCommandMain(new EaCommandShowHideComment(mainCommandProcessor));
        AddCommandMain(new EaCommandCreateComments(mainCommandProcessor));
        AddCommandMain(new EaCommandAnalyzeComments(mainCommandProcessor));

        AddCommandMain(new CnCommandGroupMembers(mainCommandProcessor));
        AddCommandMain(new CnCommandUngroupMembers(mainCommandProcessor));
        AddCommandMain(new CnCommandUngroupAllMembers(mainCommandProcessor));
        AddCommandMain(new CnCommandRenameGroup(mainCommandProcessor));

        AddCommandMain(new CrCommandLaunchOnlineHelp(mainCommandProcessor,
          "dramevel.ip.bi.pioneer.core.command.AnalysisHelpLaunch"));
        AddCommandMain(new CrCommandLaunchOnlineHelp(mainCommandProcessor,
          "dramevel.ip.bi.pioneer.core.command.AnalysisDesignHelpLaunch"));
        AddCommandMain(new CrCommandLaunchOnlineHelp(mainCommandProcessor,
          "dramevel.ip.bi.pioneer.core.command.SacAnalysisHelpLaunch"));
        AddCommandMain(new CrCommandLaunchOnlineHelp(mainCommandProcessor,
          "dramevel.ip.bi.pioneer.core.command.SacAnalysisDesignHelpLaunch"));

        // The flag is read once, at registration. InitExcelSession registers commands only once,
        // so turning the flag on later does not add these commands to the main processor.
        if (DataSourceConfiguration.Instance.TableDesignActive.Value)
        {
          AddCommandMain(new EaCommandTdText(mainCommandProcessor));
          AddCommandMain(new EaCommandTdLineNew(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormatDelete(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormatEdit(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormatNew(mainCommandProcessor));
          AddCommandMain(new EaCommandTdLineSize(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormatCommandList(mainCommandProcessor));
          AddCommandMain(new EaCommandTdLineDelete(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormulaNew(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormulaEdit(mainCommandProcessor));
          AddCommandMain(new EaCommandTdFormulaDelete(mainCommandProcessor));
        }

        AddCommandMain(new EaCommandApplyNumberFormats(mainCommandProcessor));
        AddCommandMain(new EaCommandApplyDefaultFormats(mainCommandProcessor));
        AddCommandMain(new EaCommandApplyOptimumCellWidthHeight(mainCommandProcessor));

        AddCommandMain(new CrCommandRepeatMembers(mainCommandProcessor));
        AddCommandMain(new CrCommandRepeatTitles(mainCommandProcessor));

        AddCommandMain(new EaCommandDisplaySymbolsForParents(mainCommandProcessor));

        AddCommandMain(new CnCommandFormulaNew(mainCommandProcessor));
        AddCommandMain(new CnCommandFormulaEdit(mainCommandProcessor));
        AddCommandMain(new CnCommandFormulaDelete(mainCommandProcessor));
        AddCommandMain(new EaCommandTdFormulaAutoComplete(mainCommandProcessor));

        AddCommandMain(new CnCommandRestrictionNew(mainCommandProcessor));
        AddCommandMain(new CnCommandRestrictionEdit(mainCommandProcessor));
        AddCommandMain(new CnCommandRestrictionDelete(mainCommandProcessor));

        AddCommandMain(new EaCommandShareAxisValueList(mainCommandProcessor));
        AddCommandMain(new EaCommandRemoveDependent(mainCommandProcessor));
        AddCommandMain(new EaCommandShareDependent(mainCommandProcessor));

        AddCommandMain(new EaCommandRepeatMembers(mainCommandProcessor));

        AddCommandMain(new EaCommandRepeatTitles(mainCommandProcessor));
        AddCommandMain(new EaCommandCheckNewLines(mainCommandProcessor));

        AddCommandMain(new EaCommandInsertFormulaDataSource(mainCommandProcessor));
      }
    }

    /// <summary>
    /// Saves DisplayAlerts and turns it off while cancelable tasks are waited on, so the host shows
    /// no alert dialogs during the wait. The saved value is a single field, so Start and End events
    /// must alternate.
    /// </summary>
    private void CancelableAction_StartWaitForTasksEvent(object sender, EventArgs e)
    {
      StoreDisplayAlerts = XlApplication.DisplayAlerts;
      XlApplication.DisplayAlerts = false;
    }

    /// <summary>
    /// Restores the value saved by the start handler. If End arrives without a Start, it writes
    /// whatever StoreDisplayAlerts last held.
    /// </summary>
    private void CancelableAction_EndWaitForTasksEvent(object sender, EventArgs e)
    {
      XlApplication.DisplayAlerts = StoreDisplayAlerts;
    }

    #endregion

    #region Init Document View

    protected void InitControls()
    { 
    }

    /// <summary>
    /// Builds six panes in a fixed order and adds each to the task pane under its TaskpaneItems
    /// slot. Each pane gets its own command processor, named from its slot plus a key derived from
    /// the task pane, and each processor is registered with ViewManagerSession so the pane is bound
    /// to the model. A null task pane leaves everything unchanged.
    /// </summary>
    public void EnsureControls(CnAbstractTaskpaneBase taskpane)
    {
      if (taskpane == null) return;
      // The task pane's hash code scopes the processor names. The panes of different task panes
      // then get distinct names from GetUniqueName, even though the slot names are the same.
      string userContextKey = taskpane.GetHashCode().ToString();

      //Navigationpane instance creation
      var navigationPane = new dramevel.ip.bi.pioneer.controls.NavigationPane.CnNavigationPane();
      // Only the navigation and information panes join the shared DragDropPane. Reading
      // DragDropPane creates it on first use.
      navigationPane.RegisterDropZonePane(DragDropPane);
      navigationPane.Header = CoLanguageOptions.GetLocalizedText("ttt.xl.navpane.title", "Analysis");
      navigationPane.Dock = DockStyle.Fill;
      navigationPane.UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Independent;
      taskpane.Add(navigationPane, CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane);
      string elementContextKey = CommandManager.UniqueCommandProcessorNameService.GetUniqueName(CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane.ToString(), userContextKey);
      // For the first three panes, the processor is created after the pane is added. The last
      // three panes receive their processor through the constructor and expose it as
      // ControlCommandProcessor.
      navigationPane.ControlCommandProcessor = CrCommandProcessor.Create(CommandManager, false, elementContextKey);
      ViewManagerSession.RegisterCommandProcessor(navigationPane.ControlCommandProcessor);

      var informationPane = new EaInformationPane();
      informationPane.RegisterDropZonePane(DragDropPane);
      informationPane.Header = CoLanguageOptions.GetLocalizedText("ttt.xl.infpane.title", "Information");
      informationPane.UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Independent;
      informationPane.Dock = DockStyle.Fill;
      taskpane.Add(informationPane, CnAbstractTaskpaneBase.TaskpaneItems.InformationPane);
      elementContextKey = CommandManager.UniqueCommandProcessorNameService.GetUniqueName(CnAbstractTaskpaneBase.TaskpaneItems.InformationPane.ToString(), userContextKey);
      informationPane.ControlCommandProcessor = CrCommandProcessor.Create(CommandManager, false, elementContextKey);
      ViewManagerSession.RegisterCommandProcessor(informationPane.ControlCommandProcessor);

      var structurePane = new EaStructurePane();
      structurePane.Header = CoLanguageOptions.GetLocalizedText("ttt.xl.cmptspane.title", "Components");
      structurePane.Dock = DockStyle.Fill;
      structurePane.UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Independent;
      taskpane.Add(structurePane, CnAbstractTaskpaneBase.TaskpaneItems.StructurePane);
      elementContextKey = CommandManager.UniqueCommandProcessorNameService.GetUniqueName(CnAbstractTaskpaneBase.TaskpaneItems.StructurePane.ToString(), userContextKey);
      structurePane.ControlCommandProcessor = CrCommandProcessor.Create(CommandManager, false, elementContextKey);
      ViewManagerSession.RegisterCommandProcessor(structurePane.ControlCommandProcessor);
      // Each context change in the structure pane resets the ProtectionCheck singleton. The pane's
      // processor also shares the session's UndoRedoView, which may still be null if nothing has
      // set it.
      structurePane.ControlCommandProcessor.ContextChanged += delegate { ProtectionCheck.Instance.Reset(); };
      structurePane.ControlCommandProcessor.UndoRedoView = UndoRedoView;

      elementContextKey = CommandManager.UniqueCommandProcessorNameService.GetUniqueName(CnAbstractTaskpaneBase.TaskpaneItems.DesignRulesPane.ToString(), userContextKey);
      var designRulesPane = new BiExcelBase.controls.SAPTableDesign.DesignRulesPane.DesignRulesPane(CrCommandProcessor.Create(CommandManager, false, elementContextKey))
      {
        Header = CoLanguageOptions.GetLocalizedText("ttt.DesignRules", "Design Rules"),
        Dock = DockStyle.Fill,
        UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Independent
      };
      taskpane.Add(designRulesPane, CnAbstractTaskpaneBase.TaskpaneItems.DesignRulesPane);
      ViewManagerSession.RegisterCommandProcessor(designRulesPane.ControlCommandProcessor);

      elementContextKey = CommandManager.UniqueCommandProcessorNameService.GetUniqueName(CnAbstractTaskpaneBase.TaskpaneItems.SacVersionsPane.ToString(), userContextKey);
      var sacVersionsPane = new BiExcelBase.controls.SACVersionsPane.SacVersionsPane(CrCommandProcessor.Create(CommandManager, false, elementContextKey))
      {
        Header = CoLanguageOptions.GetLocalizedText("ttt.SacVersPane", "Versions"),
        Dock = DockStyle.Fill,
        UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Independent
      };
      taskpane.Add(sacVersionsPane, CnAbstractTaskpaneBase.TaskpaneItems.SacVersionsPane);
      ViewManagerSession.RegisterCommandProcessor(sacVersionsPane.ControlCommandProcessor);

      elementContextKey = CommandManager.UniqueCommandProcessorNameService.GetUniqueName(CnAbstractTaskpaneBase.TaskpaneItems.CommentsPane.ToString(), userContextKey);
      var commentsPane = new BiExcelBase.controls.CommentsPane.CommentsPane(CrCommandProcessor.Create(CommandManager, false, elementContextKey))
      {
        Header = CoLanguageOptions.GetLocalizedText("ttt.Comments", "Comments"),
        Dock = DockStyle.Fill,
        UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Independent
      };
      taskpane.Add(commentsPane, CnAbstractTaskpaneBase.TaskpaneItems.CommentsPane);
      ViewManagerSession.RegisterCommandProcessor(commentsPane.ControlCommandProcessor);
    }

    /// <summary>
    /// Ignores the processor the command was built with and always adds to the command manager's
    /// main processor. _commandManager must be set first, which InitExcelSession does.
    /// </summary>
    protected void AddCommandMain(CoCommandBase command)
    {
      _commandManager.MainCommandProcessor.AddCommand(command);
    }
    #endregion

    #region Init FormatHelper

    /// <summary>
    /// Chooses the separators from the host's own settings when UseSystemSeparators is off, and
    /// from the format helper's culture otherwise. The list separator and the date and time symbols
    /// are reloaded only on the first run or when the list separator changed. The decimal and
    /// thousands separators are written, and Init called, only on the first run or when one of them
    /// changed. Example: decimal "," and thousands "." before, then the user sets "." and "," in
    /// the host; the next call sees the difference and runs Init again.
    /// </summary>
    public void InitFormatHelper()
    {
      CrFormatHelper formatHelper = CrSession.Instance.FormatHelper;

      string decimalSeparator;
      string thousandsSeparator;

      if (!XlApplication.UseSystemSeparators)
      {
        decimalSeparator = XlApplication.DecimalSeparator;
        thousandsSeparator = XlApplication.ThousandsSeparator;
      }
      else
      {
        decimalSeparator = formatHelper.GetCultureInfo().NumberFormat.NumberDecimalSeparator;
        thousandsSeparator = formatHelper.GetCultureInfo().NumberFormat.NumberGroupSeparator;
      }

      string listSeparator = XlApplication.ListSeparator;

      // If only the list separator changed, the date and time symbols are reloaded but
      // formatHelper.Init is not called again.
      if (!formatHelper.InitCalled
          || !listSeparator.Equals(formatHelper.ListSeparator))
      {
        formatHelper.ListSeparator = listSeparator;
        formatHelper.DateSeparator = XlApplication.GetInternational(EaXlInternationalEnum.xlDateSeparator);
        formatHelper.DaySymbol = XlApplication.GetInternational(EaXlInternationalEnum.xlDayCode);
        formatHelper.HourSymbol = XlApplication.GetInternational(EaXlInternationalEnum.xlHourCode);
        formatHelper.MinuteSymbol = XlApplication.GetInternational(EaXlInternationalEnum.xlMinuteCode);
        formatHelper.MonthSymbol = XlApplication.GetInternational(EaXlInternationalEnum.xlMonthCode);
        formatHelper.SecondSymbol = XlApplication.GetInternational(EaXlInternationalEnum.xlSecondCode);
        formatHelper.TimeSeparator = XlApplication.GetInternational(EaXlInternationalEnum.xlTimeSeparator);
        formatHelper.YearSymbol = XlApplication.GetInternational(EaXlInternationalEnum.xlYearCode);

        CoLogger.Write("List Separator: " + formatHelper.ListSeparator, CoLogger.Severity.Information);
      }

      if (!formatHelper.InitCalled
          || !decimalSeparator.Equals(formatHelper.DecimalSeparator)
          || !thousandsSeparator.Equals(formatHelper.ThousandsSeparator))
      {
        formatHelper.DecimalSeparator = decimalSeparator;
        formatHelper.ThousandsSeparator = thousandsSeparator;

        // The literal "null" is logged when the helper has no culture.
        string culture = "null";
        if (formatHelper.GetCultureInfo() != null)
        {
          culture = string.Format("{0} - {1}", formatHelper.GetCultureInfo().Name, formatHelper.GetCultureInfo().LCID);
        }

        CoLogger.Write("Culture Info of Format helper: " + culture, CoLogger.Severity.Information);
        CoLogger.Write("Decimal Separator: " + formatHelper.DecimalSeparator, CoLogger.Severity.Information);
        CoLogger.Write("Thousands Separator: " + formatHelper.ThousandsSeparator, CoLogger.Severity.Information);

        formatHelper.Init();
      }
    }

    #endregion

    #region Session Handling - Workbooks

    /// <summary>
    /// Adds to the base API command list. The three table-design commands and EaCommandAPIResult
    /// are added only when TableDesignActive is on at this point; the rest are always added.
    /// </summary>
    protected override void InitCommandProcessorApi()
    {
      base.InitCommandProcessorApi();

      if (DataSourceConfiguration.Instance.TableDesignActive.Value)
      {
        _commandProcessorAPI.AddCommand(new EaCommandTdLineNew(_commandProcessorAPI));
        _commandProcessorAPI.AddCommand(new EaCommandTdLineSize(_commandProcessorAPI));
        _commandProcessorAPI.AddCommand(new EaCommandTdText(_commandProcessorAPI));

        _commandProcessorAPI.AddCommand(new EaCommandAPIResult(_commandProcessorAPI));
      }


      _commandProcessorAPI.AddCommand(new EaCommandLaunchWithFile(_commandProcessorAPI));
      _commandProcessorAPI.AddCommand(new CnCommandShowValueHelp(_commandProcessorAPI));
      _commandProcessorAPI.AddCommand(new EaCommandShowInSheetSelector(_commandProcessorAPI));
      _commandProcessorAPI.AddCommand(new EaCommandUsePlanningFunction(_commandProcessorAPI));
      _commandProcessorAPI.AddCommand(new EaCommandUsePlanningSequence(_commandProcessorAPI));
      _commandProcessorAPI.AddCommand(new EaCommandInsertTableForExistingSource(_commandProcessorAPI));
      _commandProcessorAPI.AddCommand(new EaCommandUseDataSourceStructurePane(_commandProcessorAPI));
    }

    /// <summary>
    /// Registers new Excel workbook.
    /// </summary>
    /// <param name="cofWorkbook">Cof workbook.</param>
    /// <param name="eaModelWbApplication">Application of the workbook.</param>
    protected internal void AddWorkbook(ICofWorkbook cofWorkbook, EaModelWbApplication eaModelWbApplication)
    {
      // The indexer assignment silently replaces an existing entry. The replaced application is
      // not released here.
      WorkbookApplications[cofWorkbook] = eaModelWbApplication;
    }

    /// <summary>
    /// Removes existing Excel workbook.
    /// </summary>
    /// <param name="workbook">Excel workbook.</param>
    protected internal void RemoveWorkbook(IWorkbook workbook)
    {
      // Resolves the Cof workbook with false passed to GetCofWorkbook and delegates to the
      // overload below. When the host workbook is null, nothing is removed.
      CoLogger.Write("Enter Remove Workbook " + workbook?.Name, CoLogger.Severity.Performance);
      Microsoft.Office.Interop.Excel.Workbook tmpWorkbook = workbook.Workbook;

      if (tmpWorkbook != null)
      {
        ICofWorkbook cofWorkbook = WorkbookCache.GetCofWorkbook(tmpWorkbook, false);
        RemoveWorkbook(cofWorkbook);
      }
    }

    /// <returns>false when the session does not hold the workbook</returns>
    internal bool RemoveWorkbook(ICofWorkbook cofWorkbook)
    {
      if (!WorkbookApplications.ContainsKey(cofWorkbook))
      {
        return false;
      }

      // Read before Release and RemoveWorkbook run, while the application still holds its
      // workbook.
      string documentName = cofWorkbook.Workbook?.Name;

      EaModelWbApplication app = WorkbookApplications[cofWorkbook];
      app.ToBeDeleted = true;

      app.OnModelChangedEvent(new ModelAppEventArgs(AppEvents.BeforeApplicationDelete, app));

      app.Release(true);
      WorkbookApplications.Remove(cofWorkbook);
      app.RemoveWorkbook();

      if (app.WorkingMode != WorkingModes.Local)
      {
        try
        {
          if (!String.IsNullOrEmpty(documentName))
          {
            // Try on each start because it's not a problem if file not found and possible left over files can be deleted too
            // BBP-17596
            CoLogger.Write("Try to delete file " + documentName, CoLogger.Severity.Performance);

            // Deletes the file of the same name from both the download and upload folders. Any
            // exception in this block is only logged as a warning and does not stop the removal.
            FileUtils.TryDeleteFile(CnOpenSaveCommandsHelper.GetDownloadFolder(), documentName, 3);
            FileUtils.TryDeleteFile(CnOpenSaveCommandsHelper.GetUploadFolder(), documentName, 3);
          }
        }
        catch (Exception ex)
        {
          CoLogger.Write(ex, CoLogger.Severity.Warning);
        }
      }

      if (WorkbookApplications.Count == 0)
      {
        ActiveApplication = null;
      }
      return true;
    }

    /// <summary>
    /// Open workbook to existing Excel workbook list.
    /// </summary>
    /// <param name="cofWorkbook">The created Cof workbook model object.</param>
    /// <param name="existingApp">If not null, this app will be reused</param>
    /// <param name="recalculateContext">false when the caller calculates the selection context itself</param>
    protected internal void ActivateWorkbook(ICofWorkbook cofWorkbook, EaModelWbApplication existingApp = null, bool recalculateContext = true)
    {
      // A call counts as a first activation when the application is new, was never activated, or
      // was only partly activated. Such calls run AdjustAfterOpen and the related steps. Every
      // call makes the application active, syncs its sheets, clears undo/redo, updates the task
      // pane, ribbon and context-menu visibility, and may force the working mode to Local when the
      // configuration asks for it.
      if (cofWorkbook == null)
      {
        CoLogger.Write("cofWorkbook is null.", CoLogger.Severity.Warning);
        return;
      }

      EaModelWbApplication app;
      WorkbookApplications.TryGetValue(cofWorkbook, out app);

      bool firstActivation = false;
      if (app == null)
      {
        // When existingApp is given, as ReactivateDocument does, the new application is built with
        // it.
        app = new EaModelWbApplication(cofWorkbook, existingApp);
        AddWorkbook(cofWorkbook, app);
        firstActivation = true;
      }
      else if (app.WasNeverActivated || app.PartiallyActivated)
      {
        firstActivation = true;
      }

      app.WasNeverActivated = false;

      ActiveApplication = app;

      app.AdaptSheetsFromExcel(new List<EaWorksheet>(), true);
      app.AddWorkSheetNames(app.Worksheets);

      //Worksheets with are neither managed nor COF related might be migrateble to AO OC Tx content
      foreach (var eaWorksheet in app.Worksheets)
      {
        // Runs on every activation, not only the first. Sheets whose Cof type is AoWorksheetType
        // or NeutralCofWorksheetType get formulas enabled in the XLL by internal sheet id, so
        // XllAddin must be set.
        if (eaWorksheet.CofWorksheet.WorksheetType is AoWorksheetType 
            || eaWorksheet.CofWorksheet.WorksheetType is NeutralCofWorksheetType)
        {
          XllAddin.EnableFormulasForSheet(eaWorksheet.InternalExcelSheetId);
        }
      }
      
      // AdjustAfterOpen receives the working mode of the document that is being opened now.
      // StoreRuntimeApplicationState then records the state after those adjustments.
      if (firstActivation)
      {
        app.AdjustAfterOpen(WorkingModeOfCurrentlyOpeningDocument);
        app.CheckWbForPotentialPerformanceIssues();
        app.StoreRuntimeApplicationState();
      }

      //assign task to active taskpane
      CommandManager.MainCommandProcessor.ClearUndoRedoStack();

      if (TaskpaneManager.GetActiveTaskpane() != null)
      {
        TaskpaneManager.GetActiveTaskpane().Reset();
      }
      else
      {
        TaskpaneManager.SetTaskPane(ActiveWbApplication);
      }

      // The menu is customized from the current command context only when the SDI context menu
      // manager is in use.
      if (Menu.ContextMenuManager is EaContextMenuManagerSDI)
      {
        Menu.CustomizeContextMenu(CommandManager.MainCommandProcessor.CommandContext);
      }
      Menu.UpdateAnalysisTabVisibility(app.UiConfig.RibbonHideList);
      Menu.UpdateContextMenuVisibility(app.UiConfig.ContextMenuHideList);
      // Needs a task pane to exist here; when none existed, the SetTaskPane call above must have
      // created it.
      TaskpaneManager.GetActiveTaskpane().UpdateTabVisibility(app.UiConfig.TaskPaneHideList);

      // First activations skip this. Callers that pass recalculateContext as false compute the
      // context themselves; ReactivateDocument, for example, calls
      // RecalculateContextForCurrentSelection right after.
      if (!firstActivation && recalculateContext)
      {
        //recalculate context for new workbook
        RecalculateContextForCurrentSelection();
      }

      if (!DataSourceConfiguration.Instance.CheckWorkingModeDuringWorkbookOpen.Value)
      {
        return;
      }

      if (ActiveWbApplication == null)
      {
        return;
      }

      // Only workbooks whose path lies in the "download" cache folder keep their working mode.
      // With the configuration flag on, any other workbook is switched to Local on every
      // activation.
      bool workbookPathInCache =
        CnOpenSaveCommandsHelper.IsCacheFolderPath(
          "download", cofWorkbook.Workbook.Path);
      CoLogger.Write(string.Format("isCacheFolderPath: {0}", workbookPathInCache), CoLogger.Severity.Performance);

      if (workbookPathInCache)
      {
        return;
      }

      // Workaround 
      CoLogger.Write("Change the WorkingMode to 'Local'", CoLogger.Severity.Performance);
      ActiveWbApplication.WorkingMode = WorkingModes.Local;
      
    }
    /// <summary>
    /// Returns true when there is nothing to finish: no active host workbook, no Cof workbook for
    /// it, no application in the dictionary, or an application that is not partly activated.
    /// Otherwise it activates again and returns whether the partial flag is now cleared. Example:
    /// PartiallyActivated is true and stays true after ActivateWorkbook, so the method returns
    /// false.
    /// </summary>
    public bool FinishWorkbookActivationIfNeeded()
    {
      ICofWorkbook cofWorkbook = null;
      Microsoft.Office.Interop.Excel.Workbook workbook = CrCofGlobals.CofExcelApplication.ExcelApplication?.ActiveWorkbook;
      if (workbook != null)
      {
        cofWorkbook = WorkbookCache.GetCofWorkbook(workbook, true);
      }

      if (cofWorkbook != null)
      {
        WorkbookApplications.TryGetValue(cofWorkbook, out EaModelWbApplication app);
        // The comparison with true covers both a missing application (null) and an application
        // with the flag false.
        if (app?.PartiallyActivated != true)
        {
          return true;
        }

        ActivateWorkbook(cofWorkbook);
        return !app.PartiallyActivated;
      }
      else
      {
        return true;
      }
    }
    
    /// <summary>
    /// Synchronize the workbook dictionary with the currently opened Excel workbooks.
    /// </summary>
    protected internal void SyncWorkbookDictionary()
    {
      // Collects the Cof workbooks of all open host workbooks, finds the dictionary keys that are
      // not among them, and removes those. Host workbooks that have no Cof workbook are skipped.
      lock (_sessionLock)
      {
        Dictionary<ICofWorkbook, bool> allWorkbooksTemp = new Dictionary<ICofWorkbook, bool>();
        List<ICofWorkbook> workbooksToRemove = new List<ICofWorkbook>();

        //put all currently opened workbooks in a temporary dictionary
        IWorkbooks workbooks = XlApplication.Workbooks;
        // The host's workbook collection is indexed from 1 to Count.
        for (int i = 1; i <= workbooks.Count; i++)
        {
          IWorkbook wb = workbooks.GetItem(i) as IWorkbook;
          ICofWorkbook cofWorkbook = WorkbookCache.GetCofWorkbook(wb.Workbook, false);

          if (cofWorkbook != null)
          {
            // Only the keys matter here; the dictionary serves as a set and its values are never
            // read.
            allWorkbooksTemp[cofWorkbook] = false;
          }
        }

        //compare the temporary dict with the workbook dict and create a list of workbook to remove
        foreach (ICofWorkbook cofWorkbook in WorkbookApplications.Keys)
        {
          if (!allWorkbooksTemp.ContainsKey(cofWorkbook))
          {
            workbooksToRemove.Add(cofWorkbook);
          }
        }

        //remove all previously detected workbook that are not opened anymore
        foreach (ICofWorkbook cofWorkbook in workbooksToRemove)
        {
          RemoveWorkbook(cofWorkbook);
        }
      }
    }

    /// <summary>
    /// Called from CallbackStart, so each host callback starts with ResetListOfNames on the Names
    /// of every known workbook. Before InitExcelSession the dictionary is null and nothing happens.
    /// </summary>
    private void ResetNamesOfWorkbooks()
    {
      if (WorkbookApplications == null)
      {
        return;
      }

      foreach (var cofWorkbookEntry in WorkbookApplications)
      {
        cofWorkbookEntry.Value.Names.ResetListOfNames();
      }
    }
    #endregion

    /// <summary>
    /// Wraps the command in CallbackStart/CallbackEnd; the finally block makes CallbackEnd run even
    /// after an exception. An unknown id shows a message box instead of throwing. An exception
    /// reaches ProcessUnhandledException before CallbackEnd runs.
    /// </summary>
    public void ExecuteById(string commandName)
    {
      try
      {
        CallbackStart();
        CoCommandBase command = CommandManager.MainCommandProcessor.GetCommand(commandName);

        if (command != null)
        {
          _commandManager.MainCommandProcessor.DoExecuteCommand(command);
        }
        else
        {
          System.Windows.Forms.MessageBox.Show("Not yet implemented");
        }
      }
      catch (Exception ex)
      {
        ProcessUnhandledException(ex);
      }
      finally
      {
        CallbackEnd("ExecuteById");
      }
    }

    /// <summary>
    /// Lookup only: it runs no callback bracket and returns null for an unknown id.
    /// </summary>
    public CoCommandBase GetStaticCommandById(string commandName)
    {
      return _commandManager.MainCommandProcessor.GetCommand(commandName);
    }


    public override void DoAmodalUserAction(UserActionDelegate userAction, CoUseWaitCursorEnum waitCursor = CoUseWaitCursorEnum.Yes)
    {
      CoCultureSwitchPack pack = new CoCultureSwitchPack();
      base.DoAmodalUserAction(userAction, waitCursor);
    }

    public override void CallbackStartAmodal(CoCultureSwitchPack pack, CoUseWaitCursorEnum waitCursor)
    {
      base.CallbackStart(waitCursor);
    }

    public override void CallbackEndAmodal(CoCultureSwitchPack pack, CoUseWaitCursorEnum waitCursor)
    {
      base.CallbackEnd(waitCursor);
    }
    /// <summary>
    /// Before the base bookkeeping, it resets the name lists of all workbooks and the per-roundtrip
    /// shape lists of the active workbook's sheets.
    /// </summary>
    public override void CallbackStart()
    {
      ResetNamesOfWorkbooks();

      if (ActiveWbApplication != null)
      {
        foreach (EaWorksheet worksheet in ActiveWbApplication.Worksheets)
        {
          worksheet.GetShapesOfCurrentRoundtrip().ResetListOfShapes();
        }
      }

      base.CallbackStart();
    }

    /// <summary>
    /// The restart path needs four things: at most one level of callbacks (CallBackCount &lt;= 1),
    /// a CoException, a CrExceptionTag, and an active workbook application. A cancel exception
    /// becomes a warning whose message depends on a recovery state being present and AllowRestart.
    /// A non-cancel exception gets a restart message only when AllowRestart is set. In every other
    /// case the base handler deals with the exception.
    /// </summary>
    public override void ProcessUnhandledException(Exception ex)
    {
      bool displayed = false;
      if (CallBackCount <= 1)
      {
        if (ex is CoException coException)
        {
          CrExceptionTag tag = coException.Tag as CrExceptionTag;
          var eaApp = ActiveWbApplication;
          if (tag != null && eaApp != null)
          {
            CoeMessageType type = CoeMessageType.Error;
            CoMessengerConfig restartMessage = null;
            if (tag.IsCancelException)
            {
              type = CoeMessageType.Warning;
              restartMessage = (eaApp.AppStateStoreForRecovery != null && tag.AllowRestart)
                ? new CoMessengerConfig(type, 113014)
                : new CoMessengerConfig(type, 113015);
              //Restart application after request cancel message
            }
            else if (tag.AllowRestart)
            {
              restartMessage = (eaApp.AppStateStoreForRecovery != null)
                ? new CoMessengerConfig(type, 111006)
                : new CoMessengerConfig(type, 111007);
              //Restart application after exception message (no error details are shown)
            }
            // After the dialog, the document is reactivated whatever the user answers. Only a Yes
            // answer passes withRestart as true, and connectivity is always reset.
            if (restartMessage != null)
            {
              CoLogger.Write(ex, CoLogger.Severity.Error);
              displayed = true;

              // Cancel exceptions show only the restart message; all others put the exception
              // message in front of it.
              if (!tag.IsCancelException)
              {
                CoMessengerConfig exceptionMessage = new CoMessengerConfig(type, ex)
                  { InsertAtPosition = 0 };
                CrSession.Instance.Messenger.Add(exceptionMessage);
              }

              // Both messages use position 0, and the restart message is added last.
              restartMessage.InsertAtPosition = 0;
              CrSession.Instance.Messenger.Add(restartMessage);

              bool doRestart = CrSession.Instance.MessageUi.ShowErrorDialogWithRestartButtonEnabled() == DialogResult.Yes;
              ExceptionStore = null;
              ReactivateDocument(eaApp, doRestart, true);
            }
          }
        }
      }

      if (!displayed)
      {
        base.ProcessUnhandledException(ex);
      }
    }

    /// <summary>
    /// Sets the XLL's last error before normal handling: the general-restart error when the tag
    /// allows a restart, and the general error otherwise. After that it runs the same
    /// ProcessUnhandledException path as a host callback.
    /// </summary>
    public override void ProcessUnhandledExceptionForRemoting(Exception ex)
    {
      bool restartAllowed = false;

      if (ex is CoException coException)
      {
        CrExceptionTag tag = coException.Tag as CrExceptionTag;
        if (tag is { AllowRestart: true })
        {
          restartAllowed = true;
          XllAddin.GetExcelFunctions().SetLastError("", CrExceptionHelper.ApiErrorNumber.ErrGeneralRestart, "", "", "");
        }
      }

      if (!restartAllowed)
      {
        XllAddin.GetExcelFunctions().SetLastError("", CrExceptionHelper.ApiErrorNumber.ErrGeneral, "", "", "");
      }
      ProcessUnhandledException(ex);
    }

    /// <summary>
    /// Saves everything needed after Release first: the template names, the recovery state, the
    /// context id and the runtime ids. It then releases the application, resets the task pane and
    /// undo history, and optionally drops connections. The workbook is then removed and activated
    /// again with the old application handed in. The template names are restored on the new active
    /// application.
    /// </summary>
    public override void ReactivateDocument(CrModelApplication app, bool withRestart, bool resetConnectivity)
    {
      if (!(app is EaModelWbApplication eaWbApplication))
      {
        CoLogger.Write("Couldn't reactivate workbook. iApp not EaModelWbApplication. ", CoLogger.Severity.Error);
        return;
      }
      CoLogger.Write(string.Format("Re-activating document with Restart={0} and ResetConnectivity={1}", withRestart, resetConnectivity), CoLogger.Severity.Information);

      using (CrCofGlobals.CofApplication?.ProfilingService?.Start(
               this, ProfilingTimeType.Measurable, "Re-activate Document"))
      {
        var cachedTemplateTech = app.DocumentTechNameBw;
        var cachedTemplateSystemAlias = app.DocumentSystemAliasBw;
        AppStateStoreForErrorRecovery = app.AppStateStoreForRecovery;
        var appCtx = app.ConnectivityContext?.ContextId ?? String.Empty;
        // Distinct, trimmed, non-blank runtime ids of the application's connections. Example: " A
        // ", "A", "" and null give ["A"]; no context gives an empty array.
        var systemIdsUnderAppCtx = app.ConnectivityContext?.ConnectionList?.Select(c => new { c, rId = c.SystemInfo?.RuntimeId?.Trim() }).Where(a => !String.IsNullOrWhiteSpace(a.rId)).Select(a => a.rId).Distinct().ToArray() ?? new string[0];

        app.Release(withRestart);

        TaskpaneManager.GetActiveTaskpane().Reset();
        CommandManager.MainCommandProcessor.ClearUndoRedoStack();

        if (!withRestart)
        {
          // Without a restart, the rebuild starts from an empty runtime state rather than from the
          // stored recovery state.
          AppStateStoreForErrorRecovery = new CrRuntimeApplicationState();
        }
        else
        {
          var defaultCtx = CrConnectivityContext.IdForOpenServices;
          // Chooses connections under the application's context or the default open-services
          // context. With resetConnectivity it takes all of them, otherwise only remote or SSO
          // ones. ToArray takes a snapshot, because RemoveConnection changes the collection the
          // loop would otherwise be enumerating.
          var cnList = ConnectionManager.Connections.Values.Where(c => BwSystemInfoHelper.IsUnderContext(c.SystemInfo, appCtx, defaultCtx) && (resetConnectivity || BwSystemInfoHelper.IsRemoteOrSsoBwSystem(c.SystemInfo))).ToArray();
          CoLogger.Write($"Connection count in delete queue: {cnList.Length}", CoLogger.Severity.Performance, AoPluginLogCategory.Connection);
          foreach (var c in cnList)
          {
            CoLogger.Write($"Going to close and remove connection (Alias): '{c.SystemInfo.Alias}', Source: '{c.SystemInfo.Source?.Alias}'", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
            c.Close();
            ConnectionManager.RemoveConnection(c.SystemInfo);
          }

          if (resetConnectivity)
          {
            _connectivityContextForOpenServices = null;
            ConnectionManager.Reset(appCtx, systemIdsUnderAppCtx);
          }
        }

        ICofWorkbook workbookCof = eaWbApplication.CofWorkbook;

        // Because the entry was just removed, ActivateWorkbook creates a new application and
        // treats the call as a first activation, so AdjustAfterOpen runs again.
        RemoveWorkbook(workbookCof);
        ActivateWorkbook(workbookCof, eaWbApplication);
        RecalculateContextForCurrentSelection();

        // The recovery state is set only for the span of the rebuild above.
        AppStateStoreForErrorRecovery = null;

        // ActiveApplication is now the application created by ActivateWorkbook, not the released
        // one.
        ActiveApplication.DocumentTechNameBw = cachedTemplateTech;
        ActiveApplication.DocumentSystemAliasBw = cachedTemplateSystemAlias;
      }
    }

    /// <summary>
    /// Calculates the context for the specified cells range and routes it to the command system.
    /// </summary>
    /// <param name="multiRange">Range the context is calculated for.</param>
    public void SetContextFromRange(EaMultiRange multiRange)
    {
      // Dereferences ActiveWbApplication, so a workbook application must be active.
      EaCommandContext context = GetContextFromRange(multiRange);
      CommandManager.MainCommandProcessor.CalculateContext(context, ActiveWbApplication.IsPioneerObject);
    }

    /// <summary>
    /// Constructs and returns Pioneer context for the specified cells range.
    /// </summary>
    /// <param name="multiRange">Range the context to be retrieved for.</param>
    /// <returns>Pioneer contex for the specified range.</returns>
    public EaCommandContext GetContextFromRange(EaMultiRange multiRange, bool skipDetails = false)
    {
      if (CoLogger.IsLogged(CoLogger.Severity.Performance))
      {
        CoTicker.StartTime("EaSession.GetContextFromRange");
      }

      EaModelWbApplication app = Instance.ActiveWbApplication;
      List<ICoSelectable> selectables = new List<ICoSelectable>();
      Dictionary<ICoModel, ICoModel> addedContextObjects = new Dictionary<ICoModel, ICoModel>();
      EaInSheetCmdContextView view = new EaInSheetCmdContextView();
      long nrOfRangeCells = multiRange.NrOfCells();

      GridConfiguration gridConfig = new GridConfiguration();
      // Example: if the configured value were 10, a 3×3 selection (9 cells) is resolved cell by
      // cell, and a 4×3 selection (12 cells) per area.
      bool isCellRange = nrOfRangeCells <= gridConfig.NrOfSingleCellsInContext.Value;

      EaRange firstRange = multiRange.GetFirstRange();

      if (firstRange == null)
      {
        //we might have a current selection that is outside of any (pioneer) worksheet
        if (Instance.ActiveWbApplication != null)
        {
          view.ModelObject = Instance.ActiveWbApplication;
        }
        else
        {
          view.ModelObject = new EaModelNoWorkbook();
        }
        selectables.Add(view);
      }
      else
      {
        EaWorksheet sheet = firstRange.Worksheet;
        if (sheet == null || sheet.CanAoContentBeCreated() == false)
        {
          EaIncompatibleWorksheetModel wsModel = new EaIncompatibleWorksheetModel(firstRange, app);
          view = new EaInSheetCmdContextView { ModelObject = wsModel };
          selectables.Add(view);
        }
        else if (isCellRange
          && !skipDetails)
        {
          int idx = 0;
          // Sorts ItemsByTopLeft before the search. The search below starts at the index of the
          // last hit, and cells are visited column by column, since col is the outer loop.
          sheet.SortItems();
          foreach (EaRange range in multiRange.RangeList)
          {
            for (int col = range.P.Col; col <= range.Q.Col; col++)
            {
              for (int row = range.P.Row; row <= range.Q.Row; row++)
              {
                IEaItem item = null;
                int currentIdx = idx;
                // Probes every item once, starting at idx and wrapping around. Example: with 5
                // items and idx 3, i runs 3 to 7 and maps to 3, 4, 0, 1, 2. Neighbouring cells of
                // the same grid usually match on the first probe. With no items, item stays null
                // and the cell becomes EaEmpty.
                for (int i = currentIdx; i < sheet.ItemsByTopLeft.Count + currentIdx; i++)
                {
                  // Round robin through the list, starting at the current position
                  int currentIdx2 = i;
                  if (currentIdx2 >= sheet.ItemsByTopLeft.Count)
                  {
                    currentIdx2 = currentIdx2 - sheet.ItemsByTopLeft.Count;
                  }
                  IEaItem testItem = sheet.ItemsByTopLeft[currentIdx2];

                  if (testItem is EaItemGrid || testItem is EaUdfItem)
                  {
                    if (testItem.IsDisplayed
                        && testItem.EaRange.Contains(col, row))
                    {
                      item = testItem;
                      idx = currentIdx2;
                      break;
                    }
                  }
                }
                view = new EaInSheetCmdContextView();
                if (item != null)
                {
                  if (item is EaItemGrid aoModel)
                  {
                    //refresh result set before any xl cell is referenced:
                    // -in order to detect newly created grid lines

                    if (!((ICrModel)aoModel.DataProvider).ModelApplication.IsRefreshPaused)
                    { // no need to update matrix instance if RefreshPaused (BBP-44682)
                      aoModel.Grid.UpdateMatrixInstanceIfOutdated();
                    }
                    //note: use col,row instead of xlCell cause the "selectedRange" is possibly the intersection of 
                    //      the former ("real") selected range and the item's range
                    int gridColumn = col - item.EaRange.P.Col;
                    int gridRow = row - item.EaRange.P.Row;
                    if (aoModel.IsDependent)
                    {
                      gridColumn += aoModel.Grid.getFixedColumnsCount();
                    }

                    EaItemGrid itemGrid = aoModel;
                    // A grid cell is resolved only when refresh is not paused, redisplay is not
                    // paused, no update is pending and a result set is available. In every other
                    // case the whole grid item is the model object.
                    if (!app.IsRefreshPaused && !itemGrid.DataProvider.IsRedisplayPaused && !itemGrid.UpdateNecessary && itemGrid.IsResultSetAvailable())
                    {
                      if (itemGrid is EaItemGrid outError)
                      {
                        outError.Grid.Settings.NrOfNewDataCellInstances = 1;
                        ICrGridCell cell = null;
                        if (outError.IsPartOfGridContainer)
                        {
                          // Inside a grid container, the sheet row is mapped to the grid's own
                          // matrix row before the bounds check.
                          gridRow = aoModel.GridContainer.GetCellInfo(gridRow, aoModel).MatrixRow;
                        }
                        // existing or add-able data cell
                        if ((gridColumn >= 0) && (gridRow >= 0) && (gridColumn < outError.Grid.getMatrixColumnsCount()) && (gridRow < outError.Grid.getRowsCount()))
                        {
                          cell = outError.Grid.getCell(gridColumn, gridRow);
                        }
                        // new line
                        else if (gridColumn >= 0 && gridRow >= 0 && gridRow < outError.NumberOfVisibleRows)
                        {
                          cell = outError.GetNewLineCell(gridRow, gridColumn);
                        }
                        if (cell == null)
                        {
                          view.ModelObject = itemGrid;
                        }
                        else
                        {
                          view.ModelObject = cell;
                        }
                      }
                    }
                    else
                    {
                      view.ModelObject = itemGrid;
                    }
                  }
                  else if (item is EaUdfItem)
                  {
                    EaUdfItem udfItem = (EaUdfItem)item;
                    // Built from a clone of the range's top-left cell with col and row replaced,
                    // so the selection's range is left unchanged.
                    EaCell modelXlCell = range.P.Clone();
                    modelXlCell.Col = col;
                    modelXlCell.Row = row;
                    EaFormulaCell fCell = new EaFormulaCell(modelXlCell, app);
                    fCell.UdfItem = udfItem;
                    view.ModelObject = fCell;
                  }
                }
                else
                {
                  // A one-cell clone at (col, row), so each uncovered cell gets its own empty
                  // model.
                  EaRange modelXlRange = range.Clone();
                  modelXlRange.P.Col = col;
                  modelXlRange.P.Row = row;
                  modelXlRange.Q.Col = col;
                  modelXlRange.Q.Row = row;
                  view.ModelObject = new EaEmpty(modelXlRange, app);
                }
                // Removes duplicates by the model object's own equality. This lets a grid that
                // several cells resolve to enter the context only once.
                if (!addedContextObjects.ContainsKey(view.ModelObject))
                {
                  addedContextObjects.Add(view.ModelObject, null);
                  selectables.Add(view);
                }
              }
            }
          }
        }
        else
        {
          // For each area, it takes the first displayed grid or UDF item that fully contains it.
          // If none contains it but one overlaps it, the area becomes EaHetero; otherwise it
          // becomes EaEmpty over a clone of the area.
          foreach (EaRange range in multiRange.RangeList)
          {
            bool heteroClick = false;
            //Find suitable grid item by iterating over all items which are sorted ascending by xl cell
            IEaItem item = null;
            foreach (IEaItem testItem in sheet.ItemsByTopLeft)
            {
              if (testItem is EaItemGrid || testItem is EaUdfItem)
              {
                if (testItem.IsDisplayed)
                {
                  if (testItem.EaRange.Contains(range))
                  {
                    item = testItem;
                    break;
                  }

                  //heteroClick
                  if (testItem.EaRange.Overlaps(range))
                  {
                    heteroClick = true;
                  }
                }
              }
              //stop (acceleration) once the items start below the selected range
              if (testItem.EaRange != null && testItem.EaRange.P.Row > range.Q.Row)
              {
                break;
              }
            }

            view = new EaInSheetCmdContextView();
            // Containment wins over overlap: a later containing item is chosen even if an earlier
            // item only overlapped.
            if (item != null)
            {
              view.ModelObject = item;
            }
            else if (heteroClick)
            {
              EaRange modelXlRange = range.Clone();
              view.ModelObject = new EaHetero(modelXlRange, app);
            }
            else
            {
              EaRange modelXlRange = range.Clone();
              view.ModelObject = new EaEmpty(modelXlRange, app);
            }

            if (!addedContextObjects.ContainsKey(view.ModelObject))
            {
              addedContextObjects.Add(view.ModelObject, null);
              selectables.Add(view);
            }
          }
        }
      }

      EaCommandContext context = new EaCommandContext(selectables);
      context.MultiRange = multiRange; // set multirange directly to avoid reconstructing multirange from view selection

      if (CoLogger.IsLogged(CoLogger.Severity.Performance))
      {
        CoLogger.Write(string.Format("{0}: EaSession.GetContextFromRange",
                         CoTicker.EndTime("EaSession.GetContextFromRange")),
                       CoLogger.Severity.Performance);
      }
      return context;
    }

    /// <summary>
    /// Calculates the context of the selection on the given sheet (the sheet that has just become
    /// active); without a sheet, that of the current selection.
    /// </summary>
    public void RecalculateContextForSheet(EaWorksheet sheet)
    {
      if (sheet == null || XlApplication?.SelectionAsRange == null)
      {
        RecalculateContextForCurrentSelection();
        return;
      }

      EaMultiRange multiRange = new EaMultiRange();
      multiRange.CreateFromXlRange(XlApplication.SelectionAsRange, sheet.ModelWbApplication);
      SetContextFromRange(multiRange);
    }

    /// <summary>
    /// Calculates the context that is behind the current selection on the Excel Worksheet, 
    /// contructs a view model and route it to the command system.
    /// </summary>
    public void RecalculateContextForCurrentSelection()
    {
      bool contextCalculated = false;
      EaMultiRange currentMultiRange = new EaMultiRange();

      if (ActiveWbApplication != null)
      {
        #region charts
        // Only a chart that matches, by chart object name, a chart item on the active sheet gives
        // a chart context.
        IChart chartHeavy = XlApplication.ActiveChart;
        if (chartHeavy != null)
        {
          EaItemChart chartModel = ActiveWbApplication.GetActiveSheet()?.GetChartItemByChartObjectName(chartHeavy.ChartObjectName);
          if (chartModel != null)
          {
            contextCalculated = true;
            List<ICoSelectable> selectables = new List<ICoSelectable> {
                            new EaChartCmdContextView()
                            {
                                ModelObject = chartModel,
                                Key = GetNextVirtualKey()
                            }
            };

            CommandManager.MainCommandProcessor.CalculateContext(selectables);
          }
        }
        #endregion charts

        // get selection as xl range
        IRange selection = default;
        // An exception while reading the selection is logged at Performance level and leaves
        // selection null.
        try
        {
          selection = XlApplication.SelectionAsRange;

          string xlAppWorkbookFullName = XlApplication.ActiveWorkbook.FullName;

          // When the host's active workbook is not the model's active workbook, compared by full
          // name, the selection is dropped. Resetting the flag also discards a chart context set
          // above, so the fallback runs.
          if (ActiveWbApplication.Workbook.FullName != xlAppWorkbookFullName)
          {
            contextCalculated = false;
            selection = null;
          }
        }
        catch (Exception)
        {
          CoLogger.Write("XlApplication.Selection runs into an exception", CoLogger.Severity.Performance);
        }

        if (selection != null)
        {
          contextCalculated = true;
          currentMultiRange.CreateFromXlRange(selection, ActiveWbApplication);
          EaCommandContext context = GetContextFromRange(currentMultiRange);
          CommandManager.MainCommandProcessor.CalculateContext(context);
        }
      }

      // Reached when there is no active workbook application, or when neither a chart nor a
      // selection gave a context.
      if (!contextCalculated)
      {
        //calculate &set context for no selection , i.e. no active workbook
        List<ICoSelectable> selectables = new List<ICoSelectable>();
        EaInSheetCmdContextView nowbModel = new EaInSheetCmdContextView();
        if (ActiveWbApplication == null)
        {
          nowbModel.ModelObject = new EaModelNoWorkbook();
        }
        else
        {
          nowbModel.ModelObject = ActiveWbApplication;
        }
        nowbModel.Key = GetNextVirtualKey();
        selectables.Add(nowbModel);
        CommandManager.MainCommandProcessor.CalculateContext(selectables);
      }
    }

    #region XML Methods

    /// <summary>
    /// Returns false when there is no workbook, or when the workbook is final or read-only and
    /// skipIfProtected is set outside precalculation mode. It also returns false for an application
    /// that is not a Pioneer object. In precalculation mode protection is not checked. Final or
    /// read-only workbooks are still written when skipIfProtected is false.
    /// </summary>
    public bool SerializeApplicationAndWriteToWorkbook(EaModelWbApplication modelWbApplication, bool forceCompressBicsStateXml, bool forwardToCof,
      bool skipIfProtected)
    {
      IWorkbook workbook = modelWbApplication?.Workbook;
      if (workbook == null)
      {
        return false;
      }

      if (!PrecalculationMode)
      {
        if (workbook.Workbook.Final || workbook.Workbook.ReadOnly)
        {
          TraceLog.Debug($"Workbook is final: {workbook.Workbook.Final}");
          TraceLog.Debug($"Workbook is readonly: {workbook.Workbook.ReadOnly}");

          if (skipIfProtected)
          {
            //never save documents that are protected or servers can get flooded
            return false;
          }
        }
      }

      if (modelWbApplication.IsPioneerObject)
      {
        if (forwardToCof)
        {
          // Writes the Cof state of the host's active workbook before the application itself is
          // serialized.
          CrCofGlobals.CofExcelApplication.ActiveWorkbook.SerializeCofWorkbookAndWriteItToWorkbook();
        }

        // The persistence object writes into the given workbook, and the serializing service
        // combines it with the serialization of the application.
        EaExcelHiddenSheetPersistence persistence = new EaExcelHiddenSheetPersistence(workbook);
        EaExcelSerialization serialization = new EaExcelSerialization(modelWbApplication, forceCompressBicsStateXml);
        new CrApplicationSerializingService(modelWbApplication, persistence, serialization)
        .SerializeApplication();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Core method for serialization. Returns the right serializer object.
    /// </summary>
    /// <returns></returns>
    public override CrApplicationSerializing GetNewApplicationSerializing(CrModelApplication app)
    {
      // The cast throws InvalidCastException for any application that is not an
      // EaModelWbApplication. The result always compresses.
      return new EaExcelSerialization((EaModelWbApplication)app, true);
    }

    /// <summary>
    /// Core method for serialization. Returns the right serializer object.
    /// </summary>
    /// <returns></returns>
    public override CrInteropSerializing GetNewInteropSerializing(bool compressBicsStateXml = false, bool includePrompts = true)
    {
      return new EaInteropSerializing(compressBicsStateXml, includePrompts);
    }

    /// <summary>
    /// Serialize all application content to a raw format and store it into user's settings for later
    /// recovery when an unhandled exception happens. Application must be BEI-Ready (UI must be initialized before.)
    /// </summary>
    /// <param name="workbook">Workbook with an application that must be recovered</param>
    /// <returns>true when recovery data were stored successfully, false otherwise</returns>
    public bool StoreApplicationStateForRecoveryOnError(EaModelWbApplication workbook)
    {
      // Forces compression, skips the Cof step and skips protected workbooks. The runtime state is
      // stored only after a successful write. Example: a read-only workbook returns false and
      // nothing is stored.
      bool result = SerializeApplicationAndWriteToWorkbook(workbook, true, false, true);
      if (result)
      {
        workbook.StoreRuntimeApplicationState();
      }
      return result;
    }

    #endregion XML Methods

    private CnDragDropPane _dragDropPane;

    public CnDragDropPane DragDropPane
    {
      // Created on first access; afterwards the same instance is returned. _commandManager must
      // already be set, which InitExcelSession does.
      get
      {
        if (_dragDropPane == null)
        {
          // The pane is constructed inside a DefaultWinFormsDpiContextBlock, so its Windows Forms
          // controls are created under that DPI context.
          using (new DefaultWinFormsDpiContextBlock())
          {
            _dragDropPane = new CnDragDropPane();
          }
          _dragDropPane.GridMetadataProvider = SheetMetadataProvider;
          _dragDropPane.CommandProcessor = _commandManager.MainCommandProcessor;
        }
        return _dragDropPane;
      }
    }

    private EaSheetMetadataProvider _sheetMetadataProvider;

    public EaSheetMetadataProvider SheetMetadataProvider
    {
      get
      {
        // Created on first access and reused after that.
        return _sheetMetadataProvider ?? (_sheetMetadataProvider = new EaSheetMetadataProvider());
      }
    }

    /// <summary>
    /// Runs the base step first, then hides the task pane if it still exists. A failure to reach
    /// the task pane is only logged. The context menu sheet is reset either way.
    /// </summary>
    public override void Disable()
    {
      base.Disable();

      try
      {
        CnAbstractTaskpaneBase taskpane = TaskpaneManager.GetActiveTaskpane();
        if (taskpane != null && !taskpane.IsDisposed)
        {
          taskpane.Visible = false;
        }
      }
      catch (Exception ex)
      {
        CoLogger.Write("Couldn't access the taskpane while disabling the add-in", ex, CoLogger.Severity.Information, null, false);
      }

      Menu.ResetContextMenuSheet();
    }

    public override string GetApplicationType()
    {
      return "AA EXCEL";
    }

    /// <summary>
    /// Returns the first application, in dictionary enumeration order, whose connectivity context
    /// id equals contextId. Returns null when none matches.
    /// </summary>
    public virtual CrModelApplication GetModelAppByContextId(string contextId)
    {
      CrModelApplication result = null;

      foreach (var eaWbApp in WorkbookApplications.Values)
      {
        if (eaWbApp.ConnectivityContext != null && eaWbApp.ConnectivityContext.ContextId == contextId)
        {
          result = eaWbApp;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// EaEmpty is built locally; every other type goes to the base. A key that contains "EmptyCell"
    /// and splits on ':' into exactly two parts supplies the address. Example: "EmptyCell:B2" gives
    /// the range for "B2". "EmptyCell", a null key or a key with three parts gives a null range.
    /// </summary>
    public override ICoModelPasteable GetPasteable(string refKey, object semanticParent, Type typeInfo)
    {
      ICoModelPasteable pasteable;
      if (typeInfo == typeof(EaEmpty))
      {
        EaRange modelRange = null;
        if (!String.IsNullOrEmpty(refKey) && refKey != "EmptyCell" && refKey.Contains("EmptyCell"))
        {
          string[] refKeySplit = refKey.Split(':');
          if (refKeySplit.Length == 2)
          {
            modelRange = ActiveWbApplication.GetRangeFromAddress(refKeySplit[1]);
          }
        }

        EaEmpty pasteableEmpty = new EaEmpty(modelRange, ActiveWbApplication);
        pasteable = pasteableEmpty;
      }
      else
      {
        pasteable = base.GetPasteable(refKey, semanticParent, typeInfo);
      }

      return pasteable;
    }

    /// <summary>
    /// The closing-dialog service is created on first access and reused.
    /// </summary>
    public override IShowClosingDialog ShowClosingDialog => _showClosingDialog ?? (_showClosingDialog = new EaShowClosingDialogService());
    
    /// <summary>
    /// Remembers the active workbook only if it has no path and is saved, such as an untouched
    /// blank workbook. After the delegate runs, that workbook is marked saved, removed from the
    /// session and closed, but only if the number of open workbooks grew. Example: 1 before and 2
    /// after closes it; still 1 keeps it.
    /// </summary>
    public void OpenWorkbookAndCloseDefault(Action openWbDelegate)
    {
      IWorkbook defaultWorkbook = XlApplication?.ActiveWorkbook;

      IWorkbooks workbooks = XlApplication?.Workbooks;
      // The count is read before the delegate runs. The same workbooks object is read again
      // afterwards, so its Count shows the new state.
      int? workbookCount = workbooks?.Count;
      CoLogger.Write($"Workbooks before opening workbook: {nameof(workbookCount)}={workbookCount}, ActiveWorkbook='{defaultWorkbook?.Name}', ActiveWorkbook.Saved={defaultWorkbook?.Saved}, ActiveWorkbook.Path='{defaultWorkbook?.Path}'", CoLogger.Severity.Information);

      if (defaultWorkbook != null)
      {
        if (!string.IsNullOrEmpty(defaultWorkbook.Path)
            || !defaultWorkbook.Saved)
        {
          defaultWorkbook = null;
        }
      }

      openWbDelegate();

      CoLogger.Write($"Workbooks after opening workbook: workbook.Count={workbooks?.Count}, workbook='{defaultWorkbook?.Name}', workbook.Saved={defaultWorkbook?.Saved}, workbook.Path='{defaultWorkbook?.Path}'", CoLogger.Severity.Information);

      // BBP-18277, should be done after 'ActiveWorkbook.Close', otherwise the application.ressetNewWorkbook object is blocked
      if (defaultWorkbook != null
          && workbookCount != null
          && (int)workbookCount < workbooks.Count)
      {         
          CoLogger.Write("Closing empty default workbook and Setting Workbook.Saved = true", CoLogger.Severity.Information);
          defaultWorkbook.Saved = true;

          // Removed from the session before Close, so the session no longer holds it when the host
          // closes it. An exception from Close is ignored.
          RemoveWorkbook(defaultWorkbook);

          try
          {
            defaultWorkbook.Close();
          }
          catch (Exception)
          {
            // may be already closed
          }
      }
    }

    /// <summary>
    /// Ignores a null command and commands whose exact type is CoCommandDrop; subclasses still
    /// pass, since the test compares types for equality. Any other command with an EaCommandContext
    /// has its context rebuilt from the current sheet.
    /// </summary>
    protected void EhCommandDeserializedEventHandler(CoCommandProcessor commandProcessor,
                                                         CoCommandDeserializedEventArgs eventArgs)
    {
      CoCommandBase cmd = eventArgs.Command;
      if (cmd != null)
      {
        if (cmd.GetType() == typeof(CoCommandDrop))
        {
          // some commands still have 'IN' parameters --> CoCommandDrop is an example
          // we have to persist the original multiRange for it to work properly as we don't want to use the new grid
          return;
        }
        if (cmd.CommandContext is EaCommandContext context)
        {
          RecreateContext(context);
        }
      }
    }

    protected void EhContextDeserializedEventHandler(CoCommandProcessor commandProcessor,
                                                     CoContextDeserializedEventArgs eventArgs)
    {
      if (eventArgs.Context is EaCommandContext context)
      {
        RecreateContext(context);
      }
    }

    /// <summary>
    /// Steps: it maps the stored multi-range onto the worksheet found by the first range's sheet
    /// id, then selects a single helper cell with events ignored, then selects the real range with
    /// events on. The finally block clears both flags even on failure. ActiveWbApplication must be
    /// non-null.
    /// </summary>
    private void RecreateContext(EaCommandContext context)
    {
      if (context.SkipRecreateContext)
      {
        return;
      }

      var traceFrameworkConfig = new TraceFrameworkConfiguration();

      try
      {
        traceFrameworkConfig.InRecreateContextExecution.Value = true;

        var multiRange = context.MultiRange;
        var firstRange = context.MultiRange.GetFirstRange();
        var firstWorksheet = ActiveWbApplication.ItemManager.GetEaWorksheetById(firstRange.PioneerSheetId);
        multiRange.forceWorkSheet(firstWorksheet);

        // force selection to previous cell first in order for OnSelectionChanged to be triggered anyways
        IgnoreEvents = true;
        EaRange previousSelectionRange = multiRange.GetFirstRange().Clone();
        // The helper cell sits on the same row, in column 0 or 1. Example: a range starting at
        // column 3 gives column 0; one starting at column 0 gives column 1. Q is then set to P, so
        // exactly one cell is selected.
        previousSelectionRange.P.Col = previousSelectionRange.P.Col >= 1 ? 0 : 1;
        previousSelectionRange.Q.Col = previousSelectionRange.P.Col;
        previousSelectionRange.Q.Row = previousSelectionRange.P.Row;
        previousSelectionRange.Worksheet.Worksheet.Activate();
        previousSelectionRange.GetXlRange().Select();

        // select current excel range after event skipping has happened, which will recreate the context anyway
        IgnoreEvents = false;
        multiRange.GetXlRange().Select();
      }
      finally
      {
        IgnoreEvents = false;
        traceFrameworkConfig.InRecreateContextExecution.Value = false;
      }
    }
  }
}
