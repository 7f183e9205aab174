// Stand-in for the RFC client's RfcConfigurationEventArgs: what changed in a destination's configuration.
using System;

namespace SAP.Middleware.Connector
{
    public class RfcConfigurationEventArgs : EventArgs
    {
        public RfcConfigurationEventArgs(RfcConfigParameters.EventType changeType, RfcConfigParameters parametersToChange = null)
        {
            ChangeType = changeType;
            ParametersToChange = parametersToChange;
        }

        public RfcConfigParameters.EventType ChangeType { get; }

        public RfcConfigParameters ParametersToChange { get; }
    }
}
