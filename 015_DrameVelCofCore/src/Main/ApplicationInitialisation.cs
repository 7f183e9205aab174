/*
 * Brings an Office add-in's core services up through a fixed order of calls.
 * EnsureBasicInitialisationStep1 sets up logging, configuration, profiling, localisation,
 * messaging and commanding. It then creates the exception service, assembly resolver, the four UI
 * factories and release info. Step2 builds the plugin task factory from the plugin dictionary, and
 * Step3 initialises the ribbon factory with the Office application and builds the
 * menu-configuration task factory. CreateRibbonExtensibilityObject combines these into one ribbon
 * and hands it to the application's ribbon, context-menu and backstage factories, while the
 * start-up-cancelled flag is kept both here and on that ribbon.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;

using Microsoft.Office.Core;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.COM;
using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Interfaces.Utils;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.Commands;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Messaging;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.ServiceAdapter;
using DrameVel.Cof.Core.Profiling;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Core.Main.Factories;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Main.Services;

namespace DrameVel.Cof.Core.Main
{
	public class ApplicationInitialisation
	{
        #region Protected fields      
        protected IReleaseInfo _releaseInfo;

        protected IPluginAssemblyResolver _pluginAssemblyResolver;
        protected IPluginDictionary _pluginDictionary;

        protected CofApplication _cofApplication;
        protected RibbonFactory _ribbonFactory;
        protected CommandFactory _commandFactory;
        protected BackstageFactory _backstageFactory;
        protected ContextMenuFactory _contextMenuFactory;
        
        protected IHandleExceptionService _handleExceptionService;

        /// <summary>
        /// Stays null until EnsureBasicInitialisationStep3_Final runs;
        /// CreateRibbonExtensibilityObject passes whatever it holds into the ribbon, so calling
        /// that first hands the ribbon a null.
        /// </summary>
        protected IAskPluginsForMenuConfigurationTaskFactory _askPluginsForMenuConfigurationTaskFactory = null;
        /// <summary>
        /// Stays null until EnsureBasicInitialisationStep2_WithPluginDictionary runs, and the
        /// PluginsTaskFactory property returns it as is.
        /// </summary>
        protected IPluginsTaskFactory _pluginsTaskFactory = null;

        protected IProfilingService _profilingService = null;

        #endregion

        #region Public interface 
        public bool Initialized { get; protected set; }
		public bool InitializedWithApplication { get; protected set; }
        /// <summary>
        /// Read once when the ribbon is created; afterwards SetStartupCancelled keeps the ribbon's
        /// copy in step, while setting this property directly changes only this object.
        /// </summary>
        public bool StartUpCancelled { get; set; }

        /// <summary>
        /// Assigned by CreateRibbonExtensibilityObject, so it is null before that call, which
        /// SetStartupCancelled checks for.
        /// </summary>
        public ICofRibbonInternal CofRibbon { get; private set; }
        public IPluginDictionary PluginDictionary
		{
			get
			{
				return _pluginDictionary;
			}
		}
        public IPluginsTaskFactory PluginsTaskFactory
        {
            get
            {
                return _pluginsTaskFactory;
            }            
        }
        /// <summary>
        /// Has to run first, because it creates _ribbonFactory and the other factories that Step3
        /// and CreateRibbonExtensibilityObject dereference; logging is set up at the very start so
        /// every later step can write to the trace log.
        /// </summary>
        public void EnsureBasicInitialisationStep1()
        {
            new LoggingInitialization().SetupLogging("AO");

            TraceLog.Force(FrameworkLogCategory.Default, string.Format("@@@@ SAP Common Office Foundation start up, Build {0} {1} @@@@", "2.8.1800.0560", "ServicePack"));
            TraceLog.Info(FrameworkLogCategory.Default, "EnsureBasicInitialisationStep1 Begin");

            // The WMI query for operating system caption and version runs only when debug logging
            // is on, and any failure in it is swallowed so it cannot stop start-up.
            if (TraceLog.IsLogEnabled(FrameworkLogCategory.Default, LogLevel.Debug))
            {
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption, Version FROM Win32_OperatingSystem");

                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        string version = queryObj["Version"].ToString();
                        string caption = queryObj["Caption"].ToString();

                        TraceLog.Debug(FrameworkLogCategory.Default, "Operating system: " + caption + " " + version);
                    }

                }
                catch (Exception)
                {
                    // ignore
                }

            }

            new ConfigurationInitialisation().SetupConfiguration();

            ClientProfilingInitialisation lClientProfilingInitialisation = new ClientProfilingInitialisation();
            this._profilingService = lClientProfilingInitialisation.SetupProfiling();

            OfficeConfiguration lOfficeConfiguration = new OfficeConfiguration();
            // When the DebugStartup setting is true, MessageBox.Show blocks start-up until the box
            // is closed; the setting is read after SetupConfiguration has run.
            if (lOfficeConfiguration.DebugStartup.Value)
            {
                MessageBox.Show(@"Debug. Can be turned off in %appdata%\Sap\Cof\Cof_user_roaming.config - DebugStartup");
            }

            new LocalisationInitialisation().SetupLocalisation();

            new MessagingInitialisation().SetupMessaging();

            new CommandingInitialisation().SetupCommanding();

            _handleExceptionService = new HandleExceptionService();
            _pluginAssemblyResolver = new PluginAssemblyResolver();

            _ribbonFactory = new RibbonFactory();
            _commandFactory = new CommandFactory();
            _contextMenuFactory = new ContextMenuFactory();
            _backstageFactory = new BackstageFactory();
            _releaseInfo = new ReleaseInfo();
        }
        
        /// <summary>
        /// Needs _pluginDictionary to be assigned beforehand, since the task factory is built from
        /// it at this point.
        /// </summary>
        public void EnsureBasicInitialisationStep2_WithPluginDictionary()
        {
            _pluginsTaskFactory = new PluginsTaskFactory(_pluginDictionary);
        }
        /// <summary>
        /// Requires Step1 for _ribbonFactory and a set _cofApplication, otherwise the first line
        /// throws a NullReferenceException.
        /// </summary>
        public void EnsureBasicInitialisationStep3_Final()
        {
            _ribbonFactory.Initialize(_cofApplication.OfficeApplication);
                       
            _askPluginsForMenuConfigurationTaskFactory = new AskPluginsForMenuConfigurationTaskFactory(_pluginDictionary, _cofApplication);
        }
        
        /// <summary>
        /// The ribbon gets the StartUpCancelled value current at construction. The three casts
        /// assume the application's factories are the concrete RibbonFactory, ContextMenuFactory
        /// and BackstageFactory types; any other type makes the as-cast yield null and the
        /// assignment throw.
        /// </summary>
        public IRibbonExtensibility CreateRibbonExtensibilityObject()
		{
            CofRibbon lCofRibbon = new CofRibbon(
                this._cofApplication,
                this._askPluginsForMenuConfigurationTaskFactory,
                this._handleExceptionService,
                this.StartUpCancelled);
            this.CofRibbon = lCofRibbon;

            (_cofApplication.RibbonFactory as RibbonFactory).CofRibbon = lCofRibbon;
            (_cofApplication.ContextMenuFactory as ContextMenuFactory).CofRibbon = lCofRibbon;
            (_cofApplication.BackstageFactory as BackstageFactory).CofRibbon = lCofRibbon;

			return lCofRibbon;
		}
        /// <summary>
        /// Can be called more than once: the warning is logged only on the first change from false
        /// to true, and the flag is also pushed to the ribbon once one exists, since the ribbon
        /// took its own copy at construction.
        /// </summary>
        protected void SetStartupCancelled()
        {
            if (!this.StartUpCancelled)
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "COF Startup is getting cancelled (SetStartupCancelled)");
            }
            this.StartUpCancelled = true;
            if (this.CofRibbon != null)
            {
                this.CofRibbon.StartUpCancelled = true;
            }
        }
        #endregion

        #region Public static interface
        /// <summary>
        /// Relies on the enum's numeric order, so any value below Office2010 counts as too old; it
        /// only logs and shows a localised message box, neither throwing nor returning a result.
        /// </summary>
        public static void CheckOfficeVersion(OfficeVersionEnum iOfficeVersionEnum)
        {
            if (iOfficeVersionEnum < OfficeVersionEnum.Office2010)
            {
                TraceLog.Error(FrameworkLogCategory.Default, "Office version not supported: {0}.", iOfficeVersionEnum);
                MessageBox.Show(LocalisationGlobals.CofTexts.GetLocalizedText("msg.OfficeVersionNotSupported", "This Office version is not supported by SAP Business Objects Analysis 2.0. Only Office 2010 and newer are supported."));
            }
        }
        /// <summary>
        /// Needs _cofApplication to be set, since the COM service is stored on it directly.
        /// </summary>
        public void SetComService(IComService comService)
        {
            _cofApplication.ComService = comService;
        }
		#endregion
	}
}
