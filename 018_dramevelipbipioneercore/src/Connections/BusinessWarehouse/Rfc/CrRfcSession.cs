/*
 * Holds an RFC destination and an alias for a session. The constructor rejects a null destination,
 * and RfcDestination returns null when the stored destination is not an IRfcDestination.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    using System;
    using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;

    internal class CrRfcSession : CrBwSession, IRfcSession
  {
    public IRfcDestination RfcDestination
    {
      get
      {
        return this.Destination as IRfcDestination;
      }
    }

    internal CrRfcSession(IRfcDestination destination, string alias)
    {
      this.Destination = destination ?? throw new ArgumentNullException("destination");

      this.Alias = alias;
    }
  }
}
