// Stand-in office host: what the three office programs share, their COM add-ins and the service by which
// an add-in gets the application.
using System;

namespace OfficeHost
{
    public abstract class OfficeApplication : HostItem, IServiceProvider
    {
        protected OfficeApplication(Type @interface, string name, string ribbonId) : base(@interface)
        {
            Name = name;
            RibbonId = ribbonId;
            COMAddIns = new ComAddIns(this);
        }

        public string Name { get; }

        /// <summary>The office version this stand-in plays.</summary>
        public string Version => "16.0";

        public ComAddIns COMAddIns { get; }

        public LanguageSettings LanguageSettings { get; } = new LanguageSettings();

        /// <summary>The ribbon the program asks its add-ins for.</summary>
        internal string RibbonId { get; }

        /// <summary>Gives an add-in the application, as the interop interface it plays.</summary>
        public object GetService(Type serviceType) => serviceType == Interface ? HostObject.Wrap(this) : null;
    }
}
