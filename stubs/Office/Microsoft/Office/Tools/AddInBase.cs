// Stand-in for the office add-in runtime's AddInBase type: the base of an add-in's ThisAddIn, with the
// members its generated code calls and the calls by which the host starts, asks and stops it.
using System;
using System.ComponentModel;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase : ISupportInitialize
    {
        private readonly IServiceProvider _serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>The host's cache of add-in data in documents; null where the host keeps none.</summary>
        protected ICachedDataHost DataHost => (ICachedDataHost)_serviceProvider.GetService(typeof(ICachedDataHost));

        protected T GetHostItem<T>(Type type, string primaryCookie) => (T)_serviceProvider.GetService(type);

        public void BeginInit() { }
        public void EndInit() { }

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);
        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject() => null;
        protected virtual object RequestComAddInAutomationService() => null;

        // The host's calls, in this order: InitializeAddIn, RequestAutomationObject and
        // RequestRibbon, StartAddIn; ShutdownAddIn when it unloads the add-in.
        public void InitializeAddIn()
        {
            Initialize();
            InitializeDataBindings();
        }

        public object RequestAutomationObject() => RequestComAddInAutomationService();
        public IRibbonExtensibility RequestRibbon() => CreateRibbonExtensibilityObject();
        public void StartAddIn() => FinishInitialization();
        public void ShutdownAddIn() => OnShutdown();
    }
}
