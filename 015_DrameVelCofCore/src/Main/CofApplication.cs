/*
 * Abstract base for the add-in's application object. The constructor stores the injected
 * factories, task pane manager, release info and profiling service, and the class exposes Office
 * state plus helpers that are built on first use. Setting Plugins builds a CofExtensionManager.
 * That manager walks the plugin map once and registers each plugin that provides an
 * IPluginExtension with the plugin it names. Services such as connection, application builder and
 * the dialogs are resolved on demand from a CofServiceContainer created with each instance.
 * Activating a plugin may first show the DPP info dialog, then raises the activation through a
 * task from the plugin task factory.
 */
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.CustomUI.Backstage.Controls;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Core.Logging;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.COM;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.Support;
using DrameVel.Cof.Interfaces.Utils;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Main
{
    /// <summary>
    /// Base Implementation of a Cof Application
    /// </summary>
    public abstract class CofApplication : ICofApplication
    {
        #region private attributes
        /// <summary>
        /// Plugin map keyed by id; CofExtensionManager uses the same keys to look up the plugin
        /// that an extension names.
        /// </summary>
        private IReadOnlyDictionary<string, IPlugin> _plugins;
        /// <summary>
        /// The manager's constructor performs the extension registration, and a new instance is
        /// created on every Plugins assignment.
        /// </summary>
        private CofExtensionManager _extensionManager;

        /// <summary>
        /// Created by the BackstageEvents getter on first read and reused afterwards, so all
        /// callers share one event source.
        /// </summary>
        private BackstageEvents _backstageEvents;
        /// <summary>
        /// Nullable backing fields, where null means not set or not yet computed. OfficeVersion and
        /// OfficeApplication read .Value, so reading them before their setter has run throws
        /// InvalidOperationException. The two theme fields are filled on first read.
        /// </summary>
        protected OfficeVersionEnum? _officeVersion;
        protected OfficeApplicationEnum? _officeApplication;
        protected OfficeThemeEnum? _officeTheme;
        protected WindowsThemeEnum? _windowsTheme;
        /// <summary>
        /// Protected so a derived class can assign its own helper; otherwise the getter creates an
        /// OfficeWindowHelper on first use.
        /// </summary>
        protected IOfficeWindowHelper _officeWindowHelper;
        /// <summary>
        /// Per-instance guard that lets ShowDPPPopup show at most one dialog during this object's
        /// lifetime, whatever the persisted counters say.
        /// </summary>
        private bool _dppPopupShown = false;
        #endregion

        #region public attributes

        /// <summary>
        /// command factory
        /// </summary>
        public ICommandFactory CommandFactory { get; private set; }
        /// <summary>
        /// ribbon factory
        /// </summary>
        public IRibbonFactory RibbonFactory { get; private set; }
        /// <summary>
        /// context menu factory
        /// </summary>
        public IContextMenuFactory ContextMenuFactory { get; private set; }
        /// <summary>
        /// backstage factory
        /// </summary>
        public IBackstageFactory BackstageFactory { get; private set; }
        /// <summary>
        /// taskpane factory 
        /// </summary>
        public ICofTaskPaneManager TaskPaneManager { get; private set; }

        /// <summary>
        /// plugin factory to enable core to invokes plugin
        /// </summary>
        protected IPluginsTaskFactory PluginsTaskFactory { get; private set; }
        /// <summary>
        /// release information
        /// </summary>
        public IReleaseInfo ReleaseInfo { get; private set; }

        /// <summary>
        /// profiling service for own internal measurements
        /// </summary>
        public IProfilingService ProfilingService { get; private set; }

        /// <summary>
        /// instance for saving/restoring persistence data
        /// </summary>
        public IApplicationPersistence ApplicationPersistence { get; set; }
        
        /// <summary>
        /// Settable from outside and has no default, so it stays null until assigned.
        /// </summary>
        public IComService ComService { get; set; }

        #endregion

        /// <summary>
        /// Extensions
        /// </summary>
        public IReadOnlyDictionary<string, IPlugin> Plugins
        {
            get
            {
                return _plugins;
            }
            // Every assignment, even of the same dictionary, creates a new CofExtensionManager,
            // which calls RegisterExtension again for each extension found.
            set
            {
                _plugins = value;
                _extensionManager = new CofExtensionManager(_plugins);
            }
        }


        #region constructors and initialization

        /// <summary>
        /// new instance of CofApplication
        /// </summary>
        /// <param name="iPluginsTaskFactory">plugin task factory interface</param>
        /// <param name="iCommandFactory">command factory</param>
        public CofApplication(IPluginsTaskFactory iPluginsTaskFactory, ICommandFactory iCommandFactory, IRibbonFactory iRibbonFactory, IContextMenuFactory iContextMenuFactory, IBackstageFactory iBackstageFactory, ICofTaskPaneManager iCofTaskPaneManager, IReleaseInfo iReleaseInfo, IProfilingService iProfilingService)
        {
            // Dependencies are stored as given and none is checked for null; a null argument
            // surfaces only when the matching member is used, e.g. PluginActivated uses
            // PluginsTaskFactory.
            this.PluginsTaskFactory = iPluginsTaskFactory;
            this.CommandFactory = iCommandFactory;
            this.RibbonFactory = iRibbonFactory;
            this.ContextMenuFactory = iContextMenuFactory;
            this.BackstageFactory = iBackstageFactory;
            this.TaskPaneManager = iCofTaskPaneManager;
            this.ReleaseInfo = iReleaseInfo;
            this.ProfilingService = iProfilingService;
        }

        #endregion

        /// <summary>
        /// office version
        /// </summary>
        public OfficeVersionEnum OfficeVersion
        {
            get
            {
                // Throws InvalidOperationException if read before the setter has run, because the
                // nullable backing field is still null.
                return _officeVersion.Value;
            }
            set
            {
                _officeVersion = value;
            }
        }

        /// <summary>
        /// office application
        /// </summary>
        public OfficeApplicationEnum OfficeApplication
        {
            get
            {
                return _officeApplication.Value;
            }
            set
            {
                _officeApplication = value;
            }
        }

        /// <summary>
        /// office theme
        /// </summary>
        public OfficeThemeEnum OfficeTheme
        {
            get
            {
                // Computed once and cached. It reads OfficeVersion, so that must be set first, and
                // a later theme change is not seen because the cached value keeps being returned.
                if (!_officeTheme.HasValue)
                {
                    var utils = new OfficeUtils();
                    _officeTheme = utils.GetActiveOfficeTheme(OfficeVersion);
                }
                return _officeTheme.Value;
            }
        }

        /// <summary>
        /// windows theme
        /// </summary>
        public WindowsThemeEnum WindowsTheme
        {
            get
            {
                // Same caching as OfficeTheme, but it does not depend on the Office version.
                if (!_windowsTheme.HasValue)
                {
                    var utils = new OfficeUtils();
                    _windowsTheme = utils.GetActiveWindowsTheme();
                }
                return _windowsTheme.Value;
            }
        }


        /// <summary>
        /// custom taskpanes collection
        /// </summary>
        public Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes { get; set; }

        /// <summary>
        /// handling the event that a singe plugin has been activated
        /// </summary>
        /// <param name="pluginId"></param>
        public virtual void PluginActivated(string pluginId)
        {
            // ShowDPPPopup runs and returns before the activation task is created, so the info
            // check always precedes raising the activation.
            ShowDPPPopup();
            PluginsTaskFactory.CreateRaiseCofPluginActivatedTask().RaiseCofPluginActivated(pluginId);
        }

        /// <summary>
        /// sets the language of the UI
        /// </summary>
        /// <param name="iLanguage">The language to set.</param> 
        public void SetSapUiLanguage(string iLanguage)
        {
            // Casts the global locale to the concrete Locale type in order to set the language;
            // the cast throws InvalidCastException if LocalisationGlobals.Locale holds another
            // implementation.
            Locale cofApplicationLocale = (Locale)LocalisationGlobals.Locale;
            cofApplicationLocale.SapUiLanguage = iLanguage;
        }

        public IConnectionService ConnectionService
        {
            get
            {
                // Resolved from the container on every read; the container's constructor
                // registered a factory for this type, and the container keeps the instance after
                // the first call.
                return _container.GetService<IConnectionService>();
            }
        }

        public IApplicationBuilder ApplicationBuilderService
        {
            get
            {
                return _container.GetService<IApplicationBuilder>();
            }
        }

        public IBackstageEvents BackstageEvents
        {
            get
            {
                if( _backstageEvents == null)
                {
                    _backstageEvents = new BackstageEvents();
                }
                return _backstageEvents;
            }
        }

        public IOfficeWindowHelper OfficeWindowHelper
        {
            get {
                // Created on first read with a reference to this application, unless a derived
                // class has already assigned _officeWindowHelper.
                if (_officeWindowHelper == null)
                {
                    _officeWindowHelper = new OfficeWindowHelper(this);
                }
                return _officeWindowHelper;
            }
        }

        /// <summary>
        /// Each concrete application implements this to return the currently active Office
        /// container as an ICofDocument.
        /// </summary>
        public abstract ICofDocument GetOfficeActiveContainer();

        /// <summary>
        /// Service container
        /// </summary>
        protected CofServiceContainer _container = new CofServiceContainer();

        /// <summary>
        /// Service container
        /// </summary>
        public ICofServiceContainer ServiceContainer
        {
            get
            {
                return _container;
            }
        }


        /// <summary>
        /// Displays the about dialog.
        /// </summary>
        public void ShowAboutDialog()
        {
            // If the service type was removed from the container, GetService yields null and the
            // null-conditional call does nothing.
            var service = _container.GetService<IAboutBoxService>() as IAboutBoxService;
            service?.ShowDialog();
        }

        /// <summary>
        /// Displays the Advanced Configuration Browser.
        /// </summary>
        public void ShowAdvancedConfigurationBrowser()
        {
            var service = _container.GetService<IAdvancedConfigurationBrowserService>() as IAdvancedConfigurationBrowserService;
            service?.ShowDialog();
        }

        /// <summary>
        /// Displays the Advanced Support Dialog.
        /// </summary>
        public void ShowAdvancedSupportDialog(ISupportService supportService)
        {
            var service = _container.GetService<IAdvancedSupportDialogService>() as IAdvancedSupportDialogService;
            // The support service to work on comes from the caller and is not resolved from the
            // container.
            service?.ShowDialog(supportService);
        }

        /// <summary>
        /// Unlike the Show methods, this returns the service itself, which may be null, and leaves
        /// the null check to the caller.
        /// </summary>
        public IClientProfilingDialogService GetClientProfilingDialogService()
        {
            return _container.GetService<IClientProfilingDialogService>();
        }

        public bool IsSacRestrictedVersion
        {
            get
            {
                // Always false in this base class.
                return false;
            }
        }

        /// <summary>
        /// Shows the hideable info dialog only when the persisted DPPPopup_enforce value is greater
        /// than DPPPopup_shown. Example: with enforce 2 and shown 1 the dialog appears. If the user
        /// switches it off, shown becomes 2, and later checks (2 &gt; 2) skip it until enforce is
        /// raised. If not switched off, shown stays 1, and only _dppPopupShown keeps it from
        /// reappearing in this instance.
        /// </summary>
        private void ShowDPPPopup()
        {
            if (_dppPopupShown)
            {
                return;
            }
            var Dppconfig = new DPPConfiguration();
            if (Dppconfig.DPPPopup_enforce.Value > Dppconfig.DPPPopup_shown.Value)
            {
                // Resolved through the framework's global application object rather than this
                // instance's _container.
                var service = Framework.FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IInfoDialogService>() as IInfoDialogService;
                // The text is looked up by key, with a built-in default text passed alongside it.
                var DPPText = LocalisationGlobals.CofTexts.GetLocalizedText("msl.DPPText", "SAP Analysis for Microsoft Office contains free text fields.These text fields are not intended to store personal data without additional technical or organizational measures to safeguard data protection and privacy.");
                // Tells the dialog whether the host is Word; this reads OfficeApplication, which
                // must therefore already be set.
                var fromWord = OfficeApplication == OfficeApplicationEnum.Word;
                var userSwitchedOff = service.ShowHideableInfoDialog(DPPText, null, fromWord);
                // Set before the user's choice is evaluated, so a second activation in this
                // instance never shows the dialog again, whatever was chosen.
                _dppPopupShown = true;
                if (userSwitchedOff)
                {
                    Dppconfig.DPPPopup_shown.Value = Dppconfig.DPPPopup_enforce.Value;
                }
            }
        }
    }

    /// <summary>
    /// Links extension plugins to the plugins they extend; all of the work happens inside the
    /// constructor.
    /// </summary>
    internal class CofExtensionManager
    {
        private IReadOnlyDictionary<string, IPlugin> _plugins;
        public CofExtensionManager(IReadOnlyDictionary<string, IPlugin> plugins)
        {
            _plugins = plugins;
            ManageExtensions();
        }

        private void ManageExtensions()
        {
            // A null map, as when Plugins is assigned null, registers nothing.
            if (_plugins == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IPlugin> keyAndPlugin in _plugins)
            {
                var currentExtension = keyAndPlugin.Value;
                // Plugins without an IPluginExtension implementation are skipped; the others name
                // their target through ExtendedPlugin.
                var currentExtensionDefinition = currentExtension.GetImplementation<IPluginExtension>();
                if (currentExtensionDefinition != null)
                {
                    var extendedPluginId = currentExtensionDefinition.ExtendedPlugin;
                    IPlugin extendedPlugin;
                    // An extension is silently ignored if its target id is absent from the map or
                    // the target does not implement IExtensiblePlugin.
                    if (_plugins.TryGetValue(extendedPluginId, out extendedPlugin))
                    {
                        var extendedPluginImplementation = extendedPlugin.GetImplementation<IExtensiblePlugin>() as IExtensiblePlugin;
                        if (extendedPluginImplementation != null)
                        {
                            // Passes the extension's own Id rather than its dictionary key;
                            // registrations happen in the dictionary's enumeration order.
                            extendedPluginImplementation.RegisterExtension(currentExtension.Id, currentExtensionDefinition);
                        }
                    }
                }
            }
        }
    }
}
