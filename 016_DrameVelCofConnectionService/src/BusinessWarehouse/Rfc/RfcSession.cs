using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc
{
    /// <summary>
    /// A session object that of an RFC destination whose sap library is SAP for .NET connector 3.1
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Id: {SessionId}, Destination: {Destination.Name}, Alias: {Alias}")]
    public class RfcSession : BwSession, IRfcSession
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RfcSession"/> class.
        /// </summary>
        /// <param name="destination">Destination instance.</param>
        /// <param name="consumer">Name of the application using this instance.</param>
        /// <param name="alias">a text to identify the owner of this connection.</param>
        public RfcSession(IRfcDestination destination, string consumer, string alias) : base(destination, consumer, alias)
        {
        }

        /// <summary>
        /// data source of this session, it is a reference to the destination.
        /// </summary>
        public IRfcDestination RfcDestination => Destination as IRfcDestination;
    }
}
