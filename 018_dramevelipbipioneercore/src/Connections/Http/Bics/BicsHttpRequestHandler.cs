using System;
using System.Linq;
using System.Net;
using System.Text;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Bics
{
    /// <summary>
    /// Wraps a single HTTP call with its auth header, CSRF token, cookies and timeouts; the URL is
    /// parsed once, so an invalid URL fails in the constructor.
    /// </summary>
    public class BicsHttpRequestHandler
    {
        private readonly java.net.Proxy _proxy;
        private readonly string _authorization;
        private readonly string _methodType;
        private readonly string _urlString;
        private readonly string _csrfToken;
        private readonly string _contentType;
        private readonly Uri _uri;
        private readonly string _xcsrJavafToken;
        /// <summary>
        /// Only the SacConnection constructor sets these token fields; with the other constructor
        /// they stay null and no bearer header or Java CSRF token is sent.
        /// </summary>
        private readonly CryptoString _accessToken;
        private readonly string _tokenType;
        /// <summary>
        /// Non-GET requests whose path contains this base path get the Java CSRF token instead of
        /// the regular one.
        /// </summary>
        private readonly string _serviceBasePath = SacApiHelper.GetPublicApiServiceBasePath("v1");

        public java.util.List Cookies { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="authorization"></param>
        /// <param name="methodType"></param>
        /// <param name="urlString"></param>
        /// <param name="cookies"></param>
        /// <param name="csrfToken"></param>
        /// <param name="contentType"></param>
        public BicsHttpRequestHandler(java.net.Proxy proxy, string authorization, string methodType,
            string urlString, java.util.List cookies, string csrfToken, string contentType)
        {
            _proxy = proxy;
            _authorization = authorization;
            Cookies = cookies;
            _methodType = methodType;
            _urlString = urlString;
            _csrfToken = csrfToken;
            _contentType = contentType;
            // Throws UriFormatException for a malformed or null URL, so no request object is ever
            // built from a bad address.
            _uri = new Uri(_urlString);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="authorization"></param>
        /// <param name="methodType"></param>
        /// <param name="urlString"></param>
        /// <param name="cookies"></param>
        /// <param name="contentType"></param>
        /// <param name="sacConnection"></param>
        public BicsHttpRequestHandler(java.net.Proxy proxy, string authorization, string methodType,
            string urlString, java.util.List cookies, string contentType, SacConnection sacConnection)
            : this(proxy, authorization, methodType, urlString, cookies, sacConnection.CsrfToken, contentType)
        {
            _accessToken = sacConnection.ApiAccessTokenInfo.AccessToken;
            _tokenType = sacConnection.ApiAccessTokenInfo.TokenType;
            _xcsrJavafToken = sacConnection.XCsrfJavaToken;
        }

        /// <summary>
        /// Method is used to execute the request, irrespective of the GET or POST. Once the request execution is completed, will return the desired Response.
        /// </summary>
        /// <param name="payload"></param>
        /// <param name="purpose"></param>
        /// <param name="sessionCookies">In order to provide the session support it is required to provide Header.
        /// In this case the cookie strings will be added into the request. Once the method call returns,
        /// it provides the cookies from the response in form of list (variable uriCookies in BicsHttpResponse).</param>
        /// <returns></returns>
        public BicsHttpResponse DoRequest(string payload, string purpose, CookieContainer sessionCookies)
        {
            var request = CreateAuthorizedWebRequest(_uri, payload, sessionCookies, purpose);
            var response = GetResponse(request, purpose);

            // Response cookies are copied back into the caller's container before the list is
            // built, so the returned cookies include those just set by the server.
            HttpConnection.SetResponseCookies(response, sessionCookies, _urlString);

            var httpResponse = new BicsHttpResponse(response.GetResponseStreamContent(), response.GetResponseHeader("X-CSRF-Token"),
                                                    GetUriCookies(sessionCookies));
            return httpResponse;
        }

        /// <summary>
        /// Returns each cookie for this URI once, as its string form; duplicates that render
        /// identically are dropped by Distinct.
        /// </summary>
        private java.util.List GetUriCookies(CookieContainer sessionCookies)
        {
            var uriCookies = new java.util.ArrayList();
            foreach (var cookie in sessionCookies.GetCookies(_uri).
                                                  OfType<Cookie>().
                                                  Select(c => c.ToString()).
                                                  Distinct())
            {
                uriCookies.add(cookie);
            }
            return uriCookies;
        }

        /// <summary>
        /// Creates a HTTP web request for the given URI, json, cookies and config settings
        /// </summary>
        /// <param name="address">URI</param>
        /// <param name="payload">JSON data</param>
        /// <param name="sessionCookies">cookies</param>
        /// <param name="purpose">set as x-sap-purpose</param>
        private IHttpWebRequest CreateAuthorizedWebRequest(Uri address, string payload,
            CookieContainer sessionCookies, string purpose = null)
        {
            var request = HttpWebRequestFactory.Instance.CreateHttp(address);
            request.Method = _methodType;

            if (payload != null)
            {
                // Set content type in header
                request.ContentType = "application/json;charset=utf-8";
                // Length is the UTF-8 byte count, not the character count; for example "ä" is one
                // character but two bytes.
                request.ContentLength = Encoding.UTF8.GetBytes(payload).Length;
            }

            request.Accept = "application/json";

            request.Timeout = HanaConfiguration.Instance.HanaHttpConnectionTimeout.Value;
            request.ReadWriteTimeout = HanaConfiguration.Instance.HanaHttpConnectionTimeout.Value;

            request.CookieContainer = sessionCookies;

            request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip");

            // add authorization data header.
            if (_authorization != null)
            {
                request.Headers["authorization"] = _authorization;
            }

            request.PreAuthenticate = true;
            // Redirects are returned to the caller rather than followed, so a login redirect does
            // not silently resend the auth and CSRF headers elsewhere.
            request.AllowAutoRedirect = false;

            // Without a known token the server is asked to hand one out; it comes back in the
            // X-CSRF-Token response header read in DoRequest.
            if (_csrfToken == null)
            {
                request.Headers.Set("X-CSRF-Token", "Fetch");
            }
            else
            {
                // For CSRF token, incase of post we need to set the token...and for get we will take the old value specific to that resource.
                string csfrToken =
                    !"GET".Equals(request.Method, StringComparison.OrdinalIgnoreCase) &&
                    address.LocalPath.ToLower().Contains(_serviceBasePath)
                        ? _xcsrJavafToken
                        : _csrfToken;

                // The Java token may be null even when the regular token is set; then no CSRF
                // header is sent at all.
                if (csfrToken != null)
                {
                    request.Headers.Add("X-CSRF-Token", csfrToken);
                }
            }

            if (!string.IsNullOrWhiteSpace(purpose))
            {
                request.Headers["X-SAP-BICS-INA-PURPOSE"] = purpose;
            }

            // This adds a second authorization value when an explicit authorization string was
            // also given; the bearer form is "<tokenType> <accessToken>".
            if (!string.IsNullOrEmpty((string)_accessToken) && !string.IsNullOrEmpty(_tokenType))
            {
                request.Headers.Add("authorization", string.Format("{0} {1}", _tokenType, _accessToken));
            }

            // Only POST, PUT and PATCH write a body; a payload given with any other method only
            // sets content type and length.
            if (request.Method.ToUpper() == "POST" || request.Method.ToUpper() == "PUT" || request.Method.ToUpper() == "PATCH")
            {
                SetRequestStream(payload, request, purpose);
            }

            return request;
        }

        /// <summary>
        /// Sets the reqestStream based on the method type
        /// </summary>
        /// <param name="json">JSON data</param>
        /// <param name="request">IHttpWebRequest</param>
        /// <param name="purpose">set as x-sap-purpose</param>
        private void SetRequestStream(string json, IHttpWebRequest request, string purpose = "")
        {
            // An empty or whitespace payload sends no body, even though ContentLength may already
            // be set to its byte count.
            if (string.IsNullOrWhiteSpace(json))
                return;

            CoLogger.Write($"HTTP request timeout value: {request.Timeout}", CoLogger.Severity.Verbose);
            CoLogger.Write($"HTTP request read write timeout value: {request.ReadWriteTimeout}", CoLogger.Severity.Verbose);

            var profilingService = CrCofGlobals.ProfilingService;
            using (profilingService?.Start(request, ProfilingTimeType.HttpIna, () => string.Format("HTTP: {0} {1}", request.RequestUri, purpose)))
            {
                request.SetContent(json);
            }
        }

        /// <summary>
        /// Gets the response for the request made.
        /// </summary>
        /// <param name="request">Gets the resposne of WebRequest</param>
        /// <param name="purpose">set as x-sap-purpose</param>
        private IExtendedHttpWebResponse GetResponse(IHttpWebRequest request, string purpose = "")
        {
            IDisposable profilingService;
            // POST is already profiled while the body is written in SetRequestStream, so only
            // other methods are timed here to avoid timing one request twice.
            if (!"POST".Equals(request.Method, StringComparison.OrdinalIgnoreCase))
            {
                profilingService = CrCofGlobals.ProfilingService?.Start(request, ProfilingTimeType.HttpIna,
                    () => string.Format("HTTP: {0} {1}", request.RequestUri, purpose));
            }
            else
            {
                profilingService = null;
            }

            // A null disposable is allowed by using, so the non-profiled path needs no separate
            // branch.
            using (profilingService)
            {
                IExtendedHttpWebResponse response = request.GetResponse();
                CrHanaSAPPassportHandler.HandleResponse(request, response);
                return response;
            }
        }
    }
}
