namespace DrameVel.Cof.PptAddin {
    
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase {
        
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        
        private global::System.Object missing;
        
        internal Microsoft.Office.Interop.PowerPoint.Application Application;
        
        private DrameVel.Cof.Core.Main.PptInitialisation _pptInitialisation;
        
        private DrameVel.Cof.Core.Office.CofComObject _cofComObject;
        
        private bool _startupCancelled;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(global::Microsoft.Office.Tools.Factory factory, global::System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider, "AddIn", "ThisAddIn") {
            this.missing = global::System.Type.Missing;
            DrameVel.Cof.PptAddin.Globals.Factory = factory;
        }
        
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject() {
            Microsoft.Office.Core.IRibbonExtensibility ribbonExtensibility = null;
            try {
                this.EnsureBasicCofInitialisation();
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Start");
                ribbonExtensibility = _pptInitialisation.CreateRibbonExtensibilityObject();
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "End");
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in CreateRibbonExtensibilityObject");
            }
            return ribbonExtensibility;
        }
        
        private void EnsureBasicCofInitialisation() {
            if (_pptInitialisation == null) {
                _pptInitialisation = new DrameVel.Cof.Core.Main.PptInitialisation();
                _pptInitialisation.EnsureBasicCofInitialisation();
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void Initialize() {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.PowerPoint.Application>(typeof(Microsoft.Office.Interop.PowerPoint.Application), "Application");
            DrameVel.Cof.PptAddin.Globals.ThisAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }

        protected override object RequestComAddInAutomationService() {
            try {
                this.EnsureBasicCofInitialisation();
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Start");
                if (!_pptInitialisation.RequestComAddInAutomationService(this.Application)) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Returning null");
                    return null;
                }
                if (_cofComObject != null) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Returning existing object != null");
                    return _cofComObject;
                }
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Returning new object");
                _cofComObject = new DrameVel.Cof.Core.Office.CofComObject(_pptInitialisation.PluginDictionary, this.Application);
                _pptInitialisation.SetComService(_cofComObject);
                return _cofComObject;
            }
            catch (global::System.Exception e) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, e, "Error in RequestComAddInAutomationService");
            }
            finally {
                if (_pptInitialisation != null) {
                    _startupCancelled = _pptInitialisation.StartUpCancelled;
                }
            }
            return null;
        }
        
        private void ThisAddIn_Startup(object sender, global::System.EventArgs e) {
            try {
                this.EnsureBasicCofInitialisation();
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Start");
                _pptInitialisation.ThisAddIn_StartUp(this.Application, this.CustomTaskPanes);
                if (_cofComObject != null) {
                    _cofComObject.SetAddInInitialized();
                }
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "End");
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in Addin startup");
            }
            finally {
                if (_pptInitialisation != null) {
                    _startupCancelled = _pptInitialisation.StartUpCancelled;
                }
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Info(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, $"@@@@ SAP Common Office Foundation start up finished @@@@" + global::System.Environment.NewLine);
            }
        }
        
        private void ThisAddIn_Shutdown(object sender, global::System.EventArgs e) {
            try {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Start");
                if (!_startupCancelled) {
                    new DrameVel.Cof.Core.PluginsTasks.DeactivatePluginsTask(_pptInitialisation.PluginDictionary).DeactivateAllPlugins();
                }
                DrameVel.Cof.Framework.Office.Hooks.OfficeHooksManager.Instance.StopAllHooks();
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "End");
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in shut down");
            }
        }
        
        private void BeforeTaskpaneDispose() {
            try {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "Start");
                if (!_startupCancelled) {
                    var task = ((Core.Main.Interfaces.IBeforeTaskpaneDisposePluginsTaskFactory)_pptInitialisation.PluginsTaskFactory).CreateBeforeTaskpaneDisposePluginsTask();
                    task.BeforeTaskpaneDispose();
                }
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, "End");
            }
            catch (global::System.Exception ex) {
global::DrameVel.Cof.Interfaces.Logging.TraceLog.Error(global::DrameVel.Cof.Framework.Logging.FrameworkLogCategory.@Default, ex, "Error in before taskpane dispose");
            }
        }
        
        private void InternalStartup() {
            this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(this.ThisAddIn_Shutdown);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void InitializeDataBindings() {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData() {
            if ((this.DataHost == null)) {
                return;
            }
            if (this.DataHost.IsCacheInitialized) {
                this.DataHost.FillCachedData(this);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeData() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void BindToData() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StartCaching(string MemberName) {
            this.DataHost.StartCaching(this, MemberName);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCaching(string MemberName) {
            this.DataHost.StopCaching(this, MemberName);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool IsCached(string MemberName) {
            return this.DataHost.IsCached(this, MemberName);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void BeginInitialization() {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization() {
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeControls() {
            this.CustomTaskPanes = DrameVel.Cof.PptAddin.Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeComponents() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string MemberName) {
            return this.DataHost.NeedsFill(this, MemberName);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown() {
            this.BeforeTaskpaneDispose();
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
    }
}
