// Stand-in office host: a COM add-in and the add-in runtime. Connecting it loads its assembly, creates
// its ThisAddIn, asks it for its automation object and its ribbon and starts it; disconnecting shuts it down.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Tools;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace OfficeHost
{
    public class ComAddIn : HostItem
    {
        private readonly OfficeApplication _application;
        private readonly string _assemblyPath;
        private AddInBase _addIn;

        internal ComAddIn(OfficeApplication application, string progId, string assemblyPath) : base(typeof(Microsoft.Office.Core.COMAddIn))
        {
            _application = application;
            _assemblyPath = assemblyPath;
            ProgId = progId;
        }

        public string ProgId { get; }

        public string Description { get; set; }

        public object Object { get; set; }

        /// <summary>The ribbon XML the add-in returned when it was connected.</summary>
        public string CustomUI { get; private set; }

        public bool Connect
        {
            get => _addIn != null;
            set
            {
                if (value && _addIn == null)
                {
                    Load();
                }
                else if (!value && _addIn != null)
                {
                    _addIn.ShutdownAddIn();
                    _addIn = null;
                    Object = null;
                }
            }
        }

        private void Load()
        {
            Type type = Assembly.LoadFrom(_assemblyPath).GetTypes().First(t => t.IsDefined(typeof(StartupObjectAttribute), false));
            var addIn = (AddInBase)Activator.CreateInstance(type, HostObject.Wrap<Factory>(new AddInFactory()), _application);
            addIn.InitializeAddIn();
            Object = addIn.RequestAutomationObject();
            CustomUI = addIn.RequestRibbon()?.GetCustomUI(_application.RibbonId);
            addIn.StartAddIn();
            _addIn = addIn;
        }
    }
}
