using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions.Errors;
using log4net;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Rest
{
    /// <summary>
    /// REST connection to the analytics service that keeps the session ping paused while a request
    /// runs and can switch, inside a scope, to the INA anti-forgery token.
    /// </summary>
    public class RestConnection : SacConnection
    {
        /// <summary>
        /// Set only for the lifetime of the scope returned by WithCsrfIna; while true, GetCsrfToken
        /// always returns the plain CsrfToken whatever the HTTP method.
        /// </summary>
        private bool _useInaCsrfToken;

        /// <summary>
        /// Common SAC system informations about the system where this connection will connect.
        /// </summary>
        public new ISacSystemInfo SystemInfo => (ISacSystemInfo)base.SystemInfo;

        /// <summary>
        /// Basic Constructor that takes all relevant system informations for the http connection type.
        /// </summary>
        /// <param name="systemInfo">Defines all system informations, exspecially the system type.</param>
        public RestConnection(IHttpSystemInfo systemInfo, HttpConnection httpConnection)
            : base(systemInfo as ISacSystemInfo, httpConnection)
        {
            // The base constructor may already have set cookies; only fall back to the shared
            // HttpConnection's cookies when it has not.
            if (SessionCookies == null)
            {
                SessionCookies = httpConnection.SessionCookies;
            }
        }

        /// <summary>
        /// Constructor that takes common system informations.
        /// </summary>
        /// <param name="systemInfo"><see cref="ISacSystemInfo"/></param>
        public RestConnection(IHttpSystemInfo systemInfo, string logonAddress = null)
            : base(systemInfo as ISacSystemInfo)
        {
            // With no explicit logon address, the HANA server info URL is used as the logon
            // target.
            LogonAddress = logonAddress ?? HanaServerInfoUrl;
        }

        /// <summary>
        /// Is true for all API connection instances; We need to make sure that for OAuth connections
        /// an access_token is retrieved automatically during the first call of a GET, POST, PUT ... method
        /// </summary>
        protected override bool IsApiConnection => true;

        public string Token => CsrfToken;

        /// <summary>
        /// Enable to send INA Csrf token when the caller needs to access the BIMP INA endpoints.
        /// </summary>
        /// <returns></returns>
        public IDisposable WithCsrfIna()
        {
            // Nested calls return null so that only the outermost scope resets the flag; callers
            // must accept a null disposable in a using block.
            if (_useInaCsrfToken)
            {
                return null;
            }
            _useInaCsrfToken = true;
            // Disposing this clears the flag even if an inner caller still relies on it, so scopes
            // must not outlive the outermost one.
            return new Disposable(() => _useInaCsrfToken = false);
        }

        /// <summary>
        /// Performs a HTTP delete request on the 'relativeAddress' provided.
        /// <para>
        /// Uses current base address as a base to concatenate with 'relativeAddress'.
        /// </para>
        /// </summary>
        /// <param name="relativeAddress">Address relative to base address</param>
        /// <returns>Response of DELETE request</returns>
        public string Delete(string relativeAddress)
        {
            try
            {
                // The ping is paused for the duration of the request and always restarted in
                // finally, even when the request throws.
                SessionPing.Stop();
                // A relativeAddress starting with "/" replaces any path of the server URL; an
                // absolute address replaces the base completely.
                var url = new Uri(new Uri(GetServerUrl()), relativeAddress);
                var rq = CreateAuthorizedWebRequest(url, "DELETE");
                rq.ContentType = "application/json;charset=utf-8";
                rq.Accept = "application/json";
                return GetResponseString(rq, string.Empty).Response;
            }
            catch (WebException wex)
            {
                CoLogger.Write($"Exception while trying to get response from URL '{relativeAddress}': ({wex.Status}) {wex.Message}", CoLogger.Severity.Warning);
                wex.LogWebException();
                // The original exception is rethrown after logging so callers still see the status
                // and response.
                throw;
            }
            finally
            {
                SessionPing.Start();
            }
        }

        /// <summary>
        /// Performs an ASYNC HTTP delete request on the 'relativeAddress' provided.
        /// <para>
        /// Uses current base address as a base to concatenate with 'relativeAddress'.
        /// </para>
        /// </summary>
        /// <param name="relativeAddress">Address relative to base address</param>
        /// <returns>Response of DELETE request</returns>
        public async Task<string> DeleteAsync(string relativeAddress)
        {
            try
            {
                SessionPing.Stop();
                var url = new Uri(new Uri(GetServerUrl()), relativeAddress);
                var rq = CreateAuthorizedWebRequest(url, "DELETE");
                // The method is set again after the factory call, so the request always leaves as
                // DELETE.
                rq.Method = "DELETE";
                rq.ContentType = "application/json;charset=utf-8";
                rq.Accept = "application/json";
                return (await GetResponseStringAsync(rq, string.Empty, true).ConfigureAwait(false)).Response;
            }
            catch (WebException wex)
            {
                CoLogger.Write($"Exception while trying to get response from URL '{relativeAddress}': ({wex.Status}) {wex.Message}", CoLogger.Severity.Warning);
                wex.LogWebException();
                throw;
            }
            finally
            {
                SessionPing.Start();
            }
        }

        /// <summary>
        /// Perform a GET request and use the given response type to deserialize the response string afterwards
        /// </summary>
        /// <typeparam name="T">Type of response model</typeparam>
        /// <param name="relativeAddress">Address relative to base address</param>
        /// <param name="purpose">Additional information about the purpose of this request e.g. "Get datasource details" or "Create new story"</param>
        /// <returns>result from REST call deserialized into given response type</returns>
        public T Get<T>(string relativeAddress, string purpose = null)
        {
            var result = Get(relativeAddress, purpose);
            var responseString = result.Response;
            // An empty or whitespace-only body gives default(T), which is null for reference
            // types, instead of a deserialisation error.
            var response = string.IsNullOrWhiteSpace(responseString) ? default(T) : JsonConvert.DeserializeObject<T>(responseString);
            return response;
        }

        /// <summary>
        /// Perform an ASYNC GET request and use the given response type to deserialize the response string afterwards
        /// </summary>
        /// <typeparam name="T">Type of response model</typeparam>
        /// <param name="relativeAddress">Address relative to base address</param>
        /// <param name="purpose">Additional information about the purpose of this request e.g. "Get datasource details" or "Create new story"</param>
        /// <param name="logWebException">Defines if WebExceptions will be logged in local logs. Set it to false, if you are checking if something exists or not (expecting an exception in case it doesn't exist!)!</param>
        /// <param name="forceWithNewXsrfToken">Fetches a new XSRF token before the request.</param>
        /// <returns>result from REST call deserialized into given response type</returns>
        public async Task<T> GetAsync<T>(string relativeAddress, string purpose = null, bool logWebException = true, bool forceWithNewXsrfToken = false)
        {
            // A fresh XSRF token is fetched first when the caller asks for it.
            if (forceWithNewXsrfToken)
            {
                await RequestCsrfTokenAsync(new Uri(GetServerUrl())).ConfigureAwait(false);
            }

            // Passes logWebException through, so that existence checks expecting a 404 do not fill
            // the local log.
            var responseString = (await GetAsync(relativeAddress, null, purpose, false, logWebException).ConfigureAwait(false)).Response;
            var response = string.IsNullOrWhiteSpace(responseString) ? default(T) : JsonConvert.DeserializeObject<T>(responseString);
            return response;
        }

        /// <summary>
        /// Builds the server base URL from scheme, host name and port of the system informations.
        /// </summary>
        /// <returns>Absolute server URL</returns>
        public override string GetServerUrl()
        {
            var connObj = HttpSystemInfo;
            // A missing or non-numeric port becomes -1, which makes UriBuilder leave the port out
            // and use the scheme default.
            var port = string.IsNullOrEmpty(connObj.Port) ? -1 : (int.TryParse(connObj.Port, out int p) ? p : -1);
            var urlBuilder = new UriBuilder(string.IsNullOrEmpty(connObj.Scheme) ? Uri.UriSchemeHttps : connObj.Scheme, connObj.HostName, port);
            return urlBuilder.Uri.AbsoluteUri.ToHttps();
        }

        /// <summary>
        /// Factory method for a <see cref="SacApiError"/> object out of an body from the given <see cref="WebException"/> object. 
        /// </summary>
        /// <param name="webEx">The webException catched by a WebRequest's</param>
        /// <returns><see cref="SacApiError"/> or null</returns>
        public static SacApiError CreateSacApiErrorObject(WebException webEx)
        {
            try
            {
                var response = webEx.GetResponseStreamContent();
                // Returns null for an empty body; a body that is not valid JSON is logged below
                // and also yields null.
                return !string.IsNullOrWhiteSpace(response) ? JsonConvert.DeserializeObject<SacApiError>(response) : null;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error when trying to parse response to SacApiError object", CoLogger.Severity.Warning);
                CoLogger.Write(ex, CoLogger.Severity.Warning);
            }
            return null;
        }

        protected override string GetCsrfToken(string method)
        {
            // The base class chooses a token by HTTP method; inside a WithCsrfIna scope that
            // choice is bypassed.
            return _useInaCsrfToken ? CsrfToken : base.GetCsrfToken(method);
        }
    }
}
