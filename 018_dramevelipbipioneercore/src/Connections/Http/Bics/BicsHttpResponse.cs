/*
 * Immutable result of one request: the response body text, the CSRF token read from the response
 * header, and the cookie strings for the request URI. The getter methods only return these values.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Bics
{
    public class BicsHttpResponse : dramevel.ip.bi.bics.http.api.IHttpResponse
    {
        private readonly string _responseStream;
        private readonly string _csrfToken;
        private readonly java.util.List _uriCookies;

        public BicsHttpResponse(string responseStream, string csrfToken, java.util.List uriCookies)
        {
            _responseStream = responseStream;
            _csrfToken = csrfToken;
            _uriCookies = uriCookies;
        }

        public string getPayload() => _responseStream;

        public string getCsrfToken() => _csrfToken;

        public java.util.List getCookies() => _uriCookies;
    }
}
