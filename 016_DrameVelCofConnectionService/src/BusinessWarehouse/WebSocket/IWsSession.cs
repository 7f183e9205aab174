using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.WebSocket
{
    /// <summary>
    /// A session whose destination is a BW WebSocket destination.
    /// </summary>
    public interface IWsSession : IBwSession
    {
    }
}
