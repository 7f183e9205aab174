/*
 * Connection protocol, identified only by its name.
 */
namespace DrameVel.Cof.Interfaces.Connection
{
    public interface IProtocol
    {
        string Name { get; }
    }
}
