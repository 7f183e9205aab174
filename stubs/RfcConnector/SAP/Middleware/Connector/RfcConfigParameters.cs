// Stand-in for the RFC client's RfcConfigParameters: the logon parameters of one destination by name.
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public class RfcConfigParameters : Dictionary<string, string>
    {
        public const string Name = "NAME";

        public enum EventType { CHANGED, DELETED }

        public RfcConfigParameters()
        {
        }

        public RfcConfigParameters(IDictionary<string, string> parameters) : base(parameters)
        {
        }

        /// <summary>Called before a logon to renew the MYSAPSSO2 ticket; nothing to renew here.</summary>
        public virtual void UpdateSSO2Ticket()
        {
        }
    }
}
