/*
 * Provides the base for HTTP connections that keep one cookie container, a CSRF token, the user
 * and the language as shared session state. Requests are built by CreateAuthorizedWebRequest,
 * which runs EnrichWebRequest for proxy, timeout, cookies, gzip and passport handling, then adds
 * the stored token. The Get, GetAsync and SendJson families resolve addresses against the server
 * URL, send the request, and pass the response through GetResponse or GetResponseAsync, which
 * write returned cookies back into the shared container. JSON sends and uploads pause the session
 * ping while they run, and Close posts a logout and then drops the cookie container.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Net.Http;
using System.Net.Mime;
using System.Net.Security;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Messages;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Profiling;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using Newtonsoft.Json;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.ConnectionService.Security;
using dramevel.ip.bi.pioneer.common.Configuration;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    /// <summary>
    /// Subclasses supply the async Connect that performs the real logon, and the synchronous
    /// Connect blocks on it.
    /// </summary>
    public abstract class HttpConnection : CrConnection
    {
        /// <summary>
        /// Used as a fallback only when a constructor gets no provider. Its value is captured into
        /// a get-only property, so assigning it later does not affect connections that already
        /// exist.
        /// </summary>
        public static ISessionCookiesProvider DefaultSessionCookiesProvider { get; set; }

        /// <summary>
        /// Relative path that RequestCsrfTokenAsync combines with a root URL when no token URL is
        /// given.
        /// </summary>
        public const string HanaServerInfoUrl = "/sap/bc/ina/service/v2/GetServerInfo";

        /// <summary>
        /// Logged-on user name. It is set once through SetCurrentUser or copied from a friend
        /// connection, and CurrentUser reports it.
        /// </summary>
        protected string User;

        protected HttpConnection(ISystemInfo systemInfo, ISessionCookiesProvider sessionCookiesProvider = null) : base(systemInfo)
        {
            // An explicit provider takes precedence over the static default. SessionCookies is not
            // created here, so it stays null until a subclass or CheckAndHandlePasswordChange
            // assigns it.
            SessionCookiesProvider = sessionCookiesProvider ?? DefaultSessionCookiesProvider;
            if (sessionCookiesProvider != null)
                CoLogger.Write("Got session cookie provider of type " + sessionCookiesProvider.GetType().Name, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
        }

        protected HttpConnection(IHttpSystemInfo systemInfo, HttpConnection friend, ISessionCookiesProvider sessionCookiesProvider = null) : base(systemInfo)
        {
            if (friend == null)
                throw new ArgumentNullException("friend");

            // The friend's CookieContainer reference is shared, not cloned, so cookies stored by
            // either connection are seen by both. Together with the token, user, ping and
            // language, this lets the new connection reuse the friend's logged-on session.
            SessionCookies = friend.SessionCookies;
            SessionCookiesProvider = sessionCookiesProvider ?? DefaultSessionCookiesProvider;
            User = friend.User;
            CsrfToken = friend.CsrfToken;
            SessionPing = friend.SessionPing;
            Language = friend.Language;
        }

        public override void Connect(string user, string password)
        {
            // Blocks until the async logon finishes and passes no ticket. As with Task.Wait,
            // failures arrive wrapped in an AggregateException.
            Connect(user, password, null).Wait();
        }

        public abstract Task Connect(string user, string password, string ticket);

        /// <summary>
        /// Casts on every access. The first constructor accepts any ISystemInfo, and the cast
        /// throws InvalidCastException when that object does not implement IHttpSystemInfo.
        /// </summary>
        public IHttpSystemInfo HttpSystemInfo { get { return (IHttpSystemInfo)SystemInfo; } }

        /// <summary>
        /// Attached to every request and HttpClient handler created here. CloseInternal sets it to
        /// null.
        /// </summary>
        protected internal CookieContainer SessionCookies { get; protected set; }
        /// <summary>
        /// CreateAuthorizedWebRequest sends it as X-CSRF-Token whenever it is non-blank.
        /// RequestCsrfTokenAsync, SetXcsrfTokenAsync or a successful password change fill it.
        /// </summary>
        public virtual string CsrfToken { get; set; }

        public string LogonAddress { get; set; }

        public ISessionCookiesProvider SessionCookiesProvider { get; }

        /// <summary>
        /// Explicit connection language. When it is blank, GetConnectionLanguage falls back to the
        /// system info's language.
        /// </summary>
        public string Language { get; set; }

        public override string CurrentUser
        {
            get { return User; }
        }

        /// <summary>
        /// Protected and non-readonly, so a subclass can swap in another validator.
        /// </summary>
        protected IHttpConnectionSecurityValidator HttpSecurityValidator = new HttpConnectionSecurityValidator();

        /// <summary>
        /// Keep-alive ping that is stopped around JSON sends and uploads and on Close. It may be
        /// null, so every use is null-conditional.
        /// </summary>
        internal CrHanaHttpSessionPing SessionPing { get; set; }

        public override ConnectionSecurityStatus CheckIsSecure(bool useCache)
        {
            // Security is judged for the resolved server URL, and useCache is passed on to the
            // validator unchanged.
            var serverUrl = GetServerUrl();
            return HttpSecurityValidator.IsSecure(serverUrl, useCache);
        }

        /// <summary>
        /// Maps a transport status to one of three user-facing categories. Name, connect, receive,
        /// cancel, close, trust, timeout and proxy failures count as not reached; pipeline,
        /// protocol, secure channel, keep-alive and cache failures count as network errors;
        /// anything else counts as no response. For example, Timeout with no message shows
        /// NOT_REACHED with the text "Timeout".
        /// </summary>
        protected virtual void HandleLogonError(WebExceptionStatus status, string errorMessage = null)
        {
            switch (status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.ReceiveFailure:
                case WebExceptionStatus.RequestCanceled:
                case WebExceptionStatus.ConnectionClosed:
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.Timeout:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                case WebExceptionStatus.RequestProhibitedByProxy:
                    LogonErrorHelper.ShowLogonErrorToUser(LogonErrorType.NOT_REACHED, errorMessage ?? status.ToString());
                    break;
                case WebExceptionStatus.PipelineFailure:
                case WebExceptionStatus.ProtocolError:
                case WebExceptionStatus.SecureChannelFailure:
                case WebExceptionStatus.KeepAliveFailure:
                case WebExceptionStatus.CacheEntryNotFound:
                    LogonErrorHelper.ShowLogonErrorToUser(LogonErrorType.NETWORK_ERROR, errorMessage ?? status.ToString());
                    break;
                default:
                    LogonErrorHelper.ShowLogonErrorToUser(LogonErrorType.NO_RESPONSE, errorMessage ?? status.ToString());
                    break;
            }
        }

        /// <summary>
        /// Logs on with cookies supplied by the registered provider instead of credentials. The
        /// provider fills SessionCookies, and its HasValidSession flag decides IsConnected.
        /// </summary>
        protected void HandleAutomaticLogon()
        {
            if (SessionCookiesProvider == null)
                throw new Exception("No SessionCookiesProvider registered.");

            try
            {
                SessionCookiesProvider.ReadSessionCookies(this, SessionCookies);
                IsConnected = SessionCookiesProvider.HasValidSession;
            }
            catch (CrLogonException logonErrorMessage)
            {
                LogonErrorHelper.ShowLogonErrorToUser(logonErrorMessage);
                // Logon exceptions are shown to the user and then rethrown with their original
                // stack. Other exception types propagate without the dialog.
                throw;
            }
            finally
            {
                // Runs on success and failure alike. If the provider threw, IsConnected was never
                // assigned and the log shows its earlier value.
                CoLogger.Write($"Logon process completed. IsConnected: {IsConnected}", CoLogger.Severity.Information);
            }
        }

        public virtual string GetServerUrl()
        {
            return HttpSystemInfo.GetServerUrl();
        }

        /// <summary>
        /// Applies connection-wide settings to a request. CreateAuthorizedWebRequest calls it
        /// before adding the token header.
        /// </summary>
        protected void EnrichWebRequest(IHttpWebRequest request)
        {
            // A proxy is set only when both host and port are non-empty. The port goes through
            // int.Parse, so a non-numeric value throws FormatException.
            if (!string.IsNullOrEmpty(HttpSystemInfo.ProxyServer) && !string.IsNullOrEmpty(HttpSystemInfo.ProxyServerPort))
            {
                request.Proxy = new WebProxy(HttpSystemInfo.ProxyServer, int.Parse(HttpSystemInfo.ProxyServerPort))
                {
                    Credentials = new NetworkCredential(HttpSystemInfo.ProxyServerUser, HttpSystemInfo.ProxyServerPassword)
                };
            }

            if (HttpSystemInfo.IgnoreCertificateIssues)
            {
                request.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }

            // A configured timeout is used for both the connect and the read/write limit. When it
            // is null, the request keeps its own defaults.
            var timeout = HanaConfiguration.Instance.HanaHttpConnectionTimeout;
            if (timeout != null)
            {
                request.Timeout = timeout.Value;
                request.ReadWriteTimeout = timeout.Value;
            }
            // The shared container makes cookies from earlier responses go out with this request.
            request.CookieContainer = SessionCookies;
            // Advertises gzip. GetResponseBytes decompresses when the response's Content-Encoding
            // mentions gzip.
            request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip");
            // Hands the fully configured request to the passport handler. Its counterpart,
            // HandleResponse, runs after each response.
            CrHanaSAPPassportHandler.HandleRequest(request);
        }

        protected virtual IHttpWebRequest CreateAuthorizedWebRequest(Uri address, string method)
        {
            var request = DrameVel.Cof.ConnectionService.Http.WebAdapters.HttpWebRequestFactory.Instance.CreateHttp(address);

            request.Method = method;
            EnrichWebRequest(request);
            // The token header is added only after a token has been obtained, so requests made
            // before RequestCsrfTokenAsync go without it.
            if (!string.IsNullOrWhiteSpace(CsrfToken))
                request.Headers.Add("X-CSRF-Token", CsrfToken);

            return request;
        }

        /// <summary>
        /// Despite its name, this writes the JSON body into the request. The write is timed by the
        /// profiling service when one exists; when ProfilingService is null, the using statement
        /// gets null and simply skips disposal.
        /// </summary>
        protected void GetRequestStream(string json, IHttpWebRequest request, string purpose = "")
        {
            CoLogger.Write(String.Format("HANA request timeout value: {0}", request.Timeout), CoLogger.Severity.Information);
            CoLogger.Write(String.Format("HANA request read write timeout value: {0}", request.ReadWriteTimeout), CoLogger.Severity.Information);

            using (CrCofGlobals.ProfilingService?.Start(request, ProfilingTimeType.HttpIna, () => $"HTTP: {request.RequestUri} {purpose}"))
                request.SetContent(json);
        }

        public static void SetResponseCookies(IHttpWebResponse response, CookieContainer cookieContainer, string host)
        {
            var cookies = response?.GetResponseHeader("set-cookie").Trim();
            if (string.IsNullOrWhiteSpace(cookies) || cookieContainer == null)
                return;

            try
            {
                // First attempt: CookieContainer parses the header against the response URI.
                cookieContainer.SetCookies(response.ResponseUri, cookies);
            }
            catch (CookieException e)
            {
                Trace.WriteLine(e);
                // On a CookieException the cookie domain is recomputed. A blank host uses the
                // response URI's host; a value containing a slash is parsed as a URI; otherwise
                // any port is cut off, so "server:8443" becomes "server". The header is then
                // parsed for that host by the ParseCookies extension and added.
                host = string.IsNullOrWhiteSpace(host)
                    ? response.ResponseUri.Host
                    : (host.Contains("/") ? new Uri(host).Host : host.Split(':').First());
                var parsedCookies = cookies.ParseCookies(host);
                cookieContainer.AddRange(parsedCookies);
            }
        }

        /// <summary>
        /// When the request host is null, the root URL that SacCredentialManager derives from the
        /// server URL is used instead.
        /// </summary>
        protected void SetResponseCookies(IHttpWebResponse response, string host)
        {
            SetResponseCookies(response, SessionCookies, host ?? SacCredentialManager.GetRootUrl(GetServerUrl()));
        }

        /// <summary>
        /// Fetches a CSRF token by sending a GET that asks for one with the value Fetch and reading
        /// the token back from the response header.
        /// </summary>
        protected async Task RequestCsrfTokenAsync(Uri rootUrl, string tokenUrl = null)
        {
            tokenUrl = tokenUrl ?? HanaServerInfoUrl;
            var tokenUri = new Uri(rootUrl, tokenUrl);
            CoLogger.Write($"Request X-CSRF token from {tokenUri}", CoLogger.Severity.Verbose);

            var request = CreateAuthorizedWebRequest(tokenUri, WebRequestMethods.Http.Get);
            request.Headers.Set("X-CSRF-Token", "Fetch");
            // Append purpose header to the request
            request.Headers["X-SAP-BICS-INA-PURPOSE"] = "FETCH_X-CSRF-TOKEN";

            // On a WebException, GetResponseAsync logs it and maps it to a logon error dialog
            // before it propagates.
            using (var response = await GetResponseAsync(request, "X-CSRF-Token", true).ConfigureAwait(false))
            {
                // A null response or a missing header becomes an AUTHENTICATION_FAILED logon
                // exception that names the URL. Otherwise the token is stored for later requests.
                CsrfToken = response?.Headers["X-CSRF-Token"] ?? throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, @"Could not get a valid X_CSRF token at URL '" + tokenUri.AbsoluteUri + @"'");
            }
        }

        /// <summary>
        /// Sends the request asynchronously, stores response cookies and passes the response to the
        /// passport handler. On a WebException it logs and shows a logon error only when
        /// logWebException is true, then rethrows.
        /// </summary>
        protected async Task<IExtendedHttpWebResponse> GetResponseAsync(IHttpWebRequest request, string purpose = "", bool logWebException = true)
        {
            IExtendedHttpWebResponse httpResponse;
            try
            {
                // The method is compared after ToUpper. For POST the using statement gets null, so
                // no profiling scope opens here; GetRequestStream has already profiled the body
                // write.
                var isPost = request.Method.ToUpper() == "POST";
                using (isPost ? null : CrCofGlobals.ProfilingService?.Start(request, ProfilingTimeType.HttpIna, () => $"HTTP: {request.RequestUri} {purpose}"))
                {
                    httpResponse = await request.GetResponseAsync().ConfigureAwait(false);
                    // Cookies are stored only after a successful response.
                    SetResponseCookies(httpResponse, request.Host);
                    CrHanaSAPPassportHandler.HandleResponse(request, httpResponse);
                }
            }
            catch (WebException we)
            {
                //If logWebException parameter is set to false, it is expected that caller itself handles further processing for that exception, thus log caused by ProfilingService should be suppressed
                if (logWebException)
                {
                    HttpUtils.LogWebException(we, out var description);
                    // The message combines the address, the exception text and at most 255
                    // characters of the server's response body.
                    HandleLogonError(we.Status, $"Failed connecting to '{request.Address}': {we.Message}" + (!string.IsNullOrEmpty(description) ? "\r\nServer response:" + new string(description.Take(255).ToArray()) : string.Empty));
                }
                throw;
            }
            return httpResponse;
        }

        private bool IsBasicAuth()
        {
            return HttpSystemInfo.AuthenticationType == SupportedInaAuthTypes.Basic;
        }

        /// <summary>
        /// Returns true only when a Forbidden answer to a Basic-auth logon with non-empty
        /// credentials turns out to be an expired password that the helper changes successfully.
        /// The helper's token and cookies then replace this connection's. Any exception is logged
        /// and counts as false.
        /// </summary>
        protected bool CheckAndHandlePasswordChange(string user, string password, Uri uri, IHttpWebResponse httpResponse)
        {
            try
            {
                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password) && httpResponse != null &&
                    IsBasicAuth() && httpResponse.StatusCode == HttpStatusCode.Forbidden)
                {
                    var changeHelper = new CrHanaPasswordChangeHelper(SystemInfo.Alias, uri, user, password);
                    if (!changeHelper.PasswordChangeNeeded())
                        return false;

                    if (!changeHelper.ChangePassword())
                        return false;

                    CsrfToken = changeHelper.XcsrfToken;
                    SessionCookies = changeHelper.SessionCookies;
                    return true;
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(@"Exception in CheckAndHandlePasswordChange", e, CoLogger.Severity.Error, null, false);
            }
            return false;
        }

        /// <summary>
        /// Posts a stream as multipart form data through HttpClient and returns the response text
        /// together with the status code.
        /// </summary>
        public string UploadBytes(string address, Stream stream, out HttpStatusCode statusCode, string fileName = null, string fileType = "application/octet-stream")
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            if (!stream.CanRead)
                throw new InvalidOperationException("Stream is not readable.");

            var rootUrl = GetServerUrl();

            if (rootUrl.Contains("/sap/fpa"))
                rootUrl = rootUrl.Split(new string[] { "/sap/fpa" }, StringSplitOptions.RemoveEmptyEntries)[0];

            var restAddress = new Uri(new Uri(rootUrl), address);
            var client = CreateAuthorizedHttpClient(restAddress, WebRequestMethods.Http.Post, out var requestMessage);
            ByteArrayContent content;
            // The whole stream, from its current position on, is buffered into a byte array, so
            // its full size is held in memory.
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                content = new ByteArrayContent(memoryStream.ToArray());
            }
            content.Headers.Add("content-type", fileType);
            // The file part is named __uploader2 and gets the file name "file" when none is given.
            // A separate filename field is added only for a non-blank name.
            var multipart = new MultipartFormDataContent("------WebKitFormBoundaryOtaivlleBSUkS9Xo");
            multipart.Add(content, "__uploader2", fileName ?? "file");
            multipart.Add(new StringContent("UTF-8"), "_charset_");
            if (!string.IsNullOrWhiteSpace(fileName))
                multipart.Add(new StringContent(fileName.Trim()), "filename");
            requestMessage.Content = multipart;
            try
            {
                // The ping is paused for the upload and restarted in finally, even when the upload
                // fails.
                SessionPing?.Stop();

                using (CrCofGlobals.ProfilingService?.Start(client, ProfilingTimeType.HttpIna, () => $"HTTP: {client.BaseAddress} UploadBytes"))
                {
                    var response = client.GetResponse(requestMessage, out statusCode);
                    return response;
                }
            }
            catch (WebException we)
            {
                HttpUtils.LogWebException(we);
                throw;
            }
            finally
            {
                SessionPing?.Start();
            }
        }

        /// <summary>
        /// Downloads into the caller's stream and exposes the Content-Disposition header when it is
        /// present and parses.
        /// </summary>
        public void GetBytes(string address, Stream stream, out ContentDisposition contentDisposition)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            contentDisposition = null;
            if (!stream.CanWrite)
                throw new InvalidOperationException("Stream is not writable");

            // Passing the stream makes GetResponseBytes copy into it instead of into a memory
            // buffer, so the returned parts hold null bytes and only the headers are used here.
            var response = Get<byte[]>(address, null, false, stream);

            var headerValue = response?.Headers?["content-disposition"];
            if (string.IsNullOrWhiteSpace(headerValue))
                return;
            try
            {
                // A malformed header is logged and leaves contentDisposition null rather than
                // failing the download.
                contentDisposition = new ContentDisposition(headerValue);
            }
            catch (Exception e)
            {
                TraceLog.Error($"Failed to extract {"content-disposition"} header from '{headerValue}': {e}");
            }
        }


        /// <summary>
        /// Text GET in which a non-empty purpose is sent as the purpose header.
        /// </summary>
        public virtual CrHttpResponseParts<string> Get(string address, string purpose = null)
        {
            return Get<string>(address, purpose);
        }

        /// <summary>
        /// The explicit Language wins. If Language is blank and the system info says "EN", the
        /// result is "EN"; if both are blank, Language itself is returned, which may be null.
        /// </summary>
        public override string GetConnectionLanguage()
        {
            if (string.IsNullOrWhiteSpace(Language) && !string.IsNullOrWhiteSpace(HttpSystemInfo.Language))
                return HttpSystemInfo.Language;
            return Language;

        }
        public virtual CrHttpResponseParts<string> Get(string address, IDictionary<string, string> headers, bool isAbsoluteUrl = false)
        {
            return Get<string>(address, headers, isAbsoluteUrl);
        }

        /// <summary>
        /// Synchronous send. SetResponseCookies sits in finally, but when GetResponse throws,
        /// response is still null and the null-conditional chain makes it return without storing
        /// anything.
        /// </summary>
        private IExtendedHttpWebResponse GetResponse(IHttpWebRequest request, string purpose = "")
        {
            IExtendedHttpWebResponse response = null;
            try
            {
                var isPost = "POST".Equals(request.Method, StringComparison.OrdinalIgnoreCase);
                using (isPost ? null : CrCofGlobals.ProfilingService?.Start(request, ProfilingTimeType.HttpIna, $"HTTP: {request.RequestUri} {purpose}"))
                {
                    response = request.GetResponse();
                    CrHanaSAPPassportHandler.HandleResponse(request, response);
                }
            }
            finally
            {
                SetResponseCookies(response, request.Host);
            }

            return response;
        }

        /// <summary>
        /// Reads the body as text and disposes the response afterwards. A null response yields
        /// empty parts.
        /// </summary>
        protected CrHttpResponseParts<string> GetResponseString(IHttpWebRequest request, string purpose = "")
        {
            using (var response = GetResponse(request, purpose))
            {
                if (response == null) return new CrHttpResponseParts<string>();
                var result = new CrHttpResponseParts<string>(response.GetResponseStreamContent(), response.Headers);
                SetResponseParts(request, response, result);
                return result;
            }
        }

        /// <summary>
        /// The user can be set only once. The same name in any casing is accepted silently, a
        /// different name after a user exists throws InvalidOperationException, and blank input
        /// throws ArgumentException.
        /// </summary>
        public void SetCurrentUser(string user)
        {
            if (string.IsNullOrWhiteSpace(user))
                throw new ArgumentException("user");

            if (string.Equals(user, User, StringComparison.OrdinalIgnoreCase))
                return;//user stay unchanged

            if (!string.IsNullOrWhiteSpace(User))
                throw new InvalidOperationException("The current user has already been set!");

            User = user;
        }

        /// <summary>
        /// Async counterpart of GetResponseString. With logWebException false, the caller alone
        /// handles logging of failures.
        /// </summary>
        protected async Task<CrHttpResponseParts<string>> GetResponseStringAsync(IHttpWebRequest request, string purpose = "", bool logWebException = true)
        {
            using (var response = await GetResponseAsync(request, purpose, logWebException).ConfigureAwait(false))
            {
                if (response == null) return new CrHttpResponseParts<string>();
                var result = new CrHttpResponseParts<string>(await response.GetResponseStreamContentAsync(), response.Headers);
                SetResponseParts(request, response, result);
                return result;
            }
        }

        /// <summary>
        /// Async GET either relative to the server root or to an absolute URL. A blank server URL
        /// is logged as an error and returns empty parts instead of throwing.
        /// </summary>
        public virtual async Task<CrHttpResponseParts<string>> GetAsync(string s, IDictionary<string, string> headers = null, string purpose = null, bool isAbsoluteUrl = false, bool logWebException = true)
        {

            Uri rootUrl = null;
            if (!isAbsoluteUrl)
            {

                var serverUrl = GetServerUrl();

                if (string.IsNullOrEmpty(serverUrl))
                {
                    CoLogger.Write("Could not get ServiceUrl from HttpSystemInfo", CoLogger.Severity.Error);
                    return new CrHttpResponseParts<string>();
                }

                if (serverUrl.Contains("/sap/fpa"))
                    serverUrl = serverUrl.Split(new string[] { "/sap/fpa" }, StringSplitOptions.RemoveEmptyEntries)[0];

                rootUrl = new Uri(serverUrl);
            }

            // Uri resolution replaces the root's path for addresses that start with "/" and
            // appends other addresses after the root's last slash.
            var restAddress = isAbsoluteUrl ? new Uri(s) : new Uri(rootUrl, s);
            var request = CreateAuthorizedWebRequest(restAddress, WebRequestMethods.Http.Get);

            // Extra headers are applied after the token header, so a caller can override any
            // header by key.
            if (headers?.Any() ?? false)
                headers.ToList().ForEach(kvp => request.Headers[kvp.Key] = kvp.Value);

            try
            {
                return await GetResponseStringAsync(request, purpose, logWebException).ConfigureAwait(false);
            }
            catch (WebException we)
            {
                // Logged here and, when logWebException is true, also inside GetResponseAsync.
                CoLogger.Write($"Exception while trying to get response from URL '{restAddress}' (Purpose: {purpose}): ({we.Status}) {we.Message}", CoLogger.Severity.Warning);
                HttpUtils.LogWebException(we);
                throw;
            }
        }

        public override void Close()
        {
            Close(CloseInternal, 4000);
        }

        public CrHttpResponseParts<string> PostJson(string restAddress, string json, string purpose = null)
        {
            return SendJson(restAddress, json, WebRequestMethods.Http.Post, purpose);
        }

        public async Task<CrHttpResponseParts<string>> PostJsonAsync(string restAddress, string json, string purpose = null)
        {
            return await SendJsonAsync(restAddress, json, WebRequestMethods.Http.Post, purpose).ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronous JSON send with any method. json must not be null, because Encoding.GetBytes
        /// throws on null.
        /// </summary>
        public CrHttpResponseParts<string> SendJson(string restAddress, string json, string method, string purpose = null)
        {
            SessionPing?.Stop();

            var jsonAddress = new Uri(new Uri(GetServerUrl()), restAddress);
            var request = CreateAuthorizedWebRequest(jsonAddress, method);
            request.ContentType = "application/json;charset=utf-8";
            // This is the byte length, not the character count: {"a":"é"} has 9 characters but 10
            // UTF-8 bytes.
            request.ContentLength = Encoding.UTF8.GetBytes(json).Length;
            request.Accept = "application/json";
            // The purpose header is added only for a non-blank purpose here. The async variant
            // adds it for any non-null purpose.
            if (!string.IsNullOrWhiteSpace(purpose))
                request.Headers["X-SAP-BICS-INA-PURPOSE"] = purpose;

            GetRequestStream(json, request, purpose);
            try
            {
                return GetResponseString(request, purpose);
            }
            catch (WebException we)
            {
                HttpUtils.LogWebException(we);
                throw;
            }
            finally
            {
                SessionPing?.Start();
            }
        }

        /// <summary>
        /// Async JSON send that passes logWebException false, so failures are logged once here and
        /// no logon error dialog is shown.
        /// </summary>
        public async Task<CrHttpResponseParts<string>> SendJsonAsync(string restAddress, string json, string method, string purpose = null)
        {
            SessionPing?.Stop();

            var jsonAddress = new Uri(new Uri(GetServerUrl()), restAddress);
            var request = CreateAuthorizedWebRequest(jsonAddress, method);
            request.Method = method;
            request.ContentType = "application/json;charset=utf-8";
            request.ContentLength = Encoding.UTF8.GetBytes(json).Length;
            request.Accept = "application/json";
            if (purpose != null)
                request.Headers["X-SAP-BICS-INA-PURPOSE"] = purpose;

            GetRequestStream(json, request, purpose);
            try
            {
                return await GetResponseStringAsync(request, purpose, false).ConfigureAwait(false);
            }
            catch (WebException we)
            {
                HttpUtils.LogWebException(we);
                throw;
            }
            finally
            {
                SessionPing?.Start();
            }
        }

        public CrHttpResponseParts<string> PutJson(string url, string json, string purpose = null)
        {
            return SendJson(url, json, WebRequestMethods.Http.Put, purpose);
        }

        public async Task<CrHttpResponseParts<string>> PutJsonAsync(string url, string json, string purpose = null)
        {
            return await SendJsonAsync(url, json, WebRequestMethods.Http.Put, purpose).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the token from the logon response when present. Otherwise it makes a separate fetch
        /// request to rootUrl.
        /// </summary>
        protected virtual async Task SetXcsrfTokenAsync(IHttpWebResponse response, Uri rootUrl, string tokenUrl = null)
        {
            var xcsrfToken = response.Headers["X-CSRF-Token"];
            if (!string.IsNullOrEmpty(xcsrfToken))
            {
                CsrfToken = xcsrfToken;
                return;
            }
            await RequestCsrfTokenAsync(rootUrl, tokenUrl).ConfigureAwait(false);
        }

        /// <summary>
        /// Logs out by posting to a fixed path on the server host. It does nothing when there is no
        /// cookie container or the server URL does not parse.
        /// </summary>
        private void CloseInternal()
        {
            try
            {
                Uri serverUri;
                if (SessionCookies == null || !Uri.TryCreate(GetServerUrl(), UriKind.RelativeOrAbsolute, out serverUri))
                    return;

                var logoutUri = new Uri(serverUri, "/sap/hana/xs/formLogin/logout.xscfunc");

                var request = CreateAuthorizedWebRequest(logoutUri, WebRequestMethods.Http.Post);
                // Auto-redirect is off, so a redirect sent after logout is not followed.
                request.PreAuthenticate = true;
                request.AllowAutoRedirect = false;

                // The response is disposed at once. Only its side effects inside GetResponse,
                // cookie storage and passport handling, matter here.
                using (GetResponse(request, "Close"))
                {
                }
            }
            catch (WebException we)
            {
                // In precalculation mode the error and response body are logged verbosely;
                // otherwise full web-exception logging runs. In both cases Close returns normally.
                if (CrSession.Instance.PrecalculationMode)
                {
                    // event handlers are not available in precalc mode
                    var details = we.GetResponseStreamContent();
                    CoLogger.Write("PRECALC: Ignoring logout error '" + we.Message + "'. Response: " + details,
                        CoLogger.Severity.Verbose, null);
                }
                else
                {
                    HttpUtils.LogWebException(we);
                }

                return;
            }
            finally
            {
                // Runs on every path, including the early return. After Close the connection holds
                // no cookies and the ping is stopped.
                SessionCookies = null;
                SessionPing?.Stop();
            }
        }

        /// <summary>
        /// A non-empty purpose becomes the purpose header before delegating.
        /// </summary>
        private CrHttpResponseParts<T> Get<T>(string address, string purpose = null)
        {
            var headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(purpose))
                headers["X-SAP-BICS-INA-PURPOSE"] = purpose;

            return Get<T>(address, headers);
        }

        /// <summary>
        /// When T is string the response text is returned. Any other T is served by
        /// GetResponseBytes and cast with as, so a T other than string or byte[] yields null.
        /// </summary>
        private CrHttpResponseParts<T> Get<T>(string address, IDictionary<string, string> headers, bool isAbsoluteUrl = false, Stream stream = null)
        {
            Uri rootUrl = null;

            if (!isAbsoluteUrl)
            {
                var serverUrl = GetServerUrl();

                if (string.IsNullOrEmpty(serverUrl))
                {
                    CoLogger.Write("Could not get ServiceUrl from HttpSystemInfo", CoLogger.Severity.Error);
                    return new CrHttpResponseParts<T>();
                }

                if (serverUrl.Contains("/sap/fpa"))
                    serverUrl = serverUrl.Split(new string[] { "/sap/fpa" }, StringSplitOptions.RemoveEmptyEntries)[0];

                rootUrl = new Uri(serverUrl);
            }

            var restAddress = isAbsoluteUrl ? new Uri(address) : new Uri(rootUrl, address);
            var request = CreateAuthorizedWebRequest(restAddress, WebRequestMethods.Http.Get);

            if (headers != null && headers.Any())
                headers.ToList().ForEach(kvp => request.Headers[kvp.Key] = kvp.Value);

            // The purpose header value is reused as the label for profiling and logging.
            var result = (headers != null && headers.ContainsKey("X-SAP-BICS-INA-PURPOSE")) ? headers["X-SAP-BICS-INA-PURPOSE"] : string.Empty;
            try
            {
                if (typeof(T) == typeof(string))
                    return GetResponseString(request, result) as CrHttpResponseParts<T>;
                return GetResponseBytes(request, result, stream: stream) as CrHttpResponseParts<T>;
            }
            catch (WebException we)
            {
                CoLogger.Write($"Exception while trying to get response from URL '{restAddress}' (Purpose: {result}): ({we.Status}) {we.Message}", CoLogger.Severity.Warning);
                HttpUtils.LogWebException(we);
                throw;
            }
        }

        /// <summary>
        /// Copies the body into the caller's stream when one is given. Otherwise it copies into a
        /// memory buffer whose bytes are returned.
        /// </summary>
        private CrHttpResponseParts<byte[]> GetResponseBytes(IHttpWebRequest request, string purpose = "", bool? isCompressed = null, Stream stream = null)
        {
            using (var response = GetResponse(request, purpose))
            {
                if (response == null) return new CrHttpResponseParts<byte[]>();
                using (var memoryStream = stream == null ? new MemoryStream() : null)
                {
                    // An explicit isCompressed overrides detection. By default, gzip in
                    // Content-Encoding, matched case-insensitively, selects a GZipStream.
                    using (var webResponseStream = (isCompressed ?? response.ContentEncoding.Contains("gzip", StringComparison.OrdinalIgnoreCase)) ?
                                                        new GZipStream(response.GetResponseStream(), CompressionMode.Decompress) :
                                                        response.GetResponseStream())
                    {
                        webResponseStream.CopyTo(stream ?? memoryStream);

                        // With a caller stream, memoryStream is null, so the parts carry null
                        // bytes and only headers and profiling data.
                        var result = new CrHttpResponseParts<byte[]>(memoryStream?.ToArray(), response.Headers);
                        SetResponseParts(request, response, result);
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Only when client profiling is on does this attach a comma-joined record of start/stop
        /// times, status code, request length and response length.
        /// </summary>
        private static void SetResponseParts<T>(IHttpWebRequest request, IHttpWebResponse response, CrHttpResponseParts<T> parts)
        {
            if (CrCofGlobals.ProfilingService?.ClientProfilingSetting?.Value != true) return;
            var startStopTimes = CrSupaStatisticsWriter.Instance.GetStartStopTimes(request);
            parts.ProfilingPart = string.Join(",", startStopTimes, response.StatusCode, request.ContentLength, response.ContentLength);
        }

        /// <summary>
        /// HttpClient counterpart of CreateAuthorizedWebRequest: it applies proxy settings, gzip,
        /// the token from GetCsrfToken and the shared cookie container. The caller fills
        /// requestMessage and sends it.
        /// </summary>
        protected HttpClient CreateAuthorizedHttpClient(Uri address, string method, out HttpRequestMessage requestMessage)
        {
            var handler = new HttpClientHandler().WithCredentials(null).WithProxy(HttpSystemInfo.ProxyServer, HttpSystemInfo.ProxyServerPort, HttpSystemInfo.ProxyServerUser, HttpSystemInfo.ProxyServerPassword);
            var client = new HttpClient(handler);
            // Http Content Encoding GZIP to enable compression of http payload send by server
            client.DefaultRequestHeaders.Add("accept-encoding", "gzip");
            var token = GetCsrfToken(method);
            if (!string.IsNullOrWhiteSpace(token))
                client.DefaultRequestHeaders.Add("X-CSRF-Token", token);

            handler.CookieContainer = SessionCookies;
            requestMessage = new HttpRequestMessage(new HttpMethod(method), address);
            // Expect: 100-continue is turned off, so the body is sent without waiting for an
            // interim response.
            requestMessage.Headers.ExpectContinue = false;
            return client;
        }

        /// <summary>
        /// Overridable hook for choosing a token per HTTP method. The base returns the stored token
        /// for every method.
        /// </summary>
        protected virtual string GetCsrfToken(string method)
        {
            return CsrfToken;
        }
    }
}
