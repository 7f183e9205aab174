/*
 * Obtains a logon token from a BIP REST server, either by posting a user name and password to the
 * long logon endpoint or by an OpenID sign-in carried out in the system's default browser. Every
 * REST URL is built from a CoBoeSystemInfo: the host is trimmed, an embedded port is split off it,
 * and port 6405 is the fallback. In the OpenID path one GUID is sent as the sessionPrivateKey
 * header, first to fetch the browser logon URL and then on every poll of the session retrieval
 * endpoint, until a token appears or five minutes pass. JSON requests go through ExecuteRequest,
 * which handles gzip and the charset, parses the body and reports any non-2xx status to the
 * session messenger.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using Newtonsoft.Json.Linq;
using Formatting = Newtonsoft.Json.Formatting;

namespace BiDSWS_41
{
    public class BipAuthenticationService
    {
        private const string SecLogonTokenEndPoint = "/biprws/logon/long";
        private const string OpenIDLogonUrlEndPoint = "/biprws/v1/oauth2/openidurl";
        private const string OpenIDLogonTokenEndPoint = "/biprws/logon/retrievesession";
        private const string LogoffEndPoint = "/biprws/v1/logoff";
        /// <summary>
        /// Used whenever neither the Port field nor a suffix on the host gives a parsable number,
        /// for example when Port is null or "abc".
        /// </summary>
        private const int BipRestApiDefaultPort = 6405;
        private const string BipRestApiClientName = "Analysis Office";
        /// <summary>
        /// JSON property read from both the long logon response and the session retrieval response.
        /// </summary>
        private const string LogonTokenResponseParameter = "logonToken";
        /// <summary>
        /// Header that carries the token on the logoff request.
        /// </summary>
        private const string LogonTokenHeaderString = "X-SAP-LogonToken";

        /// <summary>
        /// Sent as the appcuid query parameter of the openidurl request.
        /// </summary>
        private const string appcuid = "YOUR_APP_CUID";

        private const string SecEnterpriseAuthentication = "secEnterprise";

        public string LogonToken { get; private set; }
        public string SecEnterpriseLogonUrl { get; private set; }
        public string OpenIdBrowserLogonUrl { get; private set; }
        /// <summary>
        /// Set only by the constructors, and stays false when no logon URL could be built.
        /// </summary>
        public bool LogonTokenRetrieved { get; private set; }


        /// <summary>
        /// Mirrors LogonToken; each constructor assigns the two together.
        /// </summary>
        private readonly string _logonToken;
        private readonly string _userName;
        private readonly string _password;

        /// <summary>
        /// Leaves every property at its default, so LogonTokenRetrieved is false.
        /// </summary>
        public BipAuthenticationService()
        {
        }

        /// <summary>
        /// Runs the whole OpenID logon synchronously and blocks the calling thread while the user
        /// signs in, for about five minutes at most. A null system info leaves every property
        /// unset.
        /// </summary>
        public BipAuthenticationService(CoBoeSystemInfo boeSystemInfo)
        {
            if (boeSystemInfo != null)
            {
                // Generated once because the same key must go on the URL request and on every
                // later poll of the retrieval endpoint.
                var generateGuid = Guid.NewGuid();
                var sessionPrivateKey = generateGuid.ToString(); // session key should be a Guid

                //1. Get OpenID logon url by passing BOE system info
                var openidLogonUrl = GetOpenIdBrowserLogonUrl(boeSystemInfo);
                //2. Get OpenID logon url by passing above retrived url, Guid
                if (!string.IsNullOrWhiteSpace(openidLogonUrl))
                {
                    // Calls the server's openidurl endpoint. The result is the URL returned in the
                    // response body, or null if that body is not an absolute http or https URI.
                    this.OpenIdBrowserLogonUrl = GetOpenIdBrowserLogonUrl(openidLogonUrl, sessionPrivateKey);
                }
                //3. Using BipRestApiOpenIdBrowserLogon  get OpenId logon token to login operation.
                if (!string.IsNullOrWhiteSpace(this.OpenIdBrowserLogonUrl))
                {
                    // Built from the same trimmed and regex-split host and port values as the
                    // other REST URLs.
                    var openIdLogonTokenUrl = GetRestLogonLogoffUrl(boeSystemInfo, OpenIDLogonTokenEndPoint);
                    _logonToken = GetOpenIdLogonToken(this.OpenIdBrowserLogonUrl, openIdLogonTokenUrl, sessionPrivateKey);
                    LogonToken = _logonToken;
                    LogonTokenRetrieved = !string.IsNullOrWhiteSpace(_logonToken);
                }
            }
        }

        /// <summary>
        /// The credentials are used only when both are non-blank. Otherwise SecEnterpriseLogonUrl
        /// stays null and no request is sent.
        /// </summary>
        public BipAuthenticationService(string username, string password, CoBoeSystemInfo boeSystemInfo)
        {
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
            {
                _userName = username;
                _password = password;
                SecEnterpriseLogonUrl = this.GetRestLogonLogoffUrl(boeSystemInfo, SecLogonTokenEndPoint);
            }
            if (!string.IsNullOrWhiteSpace(this.SecEnterpriseLogonUrl))
            {
                // The body carries the credentials, the client name and the secEnterprise auth
                // type.
                var json = new JObject();
                json.Add("password", _password);
                json.Add("clientType", BipRestApiClientName);
                json.Add("auth", SecEnterpriseAuthentication);
                json.Add("userName", _userName);
                // A WebException from the post is logged and rethrown by ExecuteRequest. It then
                // leaves the constructor before LogonTokenRetrieved is set.
                _logonToken = this.GetLogonToken(this.SecEnterpriseLogonUrl, json);
                LogonToken = _logonToken;
                LogonTokenRetrieved = true;
            }
        }
        /// <summary>
        /// Opens the URL through the shell, then polls the retrieval endpoint every 10 seconds. The
        /// first poll comes 10 seconds after launch, and the timeout is checked only after a poll
        /// returns blank, so the wait can run past five minutes by one interval plus the request
        /// time. The loop ends only through one of its two breaks, or when a WebException from a
        /// poll propagates.
        /// </summary>
        private string GetOpenIdLogonToken(string openIdBrowserLogonUrl, string getOpenIdLogonTokenUrl, string sessionPrivateKey)
        { 
            string logonToken = string.Empty;
            var timeNow = DateTime.Now;
            var timeout = TimeSpan.FromMinutes(5); // set 5 min as time out time for logon
            bool logonComplete = false;

            // 1. Open OpenID logon url in external browser
            Process.Start(new ProcessStartInfo()
            {
                FileName = openIdBrowserLogonUrl,
                UseShellExecute = true
            });


            /* 2. Poll logon token retrieval API after logon completes in external browser. 
             *  Based on SAP Doc for poll polling time interval is : 10 secs*/ 
            while (!logonComplete)
            {
                Thread.Sleep(10000);
                logonToken = GetOpenIdAuthenticationLogonToken(getOpenIdLogonTokenUrl, sessionPrivateKey);
                if (!string.IsNullOrWhiteSpace(logonToken))
                {
                    CoLogger.Write("External browser logon authentication by OpenID was successful.", CoLogger.Severity.Information);
                    break;
                }
                else if (DateTime.Now - timeNow > timeout)
                {
                    CoLogger.Write("External browser logon authentication by OpenID was failed. Timeout reached.", CoLogger.Severity.Error);
                    break;
                }
            }
            // Returns an empty string on timeout; the caller then leaves LogonTokenRetrieved
            // false.
            return logonToken;
        }

        /// <summary>
        /// Sends a GET with the session key header and reads logonToken from the JSON body. A
        /// missing property gives an empty string, because Convert.ToString of null returns empty.
        /// </summary>
        private string GetOpenIdAuthenticationLogonToken(string getOpenIdLogonTokenUrl, string sessionPrivateKey)
        {
            var httpWebRequest = CreateHttpWebRequest(HttpMethod.Get.Method, getOpenIdLogonTokenUrl);
            httpWebRequest.Headers.Add("sessionPrivateKey", sessionPrivateKey);
            var json = ExecuteRequest(httpWebRequest);
            string logonToken = Convert.ToString(((JValue)json.Root[LogonTokenResponseParameter])?.Value);
            return logonToken;
        }

        private string AddOrUpdateQueryParam(string baseUrl, string paramName, string paramValue)
        {
            UriBuilder uriBuilder = new UriBuilder(baseUrl);

            // Check if there's an existing query string
            if (!string.IsNullOrEmpty(uriBuilder.Query) && uriBuilder.Query.StartsWith("?"))
            {
                // Append the new query parameter to the existing query string
                uriBuilder.Query = uriBuilder.Query.Substring(1) + "&" + paramName + "=" + Uri.EscapeDataString(paramValue);
            }
            else
            {
                // If no query string exists, just add the new query parameter
                uriBuilder.Query = paramName + "=" + Uri.EscapeDataString(paramValue);
            }

            return uriBuilder.ToString();
        }
        /// <summary>
        /// Builds the openidurl endpoint address with cmsname, appcuid and storeSession=true query
        /// parameters. Returns null when the host is blank, when the result is not an absolute URI,
        /// or when any step throws.
        /// </summary>
        public string GetOpenIdBrowserLogonUrl(CoBoeSystemInfo boeSystemInfo)
        {
            if (string.IsNullOrWhiteSpace(boeSystemInfo?.Hostname))
            {
                CoLogger.Write($"Provided empty host name to get the rest logon service URL for BOE system '{boeSystemInfo?.Alias}'.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return null;
            }
            try
            {
                var hostname = boeSystemInfo.Hostname.Trim();
                var port = boeSystemInfo.Port?.Trim();
                var scheme = boeSystemInfo.Scheme?.Trim() ?? Uri.UriSchemeHttp;
                // Takes the first CMS name if it is non-blank, else the trimmed host as it was
                // before the port split, so Hostname "srv:6405" with no CMS names gives cmsname
                // "srv:6405". A null CMSNames throws and ends in the catch below.
                var cmsName = !string.IsNullOrWhiteSpace(boeSystemInfo.CMSNames.FirstOrDefault()) ? boeSystemInfo.CMSNames.FirstOrDefault() : hostname;

                // The greedy Host group takes everything before the last colon that is followed by
                // digits. "srv:8443" gives Host "srv" and Port "8443", and "a:b:8443" gives Host
                // "a:b".
                var regex = Regex.Match(hostname, @"(?<Host>.*)\:(?<Port>\d+)");
                if (regex.Success && !string.IsNullOrWhiteSpace(regex.Groups["Host"].Value))
                {
                    hostname = regex.Groups["Host"].Value.Trim();
                    if (string.IsNullOrWhiteSpace(port) && !string.IsNullOrWhiteSpace(regex.Groups["Port"].Value))
                    {
                        port = regex.Groups["Port"].Value.Trim();
                    }
                }
                // A port from the host suffix is used only when the Port field is blank, so Port
                // "8443" beats a suffix ":9000". A blank or non-numeric result falls back to 6405.
                if (!int.TryParse(port, out int portNumber))
                {
                    CoLogger.Write($"Provided an invalid port number '{boeSystemInfo.Port}', so we use the default {boeSystemInfo.Scheme} port.", CoLogger.Severity.Warning);
                    portNumber = BipRestApiDefaultPort;
                }
                var uriBuilder = portNumber > 0
                    ? new UriBuilder(scheme, hostname, portNumber, OpenIDLogonUrlEndPoint)
                    : new UriBuilder(scheme, hostname);

                var uriBuilderAfterCMSParam = AddOrUpdateQueryParam(uriBuilder.Uri.AbsoluteUri, "cmsname", cmsName);
                var uriBuilderAfterCMSAndAppcuidParam = AddOrUpdateQueryParam(uriBuilderAfterCMSParam, "appcuid", appcuid);
                // bool.ToString gives "True", which is lowered to "true" for the query value.
                var finalUriBuilder = AddOrUpdateQueryParam(uriBuilderAfterCMSAndAppcuidParam, "storeSession", true.ToString().ToLower());
                Uri _;
                if (Uri.TryCreate(finalUriBuilder, UriKind.Absolute, out _))
                {
                    return finalUriBuilder;
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(string.Format("There was an error while forming the OpenID external browser logon URL get function based on CoBoeSystemInfo {0} object ", boeSystemInfo) +
                        string.Format(" Exception details are : {0}", e), CoLogger.Severity.Error);
            }
            return null;
        }

        private string GetRestLogonLogoffUrl(CoBoeSystemInfo boeSystemInfo, string endPoint)
        {
            if (string.IsNullOrWhiteSpace(boeSystemInfo?.Hostname))
            {
                CoLogger.Write($"Provided empty host name to get the rest logon service URL for BOE system '{boeSystemInfo?.Alias}'.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return null;
            }
            try
            {
                var hostname = boeSystemInfo.Hostname.Trim();
                var port = boeSystemInfo.Port?.Trim();
                var scheme = boeSystemInfo.Scheme?.Trim() ?? Uri.UriSchemeHttp;

                var regex = Regex.Match(hostname, @"(?<Host>.*)\:(?<Port>\d+)");
                if (regex.Success && !string.IsNullOrWhiteSpace(regex.Groups["Host"].Value))
                {
                    hostname = regex.Groups["Host"].Value.Trim();
                    if (string.IsNullOrWhiteSpace(port) && !string.IsNullOrWhiteSpace(regex.Groups["Port"].Value))
                    {
                        port = regex.Groups["Port"].Value.Trim();
                    }
                }
                if (!int.TryParse(port, out int portNumber))
                {
                    CoLogger.Write($"Provided an invalid port number '{boeSystemInfo.Port}', so we use the default {boeSystemInfo.Scheme} port.", CoLogger.Severity.Warning);
                    portNumber = BipRestApiDefaultPort;
                }
                var uriBuilder = portNumber > 0
                    ? new UriBuilder(scheme, hostname, portNumber, endPoint)
                    : new UriBuilder(scheme, hostname);
                // Only logs; the value is still returned below.
                if (string.IsNullOrWhiteSpace(uriBuilder.Uri.AbsoluteUri))
                {
                    CoLogger.Write(string.Format("There was an error while parsing the given CoBoeSystemInfo {0} ", boeSystemInfo) +
                        "while forming BIP Rest logon / logoff URL. The endpoint was : " + endPoint + " But the rest URL formed is empty or null.", CoLogger.Severity.Error);
                }
                return uriBuilder.Uri.AbsoluteUri;
            }
            catch (Exception e)
            {
                CoLogger.Write(string.Format("There was an error while parsing the given CoBoeSystemInfo {0} ", boeSystemInfo) +
                    string.Format("while forming BIP Rest logon / logoff URL. The endpoint was : {0} and exception details are {1}", endPoint, e), CoLogger.Severity.Error);
            }
            return null;
        }

        /// <summary>
        /// Posts the token in the LogonTokenHeaderString header and returns true only for status
        /// 200. It bypasses ExecuteRequest, so failures here are not posted to the messenger.
        /// Returns false when no logoff URL can be built.
        /// </summary>
        internal bool EndLogonTokenRetrievalSession(string logonToken, CoBoeSystemInfo systemInfo)
        {
            var logoffUrl = GetRestLogonLogoffUrl(systemInfo, LogoffEndPoint);
            if (string.IsNullOrWhiteSpace(logoffUrl))
            {
                return false;
            }
            var httpLogonTokenWebRequest = this.CreateHttpWebRequest(HttpMethod.Post.Method, logoffUrl);
            httpLogonTokenWebRequest.Headers[LogonTokenHeaderString] = logonToken;
            var httpResponse = httpLogonTokenWebRequest.GetResponse();
            if (httpResponse?.StatusCode == HttpStatusCode.OK)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Posts the JSON body and reads logonToken from the parsed response. An absent property
        /// yields an empty string, not null.
        /// </summary>
        private string GetLogonToken(string logonTokenUrl, JObject requestBody)
        {
            var httpWebRequest = this.CreateJsonBodyHttpWebRequest(HttpMethod.Post.Method, logonTokenUrl, requestBody);
            var json = ExecuteRequest(httpWebRequest);
            string logonToken = Convert.ToString(((JValue)json.Root[LogonTokenResponseParameter])?.Value);
            return logonToken;
        }

        /// <summary>
        /// Unlike the JSON calls, this reads the body as plain text with Encoding.Default, with no
        /// gzip or status handling. The text is accepted only as an absolute http or https URI;
        /// anything else is logged and returns null.
        /// </summary>
        private string GetOpenIdBrowserLogonUrl(string openIdUrl, string sessionPrivateKey)
        {
            //every request should have new sessionPrivateKey request header
            var iRequest = this.CreateHttpWebRequest(HttpMethod.Get.Method, openIdUrl);
            iRequest.Headers["sessionPrivateKey"] = sessionPrivateKey;
            var iResponse = iRequest.GetResponse();
            var urlString = ConvertResponseToString(iResponse);
            Uri browserLogonUri;
            if (Uri.TryCreate(urlString, UriKind.Absolute, out browserLogonUri)
                && (browserLogonUri.Scheme == Uri.UriSchemeHttp || browserLogonUri.Scheme == Uri.UriSchemeHttps))
            {
                return urlString;
            }
            CoLogger.Write("Url retrived from BIP server for external browser logon authentication is not valid. Url string is : " + urlString, CoLogger.Severity.Error);
            return null;
        }

        /// <summary>
        /// A null response stream yields an empty string, which then fails the caller's URI check.
        /// </summary>
        private string ConvertResponseToString(IHttpWebResponse response)
        {
            using (Stream responseStream = response.GetResponseStream())
            {
                if (responseStream != null)
                    using (StreamReader sr = new StreamReader(responseStream, Encoding.Default))
                    {
                        return sr.ReadToEnd();
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Does the same as CreateHttpWebRequest and adds the serialized body. JObject.ToString
        /// writes indented JSON.
        /// </summary>
        private IHttpWebRequest CreateJsonBodyHttpWebRequest(string method, string restUrl, JObject requestBody)
        {
            var httpWebRequest = HttpWebRequestFactory.Instance.CreateHttp(restUrl);
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.Method = method;
            httpWebRequest.SetContent(requestBody.ToString());
            return httpWebRequest;
        }

        /// <summary>
        /// Sets JSON Content-Type and Accept even for GETs and for the logoff POST, which has no
        /// body.
        /// </summary>
        private IHttpWebRequest CreateHttpWebRequest(string method, string restUrl)
        {
            var httpWebRequest = HttpWebRequestFactory.Instance.CreateHttp(restUrl);
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.Method = method;
            return httpWebRequest;
        }
        /// <summary>
        /// Returns the parsed body, or null when the body is empty. On a WebException the error
        /// response is taken from the exception before the finally block runs, so
        /// CheckReturnStatusCode can post it; the exception is then rethrown.
        /// </summary>
        private JObject ExecuteRequest(IHttpWebRequest request)
        {
            IHttpWebResponse connectionsResponse = null;
            try
            {
                connectionsResponse = request.GetResponse();
                var responseString = GetResponseString(connectionsResponse);
                if (string.IsNullOrEmpty(responseString))
                {
                    return null;
                }
                JObject response = JObject.Parse(responseString);
                return response;
            }
            catch (WebException e)
            {
                connectionsResponse = e.GetHttpWebResponse();
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw;
            }
            finally
            {
                CheckReturnStatusCode(connectionsResponse);
            }

        }

        /// <summary>
        /// Does nothing for a missing or 2xx response. Otherwise it takes the "message" property
        /// from a JSON body and adds an error with id 116003 to the session messenger, with that
        /// text as Var1.
        /// </summary>
        private void CheckReturnStatusCode(IHttpWebResponse connectionsResponse)
        {
            if (connectionsResponse == null)
            {
                return;
            }
            if (IsSuccessStatusCode(connectionsResponse))
            {
                return;
            }

            var responseString = GetResponseString(connectionsResponse);
            var message = string.Empty;
            if (!string.IsNullOrEmpty(responseString))
            {
                // Expects a JSON error body; a non-JSON body leaves the message empty.
                try
                {
                    message = (string)JObject.Parse(responseString).GetValue("message");
                }
                catch (Newtonsoft.Json.JsonReaderException)
                {
                }
            }

            var messageConfig = new CoMessengerConfig(CoeMessageType.Error, 116003)
            {
                Var1 = message
            };

            CrSession.Instance.Messenger.Add(messageConfig);

        }

        private static bool IsSuccessStatusCode(IHttpWebResponse response)
        {
            HttpStatusCode status = response.StatusCode;
            // The accepted range is 200 through 299 inclusive: 204 passes, while 199 and 300 fail.
            return (int)status >= 200 && !((int)status > 299);
        }

        /// <summary>
        /// Decompresses when Content-Encoding contains "gzip" in any case, then decodes with the
        /// charset from GetResponseEncoding. A null stream gives an empty string.
        /// </summary>
        private static string GetResponseString(IHttpWebResponse response)
        {
            var stream = response.GetResponseStream();

            if (stream == null)
            {
                return string.Empty;
            }

            if (response.ContentEncoding.ToLower().Contains("gzip"))
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }

            var encoding = GetResponseEncoding(response);
            return new StreamReader(stream, encoding).ReadToEnd();
        }

        /// <summary>
        /// A missing charset, or a name Encoding.GetEncoding rejects with ArgumentException, falls
        /// back to UTF-8.
        /// </summary>
        private static Encoding GetResponseEncoding(IHttpWebResponse iResponse)
        {
            var characterSet = iResponse.CharacterSet;

            if (string.IsNullOrEmpty(characterSet))
            {
                return Encoding.UTF8;
            }

            try
            {
                return Encoding.GetEncoding(characterSet);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }

    }
}
