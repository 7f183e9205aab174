/*
 * Runs a browser-based logon inside a modal WinForms dialog. It loads the server's logon page in
 * an embedded WebBrowser and copies the browser's session cookies into a caller-supplied
 * CookieContainer. It then checks those cookies against a server-info endpoint and hides itself
 * with OK once they work. The constructor picks one of two completion paths. For ISacSystemInfo
 * systems, OnDocumentCompletedSac runs IsAuthenticated and a tenant lookup on a pool thread and
 * closes only once both _authenticated and _isTenantKnown are set. For any other system,
 * OnDocumentCompletedHana runs a single check when the logon page itself finishes loading. A hook
 * on the underlying ActiveX BeforeNavigate2 event reads the user name from posted form data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Json.Bics;
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace BiControls.Connections.BrowserBasedLogonDialog
{
    /// <summary>
    /// Callers read DialogResult after the dialog hides: OK means cookies were copied and accepted
    /// by the server; Cancel means the user gave up or the check failed.
    /// </summary>
    public sealed class BrowserBasedLogonDialog : CnBaseDialog, ICnCommandEnabledDialog
    {
        /// <summary>
        /// Mirrors the ActiveX BeforeNavigate2 signature, with ref parameters, so a lambda can be
        /// attached through the dynamic ActiveX instance in the constructor.
        /// WebBrowserNavigatingEventArgs carries no post data.
        /// </summary>
        private delegate void BeforeNavigate2(object browserObj, ref object url, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel);

        /// <summary>
        /// Relative path resolved against the server root. It is used both to look up browser
        /// cookies and as the authentication-check target.
        /// </summary>
        private const string HANA_CHECK_TARGET_URL = "/sap/bc/ina/service/v2/GetServerInfo";
        /// <summary>
        /// Cookie-name prefixes matched with StartsWith, so a cookie named "JSESSIONID_1" also
        /// counts as a sign that a logon took place.
        /// </summary>
        private readonly List<string> _bocLogonCookies = new List<string> { "JSESSIONID", "JTENANTSESSIONID", "xsId", "xsSecureId" };
        private readonly object _serverAccess = new object();
        private readonly object _docCompletedLock = new object();
        private readonly HttpConnection _httpConnection;
        /// <summary>
        /// Count of 1, so only one IsAuthenticated runs at a time, whether it comes from the SAC
        /// pool task or from OnNavigating. It is always released in IsAuthenticated's finally
        /// block.
        /// </summary>
        private readonly SemaphoreSlim _isAuthorizedWaitHandle = new SemaphoreSlim(1, 1);
        private System.Uri _loginUrl;
        private System.Uri _serverUrl;
        private System.Uri _checkAuthUrl;
        private readonly CookieContainer _cookieContainer;
        /// <summary>
        /// Volatile because it is written on pool threads and read on the UI thread.
        /// </summary>
        private volatile bool _authenticated;
        private volatile bool _registeredErrorEventHandler;
        /// <summary>
        /// Set once by ExtractTenant. After that, URL-path tenant lookups stop and the SAC path may
        /// close the dialog.
        /// </summary>
        private bool _isTenantKnown;
        /// <summary>
        /// Becomes true on the first Navigated event for the logon URL. Later navigations to that
        /// URL hide the browser control.
        /// </summary>
        private bool _isFirstLoginAttempt;

        public BrowserBasedLogonDialog(HttpConnection iHttpConnection, CookieContainer iCookieContainer)
        {
            InitializeComponent();
            InitializeCommandInfrastructure();
            SetDialogWidthAndHeight();
            SetTextKeys();
            _httpConnection = iHttpConnection;
            _authenticated = false;
            // Must run before the log line and Navigate below, because both read _loginUrl.
            GenerateUrlsFromConnectionForLogonDialog(iHttpConnection);
            LogInfo($"Login URL : {_loginUrl}");
            // The caller's container is filled in place by FillSessionCookieContainer, so the
            // caller sees the session cookies after the dialog hides.
            _cookieContainer = iCookieContainer;

            if (_httpConnection.HttpSystemInfo is ISacSystemInfo)
            {
                _browser.DocumentCompleted += OnDocumentCompletedSac;
                // Pop-up windows are cancelled so that every page of the logon flow stays inside
                // this control.
                _browser.NewWindow += (sender, e) => { e.Cancel = true; };
            }
            else
            {
                _browser.DocumentCompleted += OnDocumentCompletedHana;
            }

            lock (_serverAccess)
            {
                // The header string is passed to Navigate and so goes with this first request
                // only, not with later navigations started by the page.
                _browser.Navigate(_loginUrl,
                                  null,
                                  null,
                                  "X-SAP-BICS-INA-PURPOSE: BROWSER_BASED_LOGON");
            }

            // If the ActiveX object does not exist yet, no hook is attached and the user name is
            // never captured.
            dynamic activeX = _browser.ActiveXInstance;
            if (activeX != null)
            {
                BeforeNavigate2 beforeNavigate2 = (object browserObj, ref object url, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel) =>
                {
                    // postData arrives as an object. The "as" cast yields null for anything that
                    // is not a byte array, and ExtractUsernameFromPostData ignores null.
                    ExtractUsernameFromPostData((string)url, (int)flags, (postData as byte[]));
                };

                activeX.BeforeNavigate2 += beforeNavigate2;
            }
        }

        /// <summary>
        /// Detaches both completion handlers (removing the one never attached does nothing) and
        /// disposes the browser. Any exception is swallowed because it runs on the finalizer
        /// thread.
        /// </summary>
        ~BrowserBasedLogonDialog()
        {
            try
            {
                _browser.DocumentCompleted -= OnDocumentCompletedSac;
                _browser.DocumentCompleted -= OnDocumentCompletedHana;

                if (!_browser.IsDisposed)
                {
                    _browser.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps only scheme, host and port of the server URL, so any path in it is dropped. The
        /// logon target and the check path are then resolved against that root.
        /// </summary>
        private void GenerateUrlsFromConnectionForLogonDialog(HttpConnection iHttpConnection)
        {
            var serverUriBuilder = new UriBuilder(iHttpConnection.GetServerUrl());
            _serverUrl = _serverUrl = new System.Uri(serverUriBuilder.Uri.GetComponents(UriComponents.SchemeAndServer, UriFormat.SafeUnescaped));
            _loginUrl = new System.Uri(_serverUrl, GetLogonTarget((IHttpSystemInfo)((CrConnection)iHttpConnection).SystemInfo));
            _checkAuthUrl = new System.Uri(_serverUrl, HANA_CHECK_TARGET_URL);
        }

        /// <summary>
        /// Asks HttpCookieReader for the browser's cookies on the check URL, splits the header on
        /// ';' and adds each parsed cookie with its Domain set to the connection's host name. An
        /// empty or null string adds nothing. For "a=1; b", only "a" is added, because
        /// ExtractCookie rejects entries with no '='.
        /// </summary>
        public void FillSessionCookieContainer(CookieContainer cookieContainer)
        {
            var cookieString = HttpCookieReader.GetCookie(new System.Uri(_serverUrl, HANA_CHECK_TARGET_URL).ToString());
            if (string.IsNullOrEmpty(cookieString))
            {
                return;
            }

            LogVerbose("Browser cookie string received");
            var cookies = cookieString.Split(';');
            foreach (var cookieStr in cookies)
            {
                var cookie = ExtractCookie(cookieStr);
                if (cookie != null)
                {
                    cookie.Domain = _httpConnection.HttpSystemInfo.HostName;
                    LogVerbose($"Cookie: Name={cookie.Name}");
                    cookieContainer.Add(cookie);
                }
            }
        }

        /// <summary>
        /// This handler is async void. After the ConfigureAwait(false) await, the code may run off
        /// the UI thread, which is why SetOpacity and CloseLogonDialog marshal through Invoke.
        /// </summary>
        private async void OnDocumentCompletedHana(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            LogVerbose($"onDocumentCompleted: {e.Url}");
            if (_browser.Document != null && _browser.Document.Window != null)
            {
                // Unlike the SAC handler, this attaches WindowError on every completed document,
                // not once.
                _browser.Document.Window.Error += WindowError;
            }

            if (!CheckIfUrisAreEqual(e.Url, _loginUrl))
            {
                // navigated url is not the login one (e.g. ulr changed when logged in)
                return;
            }

            // Makes the form nearly invisible while the check runs. The window stays open, so Hide
            // or Close can still be applied at the end.
            SetOpacity(0.01);
            FillSessionCookieContainer(_cookieContainer);

            // Starts from the current DialogResult. It is replaced by OK on success or by Cancel
            // on CrLogonException, and the finally block closes with whichever value is set.
            var dialogResult = DialogResult;
            try
            {
                await HanaInaConnection.CheckAuthentication(_checkAuthUrl, _cookieContainer)
                    .ConfigureAwait(false);
                dialogResult = DialogResult.OK;
            }
            catch (CrLogonException ex)
            {
                dialogResult = DialogResult.Cancel;
                // Rethrows the logon error on the UI message loop so it reaches the application's
                // UI exception handling rather than vanishing inside the async void method.
                BeginInvoke(new Action(() => { throw ex; }));
            }
            finally
            {
                CloseLogonDialog(dialogResult);
            }
        }

        /// <summary>
        /// Moves the work onto a pool thread because it blocks on .Result and .Wait(). The lock
        /// stops two completed documents from running the cookie check and tenant lookup at the
        /// same time.
        /// </summary>
        private void OnDocumentCompletedSac(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            LogVerbose($"On Document Completed: {e.Url}");
            // The flag ensures WindowError is attached only once, for the first document whose
            // window exists.
            if (!_registeredErrorEventHandler && _browser.Document != null && _browser.Document.Window != null)
            {
                _registeredErrorEventHandler = true;
                _browser.Document.Window.Error += WindowError;
            }

            Task.Run(() =>
            {
                try
                {
                    lock (_docCompletedLock)
                    {
                        // When this returns false, nothing more happens for this document, and the
                        // dialog waits for the next DocumentCompleted.
                        if (IsAuthenticated().Result)
                        {
                            AfterSacAuthenticationAsync(e).Wait();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is rethrown on the UI thread's message loop so it is not lost in
                    // the pool task, and the dialog closes with Cancel.
                    var error = (ex as AggregateException)?.GetBaseException() ?? ex;
                    BeginInvoke(new Action(() => { throw error; }));
                    CloseLogonDialog(DialogResult.Cancel);
                }
            });
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so a pool-thread caller waits until the opacity has
        /// actually changed.
        /// </summary>
        private void SetOpacity(double value)
        {
            Action action = () => { Opacity = value; };
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Returns the cached true at once. Otherwise it copies the browser cookies and looks for
        /// any cookie with a logon prefix. Only if one is found does it ask the server to verify;
        /// any failure of that check is swallowed. If the result is not authenticated, the finally
        /// block restores full opacity.
        /// </summary>
        private async Task<bool> IsAuthenticated()
        {
            try
            {
                await _isAuthorizedWaitHandle.WaitAsync();
                if (_authenticated)
                {
                    return _authenticated;
                }

                SetOpacity(0.01);
                var foundLogonCookie = false;
                FillSessionCookieContainer(_cookieContainer);

                var cookies = _cookieContainer.GetCookies(new System.Uri(_serverUrl + HANA_CHECK_TARGET_URL));
                foreach (Cookie cookie in cookies)
                {
                    // Each cookie is tested against every prefix, and the loop breaks at the first
                    // hit.
                    foundLogonCookie = _bocLogonCookies.Exists((string v) => cookie.Name.StartsWith(v));
                    if (foundLogonCookie)
                    {
                        break;
                    }
                }

                if (foundLogonCookie)
                {
                    try
                    {
                        await HanaInaConnection.CheckAuthentication(_checkAuthUrl, _cookieContainer);
                        // Sets the flag and returns true in one step. The finally block then skips
                        // restoring opacity.
                        return _authenticated = true;
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }
            finally
            {
                if (!_authenticated)
                {
                    SetOpacity(1);
                }

                _isAuthorizedWaitHandle.Release();
            }

            // Reached when no logon cookie was found or the server check threw.
            return false;
        }

        /// <summary>
        /// Finds the tenant in one of two ways. The first is the URL path segment after "tenants",
        /// which is only used while the tenant is unknown. The second is a "tenant=" query value.
        /// The path segment wins whenever "tenants" is a segment. Example: a query
        /// "?x=1&amp;tenant=my_t" gives group 1 "my_t", which becomes "MY_T". The session REST call
        /// is made with the shared cookies, and the JSON is passed to ExtractTenant.
        /// </summary>
        private async Task AfterSacAuthenticationAsync(WebBrowserDocumentCompletedEventArgs e)
        {
            var urlParts = e.Url.ToString().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Spaces are stripped before matching. The only capture group holds the tenant, which
            // is why LastOrDefault below picks it.
            var match = string.IsNullOrWhiteSpace(e.Url?.Query) ? null : 
                        Regex.Match(e.Url.Query.Replace(" ", string.Empty), @"\?.*tenant=([\w|_]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if ((!_isTenantKnown && urlParts.Contains("tenants")) || match?.Success == true)
            {
                //Trying to find tenant name in url parts
                var tenantIndex = urlParts.IndexOf("tenants");
                var tenant = tenantIndex > -1 ? urlParts[++tenantIndex].ToUpper(CultureInfo.CurrentCulture) :
                    match != null ? match.Groups.OfType<Group>().LastOrDefault()?.Value.ToUpper().Trim() : null;
                if (!string.IsNullOrEmpty(tenant))
                {
                    var informationRequestUrl = $"{_serverUrl}/sap/fpa/services/rest/epm/session?action=logon&tenantName={tenant}";
                    IHttpWebRequest informationRequest = HttpWebRequestFactory.Instance.CreateHttp(informationRequestUrl);
                    informationRequest.CookieContainer = _cookieContainer;
                    // Each lookup opens its own connection rather than reusing one.
                    informationRequest.KeepAlive = false;
                    IJsonObject jsonObject;
                    using (var webResponse = await informationRequest.GetResponseAsync().ConfigureAwait(false))
                    {
                        string responseStreamContent = await webResponse.GetResponseStreamContentAsync();
                        jsonObject = new BicsJsonService().newJsonObject(responseStreamContent);
                    }

                    ExtractTenant(jsonObject);
                }
            }

            // If either flag is still false, the dialog stays open and a later DocumentCompleted
            // retries.
            if (_authenticated && _isTenantKnown)
            {
                CloseLogonDialog(DialogResult.OK);
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, and the _isTenantKnown check makes the body take
        /// effect only once. The expected shape is {"session":{"tenant":[{"id":...}]}}, and only
        /// the first array entry is used. Each missing level throws CrLogonException with
        /// SESSION_METADATA_MISSING. That exception surfaces through Wait() in
        /// OnDocumentCompletedSac, which closes the dialog with Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ExtractTenant(IJsonObject jsonObject)
        {
            if (_isTenantKnown)
            {
                return;
            }

            if (!jsonObject.has("session"))
            {
                throw new CrLogonException(LogonErrorType.SESSION_METADATA_MISSING,
                                                  "No session information found");
            }

            var session = jsonObject.getJSONObject("session");
            if (!session.has("tenant"))
            {
                throw new CrLogonException(LogonErrorType.SESSION_METADATA_MISSING,
                                                  "No tenant information found");
            }

            var tenants = session.getJSONArray("tenant");
            if (tenants.length() < 1)
            {
                throw new CrLogonException(LogonErrorType.SESSION_METADATA_MISSING,
                                                  "No tenant information found");
            }

            var tenant = tenants.getJSONObject(0);
            if (!tenant.has("id"))
            {
                throw new CrLogonException(LogonErrorType.SESSION_METADATA_MISSING, "No tenant information found");
            }

            var tenantId = tenant.getString("id");
            ((ISacSystemInfo)_httpConnection.HttpSystemInfo).Tenant = tenantId;
            _isTenantKnown = true;
        }

        /// <summary>
        /// Logs page script errors and marks them handled, which suppresses the browser's own error
        /// handling for them.
        /// </summary>
        private void WindowError(object sender, HtmlElementErrorEventArgs e)
        {
            LogVerbose($"Window error : {e.Description} ({e.LineNumber})");
            e.Handled = true;
        }

        private void OnNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (!Visible)
            {
                // after the browser related stuff are done and the form is closed the WebBrowser signals quite often one more time OnNavigatedHana
                return;
            }

            // Shows the current address in the read-only box. OnNavigating compares against this
            // text.
            _urlBox.Text = e.Url.ToString();
            if (CheckIfUrisAreEqual(e.Url, _loginUrl))
            {
                if (!_isFirstLoginAttempt)
                {
                    // (#21-3978) Code added to handle NTLM authentication. NTLM authentication leads to
                    // multiple unintended navigations to _loginUrl. Therefore, we need to ignore the
                    // the first such navigation else the logon dialog will not be closed.
                    _isFirstLoginAttempt = true;
                }
                else
                {
                    // (#21-3978) Hide WebBrowser control for the second such navigation to prevent flashing of login page.
                    _browser.Visible = false;
                }
            }

            LogVerbose($"On Navigated: {e.Url}");
        }

        /// <summary>
        /// Runs IsAuthenticated on every navigation, which re-reads cookies and may call the
        /// server. e.Cancel is set only when authenticated and the target equals the shown URL,
        /// compared ignoring case.
        /// </summary>
        private async void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (await IsAuthenticated().ConfigureAwait(false) &&
                string.Equals(e.Url.ToString(), _urlBox.Text, StringComparison.OrdinalIgnoreCase))
            {
                LogVerbose($"On Navigating canceled due to navigating to the same URL {e.Url}");
                e.Cancel = true;
                return;
            }

            LogVerbose($"On Navigating: {e.Url}");
        }

        /// <summary>
        /// With a command processor, this executes the DialogResult command with Cancel. If that
        /// command is not found, only the button's designer-set DialogResult applies. Without a
        /// processor, CancelHandler runs and also disposes the browser.
        /// </summary>
        private void CancelButtonClick(object sender, EventArgs e)
        {
            LogInfo("Cancel button pressed by user. Closing browser based logon dialog.");

            if (ControlCommandProcessor != null)
            {
                var cancelParameters = new CoCommandDialogResultParameters(DialogResult.Cancel);
                var cancelCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                if (cancelCommand != null)
                {
                    this.ControlCommandProcessor.DoExecuteCommand(cancelCommand, cancelParameters);
                    return;
                }
            }
            else
            {
                CancelHandler();
            }
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            LogVerbose($"Closing BrowserBasedDialog: {e.CloseReason}");
        }

        /// <summary>
        /// Writes the current size to configuration whenever either dimension differs.
        /// SetDialogWidthAndHeight detaches this handler while it applies the stored size.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            BrowserBasedLogonDialogConfiguration browserLogonDialogConfig = new BrowserBasedLogonDialogConfiguration();
            if (this.Height != browserLogonDialogConfig.BrowserLogonDialogHeight.Value)
            {
                browserLogonDialogConfig.BrowserLogonDialogHeight.Value = this.Height;
            }

            if (this.Width != browserLogonDialogConfig.BrowserLogonDialogWidth.Value)
            {
                browserLogonDialogConfig.BrowserLogonDialogWidth.Value = this.Width;
            }
        }

        /// <summary>
        /// Only acts when flags equal 0x140 and there is post data. The regex needs an '&amp;'
        /// before "j_username=" and a following "&amp;j_password=". For
        /// "a=1&amp;j_username=u1&amp;j_password=x" the captured user is "u1". Any exception is
        /// logged as a warning and not rethrown.
        /// </summary>
        private void ExtractUsernameFromPostData(string url, int flags, byte[] postData)
        {
            try
            {
                if (flags != 0x140 || postData == null || !postData.Any())
                {
                    return;
                }

                CoLogger.Write("Analyzing post data for URL: " + url, CoLogger.Severity.Path);
                var postDataAsString = Encoding.UTF8.GetString(postData);
                var match = Regex.Match(postDataAsString, @"(?:.*\&j_username\=)(.*)(?:\&j_password\=.*)",
                                        RegexOptions.IgnoreCase | RegexOptions.Compiled);
                if (match.Success && match.Groups.Count > 1 && !string.IsNullOrWhiteSpace(match.Groups[1].Value))
                {
                    _httpConnection.SetCurrentUser(match.Groups[1].Value.Trim());
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Exception while posting data to '" + url + "': " + ex.Message, CoLogger.Severity.Warning);
            }
        }

        /// <summary>
        /// Sets DialogResult and hides the form instead of closing it. If that fails, it closes the
        /// form and rethrows, and the outer catch logs the error. Called from pool threads, so it
        /// uses Invoke.
        /// </summary>
        private void CloseLogonDialog(DialogResult dialogResult = DialogResult.OK)
        {
            try
            {
                CoLogger.Write("Closing browser based logon dialog...", CoLogger.Severity.Verbose);
                MethodInvoker close = delegate
                {
                    try
                    {
                        // close window
                        LogInfo("Authentication finished -> close browser based login dialog");
                        DialogResult = dialogResult;
                        Hide();
                        CoLogger.Write("Browser based logon dialog is now hidden", CoLogger.Severity.Path);
                    }
                    catch (Exception)
                    {
                        Close();
                        throw;
                    }
                };

                if (InvokeRequired)
                {
                    Invoke(close);
                }
                else
                {
                    close();
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Failed to close the login dialog.", ex, CoLogger.Severity.Warning, null, false);
            }
        }

        private static string GetLogonTarget(IHttpSystemInfo systemInfo)
        {
            return systemInfo.RelativeLogonUrl;
        }

        /// <summary>
        /// Uri.Equals ignores fragments, so "#..." differences still count as the logon URL.
        /// </summary>
        private static bool CheckIfUrisAreEqual(System.Uri uri1, System.Uri uri2)
        {
            return uri1.Equals(uri2);
        }

        /// <summary>
        /// Splits at the first '=', so the value may itself contain '='. For " sid = a=b " the
        /// result is name "sid" and value "a=b". An entry starting with '=' (empty name) or with no
        /// '=' gives null.
        /// </summary>
        private static Cookie ExtractCookie(string iCookieStr)
        {
            var posEqual = iCookieStr.IndexOf('=');
            if (posEqual > 0)
            {
                var name = iCookieStr.Substring(0, posEqual).Trim();
                var value = iCookieStr.Substring(posEqual + 1).Trim();
                return new Cookie(name, value);
            }

            return null;
        }

        private void SetTextKeys()
        {
            TextKey = "tit.Logon";
            _cancelButton.TextKey = "btn.Cancel";
        }

        private void SetDialogWidthAndHeight()
        {
            // Detached so that applying the stored size does not write the same values straight
            // back through OnSizeChanged.
            SizeChanged -= OnSizeChanged;
            var config = new BrowserBasedLogonDialogConfiguration();
            Width = config.BrowserLogonDialogWidth.Value;
            Height = config.BrowserLogonDialogHeight.Value;
            SizeChanged += OnSizeChanged;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void LogVerbose(string message)
        {
            // LogVerbose writes at Severity.Path, while LogInfo below writes at Severity.Verbose.
            CoLogger.Write(message, CoLogger.Severity.Path);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void LogInfo(string message)
        {
            CoLogger.Write(message, CoLogger.Severity.Verbose);
        }

        /// <summary>
        /// Interface members of ICnCommandEnabledDialog that have no behaviour in this dialog.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            
        }

        public void CommandDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            
        }

        public void ContextDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            
        }

        public void InitializeCommandsHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor)
        {
            
        }

        public void OKHandler()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the browser, so the dialog cannot navigate again after a cancel.
        /// </summary>
        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
            _browser.Dispose();
        }

        public string CommandProcessorName => "BrowserBasedLogon";

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._browser = new System.Windows.Forms.WebBrowser();
            this._rootPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this._urlBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this._cancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this._rootPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _browser
            // 
            this._browser.AllowWebBrowserDrop = false;
            this._browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._browser.IsWebBrowserContextMenuEnabled = false;
            this._browser.Location = new System.Drawing.Point(10, 36);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(780, 618);
            this._browser.TabIndex = 0;
            this._browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.OnNavigated);
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.OnNavigating);
            // 
            // _rootPanel
            // 
            this._rootPanel.Controls.Add(this._urlBox);
            this._rootPanel.Controls.Add(this._browser);
            this._rootPanel.Controls.Add(this._cancelButton);
            this._rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootPanel.Location = new System.Drawing.Point(0, 0);
            this._rootPanel.Name = "_rootPanel";
            this._rootPanel.Padding = new System.Windows.Forms.Padding(10);
            this._rootPanel.Size = new System.Drawing.Size(800, 700);
            this._rootPanel.TabIndex = 1;
            // 
            // _urlBox
            // 
            this._urlBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._urlBox.BackColor = System.Drawing.SystemColors.Control;
            this._urlBox.BorderColor = System.Drawing.Color.Empty;
            this._urlBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._urlBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this._urlBox.Location = new System.Drawing.Point(10, 10);
            this._urlBox.Name = "_urlBox";
            this._urlBox.ReadOnly = true;
            this._urlBox.Size = new System.Drawing.Size(780, 20);
            this._urlBox.TabIndex = 2;
            this._urlBox.TextKey = "";
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.BorderColor = System.Drawing.Color.Empty;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.ImageListKey = "";
            this._cancelButton.Location = new System.Drawing.Point(725, 664);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(65, 23);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.TextKey = "";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // BrowserBasedLogonDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this._rootPanel);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserBasedLogonDialog";
            this.ShowInTaskbar = false;
            this.Text = "Logon";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this._rootPanel.ResumeLayout(false);
            this._rootPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.WebBrowser _browser;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel _rootPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton _cancelButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox _urlBox;
        #endregion
    }
}
