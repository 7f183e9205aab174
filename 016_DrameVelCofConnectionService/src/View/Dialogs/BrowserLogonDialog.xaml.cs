using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DrameVel.Cof.ConnectionService.Interfaces;
using DrameVel.Cof.ConnectionService.Utils;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Web.WebView2.Core;
using Environment = System.Environment;
using Control = System.Windows.Controls.Control;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MenuItem = System.Windows.Controls.MenuItem;
using StringComparison = System.StringComparison;
using WindowClosingEventArgs = System.ComponentModel.CancelEventArgs;
using WindowClosingEventHandler = System.ComponentModel.CancelEventHandler;

namespace DrameVel.Cof.ConnectionService.View.Dialogs
{
    public partial class BrowserLogonDialog : BaseDialog, IWebClient
    {
        private readonly bool _promptForCertificate;
        private bool _disposed;

        /// <summary>
        ///     <c>true</c> if browser profile directory should be (re)created before initializing browser control.
        /// </summary>
        private readonly bool _recreateProfileDir;

        /// <summary>
        ///     Landing url provided by user to override the default landing page.
        /// </summary>
        private readonly Uri _landing;

        private AutoResetEvent _startWaitHandle;
        private CoreWebView2Settings _settings;

        /// <summary>
        ///     A flag to store whether browser control is initialized.
        /// </summary>
        private volatile bool _isInitialized;
        private volatile bool _isClosing;

        /// <summary>
        ///     Gets the settings.
        /// </summary>
        /// <value>
        ///     The settings.
        /// </value>
        internal CoreWebView2Settings Settings
        {
            // The settings are cached only once CoreWebView2 exists. Before initialization this
            // returns null and caches nothing, so later calls try again.
            get => _settings ??= WebViewControl.CoreWebView2?.Settings;
        }

        /// <summary>
        ///     Occurs on Web navigation events.
        /// </summary>
        public event EventHandler<NavigationEventArgs> Navigating;

        /// <summary>
        ///     Cookies
        /// </summary>
        private readonly HashSet<Cookie> _cookies = new HashSet<Cookie>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="BrowserLogonDialog"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="tokenSource">The token source.</param>
        /// <param name="landingUrl">The landing URL.</param>
        /// <param name="promptForCertificate">If <c>false</c>, then mutually trusted certificates are automatically selected.
        /// For this, Role-based Authorization must be active for the connection and there must be exactly one mutually
        /// trusted certificate available.</param>
        public BrowserLogonDialog(string title, CancellationTokenSource tokenSource, string landingUrl = null, bool promptForCertificate = true)
        {
            _promptForCertificate = promptForCertificate;
            InitializeComponent();
            Loaded += OnLoaded;
            Closing += OnWindowClosing;
            WebViewControl.CoreWebView2InitializationCompleted += OnInitializationCompleted;
            // The title is upper-cased for display. A null title throws here, after the handlers
            // above are already attached.
            Title = title?.ToUpper() ?? throw new ArgumentNullException(nameof(title));
            TokenSource = tokenSource;
            // A null, relative or malformed landing URL leaves _landing null, and the built-in
            // landing page is shown instead.
            if (Uri.TryCreate(landingUrl, UriKind.Absolute, out _landing))
            {
                TraceLog.Debug($"Landing url: {_landing.AbsoluteUri}");
            }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="BrowserLogonDialog"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="landingUrl">The landing URL.</param>
        /// <param name="clearBrowsingData">If <c>true</c>, then browser data (including cookies) are cleared before the dialog is shown.
        /// All previous session data are deleted.</param>
        /// <param name="promptForCertificate">If <c>false</c>, then mutually trusted certificates are automatically selected.
        /// For this, Role-based Authorization must be active for the connection and there must be exactly one mutually
        /// trusted certificate available.</param>
        public BrowserLogonDialog(string title, string landingUrl = null, bool clearBrowsingData = false, bool promptForCertificate = true) : this(title, new CancellationTokenSource(TimeSpan.FromMinutes(10)), landingUrl, promptForCertificate)
        {
            // This overload cancels its token source on its own after 10 minutes.
            _recreateProfileDir = clearBrowsingData;
        }

        /// <summary>
        ///     Was the dialog closed without entering credentials, for example, the cancel button being pressed.
        /// </summary>
        /// <value>
        ///     Was the dialog successfully completed and the user authenticated using the browser.
        /// </value>
        public bool IsCancelled => DialogResult != true;
        /// <summary>
        ///     Gets a token source for aborting authentication.
        /// </summary>
        public CancellationTokenSource TokenSource { get; }

        /// <summary>
        ///     Navigates to a specific URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        public void Navigate(Uri url)
        {
            if (url == null)
            {
                throw new ArgumentNullException(nameof(url));
            }

            // Calls made from NavigateToLanding on the UI thread skip this wait, because
            // _isInitialized is already true by then.
            if (!_isInitialized)
            {
                // This blocks the caller for up to 60 s until OnInitializationCompleted signals.
                // If Start was never called, the handle is null, the comparison is false, and this
                // throws at once. The handle is an AutoResetEvent, so each Set releases only one
                // waiter.
                if (_startWaitHandle?.WaitOne(TimeSpan.FromSeconds(60)) != true)
                {
                    throw new TimeoutException("Waiting for browser initialization timed-out after 60s.");
                }
            }

            // The navigation is queued to the UI thread without waiting, so callers on other
            // threads can use this method. It returns before navigation begins.
            Dispatcher.InvokeAsync(() => { return WebViewControl.Source = url; });
        }

        /// <summary>
        ///     Start embedded browser.
        /// </summary>
        /// <returns><c>true</c> if the dialog was completed successfully.</returns>
        public bool Start()
        {
            // The handle must exist before ShowDialog, which blocks here until the window closes.
            // Navigate calls from other threads wait on it.
            _startWaitHandle = new AutoResetEvent(false);

            return ShowDialog() == true;
        }

        /// <summary>
        ///     Stop embedded browser and emit result.
        /// </summary>
        /// <param name="result">True or false.</param>
        public void Stop(bool result)
        {
            TraceLog.Debug($"Stopping web client... Result: {result}");

            try
            {
                // The result is set before Close so that DialogResult ??= false in Close keeps it.
                SetDialogResult(result);
                Close();
            }
            catch (Exception)
            {
                //Already closed
            }
            finally
            {
                TraceLog.Debug("Web client is completely stopped.");
            }
        }

        /// <summary>
        ///     Returns previously stored cookies
        /// </summary>
        /// <returns>List of cookies</returns>
        public IReadOnlyCollection<Cookie> GetCookies()
        {
            // The lock covers only the return. Callers receive the set itself, not a copy.
            lock (_cookies)
            {
                return _cookies;
            }
        }

        /// <summary>
        ///     Closes the window.
        /// </summary>
        public new void Close()
        {
            // This guards against re-entry. OnWindowClosing sets the flag too, so a call after a
            // user-initiated close does nothing.
            if (_isClosing)
            {
                return;
            }

            _isClosing = true;

            Dispatcher.Invoke(() =>
            {
                try
                {
                    // This marks the dialog as cancelled only when no result has been set, so a
                    // result from Stop is kept.
                    DialogResult ??= false;
                    ReleaseBrowser();
                }
                catch (ObjectDisposedException)
                {
                    // ignored - already cancelled
                }
                catch (ThreadAbortException)
                {
                    // ignored - already cancelled
                }
                catch (Exception e)
                {
                    TraceLog.Warn($"Exception while closing dialog: {e}");
                }
                finally
                {
                    // The window closes even when the teardown above fails.
                    base.Close();
                }
            });
        }

        /// <summary>
        ///     Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                _disposed = true;
                RemoveNavigationEventHandlers();

                // This takes a snapshot of the subscribers so each one can be removed without
                // changing the list being walked.
                var invocationList = Navigating?.GetInvocationList();
                invocationList?.ToList().ForEach(h => Navigating -= (EventHandler<NavigationEventArgs>)h);

                Loaded -= OnLoaded;
                Closing -= OnWindowClosing;
                WebViewControl.CoreWebView2InitializationCompleted -= OnInitializationCompleted;
                CoreWebView2 coreWebView = WebViewControl.CoreWebView2;
                if (coreWebView != null)
                {
                    coreWebView.ServerCertificateErrorDetected -= OnServerCertError;
                    coreWebView.NewWindowRequested -= OnNewBrowserWindowRequested;
                    // This mirrors the subscription in OnInitializationCompleted, which is made
                    // only when certificates are selected automatically.
                    if (!_promptForCertificate)
                    {
                        coreWebView.ClientCertificateRequested -= ClientCertificateRequested;
                    }
                }

                base.Dispose();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        ///     Sets the dialog result of the underlying WPF native window.
        /// </summary>
        /// <param name="result">Was authentication successful.</param>
        private void SetDialogResult(bool result)
        {
            Dispatcher.Invoke(() => { return DialogResult = result; });
        }

        private void AddNavigationEventHandlers()
        {
            try
            {
                var coreWebView = WebViewControl.CoreWebView2;
                if (coreWebView == null)
                {
                    TraceLog.Warn("Core web view is null");
                    return;
                }

                // The handlers are attached through WeakEventManager, so the core web view does
                // not hold strong references to this dialog.
                WeakEventManager<CoreWebView2, CoreWebView2DownloadStartingEventArgs>.AddHandler(coreWebView, nameof(CoreWebView2.DownloadStarting), OnDownloadStarting);
                WeakEventManager<CoreWebView2, CoreWebView2NavigationStartingEventArgs>.AddHandler(coreWebView, nameof(CoreWebView2.NavigationStarting), OnNavigationStarting);
                WeakEventManager<CoreWebView2, CoreWebView2NavigationCompletedEventArgs>.AddHandler(coreWebView, nameof(CoreWebView2.NavigationCompleted), OnNavigationCompleted);
            }
            catch (ObjectDisposedException e)
            {
                TraceLog.Error($"AddNavigationEventHandlers error: {e}");
            }
        }

        private void RemoveNavigationEventHandlers()
        {
            try
            {
                CoreWebView2 coreWebView = WebViewControl.CoreWebView2;
                if (coreWebView == null)
                {
                    TraceLog.Warn("Core web view is null");
                    return;
                }
                WeakEventManager<CoreWebView2, CoreWebView2DownloadStartingEventArgs>.RemoveHandler(coreWebView, nameof(CoreWebView2.DownloadStarting), OnDownloadStarting);
                WeakEventManager<CoreWebView2, CoreWebView2NavigationStartingEventArgs>.RemoveHandler(coreWebView, nameof(CoreWebView2.NavigationStarting), OnNavigationStarting);
                WeakEventManager<CoreWebView2, CoreWebView2NavigationCompletedEventArgs>.RemoveHandler(coreWebView, nameof(CoreWebView2.NavigationCompleted), OnNavigationCompleted);
            }
            catch (ObjectDisposedException)
            {
                //Cannot remove - already disposed
            }
            catch (InvalidOperationException)
            {
               // Cannot remove - already closed. The underlying WinWebView2 control is not closed explicitly.
               // It seems that it is closed internally as result of calling control.Close().
               // So at the time we remove event handlers it is already closed.
            }
        }

        /// <summary>
        ///     Extracts cookies and notifies about navigation event.
        /// </summary>
        /// <param name="args">The navigation event arguments.</param>
        private async Task FillCookiesAndNotify(NavigationEventArgs args)
        {
            // The list starts empty so the count check below works when no cookie manager is
            // available.
            var cookies = new List<CoreWebView2Cookie>(0);
            try
            {
                if (WebViewControl.CoreWebView2?.CookieManager != null)
                {
                    // A null URI asks for all cookies in the profile, not only those of the
                    // current page.
                    cookies = await WebViewControl.CoreWebView2.CookieManager.GetCookiesAsync(null);
                }

                if (cookies.Count > 0)
                {
                    var fresh = cookies.Select(c => c.ToSystemNetCookie()).ToList();
                    lock (_cookies)
                    {
                        // Older versions of a cookie with the same name, domain and path are
                        // dropped, so repeated navigations do not pile up copies.
                        _cookies.RemoveWhere(o => fresh.Any(n => string.Equals(n.Name, o.Name, StringComparison.OrdinalIgnoreCase) && string.Equals(n.Domain, o.Domain, StringComparison.OrdinalIgnoreCase) && n.Path == o.Path));
                        _cookies.AddRange(fresh);
                    }
                }
            }
            catch (Exception)
            {
                //Ignored. Cookies might not be obtained, but the rest of call flow should continue.
            }
            finally
            {
                // Subscribers are notified even when cookie retrieval fails.
                Navigating?.Invoke(this, args);
            }
        }

        /// <summary>
        ///     Sets the browser environment and runtime paths.
        /// </summary>
        private async Task SetBrowserEnvironment()
        {
            // The fourth argument allows single sign-on with the operating system's primary
            // account. Browser arguments, language and target version stay at their defaults.
            var options = new CoreWebView2EnvironmentOptions(null, null, null, true);

            // When _recreateProfileDir is true, the helper is asked to recreate the profile
            // folder, which discards earlier session data.
            var userDataFolder = WebViewHelper.GetWebViewUserFolder(_recreateProfileDir);
            var environment = await CoreWebView2Environment.CreateAsync(WebViewHelper.GetWebViewRuntimeFolder(), userDataFolder, options);
            // Work after this await may continue off the UI thread.
            await WebViewControl.EnsureCoreWebView2Async(environment).ConfigureAwait(false);
        }

        /// <summary>
        /// Called when [loaded].
        /// </summary>
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler unsubscribes itself so a second Loaded event does not create another
            // environment.
            Loaded -= OnLoaded;
            await SetBrowserEnvironment();
        }

        /// <summary>
        ///     Called when initialization of browser control has completed.
        ///     At this point the browser window might not be rendered to begin with.
        ///     <paramref name="e" />. 
        ///     <see cref="CoreWebView2InitializationCompletedEventArgs.IsSuccess" />
        /// </summary>
        private async void OnInitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // This is a one-shot handler. Initialization is expected to complete once.
            WebViewControl.CoreWebView2InitializationCompleted -= OnInitializationCompleted;

            var exceptionDescription = e.InitializationException?.ToString() ?? "<none>";
            var traceMessage = $"Browser initialization status: {e.IsSuccess}, Error: {exceptionDescription}, PromptForCertificate: {_promptForCertificate}";
            if (e.IsSuccess)
            {
                TraceLog.Debug(traceMessage);
            }
            else
            {
                TraceLog.Error(traceMessage);
            }

            try
            {
                // Settings are null when initialization failed. _isInitialized then stays false,
                // and waiters in Navigate still wake up from the finally block.
                if (Settings == null)
                {
                    TraceLog.Warn("Could not initialize core web view.");
                    return;
                }
            
                // Dev tools, context menus, accelerator keys, host objects and web messages are
                // off. Script stays on. Ctrl+Shift+N toggles the first three.
                Settings.AreDevToolsEnabled = false;
                Settings.AreDefaultContextMenusEnabled = false;
                Settings.AreBrowserAcceleratorKeysEnabled = false;
                Settings.AreHostObjectsAllowed = false;
                Settings.IsWebMessageEnabled = false;
                Settings.IsScriptEnabled = true;

                AddNavigationEventHandlers();

                WebViewControl.CoreWebView2.ServerCertificateErrorDetected += OnServerCertError;
                WebViewControl.CoreWebView2.NewWindowRequested += OnNewBrowserWindowRequested;
                if (!_promptForCertificate)
                {
                    WebViewControl.CoreWebView2.ClientCertificateRequested += ClientCertificateRequested;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error($"Error while initialization of browser window: {ex}");
            }
            finally
            {
                // Initialization counts as done only when settings were obtained, even if
                // attaching handlers threw.
                _isInitialized = Settings != null;

                if (_isInitialized)
                {
                    // The landing navigation and its 1 s delay finish before the handle is set, so
                    // a waiting Navigate call runs after the landing navigation has been queued.
                    await NavigateToLanding();
                }

                // The handle is set on failure too. A blocked Navigate call wakes up and then
                // tries to navigate anyway.
                _startWaitHandle?.Set();
            }
        }

        /// <summary>
        ///     Handler of client certificate request event. <seealso cref="CoreWebView2ClientCertificateRequestedEventArgs"/>
        /// </summary>
        private void ClientCertificateRequested(object sender, CoreWebView2ClientCertificateRequestedEventArgs e)
        {
            try
            {
                TraceLog.Verbose("Client Certificate requested by " + e.Host);
                IReadOnlyList<CoreWebView2ClientCertificate> trustedCertificates = e.MutuallyTrustedCertificates;
                // With no mutually trusted certificate, Handled is false and the browser falls
                // back to its own handling.
                if (trustedCertificates == null || trustedCertificates.Count == 0)
                {
                    TraceLog.Verbose("Can't provide certificate. No mutually trusted certificates found.");
                    e.Handled = false;
                }
                else if (trustedCertificates.Count() == 1)
                {
                    // Exactly one certificate is selected without asking the user.
                    var trustedCertificate = trustedCertificates[0];
                    TraceLog.Verbose("One mutually trusted certificate was found and automatically selected:" + Environment.NewLine + trustedCertificate?.ToTable("DisplayName", "Subject", "Issuer", "ValidFrom", "ValidTo"));
                    e.SelectedCertificate = trustedCertificate;
                    e.Handled = true;
                }
                else
                {
                    TraceLog.Verbose("More than one mutually trusted certificate were found. User has to decide which one to select. Found certificates:" + Environment.NewLine + trustedCertificates.ToTabularString("DisplayName", "Subject", "Issuer", "ValidFrom", "ValidTo"));
                    // With several candidates, the choice is left to the user's prompt.
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error($"Automatic selection of certificate failed: {ex}");
                // Any failure falls back to the browser's own handling instead of leaving a
                // partial selection.
                e.Handled = false;
            }
        }

        /// <summary>
        ///     Navigates to default or custom landing page.
        /// </summary>
        private async Task NavigateToLanding()
        {
            try
            {
                // _landing is set only when the constructor parsed an absolute URI.
                if (!string.IsNullOrWhiteSpace(_landing?.AbsoluteUri))
                {
                    Navigate(_landing);
                }
                else
                {
                    // The built-in landing HTML contains $-placeholders that are filled with
                    // localized text before display.
                    WebViewControl.NavigateToString(GetTranslatedText(Properties.Resources.BrowserLogonLanding));
                }

                // The fixed 1 s pause delays the initialization signal, which gives the first
                // navigation time to start.
                await Task.Delay(1000);
            }
            catch (Exception ex)
            {
                TraceLog.Warn("Failed to navigate to landing page: " + ex.Message);
            }
        }

        /// <summary>
        ///     Translate text strings within the HTML content. From this point and further, translation is not supported,
        ///     since the DOM content is fully managed by the browser and CoF is not able to pass through and access those texts.
        /// </summary>
        private string GetTranslatedText(string htmlText)
        {
            // Each placeholder is replaced only when the localized text is not blank. Otherwise
            // the placeholder token stays in the HTML.
            var msgContinueToSystemLogon = LocalisationGlobals.CofTexts.GetLocalizedText("msg.ContinueToSystemLogon", "Continue to System Logon...");
            if (!string.IsNullOrWhiteSpace(msgContinueToSystemLogon))
            {
                htmlText = htmlText.Replace("$msgContinueToSystemLogon", msgContinueToSystemLogon);
            }

            var msgEnterLoginCrentials = LocalisationGlobals.CofTexts.GetLocalizedText("msg.EnterLoginCredentials", "You may have to enter your credentials here (unless SSO is used).");
            if (!string.IsNullOrWhiteSpace(msgEnterLoginCrentials))
            {
                htmlText = htmlText.Replace("$msgBrowserLogonDetails", msgEnterLoginCrentials);
            }

            var msgProceedWithSystemLogon = LocalisationGlobals.CofTexts.GetLocalizedText("msg.ProceedWithSystemLogon", "Please proceed with system logon to use it as a data source provider in Analysis for Office.");
            if (!string.IsNullOrWhiteSpace(msgProceedWithSystemLogon))
            {
                htmlText = htmlText.Replace("$msgProceedWithSystemLogon", msgProceedWithSystemLogon);
            }

            return htmlText;
        }

        /// <summary>
        /// Disables downloading files and trigger notification about download starting event.
        /// </summary>
        private async void OnDownloadStarting(object sender, CoreWebView2DownloadStartingEventArgs e)
        {
            // Every download is cancelled and suppressed. Subscribers still receive a Downloading
            // event with the current cookies.
            e.Handled = true;
            e.Cancel = true;
            await FillCookiesAndNotify(new NavigationEventArgs<CoreWebView2DownloadStartingEventArgs>(e, NavigationEvents.Downloading));
        }

        /// <summary>
        ///     Called on navigation starting handler.
        /// </summary>
        private async void OnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // The message is built only when debug logging is enabled.
            TraceLog.Debug(() => $"Browser navigation starting (Id: {e.NavigationId}): {e.Uri}", TraceLog.IsLogEnabled(LogLevel.Debug));

            await FillCookiesAndNotify(new NavigationEventArgs<CoreWebView2NavigationStartingEventArgs>(e, NavigationEvents.Starting));
        }

        /// <summary>
        ///     Called when navigation has been completed.
        /// </summary>
        private async void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            TraceLog.Debug(() => $"Browser navigation completed (Id): {e.NavigationId}", TraceLog.IsLogEnabled(LogLevel.Debug));

            await FillCookiesAndNotify(new NavigationEventArgs<CoreWebView2NavigationCompletedEventArgs>(e, NavigationEvents.Completed));
        }

        /// <summary>
        ///     Called on server certificate error. Just logs the error.
        /// </summary>
        private static void OnServerCertError(object sender, CoreWebView2ServerCertificateErrorDetectedEventArgs args)
        {
            TraceLog.Warn($"Server certificate error: {args.ErrorStatus}\r\n\r\n{args.ServerCertificate?.ToTable("DisplayName", "Subject", "Issuer", "ValidFrom", "ValidTo")}");
        }

        /// <summary>
        ///     Called when close button clicked.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        ///     Called on window keydown event
        /// </summary>
        private void Window_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+N toggles dev tools, context menus, accelerator keys and the editable
            // address bar together. Pressing it twice restores the locked state.
            if (e.Key == System.Windows.Input.Key.N && e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Control) && e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Shift))
            {
                // Before initialization there is nothing to toggle, so the address bar stays
                // read-only too.
                if (Settings == null)
                {
                    return;
                }

                Settings.AreDevToolsEnabled = !Settings.AreDevToolsEnabled;
                Settings.AreDefaultContextMenusEnabled = !Settings.AreDefaultContextMenusEnabled;
                Settings.AreBrowserAcceleratorKeysEnabled = !Settings.AreBrowserAcceleratorKeysEnabled;

                TxtAddressBar.IsReadOnly = !TxtAddressBar.IsReadOnly;
                if (!TxtAddressBar.IsReadOnly)
                {
                    TxtAddressBar.Focus();
                    TxtAddressBar.SelectAll();
                }
            }
        }

        /// <summary>
        ///     Called on text box keydown event
        /// </summary>
        private void TxtAddressBar_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is acted on only while the address bar is editable, which means after
            // Ctrl+Shift+N.
            if (e.Key != System.Windows.Input.Key.Return || sender is not System.Windows.Controls.TextBox {IsReadOnly: false} textBox)
            {
                return;
            }

            var url = textBox.Text.Trim();

            if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Control)) //ctrl+Enter
            {
                if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    url = "http://" + url;
                }

                if (!url.EndsWith(".com", StringComparison.OrdinalIgnoreCase))
                {
                    url += ".com";
                }
            }

            // Only absolute http or https URIs are navigated to. The StartsWith check accepts both
            // schemes. File paths and anything else are ignored without feedback.
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.IsFile || !uri.Scheme.StartsWith(Uri.UriSchemeHttp))
            {
                return;
            }

            Navigate(uri);
        }

        /// <summary>
        ///     Handler for events which request new browser window.
        /// </summary>
        /// <remarks>
        ///     We don't want new window, so server new the same instance of browser window.
        /// </remarks>
        private static void OnNewBrowserWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // Giving the request the same core web view makes the pop-up load in this window
            // instead of a new one.
            if (sender is CoreWebView2 coreWebView)
            {
                e.NewWindow = coreWebView;
            }

            // The request is marked handled even when the sender is not a core web view, so no
            // separate window opens either way.
            e.Handled = true;
        }

        /// <summary>
        ///     Called to move the window by mouse drag and drop behiavior.
        /// </summary>
        private void Window_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is called only while the left button is down, because it requires a pressed
            // left button.
            if (e.ChangedButton == MouseButton.Left && e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        /// <summary>
        ///     Called when closing the dialog.
        /// </summary>
        private void OnWindowClosing(object sender, WindowClosingEventArgs e)
        {
            // The flag is set here so that a later call to Close does not try to close the window
            // again. When the window closes without Close, the browser is released here.
            if (_isClosing)
            {
                return;
            }

            _isClosing = true;
            ReleaseBrowser();
        }

        private void ReleaseBrowser()
        {
            try
            {
                RemoveNavigationEventHandlers();
                // The control is stopped and then disposed when the using block exits.
                using (WebViewControl)
                {
                    WebViewControl.Stop();
                }

                // Cancelling tells anyone waiting on TokenSource that authentication has
                // ended.
                TokenSource.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // ignored - already cancelled
            }
            catch (Exception ex)
            {
                TraceLog.Warn($"Exception while closing dialog: {ex}");
            }
        }

        /// <summary>
        ///     Action to clear data of the given type.
        /// </summary>
        private void MenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is not MenuItem mi)
            {
                return;
            }

            void ClearBrowsingData()
            {
                try
                {
                    var profile = WebViewControl.CoreWebView2?.Profile;
                    if (profile == null)
                    {
                        return;
                    }
                    // Menu items without a kind in Tag clear all browsing data.
                    if (mi.Tag is CoreWebView2BrowsingDataKinds kind)
                    {
                        // The clear is started but not awaited, so errors that occur later are not
                        // caught here.
                        profile.ClearBrowsingDataAsync(kind);
                    }
                    else
                    {
                        profile.ClearBrowsingDataAsync();
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Error($"Error while clearing browsing data: {e}");
                }
            }

            // The work is queued to the UI thread without waiting, so the menu click returns at
            // once.
            Dispatcher.InvokeAsync(ClearBrowsingData);
        }
    }
}
