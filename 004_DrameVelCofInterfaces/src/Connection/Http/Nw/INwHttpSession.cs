/*
 * An HTTP session: its destination and a cookie string.
 */
using System.Net;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.Interfaces.Connection.Http.Nw
{
    public interface INwHttpSession
    {
        IHttpDestination Destination { get; }
        string Cookie { get; }
    }
}
