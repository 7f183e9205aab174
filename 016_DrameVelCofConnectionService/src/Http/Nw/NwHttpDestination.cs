/*
 * Describes a landscape destination reached over NW HTTP, fixing its server type to SAP_NW_HTTP
 * and its authentication to ticket logon; host, port and the other connection details come from
 * the base HttpDestination.
 */
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.Http.Nw
{
  internal class NwHttpDestination : HttpDestination
  {
    public NwHttpDestination(string uuid) 
      : base(uuid)
    {
    }

    public override HttpServerTypes ServerTypes => HttpServerTypes.SAP_NW_HTTP;
    public override IProtocol Protocol => DrameVel.Cof.Interfaces.Connection.Protocol.NwHttp;
    public override IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Ticket;
  }
}
