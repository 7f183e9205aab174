using System.Linq;

using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;

using DrameVel.Cof.Core.Ppt;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Core.Main.Factories;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>This class is the workflow using to initialize COF(Cross Office Framework) in PowerPoint application side.</summary>
    public class PptInitialisation : ApplicationInitialisation
    {
        #region --- public properties ---
        #endregion

        #region --- private or protected methods ---
        #endregion

        #region --- private or protected fields ---        
        /// <summary>
        /// Created only by EnsureBasicCofInitialisation; ThisAddIn_StartUp relies on that call
        /// coming first.
        /// </summary>
        private IInitializePptPluginsTaskFactory _initializePptPluginsTaskFactory;
        #endregion

        #region -- private properties --

        private CofPptApplication CofPptApplication
        {
            get
            {
                // Null until basic initialisation has created a CofPptApplication.
                return this._cofApplication as CofPptApplication;
            }
        }
        #endregion

        #region --- public methods ---

        /// <summary>
        ///  Initializes the fields
        /// </summary>
        public void EnsureBasicCofInitialisation()
        {
            // Makes repeated calls from the COM request and the start-up build the plugins only
            // once.
            if (!Initialized)
            {
                // 0. Ensure Basic Init
                EnsureBasicInitialisationStep1();

                // 1. Starting the basic initialisation
				TraceLog.Info(FrameworkLogCategory.Default, "Starting basic initialisation of COF POWERPOINT.");

                // 2. Loading all the plugins
                PptPluginLoader pluginLoader = new PptPluginLoader(this._pluginAssemblyResolver);
                // Must be set before step 2, which reads the plugin dictionary.
                this._pluginDictionary = pluginLoader;

                // Fills _pluginsTaskFactory and the command, ribbon, context menu and backstage
                // factories used below.
                EnsureBasicInitialisationStep2_WithPluginDictionary();

                // 8. Create ppt-factories and register them
                CofPresentationFactory cofPresentationFactory =
                    new CofPresentationFactory(this._pluginsTaskFactory);

                // The pane manager gets the loader before Compose; it shares the same dictionary
                // instance.
                PptTaskPaneManager pptTaskPaneManager = new PptTaskPaneManager() { PluginDictionnary = pluginLoader };
                // 11. Create CofPptApplication
                this._cofApplication = new CofPptApplication(cofPresentationFactory,
                    this._pluginsTaskFactory, this._commandFactory, this._ribbonFactory, this._contextMenuFactory, this._backstageFactory,
                    pptTaskPaneManager, this._releaseInfo, this._profilingService);

                // 14.5 Set FrameworkGlobals.CofOfficeApplication
                FrameworkGlobals.CofOfficeApplication = this.CofPptApplication;

                // 12. Compose plugins.
                pluginLoader.Compose();

                // Provide access to the available plugins
                this._cofApplication.Plugins = this._pluginDictionary.Plugins;

                // Runs after Compose, so composed plugin instances receive the application.
                new SetCofApplicationToPluginsTask(pluginLoader, CofPptApplication).SetCofApplicationToPlugins();

                // 13. Save "initialize powerpoint factory" to local property
                this._initializePptPluginsTaskFactory = new InitializePptPluginsTaskFactory(_pluginDictionary, CofPptApplication);

                // Initialized is set only after the final step; an exception causes a full retry
                // on the next call.
                EnsureBasicInitialisationStep3_Final();
                this.Initialized = true;
            }
        }

        /// <summary>
        ///  Requests the com add in automation service
        /// </summary>
        public bool RequestComAddInAutomationService(Microsoft.Office.Interop.PowerPoint.Application iPptApplication)
        {
            // Ensure basic COF initialisation, independent of Application
            EnsureBasicCofInitialisation();

            TraceLog.Info(FrameworkLogCategory.Default, "RequestComAddInAutomationService called.");
            
            OfficeConfiguration officeConfiguration = new OfficeConfiguration();
            if (officeConfiguration.DebugInitialComRequest.Value)
            {
                // Modal pause meant for attaching a debugger before the host is used.
                MessageBox.Show("Debug");
            }

            #region process RequestComAddInAutomationService

            // Unlike Excel, PowerPoint has no embedded-mode check here; any non-null host
            // proceeds.
            if (iPptApplication == null)
            {
                TraceLog.Error(FrameworkLogCategory.Default, "iPptApplication is null. returning");
                return false;
            }

            EnsureCofInitialisationWithApplication(iPptApplication);

            #endregion
            return true;
        }

        /// <summary>
        /// Binds to the PowerPoint host once; the UI language is read before Initialize.
        /// </summary>
        public void EnsureCofInitialisationWithApplication(Microsoft.Office.Interop.PowerPoint.Application iPptApplication)
        {
            // If we are already initialized, then nothing else to do
            if (InitializedWithApplication)
            {
                return;
            }

            // Check the office language and set the locale of the client
            ((Locale)LocalisationGlobals.Locale).OfficeLanguage = iPptApplication.LanguageSettings[MsoAppLanguageID.msoLanguageIDUI];
            TraceLog.Debug(FrameworkLogCategory.Default, "read language from office application: {0}", LocalisationGlobals.Locale.OfficeLanguage);
            LocaleConfiguration localeConfig = new LocaleConfiguration();

            // Office language replaces the client language only when configured; "EN" is the
            // fallback.
            if (localeConfig.DetermineClientLanguageFromOfficeLanguage.Value)
            {
                ((Locale)LocalisationGlobals.Locale).SapUiLanguage = Locale.GetSapLanguageFromOfficeLanguage(LocalisationGlobals.Locale.OfficeLanguage, "EN");
            }
            // The host must be assigned before Initialize and before OfficeVersion is read.
            CofPptApplication.PptApplication = iPptApplication;
            CofPptApplication.Initialize();


            // Check for correct Office version
            ApplicationInitialisation.CheckOfficeVersion(CofPptApplication.OfficeVersion);

            // Set the static initialized flag so we don't do this again.
            this.InitializedWithApplication = true;
        }

        /// <summary>
        ///  Initializations the this add in
        /// </summary>
        public void ThisAddIn_StartUp(Microsoft.Office.Interop.PowerPoint.Application iPptApplication, CustomTaskPaneCollection iTaskPaneCollection)
        {
            // 3.0 Ensure basic cof initialisation
            EnsureBasicCofInitialisation();

            // 3. Initialize everything
            TraceLog.Info(FrameworkLogCategory.Default, "ThisAddIn_StartUp. Begin.");

            // 3.3 Ensure cof initialization with application 
            EnsureCofInitialisationWithApplication(iPptApplication);

            // 3.4 Start CofPptApplication with PowerPoint Application.
            CofPptApplication.CustomTaskPanes = iTaskPaneCollection;
            // 22. Initialize all Plugins
            _initializePptPluginsTaskFactory.CreateInitializePptPluginsTask().InitializePlugins();

            // 23. Check the current presentation
            CofPptApplication.CheckActivePresentationAfterStartup();
        }                
        #endregion
    }
}
