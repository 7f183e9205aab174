/*
 * Provides the Excel-specific application object. It holds the host Application, routes workbook
 * open and activate events through plugin activation, and exposes the active workbook, worksheet
 * type registration, the protection service and an opening-in-progress flag. The constructor wires
 * the factories and the events dispatcher. Initialize must follow before any event handler runs,
 * because it sets ExcelApplication, the exception service and the Office version, and starts the
 * dispatcher. On open or activation the workbook is looked up in WorkbookCache, its profile bridge
 * is ensured or the document activated, plugins with content are activated and the caller's
 * handler is invoked. Activation and startup also run a pending automatic refresh once.
 */
using System;
using DrameVel.Cof.Core.Excel.Protection;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Core.ServiceAdapter;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin.Excel;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.Utils;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Excel
{
    public class CofExcelApplication : CofApplication, IInternalCofExcelApplication, ICofExcelOpenWorkbook
    {
        /// <summary>
        /// Set by WorkbookBeforeOpen and cleared by WorkbookAfterOpen. It is a plain flag, so for
        /// nested opens the inner WorkbookAfterOpen clears it.
        /// </summary>
        private bool _openingWorkbook;

        private ICofWorkbookFactory WorkbookFactory { get; set; }

        public Application ExcelApplication { get; private set; }

        public CofWorksheetTypeManager CofWorksheetTypeManager { get; set; }

        public IExcelEventsDispatcher EventsDispatcher { get; set; }

        /// <summary>
        /// Casts EventsDispatcher on each access, so assigning a dispatcher without the internal
        /// interface makes this throw InvalidCastException.
        /// </summary>
        private IInternalExcelEventsDispatcher InternalEventsDispatcher { get => (IInternalExcelEventsDispatcher)EventsDispatcher; }

        public IHandleExceptionService HandleExceptionService { get; set; }

        /// <summary>
        /// Constructor of Core Framework
        /// </summary>
        public CofExcelApplication(
            ICofWorkbookFactory iWorkbookFactory,
            IPluginsTaskFactory iPluginsTaskFactory,
            ICommandFactory iCommandFactory,
            IRibbonFactory iRibbonFactory,
            IContextMenuFactory iContextMenuFactory,
            IBackstageFactory iBackstageFactory,
            IInternalExcelEventsDispatcher iExcelEventsDispatcher,
            CofWorksheetTypeManager iCofWorksheetTypeManager,
            ICofTaskPaneManager iCofTaskPaneManager,
            IReleaseInfo iReleaseInfo,
            IProfilingService iProfilingService)
            : base(iPluginsTaskFactory, iCommandFactory, iRibbonFactory, iContextMenuFactory, iBackstageFactory, iCofTaskPaneManager, iReleaseInfo, iProfilingService)
        {
            _officeApplication = OfficeApplicationEnum.Excel;

            WorkbookFactory = iWorkbookFactory;
            EventsDispatcher = iExcelEventsDispatcher;
            CofWorksheetTypeManager = iCofWorksheetTypeManager;

            // Registered as a factory, so the container builds CofProtectionService from this
            // instance, and ProtectionService reads it back from _container.
            _container.AddCoreService<ICofProtectionService>(sp => new CofProtectionService(this));
        }

        /// <summary>
        /// Must run before the event handlers, ActiveWorkbook and CheckActiveWorkbookAfterStartup,
        /// which use ExcelApplication or HandleExceptionService.
        /// </summary>
        public void Initialize(Application iExcelApplication)
        {
            ExcelApplication = iExcelApplication;
            HandleExceptionService = new HandleExceptionService();

            InternalEventsDispatcher.Initialize(this, true);
            _officeVersion = new OfficeUtils().GetVersionFromApplicationVersion(ExcelApplication.Version);
        }

        /// <summary>
        /// Covers a workbook that is already active at startup. It repeats the activation steps,
        /// except the caller's handler, for that workbook.
        /// </summary>
        public void CheckActiveWorkbookAfterStartup()
        {
            if (ExcelApplication.ActiveWorkbook != null)
            {
                if (WorkbookCache.GetCofWorkbook(ExcelApplication.ActiveWorkbook) is IInternalCofWorkbook iWorkbook)
                {
                    FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.EnsureEmbeddedProfileBridgeIsLoaded(iWorkbook);
                    ActivatePluginsThatHaveContentInDocument(iWorkbook);

                    // The done flag is set before RefreshAll, so the refresh is not repeated later
                    // even if it throws.
                    if (iWorkbook.AutomaticRefreshAfterOpening && (!iWorkbook.AutomaticRefreshAfterOpeningDone))
                    {
                        iWorkbook.AutomaticRefreshAfterOpeningDone = true;
                        iWorkbook.RefreshAll(false, "COF");
                    }
                }
            }
        }

        public void ExcelApplication_WorkbookOpen(Workbook workbook, ExcelApplicationEventHandlerDelegate iEventHandlerDelegate)
        {
            ICofWorkbook iWorkbook = null;

            try
            {
                // Add-in workbooks return before any lookup, so the finally block has nothing to
                // clear.
                if (workbook.IsAddin)
                {
                    return;
                }

                // The cached workbook is found by full name. The interop Workbook is attached only
                // for this call, so plugin activation and the AutoSave check can reach it.
                iWorkbook = WorkbookCache.GetCofWorkbookByFullName(workbook.FullName);
                iWorkbook.Workbook = workbook;

                FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.EnsureEmbeddedProfileBridgeIsLoaded(iWorkbook);

                ActivatePluginsThatHaveContentInDocument(iWorkbook);
                // The caller's handler runs after plugin activation and inside the try, so its
                // exceptions are reported as well.
                iEventHandlerDelegate.Invoke();
            }
            catch (Exception exc)
            {
                // Exceptions are reported through the exception service and are not rethrown to
                // the host.
                this.HandleExceptionService.ProcessUnhandledException(exc, "Error details: ");
            }
            finally
            {
                if (iWorkbook != null)
                {
                    // Detaches the interop workbook again, including after a failure.
                    iWorkbook.Workbook = null;
                }
            }
        }

        public void ExcelApplication_WorkbookActivate(Workbook workbook, ExcelApplicationEventHandlerDelegate iEventHandlerDelegate)
        {
            try
            {
                // If the cached object is not an IInternalCofWorkbook, iWorkbook is null and a
                // later member access throws into the catch below.
                var iWorkbook = WorkbookCache.GetCofWorkbook(workbook) as IInternalCofWorkbook;
                FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.ActivateDocument(iWorkbook);

                ActivatePluginsThatHaveContentInDocument(iWorkbook);
                iEventHandlerDelegate.Invoke();

                // The refresh runs after the caller's handler and only on the first activation
                // that finds it pending.
                if (iWorkbook.AutomaticRefreshAfterOpening && (!iWorkbook.AutomaticRefreshAfterOpeningDone))
                {
                    iWorkbook.AutomaticRefreshAfterOpeningDone = true;
                    iWorkbook.RefreshAll(false, "COF");
                }
            }
            catch (Exception exc)
            {
                this.HandleExceptionService.ProcessUnhandledException(exc, "Error details: ");
            }
        }

        public ICofWorkbook ActiveWorkbook
        {
            get
            {
                if (ExcelApplication.ActiveWorkbook != null)
                {
                    // Passes false as the second argument, unlike the other cache lookups in this
                    // class.
                    return WorkbookCache.GetCofWorkbook(ExcelApplication.ActiveWorkbook, false);
                }
                return null;
            }
        }

        public bool IsInEditMode { get; set; }

        public override ICofDocument GetOfficeActiveContainer()
        {
            return ActiveWorkbook;
        }

        /// <summary>
        /// The events dispatcher is told about the plugin before the base class handles the
        /// activation.
        /// </summary>
        public override void PluginActivated(string pluginId)
        {
            InternalEventsDispatcher.PluginActivate(pluginId);
            base.PluginActivated(pluginId);
        }

        public void RegisterWorksheetType(ICofWorksheetType type, IExcelPlugin owner)
        {
            CofWorksheetTypeManager.RegisterWorksheetType(type, owner);
        }

        public void RegisterPluginForExistingWorksheetType(string worksheetTypeId, IExcelPlugin listenerPlugin)
        {
            CofWorksheetTypeManager.RegisterPluginForExistingWorksheetType(worksheetTypeId, listenerPlugin);
        }

        public void ShutDown()
        {
            InternalEventsDispatcher.ShutDown();
        }

        public ICofProtectionService ProtectionService => _container.GetService<ICofProtectionService>();

        /// <summary>
        /// Returns this same instance, which also implements ICofExcelOpenWorkbook.
        /// </summary>
        public ICofExcelOpenWorkbook ExcelOpenWorkbook => this;

        #region ICofExcelOpenWorkbook implementation

        public void WorkbookBeforeOpen()
        {
            _openingWorkbook = true;
        }

        public void WorkbookAfterOpen()
        {
            _openingWorkbook = false;
        }

        public bool IsWorkbookCurrentlyGettingOpened => _openingWorkbook;
        #endregion ICofExcelOpenWorkbook implementation

        /// <summary>
        /// First activates plugins through a task from PluginsTaskFactory, then checks AutoSave
        /// against each active plugin.
        /// </summary>
        private void ActivatePluginsThatHaveContentInDocument(ICofWorkbook cofWb)
        {
            PluginsTaskFactory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(cofWb)
                .ActivatePluginsThatHaveContentInDocument();

            var plugins = FrameworkGlobals.CofOfficeApplication.Plugins;
            if (plugins == null || plugins.Count == 0)
                return;

            foreach (var plugin in plugins)
            {
                if (plugin.Value.Mode == Cof.Interfaces.Plugin.PluginModeEnum.Active)
                {
                    // The result is null when a plugin lacks IPluginExcelAutoSave, and null ==
                    // false is false, so only a plugin that explicitly returns false can switch
                    // AutoSave off.
                    var supportsAutosave = plugin.Value.GetImplementation<Cof.Interfaces.Plugin.Excel.IPluginExcelAutoSave>()?.SupportsExcelAutoSave(cofWb);
                    // Requires cofWb.Workbook to be set, as WorkbookOpen arranges. Once AutoSave
                    // is switched off, later plugins read it as off and the dialog is not shown
                    // again.
                    if (supportsAutosave == false && cofWb.Workbook.GetAutoSaveOn())
                    {
                        var errMsg = LocalisationGlobals.CofTexts.GetLocalizedText("msl.xl.AutoSave", "This workbook has enabled the AutoSave feature. The AutoSave feature is not supported by SAP Analysis for Microsoft Office. AutoSave has been switched off for this workbook.");
                        FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IErrorDialogService>().ShowErrorDialog(errMsg);
                        cofWb.Workbook.SetAutoSaveOn(false);
                    }
                }
            }
        }
    }
}
