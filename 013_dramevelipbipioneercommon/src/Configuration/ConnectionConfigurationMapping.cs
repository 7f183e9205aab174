using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// forward settings from this assembly into the cof sibling assemblies:
    /// this is currently implementing a read and forward flow to get that setting to the settings ui
    /// </summary>
    public class ConnectionConfigurationMapping
    {
        /// <summary>
        /// A new ConnectionServiceConfiguration is created on each read, and only its setting is
        /// forwarded.
        /// </summary>
        public ITypedSetting<string> NcoTraceLevel { get { return new ConnectionServiceConfiguration().NcoTraceLevel; } }
        public ITypedSetting<int> CpicTraceLevel { get { return new ConnectionServiceConfiguration().CpicTraceLevel; } }
    }
}
