/*
 * Connects Word to the plugin framework through one lazily created WordInitialisation, made by
 * whichever of ribbon creation, the COM automation request or Startup comes first. An accepted
 * automation request creates one CofComObject, which Startup then marks as initialised. After each
 * of those two steps, the initialisation's StartUpCancelled flag is copied. When that flag is set,
 * plugin work is skipped during shutdown.
 */
namespace DrameVel.Cof.WordAddin {
    
    /// <summary>
    /// Declares this class the add-in's startup object and demands full trust.
    /// </summary>
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    public sealed class ThisAddIn : Microsoft.Office.Tools.AddInBase {
        
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        
        internal Microsoft.Office.Interop.Word.Application Application;
        
        private readonly Microsoft.Office.Tools.Factory _factory;
        
        private DrameVel.Cof.Core.Main.WordInitialisation _wordInitialisation;
        
        private DrameVel.Cof.Core.Office.CofComObject _cofComObject;
        
        /// <summary>
        /// Once true, plugin deactivation and the before-dispose task are both skipped; the hooks
        /// still stop.
        /// </summary>
        private bool _startupCancelled;
        
        public ThisAddIn(global::Microsoft.Office.Tools.Factory factory, global::System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AddIn", "ThisAddIn") {
            _factory = factory;
        }
        
        /// <summary>
        /// Ribbon creation can come before Startup, so the initialisation is ensured first. Any
        /// exception is logged, and the null return leaves the ribbon uncustomised.
        /// </summary>
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject() {
            try {
                this.EnsureBasicCofInitialisation();
                return _wordInitialisation.CreateRibbonExtensibilityObject();
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in CreateRibbonExtensibilityObject");
            }
            return null;
        }
        
        /// <summary>
        /// Sets up the initialisation once. The field is filled before the setup call, so no later
        /// call runs the setup again, even if the first attempt threw.
        /// </summary>
        private void EnsureBasicCofInitialisation() {
            if (_wordInitialisation == null) {
                _wordInitialisation = new DrameVel.Cof.Core.Main.WordInitialisation();
                _wordInitialisation.EnsureBasicCofInitialisation();
            }
        }
        
        /// <summary>
        /// After base setup, fetches the Word Application host item, turns on visual styles for
        /// Windows Forms and builds the task pane collection with the factory kept by the
        /// constructor.
        /// </summary>
        protected override void Initialize() {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.Word.Application>(typeof(Microsoft.Office.Interop.Word.Application), "Application");
            System.Windows.Forms.Application.EnableVisualStyles();
            this.CustomTaskPanes = _factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }
        
        /// <summary>
        /// Subscribing before OnStartup raises Startup ensures ThisAddIn_Startup is called.
        /// </summary>
        protected override void FinishInitialization() {
            this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(this.ThisAddIn_Shutdown);
            this.OnStartup();
        }
        
        /// <summary>
        /// A declined request or any exception yields null. Otherwise the one CofComObject is
        /// returned, created and passed to SetComService on the first accepted call only.
        /// </summary>
        protected override object RequestComAddInAutomationService() {
            try {
                this.EnsureBasicCofInitialisation();
                if (!_wordInitialisation.RequestComAddInAutomationService(this.Application)) {
                    return null;
                }
                if (_cofComObject == null) {
                    _cofComObject = new DrameVel.Cof.Core.Office.CofComObject(_wordInitialisation.PluginDictionary, this.Application);
                    _wordInitialisation.SetComService(_cofComObject);
                }
                return _cofComObject;
            }
            catch (global::System.Exception e) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, e, "Error in RequestComAddInAutomationService");
            }
            finally {
                if (_wordInitialisation != null) {
                    _startupCancelled = _wordInitialisation.StartUpCancelled;
                }
            }
            return null;
        }
        
        private void ThisAddIn_Startup(object sender, global::System.EventArgs e) {
            try {
                this.EnsureBasicCofInitialisation();
                _wordInitialisation.ThisAddIn_StartUp(this.Application, this.CustomTaskPanes);
                // Null unless an automation request was accepted before this point.
                _cofComObject?.SetAddInInitialized();
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in Addin startup");
            }
            finally {
                if (_wordInitialisation != null) {
                    _startupCancelled = _wordInitialisation.StartUpCancelled;
                }
// Written after success and failure alike.
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Info(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, $"@@@@ Common Office Foundation start up finished @@@@" + global::System.Environment.NewLine);
            }
        }
        
        private void ThisAddIn_Shutdown(object sender, global::System.EventArgs e) {
            try {
                if (!_startupCancelled) {
                    new DrameVel.Cof.Core.PluginsTasks.DeactivatePluginsTask(_wordInitialisation.PluginDictionary).DeactivateAllPlugins();
                }
                // Runs after the deactivation, in the same try block.
                DrameVel.Cof.Framework.Office.Hooks.OfficeHooksManager.Instance.StopAllHooks();
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in shut down");
            }
        }
        
        /// <summary>
        /// The before-dispose task of the plugins runs first, while the panes exist. The panes are
        /// disposed whether or not it threw. base.OnShutdown then raises Shutdown, so deactivation
        /// comes after disposal.
        /// </summary>
        protected override void OnShutdown() {
            try {
                if (!_startupCancelled) {
                    ((Core.Main.Interfaces.IBeforeTaskpaneDisposePluginsTaskFactory)_wordInitialisation.PluginsTaskFactory).CreateBeforeTaskpaneDisposePluginsTask().BeforeTaskpaneDispose();
                }
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in before taskpane dispose");
            }
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
    }
}
