/*
 * Hosts an embedded web browser that takes the user through an interactive logon to a BW INA
 * server and then copies the browser's session cookies into a CookieContainer supplied by the
 * caller. The constructor builds the logon URL and an optional launcher URL, wires up the browser
 * events and starts ExecuteOAuthWorkflow on a pool thread. That workflow runs four async steps in
 * order (wait for visibility, navigate to logon, navigate to launcher, wait for completion) for up
 * to two rounds. Browser handlers on the UI thread record every URL with a timestamp in
 * _eventLookup, and the worker polls those entries; the two threads also share the volatile
 * authentication flag and the download wait handle. A cancelled non-document download counts as a
 * successful logon, and the dialog then closes with OK, or with Abort otherwise.
 */
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using BiControls.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BiControls.Connections.BrowserBasedLogonDialog
{
    /// <summary>
    /// The public constructor starts the logon workflow immediately, so the form is expected to be
    /// shown soon afterwards; the worker thread reaches all form state only through Invoke or
    /// BeginInvoke.
    /// </summary>
    internal sealed class BrowserBasedLogonDialogBwIna : CnBaseDialog
    {
        /// <summary>
        /// A new, unsignalled handle is created on each logon navigation in
        /// NavigateToLogonUrlAsync. FileDownloading sets it, and WaitForLogOnCompletion waits on it
        /// from the worker thread.
        /// </summary>
        private AutoResetEvent _downloadWaitHandle;
        /// <summary>
        /// These event kinds are the keys of _eventLookup. ALL_NAV_EVENTS (-1) is accepted only by
        /// HasNavigatedTo, which then searches the navigating, navigated and document-completed
        /// tables in that order.
        /// </summary>
        private const int ALL_NAV_EVENTS = -1, NAVIGATING_EVENT = 0, NAVIGATED_EVENT = 1, DOC_COMPLETED_EVENT = 2;
        /// <summary>
        /// This path is resolved against _serverUrl. On a later round, any earlier navigated event
        /// to it counts as full authentication.
        /// </summary>
        private const string SAML_2_URL = "/sap/saml2/sp/acs";

        /// <summary>
        /// This matches the signature of the ActiveX browser's FileDownload event; setting cancel
        /// to true through the ref parameter stops the download.
        /// </summary>
        private delegate void FileDownloadEventHandler(bool activeDoc, ref bool cancel);

        #region Member Fields
        private readonly BwInaConnection _httpConnection;
        private readonly CoBwInaSystemInfo _sysInfo;
        private readonly CancellationTokenSource _tokenSource = new CancellationTokenSource();
        private HtmlWindow _lastHtmlWindow;
        /// <summary>
        /// _launcherUrl stays null unless the logon path lacks the analysis path, and a null value
        /// disables NavigateToLauncherUrlAsync.
        /// </summary>
        private readonly string _serverUrl, _launcherUrl, _logonUrl;
        private readonly CookieContainer _cookieContainer;
        /// <summary>
        /// For each event kind, this maps the local time an event was recorded to its URL. Because
        /// keys are DateTime.Now values, two events of one kind with an identical timestamp
        /// overwrite each other. The dictionaries are concurrent because the UI thread writes them
        /// while the worker thread reads them.
        /// </summary>
        private readonly IDictionary<int, ConcurrentDictionary<DateTime, string>> _eventLookup;
        /// <summary>
        /// These fields are volatile because FileDownloading writes them on the UI thread while the
        /// workflow reads and writes them on a pool thread.
        /// </summary>
        private volatile bool _isFullyAuthenticated, _hasGotCapabilities;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// ExecuteOAuthWorkflowInner sets this when a CrLogonException, direct or wrapped in an
        /// AggregateException, or a cancellation stops the step loop. It stays null for any other
        /// failure.
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Builds the controls and the three event tables. The public constructor chains here, so
        /// the tables exist before any browser handler can write to them.
        /// </summary>
        private BrowserBasedLogonDialogBwIna()
        {
            InitializeComponent();
            InitializeCommandInfrastructure();
            TextKey = "tit.Logon";
            _cancelButton.TextKey = "btn.Cancel";
            _eventLookup = new ConcurrentDictionary<int, ConcurrentDictionary<DateTime, string>>
            {
                [NAVIGATING_EVENT] = new ConcurrentDictionary<DateTime, string>(),
                [NAVIGATED_EVENT] = new ConcurrentDictionary<DateTime, string>(),
                [DOC_COMPLETED_EVENT] = new ConcurrentDictionary<DateTime, string>()
            };
        }

        /// <summary>
        /// Throws on null arguments, or when the connection's system info is not a
        /// CoBwInaSystemInfo. The workflow task starts last, after the URLs and handlers are in
        /// place.
        /// </summary>
        public BrowserBasedLogonDialogBwIna(BwInaConnection httpConnection, CookieContainer cookieContainer) : this()
        {
            _httpConnection = httpConnection ?? throw new ArgumentNullException(nameof(httpConnection));
            _cookieContainer = cookieContainer ?? throw new ArgumentNullException(nameof(cookieContainer));
            _sysInfo = _httpConnection.HttpSystemInfo as CoBwInaSystemInfo ??
                       throw new InvalidOperationException("No valid CoBwInaSystemInfo object is provided in BwInaConnection");
            // The connection's server URL is reduced to a root; the logon and launcher URLs are
            // both resolved against it, and the same https rule is applied again in
            // NavigateInBrowser.
            _serverUrl = SacCredentialManager.GetRootUrl(_httpConnection.GetServerUrl());

            if (BrowserBasedLogonDialogConfiguration.Instance.ForceHttpsScheme.Value)
                _serverUrl = _serverUrl.ToHttps();

            var serverRelativeLogonUrl = _sysInfo.BwInaRelativeLogonUrl;
            _logonUrl = new Uri(new Uri(_serverUrl), serverRelativeLogonUrl).AbsoluteUri;
            // The match ignores case. When the path lacks the analysis path, a separate launcher
            // URL is built, which later also makes NavigateToLogonUrlAsync wait for
            // document-completed events instead of navigated ones.
            if (!serverRelativeLogonUrl.Contains("sap/bw/analysis", StringComparison.OrdinalIgnoreCase))
            {
                CoLogger.Write(
                    "INA Logon url is deviating from launcher url sap/bw/analysis: " + serverRelativeLogonUrl,
                    CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                _launcherUrl = new Uri(new Uri(_serverUrl), "sap/bw/analysis").AbsoluteUri;
            }
            // For example, client "100" turns ".../logon" into ".../logon?sap-client=100", and the
            // launcher URL gets the same query. HasNavigatedTo drops the query again when matching
            // non-exactly.
            if (!string.IsNullOrWhiteSpace(_sysInfo.Client))
            {
                _logonUrl = $"{_logonUrl}?sap-client={_sysInfo.Client}";
                if (!string.IsNullOrEmpty(_launcherUrl))
                    _launcherUrl = $"{_launcherUrl}?sap-client={_sysInfo.Client}";
            }
            CoLogger.Write($"Server URL for browser: {_serverUrl}", CoLogger.Severity.Information);
            _browser.DocumentCompleted += OnDocumentCompleted;
            // Cancelling NewWindow keeps pop-ups from opening outside the dialog.
            _browser.NewWindow += delegate(object sender, CancelEventArgs e) { e.Cancel = true; };

            // Special FileDownload event.
            dynamic activeXControlInstance = _browser.ActiveXInstance;
            // FileDownload is exposed only by the underlying ActiveX control, so it is bound
            // dynamically; when ActiveXInstance is null, no download detection is attached.
            if (activeXControlInstance != null)
            {
                // Wraps FileDownloading in a delegate of exactly the FileDownloadEventHandler
                // type, because a lambda could not be bound to the ref parameter through the
                // dynamic +=.
                void OnFileDownload(bool activeDoc, ref bool cancel) => FileDownloading(activeDoc, ref cancel);
                var fileDownloadHandler = new FileDownloadEventHandler(OnFileDownload);
                dynamic activeXControl = activeXControlInstance;
                activeXControl.FileDownload += fileDownloadHandler;
            }
            // The workflow runs on a thread-pool thread. The token prevents the start only if it
            // is already cancelled; after that, ExecuteOAuthWorkflowInner checks it before each
            // step.
            Task.Run(ExecuteOAuthWorkflow, _tokenSource.Token);

            CoLogger.Write($"{nameof(BrowserBasedLogonDialogBwIna)} has been initialized.");
        }

        ~BrowserBasedLogonDialogBwIna()
        {
            try
            {
                // Every exception is swallowed because a finalizer must not throw.
                _tokenSource?.Dispose();
                _browser.DocumentCompleted -= OnDocumentCompleted;
                if (!_browser.IsDisposed)
                    _browser.Dispose();
            }
            catch (Exception) { }
        }
        #endregion

        #region Additional events
        // ReSharper disable once InconsistentNaming
        private void FileDownloading(bool activeDoc, ref bool cancel)
        {
            // activeDoc is true for an active document shown in place, so only other downloads are
            // treated as the end of the logon.
            if (activeDoc) return;
            CoLogger.Write("It's going to start download of the launcher file (we intend to cancel it anyway)");
            // The download is cancelled and taken as proof of logon: the flag is set, the form is
            // made transparent, and the wait handle releases WaitForLogOnCompletion.
            cancel = true;
            _isFullyAuthenticated = true;
            Opacity = 0;
            // This relies on NavigateToLogonUrlAsync having created the handle before any download
            // starts.
            _downloadWaitHandle.Set();
            CoLogger.Write("Released the download wait handle.");
        }
        #endregion

        #region Event Handlers

        private void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            CoLogger.Write($@"On Navigating: {e.Url}", CoLogger.Severity.Information);
            // After authentication, the navigating entries are the URLs whose cookies
            // AttachCookies copies.
            _eventLookup[NAVIGATING_EVENT][DateTime.Now] = e.Url.ToString();
            _urlBox.Text = e.Url.ToString();
        }

        private void OnNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            var uri = e.Url?.ToString().Trim();
            // The trimmed URL recorded here is what the logon and launcher waits poll for through
            // HasNavigatedTo.
            _eventLookup[NAVIGATED_EVENT][DateTime.Now] = uri;
            CoLogger.Write($@"Navigated to: {e.Url}", CoLogger.Severity.Verbose);
        }

        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            CoLogger.Write($@"On Document Completed: {e.Url}", CoLogger.Severity.Information);
            _eventLookup[DOC_COMPLETED_EVENT][DateTime.Now] = e.Url.ToString();
            _urlBox.Text = e.Url.ToString();
            // Once authenticated, each completed document only triggers a cookie copy from the
            // navigating-event URLs and skips the page adjustments below.
            if (_isFullyAuthenticated) { AttachCookies(NAVIGATING_EVENT); return; }
            if (sender is WebBrowser browser)
                Task.Run(() => BeginInvoke(new Action<WebBrowser>(RemoveRememberMe), browser));
            // HandleErrors returns a delegate, so it can either be marshalled to the UI thread or
            // invoked directly with the trailing ().
            if (InvokeRequired) BeginInvoke(HandleErrors());
            else HandleErrors()();
        }

        private static void WindowError(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error as handled suppresses the browser's own script error handling; the
            // error is only logged at verbose level.
            e.Handled = true;
            CoLogger.Write($@"Window error : {e.Description} ({e.LineNumber})", CoLogger.Severity.Verbose);
        }
        #endregion

        #region Tasks
        private async Task WaitUntilVisible()
        {
            // This polls Visible every 100 ms for up to 10000 rounds, about 1000 s. The 600000 ms
            // step limit in ExecuteOAuthWorkflowInner ends the wait first if the form never
            // appears.
            var cntr = 10000; var isVisible = false;
            do
            {
                await Task.Delay(100);
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { isVisible = Visible; });
                else isVisible = Visible;
            } while (--cntr > 0 && !isVisible);
        }

        private async Task NavigateToLauncherUrlAsync()
        {
            // The step is skipped when there is no launcher URL or logon already succeeded.
            if (string.IsNullOrEmpty(_launcherUrl) || IsAuthenticated())
            {
                CoLogger.Write($@"Not navigating to launcher url '{_launcherUrl}'. IsFullyAuthenticated: {_isFullyAuthenticated}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                return;
            }

            NavigateInBrowser(_launcherUrl, showWindow: true);
            // Waits up to 3000 ms for a navigated event; a timeout only returns false, and that
            // result is discarded.
            await WaitForUrlToAppear(_launcherUrl, NAVIGATED_EVENT, 3000).ConfigureAwait(false);
        }
        private async Task NavigateToLogonUrlAsync()
        {
            if (IsAuthenticated()) return;
            var samlRootUri = new Uri(new Uri(_serverUrl), SAML_2_URL).AbsoluteUri;
            // On a second round, _hasGotCapabilities is still true from the first one, so an
            // earlier arrival at the SAML path marks success without navigating again.
            if (_hasGotCapabilities)
            {
                if(HasNavigatedTo(samlRootUri, out _))
                {
                    CoLogger.Write("Setting IsFullyAuthenticated to true", CoLogger.Severity.Verbose);
                    _isFullyAuthenticated = true;
                    return;
                }
            }
            // Captured before navigating so that only events recorded afterwards satisfy the wait
            // and entries from an earlier round do not.
            var navStart = DateTime.Now;
            _downloadWaitHandle = new AutoResetEvent(false);
            NavigateInBrowser(_logonUrl, showWindow: true);
            var counter = 5; bool hasLauncherUrl = !string.IsNullOrEmpty(_launcherUrl);
            // With a launcher URL, the step waits for document-completed events; otherwise it
            // waits for navigated events.
            var eventToWait = hasLauncherUrl ? DOC_COMPLETED_EVENT : NAVIGATED_EVENT;
            try
            {
                // Performs up to five waits of up to 60000 ms each, with a blocking 1 s sleep
                // between them; if the URL never appears, this takes about 5 × 61 s = 305 s,
                // inside the 600000 ms step limit.
                while (!_hasGotCapabilities && counter-- > 0)
                {
                    _hasGotCapabilities = await WaitForUrlToAppear(_logonUrl, eventToWait, 60000, atAnyTime: hasLauncherUrl, timeAfter: navStart).ConfigureAwait(false);
                    if (IsAuthenticated()) return;
                    Thread.Sleep(1000);
                }
            }
            finally
            {
                CoLogger.Write($"Result of waiting for {_logonUrl} to appear in {(hasLauncherUrl ? nameof(DOC_COMPLETED_EVENT) : nameof(NAVIGATED_EVENT))}: {_hasGotCapabilities}", CoLogger.Severity.Verbose);
            }
        }

        private bool IsAuthenticated() => _isFullyAuthenticated;

        private async Task WaitForLogOnCompletion()
        {
            try
            {
                if (IsAuthenticated()) return;
                // A short grace period lets a download that fires right after navigation set the
                // flag before the long wait starts.
                await Task.Delay(1000).ConfigureAwait(false);
                if (IsAuthenticated()) return;

                // WaitOne returns false after 300000 ms (5 minutes) without a download, and that
                // false becomes the authentication result.
                _isFullyAuthenticated = _downloadWaitHandle.WaitOne(300000);

                CoLogger.Write(
                    $"Result of waiting for the launcher file download: {_isFullyAuthenticated}");
            }
            finally
            {
               // Runs whether logon succeeded or not, copying cookies from every recorded
               // document-completed URL.
               AttachCookies(DOC_COMPLETED_EVENT);
            }
        }


        private static void RemoveRememberMe(WebBrowser browser)
        {
            try
            {
                var counter = 10;
                // Pumps messages for at most 9 rounds of 200 ms (about 1.8 s) while the document
                // is still loading, then tries the page regardless of its state.
                while (browser.ReadyState != WebBrowserReadyState.Complete && --counter > 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }

                HtmlElement rememberme = browser.Document?.GetElementById("rememberme-group");
                if (rememberme == null) return;
                // Only hides the "rememberme-group" element; a page without it is left unchanged.
                rememberme.Style = "display:none";
            }
            catch (Exception) { /*ignore: it is expected that following may not always work*/}
        }
        #endregion

        #region Utility methods

        private MethodInvoker HandleErrors()
        {
            // Moves the WindowError subscription from the previous document window to the current
            // one, so each window is subscribed once and old windows stop reporting.
            return delegate
            {
                try
                {
                    // Ignore if shutting down.
                    if (Handle == IntPtr.Zero) return;

                    if (GetDocumentWindow() == null) return;

                    // If the window is the same one as last time, it is already subscribed, and
                    // subscribing again would log each error twice.
                    if (Equals(_lastHtmlWindow, GetDocumentWindow())) return;

                    // Remove the handler from the last HTML window.
                    if (_lastHtmlWindow != null)
                        _lastHtmlWindow.Error -= WindowError;

                    // Add the error handler.
                    _lastHtmlWindow = GetDocumentWindow();
                    if (_lastHtmlWindow != null)
                        _lastHtmlWindow.Error += WindowError;
                }
                catch (Exception) { /*ignore: it is expected that following may not always work*/}
            };
        }

        /// <summary>
        /// Synchronized locks on the instance, so concurrent callers build their actions one at a
        /// time; the UI work itself is still queued through BeginInvoke.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [SuppressMessage("ReSharper", "RedundantAssignment")]
        private void DisplayBusyMessage(string header = null, bool? showWindow = null)
        {
            // A null header falls back to the default text, while a blank one leaves an empty
            // heading slot in the page.
            header = header ?? @"Please wait a moment!";
            var action = new MethodInvoker(delegate
            {
                if (showWindow != null)
                {
                    Opacity = showWindow.Value ? 100 : 0;
                    CoLogger.Write(string.Format("Opacity of browser window: {0}%", Opacity), CoLogger.Severity.Information);
                }
                // Structure the header.
                header = string.IsNullOrWhiteSpace(header)
                    ? string.Empty
                    : $"<h3>{header}</h3><br/><br/>";

                // Create the Initial Page HTML.
                _browser.DocumentText = string.Format(Resources.BrowserInitPage, header, Resources.BrowserWaitImage);
                _urlBox.Text = _serverUrl;
            });
            if (InvokeRequired) BeginInvoke(action);
            else action();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private HtmlWindow GetDocumentWindow()
        {
            try
            {
                // Returns null when there is no document or when accessing it throws.
                return _browser.Document?.Window;
            }
            catch (Exception) { }
            return null;
        }

        private void NavigateInBrowser(string url, string headers = null, bool? showWindow = null)
        {
            // Throws for a blank URL, then applies the same https rule as the constructor before
            // navigating on the UI thread.
            if (string.IsNullOrWhiteSpace(url)) throw new ArgumentNullException(nameof(url));
            if (BrowserBasedLogonDialogConfiguration.Instance.ForceHttpsScheme.Value)
                url = url.ToHttps();
            CoLogger.Write($"Trying to navigate in browser to '{url}'");

            var action = new MethodInvoker(delegate
            {
                if (showWindow != null)
                {
                    Opacity = showWindow.Value ? 100 : 0;
                    CoLogger.Write($"Opacity of browser window: {Opacity}%");
                }
                // An optional opacity change is applied before navigating; headers are passed as
                // additional request headers.
                _browser.Navigate(url, null, null, headers);
            });
            if (InvokeRequired) BeginInvoke(action);
            else action();
        }

        private void AttachCookies(int eventType = DOC_COMPLETED_EVENT)
        {
            // Only the three concrete event kinds are accepted here; ALL_NAV_EVENTS is rejected.
            if(eventType < NAVIGATING_EVENT || eventType > DOC_COMPLETED_EVENT)
                throw new ArgumentOutOfRangeException(nameof(eventType));
            try
            {
                // Each distinct recorded URL except about:blank is read once, and the browser's
                // cookie string for that URL is fetched through HttpCookieReader.
                foreach (var u in _eventLookup[eventType].Values.Where(v => !v.Contains("about:blank")).Distinct())
                {
                    var webCookie = HttpCookieReader.GetCookie(u);
                    if (string.IsNullOrWhiteSpace(webCookie)) continue;
                    // Splits on ';' and then on the first '=' only: "a=1; b=x=y; junk" yields a=1
                    // and b=x=y, and junk is dropped. Names and values are trimmed.
                    var cookies = webCookie.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries)
                        .Select(cs => new { cs, ckPart = cs.Split(new[] { '=' }, 2) })
                        .Where(a => a.ckPart.Length == 2 && !string.IsNullOrWhiteSpace(a.ckPart[0]))
                        .Select(a => new Cookie(a.ckPart[0].Trim(), a.ckPart[1].Trim())).ToList();
                    cookies.ForEach(c =>
                    {
                        // Each cookie is scoped to the connection's host name before it is added
                        // to the shared container. Failures are logged, not thrown, so the
                        // workflow always continues.
                        c.Domain = _httpConnection.HttpSystemInfo.HostName;
                        _cookieContainer.Add(c);
                    });
                    var padding = cookies.Max(c => c.Name.Length);
                    // Names are padded to the longest name so the log lines align, and values are
                    // never written.
                    CoLogger.Write("Cookies in the Cookie Jar:\r\n\t\t" + string.Join("\r\n\t\t", cookies.Select(c => c.Name.PadRight(padding) + " -> " + "<hidden>")), CoLogger.Severity.Verbose);
                }
            }
            catch (Exception ex) { CoLogger.Write(ex, CoLogger.Severity.Error); }
        }
        /// <summary>
        /// This overload returns only the found flag. Note that maxWaitTime comes before
        /// isExactUrlMatch here but after it in the tuple overload.
        /// </summary>
        private async Task<bool> WaitForUrlToAppear(string url, int eventType, int maxWaitTime = 600000,
            bool isExactUrlMatch = false, bool atAnyTime = false, DateTime? timeAfter = null) =>
            (await WaitForUrlToAppear(url, eventType, isExactUrlMatch, maxWaitTime, atAnyTime, timeAfter)).Item1;
        /// <summary>
        /// Polls every 750 ms until the URL appears, authentication is set, or maxWaitTime ms have
        /// passed; values below 1000 are rejected. When success comes from the flag alone, the
        /// returned time is DateTime.MinValue.
        /// </summary>
        private async Task<Tuple<bool,DateTime>> WaitForUrlToAppear(string url, int eventType, bool isExactUrlMatch, int maxWaitTime,
            bool atAnyTime = false, DateTime? timeAfter = null)
        {
            if (maxWaitTime < 1000) throw new ArgumentOutOfRangeException(nameof(maxWaitTime));

            // An explicit timeAfter wins. Otherwise a call at 10:00:05 accepts events after
            // 10:00:04, or, with atAnyTime, every recorded event.
            var after = timeAfter ?? (!atAnyTime ? DateTime.Now.AddSeconds(-1) : DateTime.MinValue);

            CoLogger.Write($"Waiting for url '{url}' to appear in level {eventType}.", CoLogger.Severity.Verbose);
            if (Debugger.IsAttached)
                DumpLookupTable();
            var sw = Stopwatch.StartNew();
            try
            {
                while (sw.ElapsedMilliseconds < maxWaitTime)
                {
                    var navigatedTime = DateTime.MinValue;
                    if (IsAuthenticated() || HasNavigatedTo(url, out navigatedTime, eventType, after, isExactUrlMatch))
                        return Tuple.Create(true, navigatedTime);
                    await Task.Delay(750);
                }
            }
            finally
            {
                sw.Stop();
            }
            CoLogger.Write($"It did not navigate to url '{url}' within wait time {maxWaitTime} ms.", CoLogger.Severity.Warning);
            if (Debugger.IsAttached) DumpLookupTable();
            return Tuple.Create(false, default(DateTime));
        }

        private void ExecuteOAuthWorkflow()
        {
            // Names the pool thread only if it has no name yet, since a thread's name can be set
            // just once.
            if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                Thread.CurrentThread.Name = "ExeThread";
            // The flag is reset so that a stale value cannot skip the steps.
            _isFullyAuthenticated = false;
            try
            {
                ExecuteOAuthWorkflowInner();
            }
            finally
            {
                // The dialog always closes from here: with OK if the flag is set, and with Abort
                // otherwise, including when an exception escapes.
                CloseLogonDialog(IsAuthenticated() ? DialogResult.OK : DialogResult.Abort);
            }
        }
        private void ExecuteOAuthWorkflowInner()
        {
            // The steps run in this order, each one blocking this thread for up to 600000 ms, and
            // the loop stops as soon as the flag is set.
            var tasks = new List<Func<Task>>
            {
                WaitUntilVisible,
                NavigateToLogonUrlAsync,
                NavigateToLauncherUrlAsync,
                WaitForLogOnCompletion
            };
            // A second round runs only when the first ended without a recorded exception and
            // without authentication.
            var attempts = 2; var exceptionCaught = false;
            while (attempts-- > 0 && !IsAuthenticated())
            {
                foreach (var task in tasks)
                {
                    if(IsAuthenticated()) break;
                    try
                    {
                        // A cancelled token throws OperationCanceledException directly here,
                        // before the next step starts.
                        _tokenSource?.Token.ThrowIfCancellationRequested();
                        CoLogger.Write($"Starting task '{task.Method.Name}'", CoLogger.Severity.Verbose);
                        // Task.Wait rethrows step failures wrapped in AggregateException, so such
                        // failures are handled by that branch.
                        if(!task().Wait(600000))
                            throw new TimeoutException(
                                $"10 minutes timeout reached while executing task {task.Method.Name}");
                        CoLogger.Write($"Task '{task.Method.Name}' completed successfully.", CoLogger.Severity.Verbose);
                    }
                    catch (CrLogonException e)
                    {
                        CoLogger.Write($@"Caught AutomaticHttpLogonException while executing tasks: {e}", CoLogger.Severity.Error);
                        Exception = e;
                        exceptionCaught = true;
                        break;
                    }
                    catch (OperationCanceledException e)
                    {
                        CoLogger.Write($@"Caught OperationCanceledException while executing tasks: {e}");
                        exceptionCaught = true;
                        Exception = e;
                        break;
                    }
                    catch (AggregateException e)
                    {
                        var exn = e.InnerExceptions?.OfType<CrLogonException>().FirstOrDefault();
                        if (exn != null)
                        {
                            exceptionCaught = true;
                            Exception = exn;
                            CoLogger.Write($@"Caught AutomaticHttpLogonException (aggregated) while executing tasks: {exn}", CoLogger.Severity.Error);
                        }
                        // An aggregate without a logon exception ends only the current round;
                        // exceptionCaught stays false, so a second round can still run.
                        break;
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write($@"Caught some exception while executing tasks: {e}");
                        // Other exceptions, including the step TimeoutException, also end only the
                        // current round.
                        break;
                    }
                }
                if (exceptionCaught || IsAuthenticated())
                {
                    CoLogger.Write($"Breaking the browser login task loop; Has exception: {exceptionCaught}, Is fully authenticated: {_isFullyAuthenticated}", CoLogger.Severity.Verbose);
                    break;
                }
            }
            // A final cookie copy from the navigating-event URLs runs, then the event dump is
            // logged at Information level when logon failed.
            AttachCookies(NAVIGATING_EVENT);
            DumpLookupTable(
                "Browser event dump before exit Logon workflow:",
                exceptionCaught || !IsAuthenticated()
                    ? CoLogger.Severity.Information : CoLogger.Severity.Verbose);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool HasNavigatedTo(string url, out DateTime navigatedTime, int eventId = NAVIGATED_EVENT, DateTime after = default(DateTime), bool isExact = false)
        {
            if (string.IsNullOrWhiteSpace(url)) throw new ArgumentException("Provided url is empty.");
            if (eventId < ALL_NAV_EVENTS || eventId > DOC_COMPLETED_EVENT) throw new ArgumentOutOfRangeException(nameof(eventId));
            
            navigatedTime = default(DateTime);

            // A default value means there is no cutoff time.
            if (after == default(DateTime)) after = DateTime.MinValue;

            if (url.Contains("?") && !isExact)
                url = url.Split(new[] {'?'}, 2).First();
            url = url.Trim().ToLower().TrimEnd('/');
            var eventIdArr = eventId == ALL_NAV_EVENTS ? new [] {NAVIGATING_EVENT, NAVIGATED_EVENT, DOC_COMPLETED_EVENT} : new [] {eventId};
            var hasNavigatedTo = false;
            foreach (var e in eventIdArr)
            {
                // This takes the first match in dictionary enumeration order, which is
                // unspecified, so the returned time need not be the earliest match.
                var ek = _eventLookup[e].FirstOrDefault(kvp =>
                    kvp.Key > after && (isExact
                        ? string.Equals(kvp.Value.Trim().TrimEnd('/'), url, StringComparison.OrdinalIgnoreCase)
                        : kvp.Value.Trim().StartsWith(url, StringComparison.OrdinalIgnoreCase)));

                // A default pair means no entry matched in this table, so the search moves on to
                // the next event kind.
                if (Equals(ek, default(KeyValuePair<DateTime, string>)) || string.IsNullOrEmpty(ek.Value)) continue;
                hasNavigatedTo = true;
                navigatedTime = ek.Key;
                break;
            }
            CoLogger.Write($"Has already navigated (event: {eventId}) to url '{url}': {hasNavigatedTo}", CoLogger.Severity.Verbose);
            if (!hasNavigatedTo && Debugger.IsAttached)
                DumpLookupTable();
            return hasNavigatedTo;
        }
        private void CloseLogonDialog(DialogResult dialogResult)
        {
            try
            {
                CoLogger.Write("Closing browser based logon dialog...");
                var action = new MethodInvoker(delegate
                {
                    try
                    {
                        CoLogger.Write($"Closing browser based login dialog with result {dialogResult}");
                        // Setting DialogResult before Close passes the result to whoever shows the
                        // form. If closing throws, the form is hidden instead.
                        DialogResult = dialogResult;
                        Close();
                        CoLogger.Write("Browser based logon dialog is now closed.", CoLogger.Severity.Verbose);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write("Error occurred while hiding the browser dialog", ex, CoLogger.Severity.Verbose);
                        //try hiding, as we can't close it anymore
                        Hide();
                    }
                });
                if (InvokeRequired) BeginInvoke(action);
                else action();
            }
            catch (Exception ex)
            {
                // Let go the errors and go for authentication
                CoLogger.Write("Failed to close the login dialog.", ex, CoLogger.Severity.Warning);
            }
        }

        private void SetDialogWidthAndHeight()
        {
            try
            {
                var dlgConf = new BrowserBasedLogonDialogConfiguration();
                // Restores the stored size, with at least 200 pixels in each dimension.
                Width = Math.Max(200, dlgConf.BrowserLogonDialogWidth.Value);
                Height = Math.Max(200, dlgConf.BrowserLogonDialogHeight.Value);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Warning);
            }
        }

        private void DumpLookupTable(string info = "Browser events dump:",
            CoLogger.Severity logSeverity = CoLogger.Severity.Verbose)
        {
            // When every table is empty, only a short note is logged.
            if (_eventLookup.Sum(e => e.Value.Count) == 0)
            {
                CoLogger.Write(info + @": There are no browser events appeared yet.", logSeverity);
                return;
            }
            // Each table is listed sorted by timestamp with millisecond precision, one entry per
            // line.
            var eventLog0 = $@"{nameof(NAVIGATING_EVENT)}
          {string.Join(@"
          ", _eventLookup[NAVIGATING_EVENT].OrderBy(kvp => kvp.Key).Select(kvp => $@"{kvp.Key:yyyy-MM-dd HH:mm:ss.fff} : {kvp.Value}"))}";
            var eventLog1 = $@"{nameof(NAVIGATED_EVENT)}
          {string.Join(@"
          ", _eventLookup[NAVIGATED_EVENT].OrderBy(kvp => kvp.Key).Select(kvp => $@"{kvp.Key:yyyy-MM-dd HH:mm:ss.fff} : {kvp.Value}"))}";
            var eventLog2 = $@"{nameof(DOC_COMPLETED_EVENT)}
          {string.Join(@"
          ", _eventLookup[DOC_COMPLETED_EVENT].OrderBy(kvp => kvp.Key).Select(kvp => $@"{kvp.Key:yyyy-MM-dd HH:mm:ss.fff} : {kvp.Value}"))}";
            CoLogger.Write(info + $"\r\n{eventLog0}\r\n{eventLog1}\r\n{eventLog2}", logSeverity);
        }
        #endregion

        #region Event Handlers
        private void CancelButtonClick(object sender, EventArgs e)
        {
            CoLogger.Write("Cancel button pressed by user. Closing browser based logon dialog.", CoLogger.Severity.Information);
            // The cancelled token makes the worker throw at its next step check, which records the
            // exception and ends the loop.
            _tokenSource.Cancel(true);
            var cancelCmdParams = new CoCommandDialogResultParameters(DialogResult.Cancel);
            // When a command processor is present, the close goes through its DialogResult
            // command; otherwise the dialog closes directly.
            if(ControlCommandProcessor != null)
            {
                var dlrCmd = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                if(dlrCmd != null)
                    ControlCommandProcessor.DoExecuteCommand(dlrCmd, cancelCmdParams);
            }
            else
                CloseLogonDialog(DialogResult.Cancel);
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            CoLogger.Write($"Closing BrowserBasedDialog: {e.CloseReason}", CoLogger.Severity.Verbose);
            try
            {
                var dlgConf = new BrowserBasedLogonDialogConfiguration();
                // Saves the current size only when it differs from the stored value, so
                // SetDialogWidthAndHeight restores it on the next open.
                if (Width != dlgConf.BrowserLogonDialogWidth.Value)
                    dlgConf.BrowserLogonDialogWidth.Value = Width;
                if (Height != dlgConf.BrowserLogonDialogHeight.Value)
                    dlgConf.BrowserLogonDialogHeight.Value = Height;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Warning);
            }
        }

        private void WindowLoaded(object sender, EventArgs e)
        {
            // Display the Busy Message.
            DisplayBusyMessage("Loading BW System Information", showWindow: true);
            // Because KeyPreview is enabled, the form sees Ctrl+Shift+N first; this toggles the
            // URL box between read-only and editable.
            KeyDown += (s, ea) =>
            {
                if (ea.Control && ea.Shift && ea.KeyCode == Keys.N)
                {
                    _urlBox.ReadOnly = !_urlBox.ReadOnly;
                }
            };
            _urlBox.KeyDown += (s, ea) =>
            {
                // Enter in an editable, non-blank URL box navigates there directly; this bypasses
                // NavigateInBrowser, so the https rule is not applied.
                if (ea.KeyCode == Keys.Return && !_urlBox.ReadOnly && !string.IsNullOrWhiteSpace(_urlBox.Text))
                {
                    _browser.Navigate(_urlBox.Text);
                }
            };
            SetDialogWidthAndHeight();
        }

        #endregion
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser _browser;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel _rootPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton _cancelButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox _urlBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form starts with Opacity 0 and stays invisible until a navigation or the busy
        /// message sets its opacity.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserBasedLogonDialogBwIna));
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
            this._browser.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._browser.IsWebBrowserContextMenuEnabled = false;
            this._browser.Location = new System.Drawing.Point(10, 36);
            this._browser.MinimumSize = new System.Drawing.Size(20, 20);
            this._browser.Name = "_browser";
            this._browser.Size = new System.Drawing.Size(714, 529);
            this._browser.TabIndex = 0;
            this._browser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this._browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.OnNavigated);
            this._browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.OnNavigating);
            // 
            // _rootPanel
            // 
            this._rootPanel.BackColor = System.Drawing.SystemColors.Window;
            this._rootPanel.Controls.Add(this._urlBox);
            this._rootPanel.Controls.Add(this._browser);
            this._rootPanel.Controls.Add(this._cancelButton);
            this._rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootPanel.Location = new System.Drawing.Point(0, 0);
            this._rootPanel.Name = "_rootPanel";
            this._rootPanel.Padding = new System.Windows.Forms.Padding(10);
            this._rootPanel.Size = new System.Drawing.Size(734, 611);
            this._rootPanel.TabIndex = 1;
            // 
            // _urlBox
            // 
            this._urlBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._urlBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._urlBox.BorderColor = System.Drawing.Color.Empty;
            this._urlBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._urlBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._urlBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this._urlBox.Location = new System.Drawing.Point(10, 10);
            this._urlBox.Name = "_urlBox";
            this._urlBox.ReadOnly = true;
            this._urlBox.Size = new System.Drawing.Size(714, 13);
            this._urlBox.TabIndex = 2;
            this._urlBox.TextKey = "";
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this._cancelButton.BorderColor = System.Drawing.Color.Empty;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.ImageListKey = "";
            this._cancelButton.Location = new System.Drawing.Point(659, 575);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(65, 23);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.TextKey = "";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // BrowserBasedLogonDialogBwIna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(734, 611);
            this.Controls.Add(this._rootPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserBasedLogonDialogBwIna";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logon";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.WindowLoaded);
            this._rootPanel.ResumeLayout(false);
            this._rootPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
