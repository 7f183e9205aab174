/*
 * Reads session cookies from an HttpConnection into a CookieContainer and reports whether a valid
 * session exists.
 */
using System.Net;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces
{
    public interface ISessionCookiesProvider
    {
        bool HasValidSession { get; }

        void ReadSessionCookies(HttpConnection httpConnection, CookieContainer cookieContainer);
    }
}
