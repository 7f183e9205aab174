/*
 * Returns a ConnectionSecurityStatus for a URL, and useCache chooses whether an earlier result may
 * be reused.
 */
using DrameVel.Cof.ConnectionService.Security;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    public interface IHttpConnectionSecurityValidator
    {
        ConnectionSecurityStatus IsSecure(string url, bool useCache);
    }
}
