using dramevel.ip.bi.pioneer.common.Configuration;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.ConnectionService.ViewModel.Implementation;
using DrameVel.Cof.ConnectionService.View;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    using dramevel.ip.bi.bics.http.api;
    using common;
    using common.connectivity.interfaces;
    using common.connectivity.sytemInfos;
    using common.Logging;
    using common.utils;
    using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
    using dramevel.ip.bi.pioneer.core.Connections.Interfaces;

    /// <summary>
    /// Represents a connection to HANA INA instances
    /// </summary>
    public class HanaInaConnection : HttpConnection, ICloneableConnection
    {
        #region Static Fields

        /// <summary>
        /// All supported languages for HanaINA.
        /// </summary>
        private static ISet<string> _supportedLanguages;

        #endregion

        #region Properties

        public override object ConnectionObject
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        #region Constructors

        public HanaInaConnection(IHttpSystemInfo systemInfo) : base(systemInfo)
        {
        }

        #endregion

        #region Methods

        public override void Connect(string user, string password)
        {
            // Blocks until the async logon finishes, so any failure reaches the caller wrapped in
            // an AggregateException.
            this.Connect(user, password, ticket: null).Wait();
        }

        public override async Task Connect(string user, string password, string ticket)
        {
            try
            {
                TraceLog.Debug(FrameworkLogCategory.Connection, $"Try connect to '{this.SystemInfo?.Alias}' with user '{user}'. Password: {password.MaskPassword()}, Ticket: '{ticket.Mask()}'");
                await this.ConnectInner(user, password, ticket).ConfigureAwait(false);
                TraceLog.Debug(FrameworkLogCategory.Connection, $"Connection attempt completed. IsConnected: {this.IsConnected}");
            }
            catch (WebException ex)
            {
                ex.LogWebException();

                throw;
            }
        }

        private async Task ConnectInner(string user, string password, string ticket)
        {
            // The language is checked before any request is sent. This may show a dialog and may
            // throw InvalidOperationException, so no logon is tried with an unsupported language.
            CheckAndAdjustLanguageKey();
            var serverUrl = this.GetServerUrl();

            // With no server URL the method returns quietly. IsConnected stays false and no
            // session ping is started.
            if (string.IsNullOrEmpty(serverUrl))
            {
                CoLogger.Write("Could not get ServiceUrl from HttpSystemInfo", CoLogger.Severity.Warning);
                return;
            }

            CoLogger.Write("Try to connect to system via url: " + serverUrl);

            // Nothing in this method assigns it, so the session ping is always created with a null
            // URL.
            string sessionPingUrl = null;
            var uri = new Uri(serverUrl);
            var requestUri = new Uri(uri, LogonAddress);

            // Each attempt starts with a fresh container, so cookies from an earlier session or a
            // failed attempt are never sent again.
            this.SessionCookies = new CookieContainer();
            var hasUserAndPassword = !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password);

            // Ticket logon without user and password uses the automatic logon instead of an
            // explicit request. The CSRF token is fetched separately only when that logon did not
            // already provide one.
            if (!hasUserAndPassword && this.HttpSystemInfo.AuthenticationType == SupportedInaAuthTypes.ReentranceTicket)
            {
                HandleAutomaticLogon();
                if (string.IsNullOrWhiteSpace(this.CsrfToken))
                {
                    // If the CsrfToken is null/empty we have to fetch it explicitly.
                    await RequestCsrfTokenAsync(uri, null).ConfigureAwait(false);
                }
            }
            else
            {
                var request = DrameVel.Cof.ConnectionService.Http.WebAdapters.HttpWebRequestFactory.Instance.CreateHttp(requestUri);

                // The order of the branches sets precedence. Certificates and SSO ignore any user
                // and password, and SAML applies only with a non-empty ticket; otherwise basic
                // auth is used when credentials exist.
                if (this.HttpSystemInfo.AuthenticationType == SupportedInaAuthTypes.ClientCertificates)
                {
                    PrepareConnectionRequestWithClientCertificates(request);
                }
                else if (this.HttpSystemInfo.AuthenticationType == SupportedInaAuthTypes.Kerberos)
                {
                    PrepareConnectionRequestWithKerberos(request);
                }
                else if (this.HttpSystemInfo.AuthenticationType == SupportedInaAuthTypes.Saml &&
                         !string.IsNullOrEmpty(ticket))
                {
                    PrepareConnectionRequestWithSAML(ticket, request);
                }
                else if (hasUserAndPassword)
                {
                    request.AddBasicAuthInfo(user, password);
                }

                this.EnrichWebRequest(request);
                // "Fetch" asks the server to return a CSRF token in the response headers, which
                // SetXcsrfTokenAsync then reads.
                request.Headers.Set("X-CSRF-Token", "Fetch");
                try
                {
                    using (var response = await this.GetResponseAsync(request, "Connect").ConfigureAwait(false))
                    {
                        // A 303 here is treated as a rejected logon rather than a success.
                        if (response.StatusCode == HttpStatusCode.SeeOther)
                        {
                            // Authentication type is SSO, but user name and password are not allowed.
                            throw new WebException("Not Authorized");
                        }

                        await this.SetXcsrfTokenAsync(response, uri, sessionPingUrl).ConfigureAwait(false);
                        this.SessionCookies.Add(response.Cookies);
                    }
                }
                catch (WebException ex)
                {
                    // Check whether password is expired
                    var webResponse = ex.GetHttpWebResponse();

                    // When the password-change handling succeeds, the exception is swallowed and
                    // the code goes on to mark the connection as connected.
                    if (!CheckAndHandlePasswordChange(user, password, uri, webResponse))
                    {
                        ex.LogWebException();

                        HandleLogonError(
                            ex.Status,
                            $"[{ex.Status}] {ex.Message}" +
                            $"{(ex.InnerException == null ? string.Empty : "\r\n" + ex.InnerException.Message)}");
                        throw;
                    }
                }
            }

            // Both logon paths end here, so a successful automatic logon also starts the session
            // ping.
            this.IsConnected = true;
            this.User = user;
            var interval = HanaConfiguration.Instance.HanaHttpSessionPingInterval.Value;
            this.SessionPing = new CrHanaHttpSessionPing(this, interval, sessionPingUrl, "AO_HANA_HTTP_SESSION_PING");
            this.SessionPing.Start();
        }

        /// <summary>
        /// Adds the currently valid client certificates of the user to the request.
        /// </summary>
        /// <param name="request">
        /// The pre-prepared request.
        /// </param>
        private void PrepareConnectionRequestWithClientCertificates(IHttpWebRequest request)
        {
            // Only the current user's personal store is searched.
            var certStore = new X509Store("My", StoreLocation.CurrentUser);
            certStore.Open(OpenFlags.ReadOnly);

            // Keeps only certificates inside their validity period. With validOnly false, chain
            // trust is not checked.
            var validCertificates = certStore.Certificates.Find(
                X509FindType.FindByTimeValid,
                DateTime.Now,
                false);

            // The user may narrow the list. Cancelling or selecting nothing leaves the request
            // with no client certificates.
            if (DataSourceConfiguration.Instance.PromptForCertificate.Value)
            {
                // Let the user choose which certificates to use, by turning off filter
                var title = CoLanguageOptions.GetLocalizedText("tit.HttpSelectCert.Header", "Logging on to") + " " +
                    this.HttpSystemInfo.SystemDescription;
                var message = CoLanguageOptions.GetLocalizedText(
                    "msg.HttpSelectCert.Msg",
                    "Please select the certificates to be used to connect to this system.");
                validCertificates = X509Certificate2UI.SelectFromCollection(
                    validCertificates,
                    title,
                    message,
                    X509SelectionFlag.MultiSelection);
            }

            request.ClientCertificates.AddRange(validCertificates);
            certStore.Close();
        }

        /// <summary>
        /// Prepares the message for logon attempt with SAML token.
        /// </summary>
        /// <param name="ticket">
        /// The SAML Token.
        /// </param>
        /// <param name="request">
        /// The pre-prepared request.
        /// </param>
        private static void PrepareConnectionRequestWithSAML(string ticket, IHttpWebRequest request)
        {
            request.ContentType = "application/x-www-form-urlencoded";
            request.PreAuthenticate = true;
            request.Method = "GET";

            // encode the token before adding to authorization header.
            var encodedRequest = Convert.ToBase64String(Encoding.UTF8.GetBytes(ticket));
            request.Headers.Add(HttpRequestHeader.Authorization, "SAML2.0 " + encodedRequest);
        }

        /// <summary>
        /// Creates a connection request with kerberos ticket.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        private static void PrepareConnectionRequestWithKerberos(IHttpWebRequest request)
        {
            // Uses the current Windows logon for the Negotiate/Kerberos handshake.
            request.Credentials = CredentialCache.DefaultCredentials;
        }

        /// <summary>
        /// Checks whether the user has authenticated against HANA INA.
        /// </summary>
        /// <param name="restAddress">
        /// The address for the REST service to query.
        /// </param>
        /// <param name="cookieContainer">
        /// The container holding the authentication cookies.
        /// </param>
        /// <returns>
        /// Returns an awaitable task.
        /// </returns>
        public static async Task CheckAuthentication(Uri restAddress, CookieContainer cookieContainer)
        {
            CoLogger.Write($"Checking HANA authentication for {restAddress}", CoLogger.Severity.Verbose);

            var authRequest = HttpWebRequestFactory.Instance.CreateHttp(restAddress);
            // Redirects are not followed, so a 302 to a SAML login page shows up as a failed check
            // instead of being fetched.
            authRequest.AllowAutoRedirect = false;
            authRequest.CookieContainer = cookieContainer;
            authRequest.Headers["X-SAP-BICS-INA-PURPOSE"] = "CHECK_AUTHENTICATION";
            authRequest.PreAuthenticate = true;
            authRequest.KeepAlive = false;

            try
            {
                using (var response = await authRequest.GetResponseAsync())
                {
                    if (response == null)
                    {
                        throw new CrLogonException(LogonErrorType.NO_RESPONSE, "The returned response object is null.");
                    }
                    
                    var httpStatus = response.StatusCode;

                    // we expect an HTTP 200 (OK) and JSON content
                    // currently HANA does send an 302 (temporary redirect) to the SAML login (since
                    // we don't explicitly session.),
                    // or a 404 (Page not found?) with content type text/html in case of an
                    // SSO/Kerberos based authentication method. In the latter case, the HTTP headers
                    // "X-IsAuthenticated" and "X-LastErrorCode" might contain more details about the reason
                    // for the failed authentication.
                    if (httpStatus != HttpStatusCode.OK || !response.ContentType.Contains("application/json"))
                    {
                        throw new CrLogonException(
                            LogonErrorType.AUTHENTICATION_FAILED,
                            $"Authentication to HANA failed with HTTP status {(int) httpStatus}");
                    }
                    else
                    {
                        CoLogger.Write(
                            "Authentication check status: " + (int) httpStatus,
                            CoLogger.Severity.Information);
                    }
                }
            }
            catch (WebException ex)
            {
                var httpStatus = string.Empty;

                // The error response is disposed after its status is read, e.g. " (Unauthorized)"
                // is appended to the message.
                using (var response = ex.GetHttpWebResponse())
                {
                    if (response != null)
                    {
                        httpStatus = $" ({response.StatusCode})";
                    }
                }

                throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "Authentication to HANA failed" + httpStatus, ex);
            }
        }

        /// <summary>
        /// Checks current language key and adjusts it if needed.
        /// </summary>
        protected void CheckAndAdjustLanguageKey()
        {
            // A null language skips the check entirely and is sent unchanged.
            if (Language == null)
            {
                return;
            }

            var mappedLanguage = GetMappedHanaLocaleName(Language);
            // An unsupported key gets one chance to be replaced through the dialog; a second
            // unsupported value throws.
            if (!IsLanguageSupported(mappedLanguage))
            {
                CoLogger.Write($"The provided language '{Language}' is not valid. So we ask the user to enter a new language key.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                if (!TryGetLanguageCode(out var newLanguage))
                {
                    throw new InvalidOperationException($"Logon language {Language} is not supported or the user failed to provide a valid one.");
                }

                mappedLanguage = GetMappedHanaLocaleName(newLanguage);
                if (IsLanguageSupported(mappedLanguage))
                {
                    Language = mappedLanguage;
                }
                else
                {
                    throw new InvalidOperationException($"Logon language {newLanguage} is not supported.");
                }
            }
            else
            {
                Language = mappedLanguage;
            }
        }
        
        /// <summary>
        /// Returns false when the dialog is cancelled, the entry is blank, or anything throws;
        /// newLanguage is then empty.
        /// </summary>
        private static bool TryGetLanguageCode(out string newLanguage)
        {
            newLanguage = string.Empty;

            try
            {
                var viewModel = new RfcLoginViewModel { IsLanguageMode = true, Client = null };
                var result = new RfcLanguageDialog(viewModel).ShowDialog();

                if (result != true || string.IsNullOrWhiteSpace(viewModel.Language))
                {
                    CoLogger.Write(
                        $"Dialog result of displaying language dialog: {result}, Language: {viewModel.Language}",
                        CoLogger.Severity.Warning,
                        AoPluginLogCategory.Connection);
                    return false;
                }

                newLanguage = viewModel.Language;
                return true;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Exception while getting a new language code from the user: {ex}", CoLogger.Severity.Error);
                return false;
            }
        }
        
        /// <summary>
        /// Checks if the provided language is supported by the HANA.
        /// </summary>
        /// <param name="cultureName">The mapped culture name.</param>
        /// <returns>True if language is supported by HANA otherwise false.</returns>
        private bool IsLanguageSupported(string cultureName)
        {
            // The set is static, so it is built on first use and shared by all connections.
            if (_supportedLanguages == null)
            {
                InitializeSupportedLanguages();
            }

            return _supportedLanguages?.Contains(cultureName) ?? false;
        }

        /// <summary>
        /// Initializes all supported languages from
        /// <see cref="CultureInfo.GetCultures"/>.
        /// </summary>
        private void InitializeSupportedLanguages()
        {
            // Supported means the mapped name of some .NET culture, so the check is made against
            // client cultures, not against the server.
            var cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            _supportedLanguages = new HashSet<string>();

            foreach (var culture in cultures)
            {
                var cultureName = culture.Name;
                var cultureNameMapped = GetMappedHanaLocaleName(cultureName);

                _supportedLanguages.Add(cultureNameMapped);
            }
        }

        /// <summary>
        /// Maps a .NET CultureInfo name to a valid HANA Locale format.
        /// </summary>
        /// <param name="cultureName">The name of the CultureInfo is e.g. "de-DE" or "en-US".</param>
        /// <returns>The mapped HANA specific Locale name.</returns>
        private string GetMappedHanaLocaleName(string cultureName)
        {
            if (string.IsNullOrWhiteSpace(cultureName))
            {
                return string.Empty;
            }

            // Examples: "de-DE" gives "de_DE", "he-IL" gives "iw_IL", and "sr-Latn-RS" gives
            // "sr_RS_Latn" (the country moves before the script, whose case is kept).
            cultureName = cultureName.Replace('-', '_');
            var parts = cultureName.Split('_');

            // In HANA language and country codes are lower and upper case respectively.
            // e.g. "de_DE" or "fr_FR".
            if (parts.Length != 0)
            {
                var languageCode = parts[0].ToLower();
                if (languageCode == "he")
                {
                    // http://site.icu-project.org/download/4-8#Hebrew_Locale_Codes_Changing_for_your_convenience
                    // Previously Hebrew culture code used to be 'he', but it was changed to 'iw'. Now .NET clients use 'he'
                    // and some HANA servers don't support this version where 'iw' is used and vice versa. So to, avoid this
                    // inconsistency transform 'he' to 'iw'.
                    languageCode = "iw";
                }

                parts[0] = languageCode;
            }

            // Language code has now two parts.
            // If first part is still <ISO 639> only,
            // e.g. "de" or "en", we are done.
            if (parts.Length == 2)
            {
                var lastPart = parts[1].ToUpper();
                parts[1] = lastPart;
            }

            // Regional codes can be specified following the <ISO 639> standard,
            // optionally followed by an <ISO 15924> script code,
            // optionally followed by an <ISO 3166> country code.
            // In HANA, script code is lowercase and country code is uppercase.
            if (parts.Length == 3)
            {
                var lastPart = parts[2].ToUpper();

                var secondPart = parts[1];
                parts[1] = lastPart;
                parts[2] = secondPart;
            }

            return string.Join("_", parts);
        }

        /// <summary>
        /// The clone shares the same cookie container and session ping object, so both instances
        /// use one server session.
        /// </summary>
        private HanaInaConnection Clone()
            => new HanaInaConnection(this.HttpSystemInfo)
            {
                SessionCookies = this.SessionCookies,
                User = this.User,
                CsrfToken = this.CsrfToken,
                SessionPing = this.SessionPing,
                Language = this.Language
            };
        #endregion
        public ICloneableConnection CloneAndReplaceSystemInfo(ISystemInfo systemInfo)
        {
            // Cloning keeps the HTTP system info, so the new one must also be HTTP-based.
            if (!(systemInfo is IHttpSystemInfo))
            {
                throw new ArgumentException("Parameter systemInfo must be of type IHttpSystemInfo");
            }

            var clone = Clone();
            clone.SystemInfo = systemInfo;
            return clone;
        }
    }
}
