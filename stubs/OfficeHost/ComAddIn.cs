// Stand-in office host: a COM add-in and the add-in runtime. Connecting it loads its assembly, creates
// its ThisAddIn, asks it for its automation object and its ribbon and starts it; disconnecting shuts it down.
// A ribbon that cannot be built is reported, and the add-in is started all the same.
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

        /// <summary>The add-in's ribbon object, whose callbacks the ribbon XML names.</summary>
        public Microsoft.Office.Core.IRibbonExtensibility Ribbon { get; private set; }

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
            try
            {
                Ribbon = addIn.RequestRibbon();
                CustomUI = Ribbon?.GetCustomUI(_application.RibbonId);
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null) ex = ex.InnerException;
                Console.Error.WriteLine("The add-in's ribbon could not be built: " + ex.Message);
            }
            addIn.StartAddIn();
            _addIn = addIn;
        }

        /// <summary>A click on a ribbon button: the ribbon's action callback, with a control of that id.</summary>
        public void Click(string controlId) =>
            Ribbon.GetType().GetMethod("OnButtonAction").Invoke(Ribbon, new[] { HostObject.Wrap(new RibbonControl(controlId)) });
    }
}
