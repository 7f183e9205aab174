using System;
using System.Linq;

using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Windows.Input;
using System.Reflection;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Core.Main.Factories;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>This class is the workflow using to initialize COF(Cross Office Framework) in Excel application side.</summary>
    public class ExcelInitialisation : ApplicationInitialisation
    {
        #region --- public properties ---
        #endregion

        #region --- private or protected members ---
        #endregion

        #region -- private properties --

        /// <summary>Excel application get from cof application</summary>
        private CofExcelApplication CofExcelApplication
        {
            // Null until the basic initialisation has created a CofExcelApplication, and also null
            // if _cofApplication holds another type, because of the "as" cast.
            get
            {
                return this._cofApplication as CofExcelApplication;
            }
        }
        #endregion

        #region -- protected or private fields --
        /// <summary>
        /// Created only at the end of EnsureBasicCofInitialisation, so ThisAddIn_StartUp must not
        /// run plugin initialisation before that call.
        /// </summary>
        protected IInitializeExcelPluginsTaskFactory _initializeExcelPluginsTaskFactory;
        protected IInternalExcelEventsDispatcher _excelEventsDispatcher;
        protected ICofTaskPaneManager _cofTaskPaneManager;
        #endregion

        #region --- public methods ---

        /// <summary>
        ///  Initializes the fields
        /// </summary>
        public void EnsureBasicCofInitialisation()
        {
            // Guards the whole sequence so that repeated calls from
            // RequestComAddInAutomationService and ThisAddIn_StartUp build plugins and factories
            // only once.
            if (!Initialized)
            {
                // 0. Ensure Basic Init
                EnsureBasicInitialisationStep1();
                
                // 1. Starting the basic initialisation
                TraceLog.Info(FrameworkLogCategory.Default, "Starting basic initialisation of COF EXCEL.");

                // 3. Loading all the plugins
                ExcelPluginLoader pluginLoader = new ExcelPluginLoader(this._pluginAssemblyResolver);
                // _pluginDictionary must be set before step 2, which reads the plugin dictionary.
                this._pluginDictionary = pluginLoader;

                // 4. Create worksheet type manager
                CofWorksheetTypeManager cofWorksheetTypeManager = new CofWorksheetTypeManager();

                // 5. Create Core.Excel dispatcher.
                this._excelEventsDispatcher = new ExcelEventsDispatcher(pluginLoader, new WorkbookClosedMonitor(), this._handleExceptionService);
                // The dispatcher doubles as the task pane manager; if the dispatcher type stops
                // implementing ICofTaskPaneManager this field becomes null and CofExcelApplication
                // gets a null pane manager.
                this._cofTaskPaneManager = _excelEventsDispatcher as ICofTaskPaneManager;

                // Runs after the dispatcher exists and before the factories, because it fills
                // _pluginsTaskFactory and the command, ribbon, context menu and backstage
                // factories passed below.
                EnsureBasicInitialisationStep2_WithPluginDictionary();
               
                // 11. Create factories and register them
                CofWorkbookFactory cofWorkbookFactory =
                new CofWorkbookFactory(new CofWorksheetFactory(cofWorksheetTypeManager, _excelEventsDispatcher), _pluginsTaskFactory);

                // 12. Set the factory into the workbook Cache
                WorkbookCache.WorkbookFactory = cofWorkbookFactory;

                // 14. Create CofExcelApplication
                this._cofApplication = new CofExcelApplication(cofWorkbookFactory,
                    this._pluginsTaskFactory, this._commandFactory, this._ribbonFactory, this._contextMenuFactory, this._backstageFactory,
                    this._excelEventsDispatcher, cofWorksheetTypeManager, this._cofTaskPaneManager, this._releaseInfo, this._profilingService);

                // 14.5 Set FrameworkGlobals.CofOfficeApplication
                FrameworkGlobals.CofOfficeApplication = this.CofExcelApplication;

                // 15. Compose plugins.
                pluginLoader.Compose();

                // Provide access to the available plugins
                this._cofApplication.Plugins = this._pluginDictionary.Plugins;

                // Plugins receive the application only after Compose, so composed instances are
                // the ones that get it.
                new SetCofApplicationToPluginsTask(pluginLoader, CofExcelApplication).SetCofApplicationToPlugins();
        
                // 21. Save "initialize excel factory" to local property
                this._initializeExcelPluginsTaskFactory = new InitializeExcelPluginsTaskFactory(this._pluginDictionary, CofExcelApplication, cofWorksheetTypeManager);

                // Initialized is set only after the final step; if any step throws, the next call
                // repeats the whole sequence.
                EnsureBasicInitialisationStep3_Final();
                this.Initialized = true;
            }
        }

        /// <summary>
        ///  Requests the com add in automation service
        /// </summary>
        public bool RequestComAddInAutomationService(Microsoft.Office.Interop.Excel.Application iExcelApplication)
        {
            // Ensure basic COF initialisation, independent of Application
            EnsureBasicCofInitialisation();

            // Basic initialisation runs before this log line, so logging is already configured
            // here.
            TraceLog.Info(FrameworkLogCategory.Default, "RequestComAddInAutomationService called.");

            OfficeConfiguration officeConfiguration = new OfficeConfiguration();
            // When this setting is on, a modal box stops start-up so a debugger can be attached
            // before the host object is used.
            if (officeConfiguration.DebugInitialComRequest.Value)
            {
                MessageBox.Show("Debug Request ComAddInAutomation");
            }

            #region process RequestComAddInAutomationService

            // Basic initialisation has already run at this point; a null host only stops the
            // application-bound part.
            if (iExcelApplication == null)
            {
                TraceLog.Error(FrameworkLogCategory.Default, "iExcelApplication is null. returning");
                return false;
            }

            TraceLog.Info(FrameworkLogCategory.Default, "Application.UserControl: {0}", iExcelApplication.UserControl);
            TraceLog.Info(FrameworkLogCategory.Default, "SupportEmbeddedMode.Value: {0}", officeConfiguration.SupportEmbeddedMode.Value);

            // 1. Check embedded state
            if (!iExcelApplication.UserControl && !officeConfiguration.SupportEmbeddedMode.Value)
            {
                // Without user control Excel runs embedded or automated; start-up is cancelled
                // unless configuration allows that mode.
                SetStartupCancelled();
                return false;
            }

            // Only reached when the host is present and either user-controlled or embedded mode is
            // allowed.
            EnsureCofInitialisationWithApplication(iExcelApplication);
            #endregion
            return true;
        }

        /// <summary>
        /// Binds the framework to the Excel host once; the UI language must be read before
        /// CofExcelApplication.Initialize so localisation reflects the host language.
        /// </summary>
        public void EnsureCofInitialisationWithApplication(Microsoft.Office.Interop.Excel.Application iExcelApplication)
        {
            // If we are already initialized, then nothing else to do
            if (InitializedWithApplication)
            {
                return;
            }

            // Check the office language and set the locale of the client
            ((Locale)LocalisationGlobals.Locale).OfficeLanguage = iExcelApplication.LanguageSettings[MsoAppLanguageID.msoLanguageIDUI];
            TraceLog.Debug(FrameworkLogCategory.Default, "read language from office application: {0}", LocalisationGlobals.Locale.OfficeLanguage);
            LocaleConfiguration localeConfig = new LocaleConfiguration();

            // The Office language overrides the configured client language only when this option
            // is on; "EN" is the fallback for an unmapped language.
            if (localeConfig.DetermineClientLanguageFromOfficeLanguage.Value)
            {
                ((Locale)LocalisationGlobals.Locale).SapUiLanguage = Locale.GetSapLanguageFromOfficeLanguage(LocalisationGlobals.Locale.OfficeLanguage, "EN");
            }

            // Must come before the version check, which reads OfficeVersion from the initialised
            // application.
            CofExcelApplication.Initialize(iExcelApplication);

            // Check for correct Office version
            ApplicationInitialisation.CheckOfficeVersion(CofExcelApplication.OfficeVersion);

            // Set the static initialized flag so we don't do this again.
            this.InitializedWithApplication = true;
        }

        /// <summary>
        ///  Initializations the this add in
        /// </summary>
        public void ThisAddIn_StartUp(Microsoft.Office.Interop.Excel.Application iExcelApplication, CustomTaskPaneCollection iTaskPaneCollection)
        {
            // Ensure basic cof initialisation
            EnsureBasicCofInitialisation();

            TraceLog.Info(FrameworkLogCategory.Default, "ThisAddIn_StartUp. Begin.");

            OfficeConfiguration officeConfiguration = new OfficeConfiguration();

            // 1. Check embedded state
            if (iExcelApplication != null)
            {
                // Same embedded-mode rule as RequestComAddInAutomationService; a cancelled
                // start-up skips plugin initialisation entirely.
                if (!iExcelApplication.UserControl && !officeConfiguration.SupportEmbeddedMode.Value)
                {
                    SetStartupCancelled();
                    return;
                }

            }
            else
            {
                // A null host ends start-up silently, with no log entry and no cancellation flag.
                return;
            }

            // Only if startup has not been cancelled, continue with normal startup behaviour

            // 2.2 Ensure cof initialization with application 
            EnsureCofInitialisationWithApplication(iExcelApplication);

            // 2.3 Get Taskpane collection from host-item
            CofExcelApplication.CustomTaskPanes = iTaskPaneCollection;
            
            // 22. Initialize all Plugins
            _initializeExcelPluginsTaskFactory.CreateInitializeExcelPluginsTask().InitializePlugins();

            // 23. Check the current workbook
            CofExcelApplication.CheckActiveWorkbookAfterStartup();

            // Diable WPF tablet support (applying a corporate design uses WPF and this causes an exception only available on several systems)
            DisableWpfTabletSupport();
        }

        /// <summary>
        ///  Disables the wpf tablet support
        /// </summary>
        /// <remarks>See 2876909 2015 Disable WPF tablet support!</remarks>
        public void DisableWpfTabletSupport()
        {
            // Nothing is done on machines without tablet devices.
            TabletDeviceCollection tabletDevices = System.Windows.Input.Tablet.TabletDevices;

            if (tabletDevices.Count > 0)
            {
                // Get internal member/field
                Object obj = typeof(System.Windows.Input.InputManager).InvokeMember("StylusLogic",
                    BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.NonPublic, null,
                    System.Windows.Input.InputManager.Current, null);
                // StylusLogic is a non-public WPF member reached by reflection; a null result
                // leaves tablet support unchanged.
                if (obj != null)
                {
                    var type = obj.GetType();

                    // Always removes index 0 until the collection is empty; this ends only if
                    // every call shrinks TabletDevices.
                    while (tabletDevices.Count > 0)
                    {
                        type.InvokeMember("OnTabletRemoved",
                            BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic, null, obj, new object[] { (uint)0 });
                    }
                }
            }
        }
        #endregion

        #region --- private or protected methods ---
        #endregion
    }
}
