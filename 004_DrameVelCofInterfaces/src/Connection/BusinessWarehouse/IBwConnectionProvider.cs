/*
 * Returns the connection belonging to the given session.
 */
namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse
{
    public interface IBwConnectionProvider
    {
        IBwConnection GetConnection(IBwSession bwSession);
    }
}
