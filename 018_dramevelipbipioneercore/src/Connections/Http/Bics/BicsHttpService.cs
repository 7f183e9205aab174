using java.net;
using java.util;
using System;
using System.Linq;
using System.Net;
using dramevel.ip.bi.bics.http.api;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Bics
{
    using common.connectivity.interfaces;

    /// <summary>
    /// The <see cref="IHttpService"/> implementation for Pioneer.
    /// </summary>
    public class BicsHttpService : IHttpService
    {
        /// <summary>
        /// Creates a new <see cref="IHttp"/> connection object for the specified server.
        /// </summary>
        /// <param name="server">The server URI without any additional path.
        /// For example server = http://localhost.</param>
        /// <param name="proxy">The proxy through which the connection shall be established.
        /// This can be null to indicate no proxy.</param>
        /// <param name="authorization">The HTTP authorization header value for the authentication.</param>
        /// <param name="csrfToken">The initial Cross-Site-Request-Forgery token.</param>
        /// <param name="cookies">
        /// The initial cookies in the form of "key=value" or
        /// <code>KEY=VALUE; Expires=timestamp; Domain=domainname; Max-Age=unixtime; Secure; HttpOnly</code>
        /// which need to be sent to the server.
        /// <see href="http://en.wikipedia.org/wiki/HTTP_cookie"/>.
        /// </param>
        /// <returns>An object of type <code>IHttp</code> to communicate with the server.</returns>
        public IHttp newHttp(string server, Proxy proxy, string authorization, string csrfToken, List cookies) =>
            new BicsHttpConnection(
                server, proxy, authorization, csrfToken, cookies);
    }

    /// <summary>
    /// The <see cref="IHttp"/> implementation for Pioneer.
    /// </summary>
    public class BicsHttpConnection : IHttp
    {
        #region Fields and properties

        /// <summary>
        /// The authorization header which needs to be set for each request.
        /// </summary>
        private readonly string _authorization;

        /// <summary>
        /// The proxy to use for all connections.
        /// </summary>
        private readonly Proxy _proxy;

        /// <summary>
        /// Gets the underlying http connection usually containing all required 
        /// authentication data.
        /// </summary>
        public HttpConnection HttpConnection { get; }

        /// <summary>
        /// Gets the underlying http system information containing the connection parameters
        /// like URI, authentication type, usage of SSO, compression etc.
        /// </summary>
        public IHttpSystemInfo SystemInfo
        {
            get
            {
                return this.HttpConnection?.HttpSystemInfo;
            }
        }

        /// <summary>
        /// Gets the server that is used for the requests.
        /// 
        /// The server has the format SCHEME://HOSTNAME:PORT or
        /// SCHEME://HOSTNAME if the port is default for the selected scheme.
        /// </summary>
        public string Server
        {
            get
            {
                var serverUri = this.HttpConnection.HttpSystemInfo.Scheme + "://" + this.HttpConnection.HttpSystemInfo.HostName;
                if (!string.IsNullOrEmpty(this.HttpConnection?.HttpSystemInfo?.Port))
                {
                    serverUri += ":" + this.HttpConnection.HttpSystemInfo.Port;
                }

                return serverUri;
            }
        }

        #endregion Fields and properties

        #region Constructor

        /// <summary>
        /// Initializes an instance.
        /// </summary>
        /// <param name="server">The server URI without any additional path.
        /// For example server = http://localhost.</param>
        /// <param name="proxy">The proxy through which the connection shall be established.
        /// This can be null to indicate no proxy.</param>
        /// <param name="authorization">The HTTP authorization header value for the authentication.</param>
        /// <param name="csrfToken">The initial Cross-Site-Request-Forgery token.</param>
        /// <param name="headerFieldsForCookie">
        /// The initial cookies in the form of "key=value" or
        /// <code>KEY=VALUE; Expires=timestamp; Domain=domainname; Max-Age=unixtime; Secure; HttpOnly</code>
        /// which need to be sent to the server.
        /// <see href="http://en.wikipedia.org/wiki/HTTP_cookie"/>.
        /// </param>
        public BicsHttpConnection(
            string server,
            Proxy proxy,
            string authorization,
            string csrfToken,
            List headerFieldsForCookie)
        {
            _proxy = proxy;
            _authorization = authorization;

            // This constructor stores its fields and then always throws, so only the constructor
            // taking an HttpConnection produces instances.
            throw new NotImplementedException("Not used by AO");
        }

        public BicsHttpConnection(HttpConnection httpConnection) => this.HttpConnection = httpConnection;

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Creates a new object to perform an http request to the server.
        /// </summary>
        /// <param name="method">The HTTP method for the request.</param>
        /// <param name="serverUrl">The server URI without any additional path.
        /// For example server = http://localhost.</param>
        /// <param name="contentType">The value for the ContentType Header.</param>
        /// <returns>Object to perform an HTTP request.</returns>
        private BicsHttpRequestHandler CreateHttpRequestObject(HttpMethod method, string serverUrl, string contentType)
        {
            // Cookies are chosen for the full request URL, so path and domain rules of the session
            // container apply.
            var uriCookies = this.GetUriCookies(new Uri(serverUrl));

            // SAC connections hand over the connection itself instead of the stored CSRF token;
            // all others pass the current token.
            return this.HttpConnection switch
            {
                SacConnection sacConnection =>
                    new BicsHttpRequestHandler(_proxy, _authorization, method.name(),
                        RemoveClientLanguageIfNull(serverUrl), uriCookies, contentType, sacConnection),

                _ =>
                    new BicsHttpRequestHandler(_proxy, _authorization, method.name(), 
                        RemoveClientLanguageIfNull(serverUrl), uriCookies, this.HttpConnection.CsrfToken,
                        contentType)
            };
        }

        private string RemoveClientLanguageIfNull(string serverUrl)
        {
            // Drops the query only when it matches exactly this literal text, with client and
            // language both "null".
            return serverUrl.Replace("?sap-client=null&sap-language=null", string.Empty);
        }

        /// <summary>
        /// Gets the corresponding cookies for the provided <see cref="Uri"/>.
        /// </summary>
        /// <param name="uri">Provided <see cref="Uri"/> to get cookies for.</param>
        /// <returns>List of cookies.</returns>
        private List GetUriCookies(Uri uri)
        {
            var list = new ArrayList();
            var cookies = this.HttpConnection?.SessionCookies?.GetCookies(uri);
            if (cookies == null)
            {
                return list;
            }

            // Cookies are deduplicated by their "name=value" text, so equal pairs from several
            // paths are sent once.
            var distinctCookies = from Cookie c in cookies select c.ToString();

            foreach (var cookie in distinctCookies.Distinct())
            {
                list.add(cookie);
            }

            return list;
        }

        /// <summary>
        /// Creates the request handler.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <returns></returns>
        private BicsHttpRequestHandler CreateRequestHandler(IHttpRequest request, string contentType)
        {
            return this.CreateHttpRequestObject(request.getMethod(), this.Server + request.getUrl(), contentType);
        }

        /// <summary>
        /// Performs a request and injects the cookie. 
        /// </summary>
        /// <param name="request">The request to perform.</param>
        /// <returns>The response of the request.</returns>
        private IHttpResponse DoRequest(IHttpRequest request)
        {
            return this.CreateRequestHandler(request, contentType: null)
                .DoRequest(request.getPayload(), request.getPurpose(), this.HttpConnection.SessionCookies);
        }

        /// <summary>
        /// Performs a request.
        /// </summary>
        /// <param name="request">The request to perform.</param>
        /// <returns>The response of the request.</returns>
        public IHttpResponse fetch(IHttpRequest request)
        {
            var result = DoRequest(request);

            // Only the first token received is kept; later tokens never overwrite a non-empty one.
            if (string.IsNullOrEmpty(this.HttpConnection.CsrfToken) && !string.IsNullOrEmpty(result.getCsrfToken()))
            {
                this.HttpConnection.CsrfToken = result.getCsrfToken();
            }

            return result;
        }

        /// <summary>
        /// Returns the given URL component unchanged.
        /// </summary>
        /// <param name="urlComponent">The URL component.</param>
        /// <returns>The unchanged URL component.</returns>
        public string encode(string urlComponent)
        {
            // No encoding is applied, so callers must pass components already encoded.
            return urlComponent;
        }

        #endregion Methods
    }
}
