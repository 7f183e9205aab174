/*
 * Internal destination contract exposing only a numeric port.
 */
namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    interface IHanaDestination
    {
        int Port { get; }
    }
}
