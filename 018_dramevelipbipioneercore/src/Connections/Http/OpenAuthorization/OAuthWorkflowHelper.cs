/*
 * Static extension helpers shared by the OAuth logon steps. One group reads values out of JSON
 * through JSONPath and turns failures into defaults or logged errors. Another builds and sends one
 * HTTP request from a URL, headers, an optional cookie container, basic-auth data and a body, and
 * returns the response even for HTTP errors unless asked to throw. The last group logs web
 * exceptions and checks whether a configured external browser executable exists.
 */
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization
{
    public static class OAuthWorkflowHelper
    {
        internal const string HeadContentType = "Content-Type";

        /// <summary>
        /// The ".." recursive descent finds "session.&lt;tokenName&gt;" at any depth; a blank value
        /// gives null, and any other value comes back trimmed.
        /// </summary>
        public static string ExtractSessionLanguage(this JObject jObj, string tokenName)
        {
            return jObj.GetValue<string>($"..session.{tokenName}") is string lng
                && !string.IsNullOrWhiteSpace(lng)
                    ? lng.Trim()
                    : null;
        }

        /// <summary>
        /// Tries four sources in order: userParams.&lt;tokenName&gt;, then the value of the
        /// user.parameters entry whose name matches, then that entry's default, then "en". The
        /// literal text "null" counts as missing. Example: value "null" and default " de " give
        /// "de".
        /// </summary>
        public static string ExtractLanguageUserParam(this JObject jObj, string tokenName)
        {
            string lng = jObj.GetValue<string>($"..userParams.{tokenName}")
                ?? jObj.GetValue<string>($"..user.parameters[?(@.name == '{tokenName}')].value");
            if (string.IsNullOrWhiteSpace(lng) || "null".Equals(lng, StringComparison.OrdinalIgnoreCase))
            {
                lng = jObj.GetValue<string>($"..user.parameters[?(@.name == '{tokenName}')].default");
            }

            return !string.IsNullOrWhiteSpace(lng) && !"null".Equals(lng, StringComparison.OrdinalIgnoreCase)
                ? lng.Trim()
                : "en";
        }

        /// <summary>
        /// Logs only a direct WebException, or an AggregateException whose InnerException is one;
        /// any other exception is ignored.
        /// </summary>
        public static void LogIfWebException(this Exception exception)
        {
            switch (exception)
            {
                case WebException we:
                    we.LogWebException();
                    break;
                case AggregateException ae:
                    if (ae.InnerException is WebException iwe)
                    {
                        iwe.LogWebException();
                    }
                    break;
            }
        }

        /// <summary>
        /// Blank input throws InvalidOperationException, or returns null when throwException is
        /// false. Invalid JSON is logged as an error, or as information when not throwing, and then
        /// wrapped in a CrLogonException with SESSION_METADATA_MISSING, or null is returned.
        /// </summary>
        public static JObject ParseJson(this string jsonStr, string endPoint, bool throwException = true)
        {
            if (string.IsNullOrWhiteSpace(jsonStr))
            {
                if (throwException)
                {
                    throw new InvalidOperationException($"Could not get a JSON metadata from {endPoint}");
                }
            }
            else
            {
                try
                {
                    return JObject.Parse(jsonStr);
                }
                catch (JsonException je)
                {
                    CoLogger.Write($"Invalid JSON from {endPoint}:\r\n{jsonStr.Truncate(500, 500, "…")}",
                        throwException ? CoLogger.Severity.Error : CoLogger.Severity.Information);
                    if (throwException)
                    {
                        throw new CrLogonException(LogonErrorType.SESSION_METADATA_MISSING, $"Could not read the JSON metadata from URL '{endPoint}'.", je);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Newtonsoft's SelectToken throws when a path matches more than one token, which a ".."
        /// path can do. That error, and any failure in converting with Value&lt;T&gt;, is logged
        /// and turned into default(T), so callers never see an exception from here.
        /// </summary>
        public static T GetValue<T>(this JObject jObject, string tokenPath)
        {
            try
            {
                return jObject.SelectToken(tokenPath) is JToken token ? token.Value<T>() : default(T);
            }
            catch (Exception e)
            {
                CoLogger.Write($"Couldn't extract value of token \"{tokenPath}\" from JSON object", e, CoLogger.Severity.Error);
            }

            return default(T);
        }

        /// <summary>
        /// A boxed bool is returned as it is and null is false; any other object is converted
        /// through its ToString text.
        /// </summary>
        public static bool AsBool(this object obj)
        {
            switch (obj)
            {
                case bool b:
                    return b;
                case null:
                    return false;
            }

            return obj.ToString().ToBool();
        }

        /// <summary>
        /// Forwards the absolute URI to the string overload with every option unchanged.
        /// </summary>
        public static async Task<IExtendedHttpWebResponse> GetResponseAsync(this Uri url, IEnumerable<KeyValuePair<string, string>> headers = null,
            CookieContainer cookieContainer = null, string method = "GET", bool logWebException = true,
            bool useBasicAuth = false, string userName = null, string password = null, string bodyContent = null,
            bool throwWebException = false, bool? autoRedirect = null, bool forceHttps = true)
        {
            return await GetResponseAsync(url.AbsoluteUri, headers, cookieContainer, method, logWebException,
                useBasicAuth, userName, password, bodyContent,
                throwWebException, autoRedirect, forceHttps);
        }

        /// <summary>
        /// On success it returns the response after copying its cookies. On WebException it logs,
        /// then either rethrows when throwWebException is set or returns the error response held by
        /// the exception, so callers can read HTTP error statuses. Any other exception is logged as
        /// an error and rethrown.
        /// </summary>
        public static async Task<IExtendedHttpWebResponse> GetResponseAsync(string url, IEnumerable<KeyValuePair<string, string>> headers = null,
            CookieContainer cookieContainer = null, string method = "GET", bool logWebException = true,
            bool useBasicAuth = false, string userName = null, string password = null, string bodyContent = null,
            bool throwWebException = false, bool? autoRedirect = null, bool forceHttps = true)
        {
            try
            {
                // Without forceHttps the URL is only trimmed.
                url = forceHttps ? url.ToHttps() : url.Trim();
                CoLogger.Write($"Trying to make a web request to url '{url}'");

                IHttpWebRequest request = HttpWebRequestFactory.Instance.CreateHttp(url)
                    .WithCredentials()
                    .WithProxy();

                // A fresh container is used when none is given, so the request still has one.
                request.CookieContainer = cookieContainer ?? new CookieContainer();
                request.Accept = "*/*";
                request.Headers.Add("accept-encoding", "gzip, deflate");
                request.Method = method;

                // The case-insensitive copy lets "content-type" match HeadContentType. Duplicate
                // keys that differ only in case make ToDictionary throw, and the outer catch logs
                // and rethrows that.
                Dictionary<string, string> workingHeaders = (headers?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value, StringComparer.OrdinalIgnoreCase)) ?? new Dictionary<string, string>();
                if (workingHeaders.ContainsKey(HeadContentType))
                {
                    string contentType = workingHeaders[HeadContentType];
                    // Content-Type is taken out of the header list and set through ContentType
                    // instead; a blank value is dropped.
                    workingHeaders.Remove(HeadContentType);
                    if (!string.IsNullOrWhiteSpace(contentType))
                    {
                        request.ContentType = contentType;
                    }
                }
                // Keep-alive is switched off unless the caller supplies a Keep-Alive header, which
                // is then added like any other header.
                if (!workingHeaders.ContainsKey("Keep-Alive"))
                {
                    request.KeepAlive = false;
                }
                workingHeaders.ToList().ForEach(kvp => request.Headers.Add(kvp.Key, kvp.Value));

                // Basic auth is added only when the flag is set and both user name and password
                // are non-blank; otherwise it is skipped without notice.
                if (useBasicAuth && !string.IsNullOrWhiteSpace(userName) && !string.IsNullOrWhiteSpace(password))
                {
                    request.AddBasicAuthInfo(userName, password);
                }
                await request.SetContentAsync(bodyContent);

                // A null autoRedirect leaves the request's own redirect setting unchanged.
                if (autoRedirect != null)
                {
                    request.AllowAutoRedirect = (bool)autoRedirect;
                }
                IExtendedHttpWebResponse response = await request.GetResponseAsync();

                CoLogger.Write($"Navigated To: {url}");

                // Cookies are handed to the caller's cookieContainer argument, not to the fresh
                // container created when that argument was null, and the response host is passed
                // with them.
                HttpConnection.SetResponseCookies(response, cookieContainer, response.ResponseUri.Host);

                return response;
            }
            catch (WebException we)
            {
                CoLogger.Write($"Failed navigating to: {url}", CoLogger.Severity.Information);
                if (logWebException)
                {
                    we.LogWebException();
                }
                if (throwWebException)
                {
                    throw;
                }
                return we.GetHttpWebResponse();
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Returns true only when the configured path is non-blank and, after environment variables
        /// are expanded, names an existing file. Any exception gives false. browserExe keeps the
        /// expanded path even when the file is missing, for example "%ProgramFiles%\b.exe" expanded
        /// to a full path.
        /// </summary>
        public static bool CanUseConfiguredBrowser(out string browserExe)
        {
            browserExe = null;
            try
            {
                browserExe = ExternalBrowserConfiguration.Instance.ExternalBrowserExecutable.Value;
                if (!string.IsNullOrWhiteSpace(browserExe))
                {
                    browserExe = Environment.ExpandEnvironmentVariables(browserExe);
                    return System.IO.File.Exists(browserExe);
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
    }
}
