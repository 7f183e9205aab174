/*
 * Connects Excel to the plugin framework by passing each host entry point to one
 * ExcelInitialisation object. That object is created lazily by whichever runs first: ribbon
 * creation, the COM automation request or Startup. An accepted automation request also creates a
 * single CofComObject, which Startup later marks as initialised. The initialisation's
 * StartUpCancelled flag is copied after both of those steps, and shutdown skips all plugin work
 * when it is set.
 */
namespace DrameVel.Cof.ExcelAddin {
    
    /// <summary>
    /// Marks this class as the add-in's startup object and demands full trust.
    /// </summary>
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    public sealed class ThisAddIn : Microsoft.Office.Tools.AddInBase {
        
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        
        internal Microsoft.Office.Interop.Excel.Application Application;
        
        private readonly Microsoft.Office.Tools.Factory _factory;
        
        private DrameVel.Cof.Core.Main.ExcelInitialisation _excelInitialisation;
        
        private DrameVel.Cof.Core.Office.CofComObject _cofComObject;
        
        /// <summary>
        /// When true, both shutdown paths skip their plugin work.
        /// </summary>
        private bool _startupCancelled;
        
        public ThisAddIn(global::Microsoft.Office.Tools.Factory factory, global::System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AddIn", "ThisAddIn") {
            _factory = factory;
        }
        
        /// <summary>
        /// The host may ask for the ribbon before Startup, so the initialisation is ensured here. A
        /// failure is logged and null is returned, so the ribbon gets no customisation.
        /// </summary>
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject() {
            try {
                this.EnsureBasicCofInitialisation();
                return _excelInitialisation.CreateRibbonExtensibilityObject();
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in CreateRibbonExtensibilityObject");
            }
            return null;
        }
        
        /// <summary>
        /// Creates the initialisation only on the first call. Because the field is assigned before
        /// the setup runs, a later call never repeats the setup, even after a failure.
        /// </summary>
        private void EnsureBasicCofInitialisation() {
            if (_excelInitialisation == null) {
                _excelInitialisation = new DrameVel.Cof.Core.Main.ExcelInitialisation();
                _excelInitialisation.EnsureBasicCofInitialisation();
            }
        }
        
        /// <summary>
        /// Base setup comes first; then the Application host item is fetched, visual styles are
        /// enabled for Windows Forms controls and the task pane collection is built with the stored
        /// factory.
        /// </summary>
        protected override void Initialize() {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.Excel.Application>(typeof(Microsoft.Office.Interop.Excel.Application), "Application");
            System.Windows.Forms.Application.EnableVisualStyles();
            this.CustomTaskPanes = _factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }
        
        /// <summary>
        /// The handlers are attached before OnStartup raises Startup, so ThisAddIn_Startup receives
        /// it.
        /// </summary>
        protected override void FinishInitialization() {
            this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(this.ThisAddIn_Shutdown);
            this.OnStartup();
        }
        
        /// <summary>
        /// Returns null when the initialisation declines or anything throws. Otherwise it returns
        /// the same CofComObject on every call, which is registered with the initialisation only
        /// once.
        /// </summary>
        protected override object RequestComAddInAutomationService() {
            try {
                this.EnsureBasicCofInitialisation();
                if (!_excelInitialisation.RequestComAddInAutomationService(this.Application)) {
                    return null;
                }
                if (_cofComObject == null) {
                    _cofComObject = new DrameVel.Cof.Core.Office.CofComObject(_excelInitialisation.PluginDictionary, this.Application);
                    _excelInitialisation.SetComService(_cofComObject);
                }
                return _cofComObject;
            }
            catch (global::System.Exception e) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, e, "Error in RequestComAddInAutomationService");
            }
            finally {
                if (_excelInitialisation != null) {
                    _startupCancelled = _excelInitialisation.StartUpCancelled;
                }
            }
            return null;
        }
        
        private void ThisAddIn_Startup(object sender, global::System.EventArgs e) {
            try {
                this.EnsureBasicCofInitialisation();
                _excelInitialisation.ThisAddIn_StartUp(this.Application, this.CustomTaskPanes);
                // The COM object exists only if an automation request was accepted earlier.
                _cofComObject?.SetAddInInitialized();
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in Addin startup");
            }
            finally {
                if (_excelInitialisation != null) {
                    _startupCancelled = _excelInitialisation.StartUpCancelled;
                }
// Logged whether startup succeeded or not.
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Info(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, $"@@@@ Common Office Foundation start up finished @@@@" + global::System.Environment.NewLine);
            }
        }
        
        private void ThisAddIn_Shutdown(object sender, global::System.EventArgs e) {
            try {
                // Hooks are stopped only after the plugins are deactivated, inside the same try
                // block.
                if (!_startupCancelled) {
                    new DrameVel.Cof.Core.PluginsTasks.DeactivatePluginsTask(_excelInitialisation.PluginDictionary).DeactivateAllPlugins();
                }
                DrameVel.Cof.Framework.Office.Hooks.OfficeHooksManager.Instance.StopAllHooks();
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in shut down");
            }
        }
        
        /// <summary>
        /// The plugins' before-dispose task runs while the task panes still exist. The panes are
        /// then disposed even if that task threw, and base.OnShutdown raises Shutdown last, so
        /// plugin deactivation follows the disposal.
        /// </summary>
        protected override void OnShutdown() {
            try {
                if (!_startupCancelled) {
                    ((Core.Main.Interfaces.IBeforeTaskpaneDisposePluginsTaskFactory)_excelInitialisation.PluginsTaskFactory).CreateBeforeTaskpaneDisposePluginsTask().BeforeTaskpaneDispose();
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
