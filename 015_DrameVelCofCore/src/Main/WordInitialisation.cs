using System.Linq;

using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;

using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Core.Main.Factories;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Word;
using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>This class is the workflow using to initialize COF(Cross Office Framework) in Word application side.</summary>
    public class WordInitialisation : ApplicationInitialisation
    {
        #region --- public properties ---
        #endregion

        #region --- private or protected methods ---
        #endregion

        #region --- private or protected fields ---        
        /// <summary>
        /// Created only at the end of EnsureBasicCofInitialisation; start-up depends on that call
        /// coming first.
        /// </summary>
        private IInitializeWordPluginsTaskFactory _initializeWordPluginsTaskFactory;
        #endregion

        #region -- private properties --

        /// <summary>Word application get from cof application</summary>
        private CofWordApplication CofWordApplication
        {
            get
            {
                // Null until basic initialisation has created a CofWordApplication.
                return this._cofApplication as CofWordApplication;
            }
        }
        #endregion

        #region --- public methods ---

        /// <summary>
        ///  Initializes the fields
        /// </summary>
        public void EnsureBasicCofInitialisation()
        {
            // Makes repeated calls build the plugins only once.
            if (!Initialized)
            {
                // 0. Ensure Basic Init
                EnsureBasicInitialisationStep1();

                // 1. Starting the basic initialisation
                TraceLog.Info(FrameworkLogCategory.Default, "Starting basic initialisation of COF POWERPOINT.");

                // 2. Loading all the plugins
                WordPluginLoader pluginLoader = new WordPluginLoader(this._pluginAssemblyResolver);
                // Must be set before step 2, which reads the plugin dictionary.
                this._pluginDictionary = pluginLoader;

                // Fills _pluginsTaskFactory and the command, ribbon, context menu and backstage
                // factories used below.
                EnsureBasicInitialisationStep2_WithPluginDictionary();

                // 8. Create word-factories and register them
                CofWordDocumentFactory cofWordFactory =
                    new CofWordDocumentFactory(this._pluginsTaskFactory);

                // The pane manager shares the loader instance as its plugin dictionary.
                WordTaskPaneManager wordTaskPaneManager = new WordTaskPaneManager() { PluginDictionnary = pluginLoader };
                // 11. Create CofWordApplication
                this._cofApplication = new CofWordApplication(cofWordFactory,
                    this._pluginsTaskFactory, this._commandFactory, this._ribbonFactory, this._contextMenuFactory, this._backstageFactory,
                    wordTaskPaneManager, this._releaseInfo, this._profilingService);

                // 14.5 Set FrameworkGlobals.CofOfficeApplication
                FrameworkGlobals.CofOfficeApplication = this.CofWordApplication;

                // 12. Compose plugins.
                pluginLoader.Compose();

                // Provide access to the available plugins
                this._cofApplication.Plugins = this._pluginDictionary.Plugins;

                // After Compose, so composed plugins receive the application.
                new SetCofApplicationToPluginsTask(pluginLoader, CofWordApplication).SetCofApplicationToPlugins();

                // 13. Save "initialize word factory" to local property
                this._initializeWordPluginsTaskFactory = new InitializeWordPluginsTaskFactory(_pluginDictionary, CofWordApplication);

                // Initialized is set only after the final step; an exception causes a full retry.
                EnsureBasicInitialisationStep3_Final();
                this.Initialized = true;
            }
        }

        /// <summary>
        ///  Requests the com add in automation service
        /// </summary>
        public bool RequestComAddInAutomationService(Microsoft.Office.Interop.Word.Application iWordApplication)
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

            // No embedded-mode check for Word; any non-null host proceeds.
            if (iWordApplication == null)
            {
                TraceLog.Error(FrameworkLogCategory.Default, "iWordApplication is null. returning");
                return false;
            }

            EnsureCofInitialisationWithApplication(iWordApplication);

            #endregion
            return true;
        }

        /// <summary>
        /// Binds to the Word host once; the UI language is read before Initialize.
        /// </summary>
        public void EnsureCofInitialisationWithApplication(Microsoft.Office.Interop.Word.Application iWordApplication)
        {
            // If we are already initialized, then nothing else to do
            if (InitializedWithApplication)
            {
                return;
            }

            // Check the office language and set the locale of the client
            ((Locale)LocalisationGlobals.Locale).OfficeLanguage = iWordApplication.LanguageSettings[MsoAppLanguageID.msoLanguageIDUI];
            TraceLog.Debug(FrameworkLogCategory.Default, "read language from office application: {0}", LocalisationGlobals.Locale.OfficeLanguage);
            LocaleConfiguration localeConfig = new LocaleConfiguration();

            // Office language replaces the client language only when configured; "EN" is the
            // fallback.
            if (localeConfig.DetermineClientLanguageFromOfficeLanguage.Value)
            {
                ((Locale)LocalisationGlobals.Locale).SapUiLanguage = Locale.GetSapLanguageFromOfficeLanguage(LocalisationGlobals.Locale.OfficeLanguage, "EN");
            }
            // The host must be assigned before Initialize and before OfficeVersion is read.
            CofWordApplication.WordApplication = iWordApplication;
            CofWordApplication.Initialize();


            // Check for correct Office version
            ApplicationInitialisation.CheckOfficeVersion(CofWordApplication.OfficeVersion);

            // Set the static initialized flag so we don't do this again.
            this.InitializedWithApplication = true;
        }

        /// <summary>
        ///  Initializations the this add in
        /// </summary>
        public void ThisAddIn_StartUp(Microsoft.Office.Interop.Word.Application iWordApplication, CustomTaskPaneCollection iTaskPaneCollection)
        {
            // 3.0 Ensure basic cof initialisation
            EnsureBasicCofInitialisation();

            // 3. Initialize everything
            TraceLog.Info(FrameworkLogCategory.Default, "ThisAddIn_StartUp. Begin.");

            // 3.3 Ensure cof initialization with application 
            EnsureCofInitialisationWithApplication(iWordApplication);

            // 3.4 Start CofWordApplication with Word Application.
            CofWordApplication.CustomTaskPanes = iTaskPaneCollection;
            // 22. Initialize all Plugins
            _initializeWordPluginsTaskFactory.CreateInitializeWordPluginsTask().InitializePlugins();

            // 23. Check the current document
            CofWordApplication.CheckActivePresentationAfterStartup();
        }
        #endregion
    }
}
