/*
 * Plain data holder implementing IDestination for SAP GUI entries, with settable system id, uuid,
 * name, description, host, protocol, authentication type and language, and a read-only IsSecure.
 */
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    internal class SapGuiDestination : IDestination
    {
        public string SystemId { get; set; }
        public string Uuid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Host { get; set; }
        public IProtocol Protocol { get; set; }
        public IAuthenticationType AuthenticationType { get; set; }
        public string Language { get; set; }
        
        public bool IsSecure { get; }
    }
}
