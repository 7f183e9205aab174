/*
 * Base destination: identity, description, protocol and authentication type are read-only, while
 * system id and language stay changeable after creation.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    public interface IDestination
    {
        string SystemId { get; set; }
        string Uuid { get; }
        string Name { get; }
        string Description { get; }
        IProtocol Protocol { get; }
        IAuthenticationType AuthenticationType { get; }
        string Language { get; set; }
        bool IsSecure { get; }
    }
}
