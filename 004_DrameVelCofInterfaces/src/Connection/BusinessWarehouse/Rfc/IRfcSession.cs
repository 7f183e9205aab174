/*
 * Session whose destination is also available typed as an RFC destination.
 */
namespace DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc
{
    public interface IRfcSession : IBwSession
    {
        IRfcDestination RfcDestination { get; }
    }
}
