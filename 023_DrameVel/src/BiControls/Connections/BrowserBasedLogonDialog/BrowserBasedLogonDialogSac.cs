using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.UIFramework;
using BiControls.Properties;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Severity = dramevel.ip.bi.pioneer.common.Logging.CoLogger.Severity;

namespace BiControls.Connections.BrowserBasedLogonDialog
{
    /// <summary>
    /// This is the web browser based logon dialog along with the OAuth authentication workflow
    /// </summary>
    internal sealed class BrowserBasedLogonDialogSac : CnBaseDialog
    {
        #region Constants

        private const String GetOauthUrlSuffix = "oauth";
        private const String StdCallbackUrl = "orca://dramevel.ao";
        private const String CustomIdpParam = "saml2idp";
        private const String HeadContentType = "Content-Type";
        private const int AllNavEvents = -1;
        private const int NavigatingEvent = 0;
        private const int NavigatedEvent = 1;
        private const int DocCompletedEvent = 2;

        // Tenant info params
        private const String TenantId = "tenant_id";
        private const String TenantName = "tenant_name";
        private const String UserDisplayName = "user_display_name";
        private const String DataAccessLanguage = "data_access_language";
        private const String Language = "language";
        private const String PlanningCube = "planning_cube";
        private const String PlanningLicenseStatus = "planning_license_status";
        private const String EpmUser = "epm_user";

        #endregion

        #region Fields

        /// <summary>
        /// Cloud http connecttion object
        /// </summary>
        private readonly CloudConnection _httpConnection;

        /// <summary>
        /// Http System information for the current server
        /// </summary>
        private readonly ICloudSystemInfo _sysInfo;

        /// <summary>
        /// HTML Window of the last document in the browser.
        /// </summary>
        private HtmlWindow _lastHtmlWindow;

        /// <summary>
        /// Root URL of the server
        /// </summary>
        private readonly String _serverUrl;

        /// <summary>
        /// Cookie container to be used for collating cookies throughout the execution
        /// </summary>
        private readonly CookieContainer _cookieContainer;

        /// <summary>
        /// Dictionary with concurrent dictionaries to track events of each level such as Navigated, Navigating and DocumentCompleted.
        /// </summary>
        private readonly IDictionary<int, ConcurrentDictionary<DateTime, String>> _eventLookup;

        /// <summary>
        /// The query params extracted from the query part of the server URL
        /// </summary>
        private readonly IDictionary<String, String> _queryParams = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Flag determining the existence of the refresh token in the credential file
        /// </summary>
        private bool? _hasRefreshToken;

        /// <summary>
        /// Flag determining the existence of the API access token
        /// </summary>
        private bool? _hasAccessToken;

        /// <summary>
        /// Flag determining the existence of the X-CSRF token from JAVA stack
        /// </summary>
        private bool? _hasJavaXcsrfToken;

        /// <summary>
        /// Last random string sent as a State parameter to the authorization URL
        /// </summary>
        private String _lastState;

        /// <summary>
        /// Flag to determine whether we have an authenticated connection to the system
        /// </summary>
        private volatile bool _isFullyAuthenticated;

        /// <summary>
        /// Flag to determine whether we have an authenticated connection to the INA/XS-Engine on the tenant
        /// </summary>
        private volatile bool _isInaAuthSuccess;

        /// <summary>
        /// Authentication code received from the client / token endpoint for refreshing the token
        /// </summary>
        private string _clientAuthCode;

        /// <summary>
        /// Semaphore slim to perform locks on critical sessions
        /// </summary>
        private readonly SemaphoreSlim _reqLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// To cancel operations such as back-end requests and loops
        /// </summary>
        private readonly CancellationTokenSource _tokenSource = new CancellationTokenSource();

        private IContainer components;
        private WebBrowser _browser;
        private CnPanel _rootPanel;
        private CnButton _cancelButton;
        private CnTextBox _urlBox;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// To receive exception messages, if any
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
        public Exception Exception { get; private set; }

        /// <summary>
        /// Cloud based logon dialog containing systems with OpenId Connect Authorization scheme.
        /// </summary>
        /// <param name="httpConnection">HTTP connection object having other relevant properties</param>
        /// <param name="cookieContainer">Cookie container to collect cookies after each back-end service call</param>
        /// <exception cref="ArgumentNullException">In case one of the method parameters is null</exception>
        public BrowserBasedLogonDialogSac(CloudConnection httpConnection, CookieContainer cookieContainer)
            : this()
        {
            // The caller's cookie container is shared and filled in place; every request and every
            // AttachCookies call adds to it, so the caller sees the collected cookies after the
            // dialog closes.
            _httpConnection = httpConnection ?? throw new ArgumentNullException(nameof(httpConnection));
            _cookieContainer = cookieContainer ?? throw new ArgumentNullException(nameof(cookieContainer));

            // The workflow writes endpoints, tenant and Cloud Foundry status back onto this
            // object, so a plain HTTP system info is rejected here rather than failing later in
            // the middle of the workflow.
            _sysInfo = httpConnection.HttpSystemInfo as ICloudSystemInfo
                       ?? throw new InvalidOperationException("No valid CoBocHttpSystemInfo object is provided in SacConnection");

            // Query parameters come from the logon URL, not the server URL, because the custom IdP
            // parameter is read from there in AuthorizeClientAsync.
            ExtractQueryParams(_sysInfo.LogonUrl);
            // Only the root URL is kept; every endpoint below is built by appending a path to it,
            // so a path or query left on it would corrupt those URLs.
            _serverUrl = SacCredentialManager.GetRootUrl(_httpConnection.GetServerUrl());

            if (BrowserBasedLogonDialogConfiguration.Instance.ForceHttpsScheme.Value)
                _serverUrl = _serverUrl.ToHttps();

            CoLogger.Write($"Server URL for browser: {_serverUrl}");

            // Navigated and Navigating are wired in InitializeComponent; DocumentCompleted is
            // wired here instead, so it is only attached by the public constructor.
            _browser.DocumentCompleted += OnDocumentCompleted;
            // Pop-ups are suppressed so that every page of the logon stays inside this control and
            // its events are recorded in the lookup table.
            _browser.NewWindow += (sender, e) => { e.Cancel = true; };

            // The workflow runs off the UI thread because it blocks on Wait and polls for URLs;
            // every UI change it makes goes through Invoke. Passing the token only stops the task
            // if it is cancelled before it starts; once running, cancellation is checked between
            // steps.
            Task.Run(ExecuteOAuthWorkflow, _tokenSource.Token);
        }

        /// <summary>
        /// Private ctor to be avoided at any cost / cost of UI is minor!
        /// </summary>
        private BrowserBasedLogonDialogSac()
        {
            // InitializeComponent must run first because the lines below and the public
            // constructor use the controls it creates.
            InitializeComponent();
            InitializeCommandInfrastructure();
            // Size is applied with the SizeChanged handler detached so that loading the stored
            // size does not immediately write it back.
            SetDialogWidthAndHeight();

            TextKey = "tit.Logon";
            _cancelButton.TextKey = "btn.Cancel";

            // Create the events concurrent dictionary to track event levels and hold the latest URL that appeared on events
            _eventLookup = new ConcurrentDictionary<int, ConcurrentDictionary<DateTime, String>>
            {
                [NavigatingEvent] = new ConcurrentDictionary<DateTime, String>(),
                [NavigatedEvent] = new ConcurrentDictionary<DateTime, String>(),
                [DocCompletedEvent] = new ConcurrentDictionary<DateTime, String>()
            };
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~BrowserBasedLogonDialogSac()
        {
            // A finalizer runs on the finalizer thread, where touching a WinForms control can
            // throw; every exception is swallowed so that finalization never fails.
            try
            {
                // Cancel all ongoing tasks, may be started within the same thread serially or run out of context as part of a time-consuming operation.
                _tokenSource?.Dispose();

                // ReSharper disable once DelegateSubtraction
                _browser.DocumentCompleted -= OnDocumentCompleted;

                // Disposing a control twice is avoided because the form's own Dispose may already
                // have released it.
                if (!_browser.IsDisposed)
                {
                    _browser.Dispose();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
        #endregion

        #region Browser Navigation specific event handlers

        /// <summary>
        /// Event handler to handle the navigation event on the first navigating event, i.e., when the browser is about to navigate to a new page.
        /// </summary>
        /// <param name="sender">The object which invokes the event topic</param>
        /// <param name="e">Event parameters</param>
        private void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            CoLogger.Write($"On Navigating: {e.Url}");

            // Entries are keyed by timestamp; two events within the same clock tick overwrite each
            // other, so only the last URL of that tick is kept.
            _eventLookup[NavigatingEvent][DateTime.Now] = e.Url.ToString();
            _urlBox.Text = e.Url.ToString();
        }

        /// <summary>
        /// Event handler to handle the 2nd in sequence HTML Navigated event.
        /// </summary>
        /// <param name="sender">The object which invokes the event topic</param>
        /// <param name="e">Event parameters</param>
        private void OnNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Update the busy message, once logon succeeded
            var url = e.Url?.ToString()
                              .Trim();

            // The callback URL uses a custom scheme that the browser cannot load; seeing it in
            // Navigated is the only sign that the user completed the logon page.
            if (!String.IsNullOrWhiteSpace(url)
                && url.StartsWith(StdCallbackUrl, StringComparison.OrdinalIgnoreCase))
            {
                DisplayBusyMessage("Logon was successful!", true);
                // The URL box is reset to the server URL so that the callback URL carrying the
                // auth code is not shown.
                _urlBox.Text = _serverUrl;
            }

            // e.Url may be null here, so a null value can be stored; readers of this level trim or
            // compare the values.
            _eventLookup[NavigatedEvent][DateTime.Now] = e.Url?.ToString();

            CoLogger.Write($"Navigated to: {e.Url}", Severity.Verbose);
        }

        /// <summary>
        /// Event handler to handle the type of navigation which happens after the real target URL has got loaded.
        /// </summary>
        /// <param name="sender">The object which invokes the event topic</param>
        /// <param name="e">Event parameters</param>
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            CoLogger.Write($"On Document Completed: {e.Url}");
            // Unlike the other handlers, this one assumes e.Url is not null.
            _eventLookup[DocCompletedEvent][DateTime.Now] = e.Url.ToString();
            _urlBox.Text = e.Url.ToString();

            // Fire and forget RemoveRememberMe()
            if (sender is WebBrowser browser)
            {
                // The delay loop inside RemoveRememberMe must run on the UI thread. Task.Run plus
                // BeginInvoke queues it to run after this handler returns, so the handler itself
                // is not held up.
                Task.Run(() => BeginInvoke((Action<WebBrowser>)RemoveRememberMe, browser));
            }

            // The error hook for the new document window is attached on the UI thread.
            if (InvokeRequired)
            {
                Invoke(HandleErrors());
            }
            else
            {
                HandleErrors()();
            }
        }

        /// <summary>
        /// Handles script errors of the browser window by logging them.
        /// </summary>
        /// <param name="sender">The object which invokes the event topic</param>
        /// <param name="e">Event parameters</param>
        private void WindowError(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled suppresses the browser's script error dialog; the error is
            // only logged.
            e.Handled = true;
            CoLogger.Write($"Window error : {e.Description} ({e.LineNumber})", Severity.Verbose);
        }

        #endregion

        #region OAuth workflow steps

        /// <summary>
        /// This is the master book of all authentication workflows of SAP Cloud BI Security Token service via EPM.
        /// Execute REST APIs in a sequence until we get a valid API token and X-CSRF Java token.
        /// Optionally, also try to get a token from refresh token.
        /// </summary>
        private void ExecuteOAuthWorkflow()
        {
            // Ensure reliable thread name for later diagnosis
            if (String.IsNullOrEmpty(Thread.CurrentThread.Name))
                Thread.CurrentThread.Name = "ExeThread";

            // Step 0: Assume CoCoa browser login is not successful
            _isFullyAuthenticated = false;

            // Fixed sequence of auth related requests in a list of func
            var tasks = new List<Func<Task>>
            {
                // Step 1: Get the ClientAuthUrl and RestTokenUrl
                GetAuthUrlsAsync,

                // Step 2: Get token from refresh token from existing credential file
                GetTokenFromRefreshTokenAsync,

                // Step 3: Perform default logon if there is no refresh token present or it failed
                AuthorizeClientAsync,

                // Step 4: Wait until the orca://dramevel.ao redirect URL appears
                WaitForRedirectUrlAsync,

                // Step 5: Get an API Access token using the client auth code received after successful browser logon
                GetApiAccessTokenAsync,

                // Step 6: Logon to INA/XS-Engine using the API access token obtained in step 5
                LogonInaAlternative2Async,

                // Step 6': Logon to INA/XS-Engine using the API access token obtained in step 5 via the /csrf.xsjs endpoint
                LogonInaAlternateAsync,

                // Step 7: Perform full browser auth (before login) if INA mode wasn't successful so far in step 6 or 6'
                LogonInaFullAsync,

                // Step 8: Get the JAVA X-CSRF Jave token based on the API access token
                GetJavaXCsrfTokenAsync,

                // Finally assess the status of all authentication steps
                AssessAuthStatusAsync
            };

            // The whole step list runs at most twice. A second pass only happens when the first
            // ends without an exception flag and without full authentication, for example after a
            // step breaks out with a generic exception.
            var tryCount = 2; // how many times should we try (all steps i.e., including navigation).
            bool hasException = false; // sets to true if we get an exception here.

            // The while condition decrements before testing: with tryCount 2, the loop body runs
            // for values 2 and 1, which gives two passes.
            while (tryCount-- > 0 && !_isFullyAuthenticated)
            {
                foreach (var task in tasks)
                {
                    // AssessAuthStatusAsync is the only step that sets the flag, so this check
                    // only matters at the start of a second pass.
                    if (_isFullyAuthenticated)
                        break;

                    try
                    {
                        // Stop all CPU, network intensive ops if requested to cancel
                        _tokenSource?.Token.ThrowIfCancellationRequested();

                        CoLogger.Write($"Starting task '{task.Method.Name}'", Severity.Verbose);

                        // Each step is blocked on for at most 300000 ms (5 minutes). On timeout
                        // the step's task keeps running in the background, and TimeoutException
                        // falls into the generic catch below, which ends the current pass without
                        // setting hasException.
                        if (!task().Wait(300000))
                            throw new TimeoutException();

                        CoLogger.Write($"Task '{task.Method.Name}' completed successfully.", Severity.Verbose);
                    }
                    catch (CrLogonException ale)
                    {
                        // A logon exception is final: it is exposed through Exception and stops
                        // both loops, so the second pass is skipped.
                        CoLogger.Write($"Caught AutomaticHttpLogonException while executing tasks: {ale}", Severity.Error);
                        Exception = ale;
                        hasException = true;
                        break;
                    }
                    catch (OperationCanceledException oce)
                    {
                        CoLogger.Write($"Caught OperationCanceledException while executing tasks: {oce}");
                        hasException = true;
                        Exception = oce;
                        break;
                    }
                    catch (AggregateException ae)
                    {
                        // Wait wraps step failures in AggregateException, so this handler is the
                        // usual path for logon errors raised inside a step. Only a wrapped
                        // CrLogonException counts as final; any other inner exception ends the
                        // pass but allows a retry.
                        var ale = ae.InnerExceptions
                            ?.OfType<CrLogonException>()
                            .FirstOrDefault();

                        if (ale != null)
                        {
                            hasException = true;
                            Exception = ale;
                            CoLogger.Write($"Caught AutomaticHttpLogonException (aggregated) while executing tasks: {ale}", Severity.Error);
                        }

                        break;
                    }
                    catch (Exception e)
                    {
                        // We will skip the rest of the tasks as the tasks were stopped.
                        CoLogger.Write($"Caught some exception while executing tasks: {e}");
                        // Any other failure ends this pass without recording an exception, so the
                        // outer loop may start the second pass.
                        break;
                    }
                }

                // ReSharper disable once InvertIf
                if (hasException || _isFullyAuthenticated)
                {
                    CoLogger.Write($"Breaking the browser login task loop; Has exception: {hasException}, Is fully authenticated: {_isFullyAuthenticated}", Severity.Verbose);
                    break;
                }
            }

            // Dump the browser event log table here
            DumpLookupTable("Browser event dump before exit OAuth workflow:",
                !hasException && _isFullyAuthenticated
                    ? Severity.Verbose
                    : Severity.Information);
            // Every outcome, including cancellation and both passes failing, closes the dialog; OK
            // is returned only when AssessAuthStatusAsync has confirmed every token.
            CloseLogonDialog(_isFullyAuthenticated
                ? DialogResult.OK
                : DialogResult.Abort);
        }

        /// <summary>
        /// Get the auth URL and token URL by calling a GET request on the /oauth public API of CoCoa on EPM.
        /// </summary>
        private async Task GetAuthUrlsAsync()
        {
            // A token obtained on the first pass makes this step a no-op on the second.
            if (_hasAccessToken == true)
            {
                CoLogger.Write("We already have an access token, so skip getting OAuth URLs.", Severity.Verbose);
                return;
            }

            var authUrlGetUrl = _serverUrl.ConcatUri(GetOauthUrlSuffix)
                                 .AbsoluteUri;

            CoLogger.Write($"Try to get Auth Urls from '{authUrlGetUrl}'", Severity.Verbose);

            try
            {
                // The step returns without fetching if this URL was already requested
                // (GetResponseAsync records it at the Navigated level). On a second pass this
                // keeps the endpoints read on the first pass.
                if (HasNavigatedTo(authUrlGetUrl))
                    return;

                // This is a simple call to a public API; hence making this call with anonymous credentials / unauthenticated
                string json;

                // The endpoint is public, so the request carries no bearer or basic
                // authentication. WebExceptions are rethrown so that the catch below can turn them
                // into a logon error with the HTTP status.
                using (var webResponse = await GetResponseAsync(authUrlGetUrl, logWebException: true, throwWebException: true))
                {
                    json = await webResponse.GetResponseStreamContentAsync();
                }

                if (String.IsNullOrWhiteSpace(json))
                {
                    throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                        $"Could not get valid REST authentication URL info from URL '{authUrlGetUrl}'.");
                }

                var authInfo = JObject.Parse(json);

                // Parse authorizationUrl and tokenUrl
                _sysInfo.ClientAuthUrl = authInfo["authorizationUrl"]
                    ?.Value<string>();
                _sysInfo.RestTokenUrl = authInfo["tokenUrl"]
                    ?.Value<string>();

                // Parse cloudFoundry and tenantId
                var isCloudFoundry = authInfo["cloudFoundry"];

                // A missing flag leaves IsCloudFoundrySystem unchanged rather than forcing it to
                // false; a value that does not parse as a bool is ignored as well.
                if (isCloudFoundry != null)
                {
                    if (bool.TryParse(isCloudFoundry.Value<string>(), out var isCf2))
                    {
                        _sysInfo.IsCloudFoundrySystem = isCf2;
                    }
                }
                else
                {
                    CoLogger.Write("Couldn't find Cloud Foundry Token. Assuming that system is not running on Cloud Foundry", Severity.Verbose);
                }

                CoLogger.Write($"SAC System is running on Cloud Foundry: {_sysInfo.IsCloudFoundrySystem}", Severity.Verbose);
                CoLogger.Write("The tenant Id: " + authInfo["tenantId"]
                                   ?.Value<string>());

                // Both endpoints are required by the later steps, so either one missing ends the
                // workflow here with a logon error instead of failing later.
                if (string.IsNullOrWhiteSpace(_sysInfo.ClientAuthUrl)
                    || string.IsNullOrWhiteSpace(_sysInfo.RestTokenUrl))
                {
                    throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                        $"Could not read valid OAuth end points from the JSON metadata from URL '{authUrlGetUrl}'.");
                }
            }
            catch (JsonException je)
            {
                // JSON that cannot be parsed is reported as an invalid token, and the parse error
                // is kept as the inner exception.
                throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                    $"Could not read the JSON metadata for OAuth from URL '{authUrlGetUrl}'. "
                    + "Probably the Versions public API is not available or 'JAVA Service' or 'Default' is configured for the connection on a XS-Engine based server.",
                    je);
            }
            catch (WebException we)
            {
                var hr = we.GetHttpWebResponse();
                var le = LogonErrorType.REST_AUTHORIZATION_ISSUE;

                // Example message: "Not Found (ProtocolError) 404 for URL '…/oauth': …". When
                // there is no HTTP response, such as a DNS failure, it reads "Connection error
                // (NameResolutionFailure)  for URL …".
                throw new CrLogonException(le,
                    $"{hr?.StatusDescription ?? "Connection error"} ({we.Status}) "
                    + $"{(hr == null ? string.Empty : ((int)hr.StatusCode).ToString())} "
                    + $"for URL '{authUrlGetUrl}': {we.Message}",
                    we);
            }
            catch (Exception e)
            {
                CoLogger.Write(e, Severity.Warning);
                throw;
            }
        }

        /// <summary>
        /// Get token from the refresh token available in the existing creds file
        /// </summary>
        private async Task GetTokenFromRefreshTokenAsync()
        {
            try
            {
                // The refresh path is taken only when the logon type includes
                // SecurityTokenService; otherwise the browser logon in step 3 is the only way to
                // get a token.
                if (!((CloudLogonTypes)_sysInfo.LogonType).HasFlag(CloudLogonTypes.RefreshToken))
                {
                    CoLogger.Write($"Using the refresh token is not allowed by the user. LogonType: {_sysInfo.LogonType}", Severity.Warning);
                    return;
                }

                if (String.IsNullOrWhiteSpace(_sysInfo.RestTokenUrl))
                {
                    CoLogger.Write("Rest token URL is empty when trying to get a new token from the refresh token.", Severity.Warning);
                    return;
                }

                // Late grasp of the access token, if any; however >only< read the token from the file, do not do a web request here.
                if (_hasRefreshToken is false)
                {
                    return;
                }

                // The false argument makes this a read from the credential store only; no request
                // is made here.
                if (!SacCredentialManager.TryGetAccessToken(_httpConnection.CurrentUser, _serverUrl, _sysInfo.RestTokenUrl, false, out var existingToken))
                {
                    _hasRefreshToken = false;
                    return;
                }

                var refreshTokenForLogStats = existingToken.RefreshToken?.Value;

                if (String.IsNullOrEmpty(refreshTokenForLogStats))
                {
                    CoLogger.Write("Existing refresh token is empty.", Severity.Warning);
                    _hasRefreshToken = false;
                    return;
                }

                // The flag is set before the refresh is tried, so it records that a refresh token
                // exists even if exchanging it fails.
                _hasRefreshToken = true;
                CoLogger.Write($"Trying to use the refresh token {refreshTokenForLogStats.Mask()} " +
                               $"retrieved on {existingToken.RetrievedOn:yyyy-MM-dd HH:mm:ss} to get a new one.");

                // Now try to get a new token from the refresh token
                if (await TryGetTokenFromRefreshTokenAsync(existingToken,
                    SacConfiguration.Instance.ClientId,
                    SacConfiguration.Instance.ClientSecret))
                {
                    CoLogger.Write("Successfully retrieved a new token using the refresh token.");
                    _hasAccessToken = true;
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                throw;
            }
        }

        /// <summary>
        /// Get a new token from the refresh token
        /// </summary>
        /// <param name="existingToken">Existing access token</param>
        /// <param name="clientId">OAuth client identifier</param>
        /// <param name="clientSecret">OAuth client secret</param>
        private async Task<bool> TryGetTokenFromRefreshTokenAsync(AccessTokenInfo existingToken,
            string clientId, string clientSecret)
        {
            // Returns true without a request when a token is already held, so a second pass cannot
            // exchange the same refresh token twice.
            if (_hasAccessToken == true)
            {
                return true;
            }

            try
            {
                CoLogger.Write("Trying to get token from existing refresh token", Severity.Verbose);

                // Ensure that the token url does not end with a right slash '/'
                var requestUrl = existingToken.TokenUrl.TrimEnd('/');
                // The refresh token is URL-encoded because the body is form encoded; the client id
                // and secret go in as basic authentication rather than in the body.
                var requestBody = "grant_type=refresh_token" +
                                  "&refresh_token=" + existingToken.RefreshToken.Value.UrlEncode();
                var header = new Dictionary<string, String>
                {
                    [HeadContentType] = "application/x-www-form-urlencoded"
                };

                using (var response = await GetResponseAsync(requestUrl, header,
                           WebRequestMethods.Http.Post, true, true,
                           clientId, clientSecret, requestBody)
                           .ConfigureAwait(false))
                {
                    var json = await response.GetResponseStreamContentAsync();

                    if (String.IsNullOrWhiteSpace(json))
                    {
                        throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                            $"Could not get valid response stream from URL '{requestUrl}'.");
                    }

                    // Parse JSON string now
                    var token = AccessTokenInfo.FromJson(json, false);
                    // The token URL and authorization URL of the old token are copied over,
                    // because AccessTokenInfo.FromJson only reads the token response.
                    token.TokenUrl = existingToken.TokenUrl.Trim();
                    token.AuthorizationUrl = existingToken.AuthorizationUrl?.Trim();
                    token.IsRefreshed = true;

                    var accessTokenValue = token.AccessToken.Value;
                    CoLogger.Write($"Retrieved a new access token ({accessTokenValue.Mask()}) from refresh token.", Severity.Verbose);

                    // Set to share this token across all other web service calls as a bearer token auth.
                    _httpConnection.ApiAccessTokenInfo = token;
                    _hasAccessToken = true;
                    return true;
                }
            }
            catch (WebException we)
            {
                // Both catches swallow the error and fall through to false, so a refresh failure
                // never ends the workflow.
                we.LogWebException();
            }
            catch (Exception e)
            {
                CoLogger.Write($"Exception while getting a new access token from refresh token: {e}", Severity.Error);
            }

            return false;
        }

        /// <summary>
        /// Perform client authorization if there is no valid access token
        /// </summary>
        private async Task AuthorizeClientAsync()
        {
            if (_hasAccessToken == true)
            {
                CoLogger.Write("We already have an access token, so we quit looking for a refresh token or a fresh one.", Severity.Warning);
                return;
            }

            try
            {
                // An empty authorization URL means step 1 did not finish. This step then returns
                // quietly, and the missing token is reported later, in AssessAuthStatusAsync.
                if (String.IsNullOrWhiteSpace(_sysInfo.ClientAuthUrl))
                    return;

                // Gives automatic or IdP-driven navigation up to 2 s to start before the
                // authorization URL is loaded. The result is only logged, so a timeout does not
                // stop the step.
                var stateWaitInfo = await WaitForUrlChange(maxWaitTime: 2000);
                CoLogger.Write($"Result of waiting for URL Change @{nameof(AuthorizeClientAsync)}: {stateWaitInfo}");

                // A new random state is made for each authorization request.
                // GetApiAccessTokenAsyncInternal only accepts a callback whose state equals the
                // latest value, so a code from an older request is ignored.
                _lastState = CreateState();
                var clientAuthUrl = $"{_sysInfo.ClientAuthUrl}?state={_lastState}" +
                                    "&response_type=code" +
                                    $"&client_id={SacConfiguration.Instance.ClientId}" +
                                    $"&redirect_uri={HttpUtility.UrlEncode(StdCallbackUrl)}";

                // Check whether the user wants to use an Idp /  allow custom Idp
                if (BrowserBasedLogonDialogConfiguration.Instance.AllowCustomIdpForSacLogon.Value
                    && _queryParams.TryGetValue(CustomIdpParam, out var customIdp)
                    && !String.IsNullOrWhiteSpace(customIdp))
                {
                    // The IdP parameter is appended only when enabled in configuration and present
                    // with a value in the logon URL's query.
                    clientAuthUrl = clientAuthUrl.ConcatUri($"?{CustomIdpParam}={customIdp}")
                                                .AbsoluteUri;
                    CoLogger.Write($"User has defined a customer Idp '{customIdp}' and the same is used during token retrieval.");
                }

                // The wait starts before navigating so that its start time comes before the
                // Navigating event and the event is not missed. The wait matches the bare
                // authorization URL as a prefix, because the navigated URL carries the query
                // string.
                var task = WaitForUrlToAppear(_sysInfo.ClientAuthUrl, NavigatingEvent, 10000);
                NavigateInBrowser(clientAuthUrl, showWindow: true);
                var stateStr = await task;
                CoLogger.Write(
                    $"Result of waiting for URL '{_sysInfo.ClientAuthUrl}' at level {nameof(NavigatingEvent)}: {stateStr}");

                // A missed Navigating event is only logged with a dump; the workflow then waits
                // for the redirect in the next step.
                if (!stateStr)
                {
                    DumpLookupTable();
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                throw;
            }
        }

        /// <summary>
        /// Wait until the browser gets redirected to the standard callback URL after the user logon
        /// </summary>
        private async Task WaitForRedirectUrlAsync()
        {
            if (_hasAccessToken == true)
            {
                CoLogger.Write("Not waiting for redirect URL as there is an access token already...", Severity.Verbose);
                return;
            }

            try
            {
                // Uses the default wait of 600000 ms (10 minutes) for the user to finish the logon
                // page; the whole step is still cut off at 5 minutes by the workflow loop.
                var hasRedirected = await WaitForUrlToAppear(StdCallbackUrl, NavigatedEvent);
                DumpLookupTable($"Dump after redirect to callback URL {StdCallbackUrl}",
                    hasRedirected
                        ? Severity.Verbose
                        : Severity.Information);

                if (!hasRedirected)
                {
                    // TimeoutException is not a logon exception, so it ends the current pass
                    // without being final, and a second pass can follow.
                    throw new TimeoutException($"Timed out while waiting for the redirect URL {StdCallbackUrl}");
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the logon page is replaced by the busy page
                // in both cases.
                DisplayBusyMessage();
            }
        }

        /// <summary>
        /// Logon to INA/XS-Engine using header parameters from the server information JSON
        /// </summary>
        private async Task LogonInaAlternative2Async()
        {
            // Ensure we have valid cookies set before next request
            AttachCookies();

            // An exception here ends the current pass. Because it is not a logon exception, the
            // workflow can still start a second pass.
            if (_hasAccessToken != true)
            {
                throw new InvalidOperationException("Authorization of XS/INA using bearer token (API) is not possible when the access token is not available.");
            }

            try
            {
                // The Fetch value and the INA purpose header ask the XS engine to return a CSRF
                // token in the response headers.
                var headers = new Dictionary<string, string>
                {
                    ["authorization"] = $"Bearer {_httpConnection.ApiAccessTokenInfo.AccessToken}",
                    ["X-CSRF-Token"] = "Fetch",
                    ["X-SAP-BICS-INA-PURPOSE"] = "FETCH_X-CSRF-TOKEN",
                    ["cache-control"] = "no-cache",
                };

                // Fetch the X-CSRF-Token URIs as per the configuration and hit the URLs one by one until an XCSRF token is found from the given headers.
                var urlsToTry = BrowserBasedLogonDialogConfiguration.Instance.GetInaXcsrfTokenUrls(_serverUrl);
                var xCsrfToken = string.Empty;

                foreach (var url in urlsToTry)
                {
                    CoLogger.Write($"Trying '{url}' to get XS-Engine X-CSFR token...", Severity.Verbose);

                    // Redirects are not followed and WebExceptions are turned into responses, so
                    // an error status from one candidate URL moves on to the next one instead of
                    // ending the loop.
                    using (var webResponse = await GetResponseAsync(url, headers: headers, logWebException: true, throwWebException: false, autoRedirect: false))
                    {
                        xCsrfToken = webResponse?.Headers["X-CSRF-Token"];

                        // "unsafe" is treated like a missing token, and the next URL is tried.
                        if (!string.IsNullOrWhiteSpace(xCsrfToken)
                            && !"unsafe".Equals(xCsrfToken, StringComparison.OrdinalIgnoreCase))
                        {
                            break;
                        }
                        else
                        {
                            CoLogger.Write($"Could not get a valid XS-Engine X-CSRF token from url '{url}'", Severity.Warning);
                        }
                    }
                }

                // This check is case-sensitive, whereas the loop check ignores case; a token of
                // "UNSAFE" passes here if it comes from the last URL tried.
                if (string.IsNullOrWhiteSpace(xCsrfToken) || "unsafe".Equals(xCsrfToken))
                {
                    throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, $"Could not get a valid X-CSRF-Token token from the root URL '{_serverUrl}'.");
                }
                else
                {
                    _httpConnection.CsrfToken = xCsrfToken;
                    CoLogger.Write($"Retrieved XCSRF token (Length: {xCsrfToken.Length}) from INA service.", Severity.Verbose);
                    // Set before the EPM session call, so INA counts as authenticated even if that
                    // call fails without a logon exception.
                    _isInaAuthSuccess = true;
                }

                // Get EPM REST API cookies
                var info = await GetSessionInfoFromEpmAsync();

                // GetSessionInfoFromEpmAsync fills every key with an empty string first, so all
                // values being empty means neither endpoint returned a usable session.
                if (info.Values.All(string.IsNullOrEmpty))
                {
                    throw new CrLogonException(LogonErrorType.SESSION_METADATA_MISSING, "Could not get EPM session information.");
                }

                if (_httpConnection is ISacConnection sacCon)
                {
                    // EpmUser is only set on connections that implement ISacConnection; other
                    // cloud connections skip it.
                    sacCon.EpmUser = info[EpmUser];
                }

                _sysInfo.Tenant = info[TenantId];

                // The current user is changed only when a display name was found, so an empty
                // value keeps the user that was set before.
                if (!string.IsNullOrWhiteSpace(info[UserDisplayName]))
                {
                    _httpConnection.SetCurrentUser(info[UserDisplayName]);
                }

                _httpConnection.DataAccessCulture = info[DataAccessLanguage];
                _httpConnection.LogonCulture = info[Language];

                var isPlanningCube = info[PlanningCube].ToBool();
                // The license status is only looked at when the user has the planning cube auth
                // type; otherwise null is passed.
                var planningLicensingStatus = isPlanningCube
                    ? info[PlanningLicenseStatus]
                    : null;

                PlanningLicenseHelper.SetPlanningLicenseType(_httpConnection, planningLicensingStatus.ToNullableBool(), isPlanningCube);
            }
            catch (CrLogonException)
            {
                // Logon exceptions are rethrown so they stop the workflow; any other error is only
                // logged, and the INA flag stays set if it was already reached.
                throw;
            }
            catch (Exception e)
            {
                CoLogger.Write(e, Severity.Error);
            }
        }

        /// <summary>
        /// Logon to INA/XS-Engine using header parameters from the server information JSON loaded from the /csrf.xsjs endpoint
        /// </summary>
        private async Task LogonInaAlternateAsync()
        {
            // Skips this step when the bearer-token INA logon already succeeded.
            if (_isInaAuthSuccess) // means, LogonInaAlternativeAsync was successful, no need to try the other method any further.
                return;

            // Uses only URLs seen at the DocumentCompleted level, which are the pages the browser
            // actually loaded.
            AttachCookies(DocCompletedEvent); // Ensure we have valid cookies set before next web request

            try
            {
                // This call also reads the Java CSRF token from the response headers, so it can
                // set _hasJavaXcsrfToken before step 8 runs.
                var tenant = await GetTenantNameFromModelsApiAsync();

                if (string.IsNullOrWhiteSpace(tenant))
                {
                    CoLogger.Write("Cannot execute the alternate Logon INA workflow as the tenant name is not available.", Severity.Warning);
                    return;
                }

                var url = $"{_serverUrl}/t/{tenant}/csrf.xsjs";
                CoLogger.Write($"Try to call '{url}' to authenticate INA from API credentials...");

                var redirectUrl = string.Empty;

                using (var webResponse = await GetResponseAsync(url, throwWebException: true))
                {
                    // An HTTP error status is thrown and caught below, so only a response that
                    // completes with a URI counts as success.
                    redirectUrl = webResponse?.ResponseUri.ToString();
                }

                if (string.IsNullOrWhiteSpace(redirectUrl))
                {
                    CoLogger.Write($"Could not get a valid redirect location from '{url}'", Severity.Warning);
                    return;
                }

                // This sets only the INA flag; the CSRF token from this endpoint is not stored.
                _isInaAuthSuccess = true;
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
            }
        }

        /// <summary>
        /// Perform full browser auth (before login) if INA mode wasn't successful so far
        /// </summary>
        private async Task LogonInaFullAsync()
        {
            // The interactive browser route is used only when both non-interactive INA steps
            // failed.
            if (_isInaAuthSuccess)
            {
                CoLogger.Write("INA authentication full workflow is omitted as the alternative workflow went through");
                return;
            }

            try
            {
                // WebBrowser should hit the root of the server with tenant name ...
                var url = _serverUrl;
                // The wait uses an exact match of the root URL at the DocumentCompleted level and
                // starts before navigating, so the load is not missed. A timeout after 120 s is
                // not checked; the next wait decides the result.
                var taskForServer = WaitForUrlToAppear(url, DocCompletedEvent, 120000, true);
                // The purpose header goes only on this first request made by the browser; it is
                // not sent on later requests or redirects.
                NavigateInBrowser(url, headers: "X-SAP-BICS-INA-PURPOSE: BROWSER_BASED_LOGON", showWindow: true);
                // The busy page replaces the document, so the user does not see the tenant page
                // load.
                DisplayBusyMessage();

                // Wait for the server URL to appear
                await taskForServer;
                // Short pause so the tenant UI can start its own navigation before the next check.
                await Task.Delay(1000);

                if (Debugger.IsAttached)
                {
                    DumpLookupTable($"Dump before waiting for {url}");
                }

                // The result of this wait becomes the INA flag. It counts any DocumentCompleted
                // entry that starts with the given text; the path is joined to the server root
                // because stored URLs are absolute.
                _isInaAuthSuccess = await WaitForUrlToAppear(_serverUrl.ConcatUri("sap/fpa/ui/tenants").AbsoluteUri, DocCompletedEvent, 60000);

                if (!_isInaAuthSuccess)
                {
                    DumpLookupTable($"Dump after waiting for {url}");
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
            }

            // This logs _isFullyAuthenticated, which is still false at this point; the real result
            // is decided in the next steps.
            CoLogger.Write($"AUTHENTICATION STATUS\t: {_isFullyAuthenticated}");
        }

        /// <summary>
        /// Perform final authentication check
        /// </summary>
        private async Task AssessAuthStatusAsync()
        {
            // Taking the request lock means the result is judged only after any GetResponseAsync
            // call already holding the lock has finished.
            await _reqLock.WaitAsync();

            // All three must hold: an API token, INA authentication and a Java CSRF token.
            _isFullyAuthenticated = _hasAccessToken == true
                                    && _isInaAuthSuccess
                                    && _hasJavaXcsrfToken == true;

            CoLogger.Write($"Result of IsFullyAuthenticated: {_isFullyAuthenticated}");

            try
            {
                if (!_isFullyAuthenticated)
                {
                    CoLogger.Write($"Information on authentication status -> " +
                                   $"Access token: {_hasAccessToken}, " +
                                   $"Refresh token: {_hasRefreshToken}, " +
                                   $"JAVA X-CRSF token: {_hasJavaXcsrfToken}, " +
                                   $"INA Auth: {_isInaAuthSuccess}", Severity.Error);
                }

                // The checks run in a fixed order (Java CSRF, then access token, then INA), so the
                // first missing piece decides the error type the caller sees.
                if (_hasJavaXcsrfToken != true)
                {
                    throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED,
                        "Could not get a valid JAVA X-CSRF Token from JAVA Stack!");
                }

                if (_hasAccessToken != true)
                {
                    throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                        "Could not get a valid REST API Access Token from JAVA Stack!");
                }

                if (!_isInaAuthSuccess)
                {
                    throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED,
                        "Could not authenticated against the tenant XS-Engine!");
                }

                // Ensure we have valid cookies set at the end of all requests
                // This final step helps in constructing a much realistic cookie jar being used by the consumers.
                AttachCookies();
            }
            finally
            {
                // Released in finally so that a thrown logon exception does not leave later
                // requests waiting on the lock.
                _reqLock.Release();
            }
        }

        #endregion

        #region Some helper methods

        /// <summary>
        /// Is executed repeatedly, until we have the ClientAuthCode
        /// </summary>
        private async Task GetApiAccessTokenAsync()
        {
            // Both paths that get a token (refresh and code exchange) set this flag, so the
            // exchange happens at most once.
            if (_hasAccessToken == true)
            {
                return;
            }

            try
            {
                // Look for the redirected URL, only the calling endpoint has been redirected to callback URL.
                // On subsequent tasks, there is no code in the URL and the page appears to be in a blank state.
                // If the page has been redirected to the standard callback URL, grab the code from the URL string.
                if (!HasNavigatedTo(StdCallbackUrl, NavigatedEvent))
                {
                    return;
                }

                // Takes the latest callback URL, so a retry uses the newest code and state. A
                // match is any URL that contains the callback URL, not only one that starts with
                // it.
                var url = _eventLookup[NavigatedEvent]
                    .OrderByDescending(kvp => kvp.Key)
                    .FirstOrDefault(kvp => kvp.Value.Contains(StdCallbackUrl))
                    .Value;

                if (string.IsNullOrWhiteSpace(url))
                {
                    return;
                }

                await GetApiAccessTokenAsyncInternal(url);
            }
            catch (Exception e)
            {
                CoLogger.Write(e, Severity.Warning);
                throw;
            }
        }

        /// <summary>
        /// Internal method to call the GetApiAccessTokenAsync
        /// </summary>
        /// <param name="url">URL from which the API access token should be extracted</param>
        private async Task GetApiAccessTokenAsyncInternal(string url)
        {
            CoLogger.Write($"Trying to extract info from URL '{url}'", Severity.Verbose);

            // Takes the first run of at least 10 word, digit or '-' characters after "code=" in
            // the query. The "|" in the set is a literal character, so it is also accepted.
            var match = Regex.Match(url, @"(?:\?.*code\=)([\d|\w|-]{10,})",
                RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

            if (!match.Success || match.Groups.Count < 2)
                return;

            // The state in the callback must equal the last state sent, compared by exact ordinal
            // match. Without a recorded state, or if the URL cannot be parsed, the code is not
            // used.
            if (string.IsNullOrEmpty(_lastState)
                || !Uri.TryCreate(url, UriKind.Absolute, out var callbackUri)
                || !string.Equals(HttpUtility.ParseQueryString(callbackUri.Query)["state"], _lastState, StringComparison.Ordinal))
            {
                CoLogger.Write("The state parameter of the callback URL does not match the state of the authorization request.", Severity.Warning);
                return;
            }

            if (!string.IsNullOrWhiteSpace(_clientAuthCode))
            {
                CoLogger.Write($"Existing client Auth code: {_clientAuthCode.Mask()}");
            }

            // Replaces any earlier code; the old one is only logged, masked.
            _clientAuthCode = match.Groups[1].Value.Trim();

            // Create the authentication header
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                [HeadContentType] = "application/x-www-form-urlencoded"
            };
            var encodedCallbackUrl = HttpUtility.UrlEncode(StdCallbackUrl);
            // The code is inserted as it is; the regex allows only word characters, digits, '-'
            // and '|', so no encoding is done.
            var urlEncodedBody = "grant_type=authorization_code" +
                                 $"&code={_clientAuthCode}" +
                                 $"&redirect_uri={encodedCallbackUrl}" +
                                 $"&client_id={SacConfiguration.Instance.ClientId}";

            // The auth code is masked in the logged body.
            CoLogger.Write($"Body content for the request for API token: {urlEncodedBody.Replace(_clientAuthCode, _clientAuthCode.Mask())}", Severity.Verbose);

            // The client credentials are sent as basic authentication, and the redirect URI must
            // be the same one used in the authorization request.
            using (var response = await GetResponseAsync(_sysInfo.RestTokenUrl,
                headers, WebRequestMethods.Http.Post, true, true, SacConfiguration.Instance.ClientId,
                SacConfiguration.Instance.ClientSecret, urlEncodedBody))
            {
                // Get the results
                var json = await response.GetResponseStreamContentAsync();

                if (string.IsNullOrWhiteSpace(json))
                {
                    throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                        $"Could not get valid response stream from URL '{_sysInfo.RestTokenUrl}'.");
                }

                CoLogger.Write("Trying to read API Access Token...");

                // Parse JSON string now
                var token = AccessTokenInfo.FromJson(json, false);
                token.TokenUrl = _sysInfo.RestTokenUrl
                                 ?.Trim();
                token.AuthorizationUrl = _sysInfo.ClientAuthUrl
                                             ?.Trim();

                _httpConnection.ApiAccessTokenInfo = token;
                _hasAccessToken = true;

                var accessTokenValue = token.AccessToken.Value; // Get the access token now.
                // Logs only the first and last 3 characters; a token shorter than 3 characters
                // would make Substring throw after the token has already been stored.
                CoLogger.Write($"Retrieved API Access Token {accessTokenValue.Substring(0, 3)}-xxxx-{accessTokenValue.Substring(accessTokenValue.Length - 3, 3)} successfully.");
            }
        }

        /// <summary>
        /// Create a random string to be sent as the State parameter to the authorization URL
        /// </summary>
        private static string CreateState()
        {
            // 16 random bytes from the crypto generator become a 32-character upper-case hex
            // string, for example "0A1B…" with the dashes removed.
            var bytes = new byte[16];

            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

        /// <summary>
        /// Email id logon step 2: Wait getting the X-CSRF-Token after a successful login in JAVA layer.
        /// </summary>
        private async Task GetJavaXCsrfTokenAsync()
        {
            // Skips the request when the Java CSRF token is already held, for example after it was
            // read in the INA fallback.
            if (_hasJavaXcsrfToken == true)
            {
                return;
            }

            try
            {
                // The API version is fixed to v1.
                await GetJavaXCsrfTokenAsync("v1");
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                throw;
            }
        }

        /// <summary>
        /// Get the X-CSRF-Token from the JAVA service endpoint of the given API version
        /// </summary>
        /// <param name="apiVersion">Service Api version</param>
        private async Task GetJavaXCsrfTokenAsync(string apiVersion)
        {
            // Skips the request when the token is already held or no access token attempt
            // was made. A false result from an earlier response still lets this fetch run.
            if (_hasJavaXcsrfToken == true || _hasAccessToken == null)
            {
                return;
            }

            CoLogger.Write("Trying to get XCSRF token from JAVA service.", Severity.Verbose);

            var headers = new Dictionary<string, string>
            {
                ["X-CSRF-Token"] = "Fetch"
            };

            // The authorization header is added only when a real token value exists; otherwise the
            // fetch runs on cookies alone.
            if (_hasAccessToken == true
                && !string.IsNullOrWhiteSpace(_httpConnection.ApiAccessTokenInfo.AccessToken?.Value))
            {
                headers.Add("authorization", $"{_httpConnection.ApiAccessTokenInfo.TokenType} {_httpConnection.ApiAccessTokenInfo.AccessToken}");
            }

            var url = _serverUrl.ConcatUri($"/api/{apiVersion}/internal/getxcsrf")
                                 .AbsoluteUri;

            // Failures are not logged and come back as an error response; with no token in its
            // headers, the flag becomes false.
            using (var response = await GetResponseAsync(url, headers, logWebException: false))
            {
                ExtractJavaXcsrfToken(response);
            }
        }

        /// <summary>
        /// Get the JAVA-X-CSRF token from headers
        /// </summary>
        /// <param name="response">Web request response from the service</param>
        private void ExtractJavaXcsrfToken(IHttpWebResponse response)
        {
            // Set basic flags checking for cases where it does not have the token at all.
            var javaXCsrfToken = response.Headers.Get("X-CSRF-Token");
            // Any response sets the flag to true or false. A false value does not block the later
            // dedicated fetch attempt in this dialog.
            _hasJavaXcsrfToken = !string.IsNullOrWhiteSpace(javaXCsrfToken);

            if (_hasJavaXcsrfToken == true)
            {
                _httpConnection.XCsrfJavaToken = javaXCsrfToken;
            }

            CoLogger.Write($"Retrieved XCSRF token (Length: {javaXCsrfToken?.Length ?? 0}) from JAVA service.", Severity.Verbose);
        }

        /// <summary>
        /// Wrap document's window in try catch as it might throw an exception ...
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private HtmlWindow GetDocumentWindow()
        {
            try
            {
                // Reading the document window can throw during navigation or after the control is
                // disposed; null is returned in those cases.
                return _browser.Document
                    ?.Window;
            }
            catch (Exception)
            {
                // ignored
            }

            return null;
        }

        /// <summary>
        /// Fallback method to extract tenant name
        /// </summary>
        /// <param name="apiVersion">Service Api version</param>
        private async Task<string> GetTenantNameFromModelsApiAsync(string apiVersion = "v1")
        {
            if (String.IsNullOrWhiteSpace(apiVersion))
                throw new ArgumentException($"{nameof(apiVersion)}");

            // The explicit string cast on the token object means an empty or missing value returns
            // null here instead of making an empty Bearer request. ApiAccessTokenInfo itself is
            // assumed to be non-null.
            if (string.IsNullOrWhiteSpace((string)_httpConnection.ApiAccessTokenInfo.AccessToken))
            {
                CoLogger.Write($"Cannot get tenant name from the models API call as there is no valid access token present! Access token info: {_httpConnection.ApiAccessTokenInfo}", Severity.Warning);
                return null;
            }

            try
            {
                var url = _serverUrl.ConcatUri($"/api/{apiVersion}/internal/models?top=1")
                                     .AbsoluteUri;
                var headers = new Dictionary<string, string>()
                {
                    ["authorization"] = $"Bearer {_httpConnection.ApiAccessTokenInfo.AccessToken}",
                    ["X-CSRF-Token"] = "Fetch"
                };

                using (var response = await GetResponseAsync(url, headers))
                {
                    // Hit this for Xcsrf token
                    ExtractJavaXcsrfToken(response);

                    using (var resStream = response.GetResponseStream())
                    {
                        if (resStream == null)
                        {
                            throw new InvalidOperationException($"Could not get a valid response from URL '{url}'");
                        }

                        using (var reader = new StreamReader(resStream))
                        {
                            var result = await reader.ReadToEndAsync();

                            if (string.IsNullOrWhiteSpace(result))
                            {
                                throw new InvalidOperationException($"The server provided empty response for the URL {url}");
                            }

                            // Only the first model is read. With no models, the result is null and
                            // the step returns null; a model without a dataSource throws and is
                            // caught below.
                            var schema = (string)JObject.Parse(result)["models"]
                                                .FirstOrDefault()
                                                ?["dataSource"]["schema"];

                            if (string.IsNullOrWhiteSpace(schema) || !schema.Contains("_"))
                            {
                                CoLogger.Write($"Could not get a valid schema information from JSON '{schema}'", Severity.Warning);
                                return null;
                            }

                            // The schema is split at the first '_' only. Example: "ABC_MYTENANT_X"
                            // gives "MYTENANT_X".
                            var tenantName = schema.Split(new[] { '_' }, 2)
                                              .LastOrDefault()
                                             ?.Trim();

                            _sysInfo.Tenant = tenantName;
                            return tenantName;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
            }

            return null;
        }

        /// <summary>
        /// Specialized method to navigate to an URL using Navigate method.
        /// Which is not the case with ._browser.Url method.
        /// </summary>
        /// <param name="url">URL to navigate to</param>
        /// <param name="headers">Header parameters</param>
        /// <param name="showWindow">Optional Boolean object indicating whether to show the UI or not.</param>
        private void NavigateInBrowser(string url, string headers = null, bool? showWindow = null)
        {
            if (String.IsNullOrWhiteSpace(url))
                throw new ArgumentNullException(nameof(url));

            // The HTTPS rule is applied here as well, so navigations started by the browser follow
            // the same scheme as HTTP requests.
            if (BrowserBasedLogonDialogConfiguration.Instance.ForceHttpsScheme.Value)
                url = url.ToHttps();

            MethodInvoker mi = () =>
            {
                // change the window visibility only when we are asked to.
                if (showWindow != null)
                {
                    // 100 is passed, which WinForms clamps to full opacity (1.0), so the window is
                    // either fully shown or fully hidden. A null value leaves the current
                    // visibility unchanged.
                    Opacity = showWindow == true
                        ? 100
                        : 0;
                    CoLogger.Write($"Opacity of browser window: {Opacity}%");
                }

                // Navigate is used because it is the only way to send the extra request headers.
                _browser.Navigate(url, null, null, headers);
            };

            if (InvokeRequired)
            {
                Invoke(mi);
            }
            else
            {
                mi();
            }
        }

        /// <summary>
        /// Attach the cookies of the URLs which appeared with the given
        /// event level to the cookie container.
        /// </summary>
        /// <param name="eventType">
        /// Event type for cookie extraction; <br/>
        /// 0 -> NavigatingEvent<br/>
        /// 1 -> NavigatedEvent<br/>
        /// 2 -> DocCompletedEvent
        /// </param>
        private void AttachCookies(int eventType = 2)
        {
            // Only the three stored levels are accepted here; AllNavEvents (-1) is rejected.
            if(eventType < NavigatingEvent || eventType > DocCompletedEvent)
                throw new ArgumentOutOfRangeException(nameof(eventType));

            try
            {
                // Each distinct URL seen at that level is read once; for each one, the cookies the
                // browser holds for it are copied into the shared container.
                var osUrls = _eventLookup[eventType].Values.Distinct();

                foreach (var t in osUrls)
                {
                    var cookieStr = HttpCookieReader.GetCookie(t);

                    if (!string.IsNullOrWhiteSpace(cookieStr) && Uri.TryCreate(t, UriKind.Absolute, out var url))
                    {
                        // Cookies are added for the URL's host; a cookie that the container
                        // rejects throws, and the catch below then skips all remaining URLs.
                        var cookies = cookieStr.ParseCookies(url.Host)
                            .ToList();

                        cookies.ForEach(_cookieContainer.Add);

                        // Log the effective cookies in the jar
                        var paddingLength = cookies.Max(c => c.Name.Length);
                        CoLogger.Write($"Cookies in the Cookie Jar:\r\n\t\t" +
                                       $"{String.Join("\r\n\t\t", cookies.Select(c => $"{c.Name.PadRight(paddingLength)} -> {c.Value.Mask()}"))}", Severity.Verbose);
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
            }
        }

        /// <summary>
        /// Wait until an specific URL appears in the given event stack.
        /// </summary>
        /// <param name="url">Target URL to wait for</param>
        /// <param name="eventType">Event level where the above URL should appear: 0, 1 or 2. Special case: -1 => All events in the loop</param>
        /// <param name="maxWaitTime">Maximum milli-seconds to wait for the URL to appear</param>
        /// <param name="isExactUrlMatch">Determine whether we need an exact URL match which is case insensitive.</param>
        private async Task<bool> WaitForUrlToAppear(string url, int eventType,
            int maxWaitTime = 600000, bool isExactUrlMatch = false)
        {
            // Only events after this moment count, so URLs left over from earlier steps or passes
            // do not end the wait early.
            var after = DateTime.Now;

            // Waits shorter than 1 s are rejected, because one poll interval is 750 ms.
            if (maxWaitTime < 1000)
                throw new ArgumentOutOfRangeException(nameof(maxWaitTime));

            CoLogger.Write($"Waiting for url '{url}' to appear in level {eventType}.", Severity.Verbose);

            if (Debugger.IsAttached)
            {
                DumpLookupTable();
            }

            var sw = Stopwatch.StartNew();

            try
            {
                // The condition is checked every 750 ms, so a hit can be found up to 750 ms late.
                // Cancelling the token does not stop this loop.
                while (sw.ElapsedMilliseconds < maxWaitTime)
                {
                    if (HasNavigatedTo(url, eventType, after, isExactUrlMatch))
                    {
                        return true;
                    }

                    await Task.Delay(750);
                }
            }
            finally
            {
                sw.Stop();
            }

            CoLogger.Write($"It did not navigate to url '{url}' within wait time {maxWaitTime} ms.", Severity.Warning);

            if (Debugger.IsAttached)
            {
                DumpLookupTable();
            }

            return false;
        }

        /// <summary>
        /// Await until the odds happen whether the URL has changed or the user has interacted with
        /// the logon manager / Typed a missing URL and navigated to something i.e., event count went up after a given wait time.
        /// This method is useful to handle auto login scenarios and IdP logons.
        /// </summary>
        /// <param name="eventLevel">Event level to monitor for event count increase or -1 for monitoring all event levels.</param>
        /// <param name="maxWaitTime">Maximum wait time in milli-seconds</param>
        private async Task<bool> WaitForUrlChange(int eventLevel = AllNavEvents, int maxWaitTime = 600000)
        {
            // Same 1 s minimum as WaitForUrlToAppear.
            if (maxWaitTime < 1000)
            {
                throw new ArgumentOutOfRangeException(nameof(maxWaitTime), "Max wait time shall be minimum 1000 ms = 1s");
            }

            // To find the changes between loops
            var dicNavigating = _eventLookup[NavigatingEvent];
            var dicNavigated = _eventLookup[NavigatedEvent];
            var dicDocCompleted = _eventLookup[DocCompletedEvent];

            // Find the event counts for the latest loop
            var countNavigatingInit = dicNavigating.Count;
            var countNavigatedInit = dicNavigated.Count;
            var countDocCompletedInit = dicDocCompleted.Count;
            // A change is detected by a rise in the counts, not by the URLs. Re-using the same
            // timestamp key does not raise a count, so such an event is not seen as a change.
            var totalInit = countNavigatingInit + countNavigatedInit + countDocCompletedInit;

            // Wait logic starts here
            CoLogger.Write($"Trying to wait for URL change with event level {eventLevel}", Severity.Verbose);
            var sw = Stopwatch.StartNew();

            try
            {
                while (sw.ElapsedMilliseconds < maxWaitTime)
                {
                    // Check the difference in all nav events
                    switch (eventLevel)
                    {
                        // Look for a new event in any of the event levels
                        case AllNavEvents:
                            if (dicNavigating.Count + dicNavigated.Count + dicDocCompleted.Count > totalInit)
                            {
                                return true;
                            }
                            break;

                        case NavigatingEvent:
                            if (dicNavigating.Count > countNavigatingInit)
                            {
                                return true;
                            }
                            break;

                        case NavigatedEvent:
                            if (dicNavigated.Count > countNavigatedInit)
                            {
                                return true;
                            }
                            break;

                        case DocCompletedEvent:
                            if (dicDocCompleted.Count > countDocCompletedInit)
                            {
                                return true;
                            }
                            break;
                    }

                    await Task.Delay(750);
                }
            }
            finally
            {
                sw.Stop();
            }

            return false;
        }

        /// <summary>
        /// Get web response asynchronously
        /// </summary>
        /// <param name="url">Target URL</param>
        /// <param name="headers">Header collection to be passed on to the request stream</param>
        /// <param name="method">Http Method, default = GET</param>
        /// <param name="logWebException">Log WebException as debug? default = true</param>
        /// <param name="useBasicAuth">To use basic authentication with user name and password</param>
        /// <param name="userName">User-name being passed while use of basic authentication</param>
        /// <param name="password">Password being passed while use of basic authentication</param>
        /// <param name="bodyContent">String body content passed</param>
        /// <param name="throwWebException">Whwther the logic should throw a WebException or convert it to an HTTP web response.</param>
        /// <param name="autoRedirect">Optional Nullable boolean to enforce HTTP 302 redirect or not.</param>
        private async Task<IExtendedHttpWebResponse> GetResponseAsync(string url,
            IEnumerable<KeyValuePair<string, string>> headers = null,
            string method = WebRequestMethods.Http.Get,
            bool logWebException = true,
            bool useBasicAuth = false, string userName = null,
            string password = null, string bodyContent = null,
            bool throwWebException = false, bool? autoRedirect = null)
        {
            try
            {
                // The lock allows only one request at a time. It is taken inside the try, so if
                // WaitAsync itself throws, the finally block releases a lock that was never taken.
                await _reqLock.WaitAsync();

                // Trim is applied only when HTTPS is not forced; ToHttps is relied on to handle
                // whitespace otherwise.
                url = BrowserBasedLogonDialogConfiguration.Instance.ForceHttpsScheme.Value
                    ? url.ToHttps()
                    : url.Trim();

                CoLogger.Write("Trying to make a web request to url '" + url + "'", Severity.Verbose);

                var request = HttpWebRequestFactory.Instance.CreateHttp(url)
                    .WithCredentials()
                    .WithProxy();

                // Set the Cookie container if available
                request.CookieContainer = _cookieContainer;

                // Add standard headers
                request.Accept = "*/*";
                request.Headers.Add("accept-encoding", "gzip, deflate");

                // Set method
                request.Method = method;

                // Create modifiable headers dictionary for overridden header constants
                var modifiableHeaders = headers?.ToDictionary(kvp => kvp.Key, kvp => kvp.Value, StringComparer.OrdinalIgnoreCase)
                                        ?? new Dictionary<string, string>();

                // Use the inbuilt properties for some headers such as Content-Type, Keep-Alive, ...
                if (modifiableHeaders.ContainsKey(HeadContentType))
                {
                    var contentType = modifiableHeaders[HeadContentType];
                    modifiableHeaders.Remove(HeadContentType);

                    if (!string.IsNullOrWhiteSpace(contentType))
                        request.ContentType = contentType;
                }

                // Keep-alive is turned off unless asked for, so every request opens its own
                // connection.
                if (!modifiableHeaders.ContainsKey("Keep-Alive"))
                    request.KeepAlive = false;

                // Add the rest custom header
                modifiableHeaders.ToList()
                    .ForEach(kvp => request.Headers.Add(kvp.Key, kvp.Value));

                // Basic authentication is added only when both the user name and the password are
                // present.
                if (useBasicAuth && !String.IsNullOrWhiteSpace(userName) && !String.IsNullOrWhiteSpace(password))
                {
                    request.AddBasicAuthInfo(userName, password);
                }

                await request.SetContentAsync(bodyContent);

                if (autoRedirect != null)
                    request.AllowAutoRedirect = autoRedirect.Value;

                var webr = await request.GetResponseAsync();
                // Successful requests are recorded at the Navigated level, so HasNavigatedTo and
                // AttachCookies also see requests that did not go through the browser.
                _eventLookup[NavigatedEvent][DateTime.Now] = url;
                CoLogger.Write($"Navigated To: {url}", Severity.Verbose);

                // Set the cookie if there is any
                // Response.ResponseUri may be different from URI, so we should be very careful regarding the host to which we send the cookie.
                HttpConnection.SetResponseCookies(webr, _cookieContainer, webr.ResponseUri.Host);
                return webr;
            }
            catch (WebException we)
            {
                // Failed requests are recorded at the Navigating level, so they are not counted as
                // completed navigations.
                _eventLookup[NavigatingEvent][DateTime.Now] = url;
                CoLogger.Write($"Failed navigating to: {url}", Severity.Warning);

                if (logWebException)
                {
                    we.LogWebException();
                }

                if (throwWebException)
                    throw;

                // Return the WebException
                return we.GetHttpWebResponse();
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                throw;
            }
            finally
            {
                // Released on every path, so a failed request does not block the next one.
                _reqLock.Release();
            }
        }

        /// <summary>
        /// Method to check whether the given URL has arrived at the given event level.
        /// </summary>
        /// <param name="url">The URL to check</param>
        /// <param name="eventId">Event identifier 0, 1 or 2; -1 checks all event levels</param>
        /// <param name="after">The point in time after which the navigated event is valid; to be provided as DateTime.Now for projecting current event states</param>
        /// <param name="isExact">Specify whether to match the given URL exactly with ordinal ignore case comparison of the existing URLs or match by starting with</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool HasNavigatedTo(string url, int eventId = NavigatedEvent, DateTime after = default, bool isExact = false)
        {
            if (String.IsNullOrWhiteSpace(url))
                throw new ArgumentException("Provided url is empty.");

            if (eventId < AllNavEvents || eventId > DocCompletedEvent)
                throw new ArgumentOutOfRangeException(nameof(eventId));

            // Without an explicit time, every recorded event counts.
            if (after == default)
                after = DateTime.MinValue;

            // Going to normalize the provided url for making demand based check in the collection
            url = url.Trim()
                .ToLower()
                .TrimEnd('/');

            // Check all event objects if its -1, else the chosen one.
            var has = (eventId == AllNavEvents ? new[] { NavigatingEvent, NavigatedEvent, DocCompletedEvent } : new[] { eventId })
                .Any(e => _eventLookup[e].Any(kvp => kvp.Key > after && (isExact
                    ? string.Equals(kvp.Value.Trim().TrimEnd('/'), url, StringComparison.OrdinalIgnoreCase)
                    : kvp.Value.Trim().StartsWith(url, StringComparison.OrdinalIgnoreCase))));

            CoLogger.Write($"Has already navigated (event: {eventId}) to url '{url}': {has}", Severity.Verbose);

            if (Debugger.IsAttached && !has)
            {
                DumpLookupTable();
            }

            return has;
        }

        /// <summary>
        /// When an exception occurs, an exception window can generate exceptions of its own. 
        /// Therefore, it is a good idea to wrap inside an try catch block in case we are running a version of .NET which has bugs in this method. 
        /// If you did this, then when you cancel the form, you can catch that exception (which you can then check for specific type of the exception, and ignore it)
        /// </summary>
        private MethodInvoker HandleErrors()
        {
            return () =>
            {
                try
                {
                    // Hooks are changed only when a new document window exists; the same window is
                    // not subscribed twice.
                    if (Handle == IntPtr.Zero
                        || GetDocumentWindow() == null
                        || _lastHtmlWindow?.Equals(GetDocumentWindow()) == true)
                    {
                        return;
                    }

                    if (_lastHtmlWindow != null)
                    {
                        // The old window is unsubscribed first, so only the current document
                        // reports script errors.
                        _lastHtmlWindow.Error -= WindowError;
                    }

                    _lastHtmlWindow = GetDocumentWindow();

                    // ReSharper disable once DelegateSubtraction
                    if (_lastHtmlWindow != null)
                    {
                        _lastHtmlWindow.Error += WindowError;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            };
        }

        /// <summary>
        /// Get the after user logon information of the connected to SAC system.
        /// </summary>
        private async Task<Dictionary<string, string>> GetSessionInfoFromEpmAsync()
        {
            // Every key is filled ahead of time, so callers can index the result without
            // TryGetValue; values that are never found stay empty.
            var result = new Dictionary<string, string>
            {
                [TenantId] = String.Empty,
                [TenantName] = String.Empty,
                [UserDisplayName] = String.Empty,
                [DataAccessLanguage] = String.Empty,
                [Language] = String.Empty,
                [PlanningCube] = String.Empty,
                [PlanningLicenseStatus] = String.Empty,
                [EpmUser] = string.Empty
            };

            // The endpoints are tried in order; the first one that returns and parses stops the
            // loop, and a failing one falls through to the next.
            var urls = new List<string>
            {
                "/sap/fpa/services/rest/epm/session?action=logon",
                // URL for getting the User specific data in case the system is running on versions V1 Public API
                "/sap/bc/ina/service/v2/GetServerInfo"
            };

            foreach (var endpointUrl in urls)
            {
                try
                {
                    AttachCookies(); // Ensure we have valid cookies set before next web request
                    var url = _serverUrl.ConcatUri(endpointUrl)
                        .AbsoluteUri;

                    var headers = new Dictionary<string, string>
                    {
                        ["authorization"] = $"Bearer {_httpConnection.ApiAccessTokenInfo.AccessToken}",
                        ["content-type"] = "application/json",
                        ["X-CSRF-Token"] = _httpConnection.CsrfToken
                    };

                    // Execute the request
                    using (var response = await GetResponseAsync(url, headers))
                    {
                        // Pass the resulting string
                        var json = await response.GetResponseStreamContentAsync();
                        CoLogger.Write($"JSON response received from EPM Session: {json}", Severity.Verbose);

                        // Parse the JSON response as a JObject
                        var jObj = JObject.Parse(json);
                        // The session shape is tried first, then a top-level tenant array, so both
                        // response formats work.
                        var tenantTokenPath = "..session.tenant[0]";

                        if (jObj.SelectToken(tenantTokenPath) == null)
                        {
                            tenantTokenPath = "..tenant[0]";
                        }

                        var tenant = jObj.SelectToken(tenantTokenPath);

                        var epmUserToken = jObj.SelectToken("..user.userName") ?? jObj.SelectToken("..user.metadata.userName");
                        var epmUser = epmUserToken?.ToString() ?? string.Empty;
                        result[EpmUser] = epmUser;

                        CoLogger.Write($"Tenant Info: {tenant?.ToString().Replace("\r\n", " ").Trim()}, Epm User: {epmUser}");

                        // Get the session tenant information
                        result[TenantId] = tenant?["id"]
                            ?.ToString()
                            ?.Trim();
                        result[TenantName] = tenant?["description"]
                            ?.ToString()
                            ?.Trim();

                        // Get the user display name, language settings etc
                        result[UserDisplayName] = ExtractTokenValueFromJsonObject<String>(jObj, "..userParams.DISPLAY_NAME") ?? String.Empty;
                        result[DataAccessLanguage] = OAuthWorkflowHelper.ExtractSessionLanguage(jObj, "dataAccessLanguage") ?? OAuthWorkflowHelper.ExtractLanguageUserParam(jObj, "DATA_ACCESS_LANGUAGE");
                        result[Language] = OAuthWorkflowHelper.ExtractSessionLanguage(jObj, Language) ?? OAuthWorkflowHelper.ExtractLanguageUserParam(jObj, "LANGUAGE");

                        // Check license-related info
                        result[PlanningCube] = (OAuthWorkflowHelper.GetValue<string>(jObj, $"..user.authTypes[?(@.name == 'PLANNINGCUBE')].name") == "PLANNINGCUBE").ToString();
                        result[PlanningLicenseStatus] = OAuthWorkflowHelper.GetValue<string>(jObj, $"..user.authTypes[?(@.name == 'PLANNINGCUBE')].auth.maintain");

                        // Any response that parses ends the loop, even if it has no tenant; the
                        // next endpoint is then not tried.
                        break;
                    }
                }
                catch (Exception e)
                {
                    CoLogger.Write(e);
                }
            }

            return result;
        }

        /// <summary>
        /// Extract value of a token from a JSON object as a .NET type expected by the caller
        /// </summary>
        /// <param name="jObject">JSON object to extract the value from</param>
        /// <param name="tokenPath">Token ID with or without a leading $ or a dot</param>
        private static T ExtractTokenValueFromJsonObject<T>(JObject jObject, string tokenPath)
        {
            try
            {
                // A missing path or a value of the wrong type returns default(T); a conversion
                // error is logged and not thrown.
                return jObject.SelectToken(tokenPath) is JToken token
                    ? token.Value<T>()
                    : default;
            }
            catch (Exception e)
            {
                CoLogger.Write($"Couldn't extract value of token \"{tokenPath}\" from JSON object", e, Severity.Error, null, false);
            }

            return default;
        }

        /// <summary>
        /// Display the busy message either by setting it inside the body tag of the HTML string or
        /// by adding a paragraph below the header tag. See header parameter for more information.
        /// </summary>
        /// <param name="header">An optional header text to be displayed instead of the default wait message.</param>
        /// <param name="showWindow">Boolean flag to determine whether to show the browser loading window or not.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void DisplayBusyMessage(string header = null, bool? showWindow = null)
        {
            // When no header is passed, the default wait text is used. An empty string is also
            // replaced, so the header is never blank.
            header = header ?? "Please wait a moment!";

            // Invoke method for UI changes, runs in UI context/ thread
            MethodInvoker method = () =>
            {
                if (showWindow != null)
                {
                    Opacity = showWindow == true
                        ? 100
                        : 0;
                    CoLogger.Write($"Opacity of browser window: {Opacity}%");
                }

                header = String.IsNullOrWhiteSpace(header)
                    ? string.Empty
                    : $"<h3>{header}</h3><br/><br/>";
                // Replacing DocumentText fires browser navigation events that go into the lookup
                // table.
                _browser.DocumentText = string.Format(Resources.BrowserInitPage, header, Resources.BrowserWaitImage);
                _urlBox.Text = _serverUrl;
            };

            if (InvokeRequired)
            {
                Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// Close the logon dialog with the given dialog result on the UI thread
        /// </summary>
        /// <param name="dialogResult">Result the dialog is closed with</param>
        private void CloseLogonDialog(DialogResult dialogResult)
        {
            try
            {
                CoLogger.Write("Closing browser based logon dialog...");

                // Close has to run on the UI thread; if it fails, the dialog is hidden so the
                // workflow still ends.
                MethodInvoker closeInvoker = () =>
                {
                    try
                    {
                        CoLogger.Write($"Closing browser based login dialog with result {dialogResult}");
                        DialogResult = dialogResult;
                        Close();
                        CoLogger.Write("Browser based logon dialog is now closed.", Severity.Verbose);
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write("Error occurred while hiding the browser dialog", e, Severity.Verbose, null, false);
                        Hide();
                    }
                };

                if (InvokeRequired)
                {
                    Invoke(closeInvoker);
                }
                else
                {
                    closeInvoker();
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Failed to close the login dialog.", e, Severity.Warning, null, false);
            }
        }

        /// <summary>
        /// Apply the stored dialog size without storing it again
        /// </summary>
        private void SetDialogWidthAndHeight()
        {
            // The handler is removed so that applying the stored size does not write it back;
            // finally adds it back even when reading the configuration fails.
            SizeChanged -= OnSizeChanged;

            try
            {
                var configurationObject = new BrowserBasedLogonDialogConfiguration();
                Width = configurationObject.BrowserLogonDialogWidth.Value;
                Height = configurationObject.BrowserLogonDialogHeight.Value;
            }
            finally
            {
                SizeChanged += OnSizeChanged;
            }
        }

        /// <summary>
        /// Extract the non-empty query parameters of the given URL
        /// </summary>
        /// <param name="url">URL whose query part is read</param>
        private void ExtractQueryParams(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || string.IsNullOrWhiteSpace(uri.Query))
                return;

            var queryString = HttpUtility.ParseQueryString(uri.Query);

            // Empty values and a null key (a bare query item) are skipped. A repeated key shows up
            // once, with its values joined by commas.
            queryString.AllKeys
                .Select(k => new { k, v = queryString[k] })
                .Where(a => a.k != null && !string.IsNullOrWhiteSpace(a.v))
                .Select(a => new KeyValuePair<string, string>(a.k, a.v))
                .ToList()
                .ForEach(_queryParams.Add);
        }

        /// <summary>
        /// Check if there are any pending browser events
        /// </summary>
        private void DumpLookupTable(string info = "Browser events dump:", Severity logSeverity = Severity.Verbose)
        {
            // The sum covers all three levels; when nothing has been recorded, a short line is
            // logged instead of an empty table.
            if (_eventLookup.Sum(e => e.Value.Count) == 0)
            {
                CoLogger.Write($"{info}: There are no browser events appeared yet.", logSeverity);
                return;
            }

            var navigatingEvents = $"{nameof(NavigatingEvent)}\r\n          " +
                       $"{string.Join("\r\n          ", _eventLookup[NavigatingEvent].OrderBy(kvp => kvp.Key).Select(kvp => $"{kvp.Key:yyyy-MM-dd HH:mm:ss.fff} : {kvp.Value}"))}";

            var navigatedEvents = $"{nameof(NavigatedEvent)}\r\n          " +
                       $"{string.Join("\r\n          ", _eventLookup[NavigatedEvent].OrderBy(kvp => kvp.Key).Select(kvp => $"{kvp.Key:yyyy-MM-dd HH:mm:ss.fff} : {kvp.Value}"))}";

            var docCompletedEvents = $"{nameof(DocCompletedEvent)}\r\n          " +
                       $"{string.Join("\r\n          ", _eventLookup[DocCompletedEvent].OrderBy(kvp => kvp.Key).Select(kvp => $"{kvp.Key:yyyy-MM-dd HH:mm:ss.fff} : {kvp.Value}"))}";

            CoLogger.Write($"{info}\r\n{navigatingEvents}\r\n{navigatedEvents}\r\n{docCompletedEvents}", logSeverity);
        }

        #endregion

        #region Reduced inline handlers

        /// <summary>
        /// Cancel button press handler to communicate properly to the command enabled waiting thread
        /// </summary>
        private void CancelButtonClick(object sender, EventArgs e)
        {
            CoLogger.Write("Cancel button pressed by user. Closing browser based logon dialog.");
            // Cancellation is only checked between workflow steps, so a running step finishes or
            // times out first.
            _tokenSource.Cancel(true);

            if (ControlCommandProcessor != null)
            {
                // Let the command processor set the dialog result
                var dialogResultCommandParams = new CoCommandDialogResultParameters(DialogResult.Cancel);
                var dialogResultCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");

                if (dialogResultCommand != null)
                {
                    ControlCommandProcessor.DoExecuteCommand(dialogResultCommand, dialogResultCommandParams);
                }
            }
            else
            {
                CloseLogonDialog(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// Dump some information before closing the browser login dialog
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            CoLogger.Write($"Closing BrowserBasedDialog: {e.CloseReason}", Severity.Verbose);
        }

        /// <summary>
        /// Check for browser size change and reset the registry value
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            var configurationObject = new BrowserBasedLogonDialogConfiguration();

            // Stores only values that changed, so every resize event does not cause a write.
            if (Height != configurationObject.BrowserLogonDialogHeight.Value)
            {
                configurationObject.BrowserLogonDialogHeight.Value = Height;
            }

            if (Width != configurationObject.BrowserLogonDialogWidth.Value)
            {
                configurationObject.BrowserLogonDialogWidth.Value = Width;
            }
        }

        /// <summary>
        /// Set properties for other UI elements such as busy message, URL box and key combos
        /// </summary>
        private void WindowLoaded(object sender, EventArgs e)
        {
            // show the browser window right away, unless the security token service may log on without any user interaction
            DisplayBusyMessage(null, _sysInfo.LogonType.HasFlag(CloudLogonTypes.RefreshToken) ? (bool?)null : true);

            KeyDown += (s, ea) =>
            {
                // Ctrl+Shift+N toggles whether the URL box can be edited; the form has KeyPreview
                // set, so it gets the key first.
                if (ea.Control && ea.Shift && ea.KeyCode == Keys.N)
                {
                    _urlBox.ReadOnly = !_urlBox.ReadOnly;
                }
            };

            _urlBox.KeyDown += (s, ea) =>
            {
                // Typed URLs are sent straight to the browser, skipping NavigateInBrowser and its
                // HTTPS rule.
                if (ea.KeyCode == Keys.Return && !_urlBox.ReadOnly
                    && !String.IsNullOrWhiteSpace(_urlBox.Text))
                {
                    _browser.Navigate(_urlBox.Text);
                }
            };
        }

        /// <summary>
        /// Hide the remember me selection box of the login page.
        /// </summary>
        /// <param name="browser">Web browser control to extract the DOM tree</param>
        private static void RemoveRememberMe(WebBrowser browser)
        {
            try
            {
                // Wait till the browser reaches DOM complete or wait for some configurable period of time till the target element loads with `rememberme-group` class.
                int loopCount = 10;

                // Waits at most 9 × 200 ms (about 1.8 s), because the counter is decremented
                // before the check. DoEvents keeps the UI thread processing messages while the
                // page loads.
                while (browser.ReadyState != WebBrowserReadyState.Complete && --loopCount > 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }

                // Extract the remember me element and remove it, if found any.
                HtmlElement htmlElement = browser.Document?.GetElementById("rememberme-group");

                if (htmlElement != null)
                {
                    // The element is hidden with CSS rather than removed, so the page's own
                    // scripts can still find it.
                    htmlElement.Style = "display:none";
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BrowserBasedLogonDialogSac));
            _browser = new WebBrowser();
            _rootPanel = new CnPanel();
            _urlBox = new CnTextBox();
            _cancelButton = new CnButton();
            _rootPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _browser
            // 
            _browser.AllowWebBrowserDrop = false;
            _browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _browser.IsWebBrowserContextMenuEnabled = false;
            _browser.Location = new Point(10, 36);
            _browser.MinimumSize = new Size(20, 20);
            _browser.Name = "_browser";
            _browser.Size = new Size(714, 529);
            _browser.TabIndex = 0;
            _browser.Url = new Uri("about:blank", UriKind.Absolute);
            _browser.Navigated += OnNavigated;
            _browser.Navigating += OnNavigating;
            // 
            // _rootPanel
            // 
            _rootPanel.BackColor = SystemColors.Window;
            _rootPanel.Controls.Add(_urlBox);
            _rootPanel.Controls.Add(_browser);
            _rootPanel.Controls.Add(_cancelButton);
            _rootPanel.Dock = DockStyle.Fill;
            _rootPanel.Location = new Point(0, 0);
            _rootPanel.Name = "_rootPanel";
            _rootPanel.Padding = new Padding(10);
            _rootPanel.Size = new Size(734, 611);
            _rootPanel.TabIndex = 1;
            // 
            // _urlBox
            // 
            _urlBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _urlBox.BackColor = SystemColors.ControlLightLight;
            _urlBox.BorderColor = Color.Empty;
            _urlBox.BorderStyle = BorderStyle.None;
            _urlBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            _urlBox.ForeColor = SystemColors.GrayText;
            _urlBox.Location = new Point(10, 10);
            _urlBox.Name = "_urlBox";
            _urlBox.ReadOnly = true;
            _urlBox.Size = new Size(714, 13);
            _urlBox.TabIndex = 2;
            _urlBox.TextKey = "";
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.BorderColor = Color.Empty;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.ImageListKey = "";
            _cancelButton.Location = new Point(659, 575);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(65, 23);
            _cancelButton.TabIndex = 1;
            _cancelButton.Text = "Cancel";
            _cancelButton.TextKey = "";
            _cancelButton.UseVisualStyleBackColor = true;
            _cancelButton.Click += CancelButtonClick;
            // 
            // BrowserBasedLogonDialogSac
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _cancelButton;
            ClientSize = new Size(734, 611);
            Controls.Add(_rootPanel);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BrowserBasedLogonDialogSac";
            Opacity = 0D;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Logon";
            FormClosing += OnClosing;
            Load += WindowLoaded;
            SizeChanged += OnSizeChanged;
            _rootPanel.ResumeLayout(false);
            _rootPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
