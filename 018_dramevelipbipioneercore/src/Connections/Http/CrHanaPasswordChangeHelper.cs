/*
 * Detects and carries out a HANA XS form-login password change for one user against one base URI.
 * PasswordChangeNeeded posts the stored credentials to the XS login endpoint and reads the login
 * and pwdChange flags of the JSON reply. ChangePassword then fetches a CSRF token and loops,
 * asking the user for a new password through the session's SystemInfoGetter, until the change
 * succeeds or the user cancels. All requests share one cookie container and pass through
 * CrHanaSAPPassportHandler before sending and after receiving.
 */
using System;
using System.Net;
using System.Net.Http.Headers;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.core.Connections.Json.Bics;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    internal class CrHanaPasswordChangeHelper
    {
        private const string XS_LOGIN_ENDPOINT = "/sap/hana/xs/formLogin/login.xscfunc";
        private const string XS_PWCHANGE_ENDPOINT = "/sap/hana/xs/formLogin/pwchange.xscfunc";
        private const string XS_TOKEN_ENDPOINT = "/sap/bc/ina/service/v2/GetServerInfo";
        private const string XCSRF_TOKEN_HEADER= "X-CSRF-Token";
        private const string CSRF_TOKEN_FETCH = "Fetch";
        private const string CSRF_TOKEN_UNSAFE = "unsafe";
        private readonly string _systemName;

        /// <summary>
        /// Set by ChangePassword from the token fetch; it is null when the fetch status is not OK
        /// or the header is absent.
        /// </summary>
        public string XcsrfToken { get; private set; }
        /// <summary>
        /// Created once per helper, so cookies from the login call carry over to the token fetch
        /// and to each change request.
        /// </summary>
        public CookieContainer SessionCookies { get; }
        private readonly Uri _uri;
        private readonly string _user;
        private readonly string _password;

        public CrHanaPasswordChangeHelper(string systemName, Uri uri, string user, string password)
        {
            _systemName = systemName;
            _uri = uri;
            _user = user;
            _password = password;
            SessionCookies = new CookieContainer();
        }

        public  bool PasswordChangeNeeded()
        {
            IHttpWebRequest request = CreateHttpWebRequest(XS_LOGIN_ENDPOINT, WebRequestMethods.Http.Post);
            // The login post sends the constant "unsafe" as its CSRF header value instead of a
            // fetched token.
            request.Headers.Set(XCSRF_TOKEN_HEADER, CSRF_TOKEN_UNSAFE);
            // Form-encoded body: a null user or password becomes an empty value, and both are
            // escaped, for example "a&b" becomes "a%26b".
            request.SetContent("xs-username=" + Uri.EscapeDataString(_user ?? string.Empty) +
                               "&xs-password=" + Uri.EscapeDataString(_password ?? string.Empty));
            CrHanaSAPPassportHandler.HandleRequest(request);

            using (var response = request.GetResponse())
            {
                CrHanaSAPPassportHandler.HandleResponse(request, response);
                // A non-OK status that did not throw is read as "no change needed".
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    return false;
                }
                BicsJsonObject bicsJsonObject = new BicsJsonObject(response.GetResponseStreamContent());
                bool loginSuccess = bicsJsonObject.getBoolean("login");
                bool pwChangeNeeded = bicsJsonObject.getBoolean("pwdChange");
                // True only when the login succeeded and the server also asks for a new password.
                return loginSuccess && pwChangeNeeded;
            }
        }

        internal bool ChangePassword()
        {
            // Without a token, the method gives up at once and returns false.
            XcsrfToken = FetchXcsrfToken();
            bool passwordChanged = false;
            if (string.IsNullOrEmpty(XcsrfToken))
            {
                return passwordChanged;
            }
            // The first prompt uses this general message; later rounds replace it with the
            // empty-password text or the server's error text.
            string message = CoLanguageOptions.GetLocalizedText("msg.PwChangeRequired2", "You need to change your password. Please ensure that the passwords are entered correctly and is compliant with the BI platform password policy. If you press Confirm with invalid passwords or if you close the dialog, your user will be disabled on the BI platform.");
            while (!passwordChanged)
            {
                string newPassword;
                bool cancelOperation;
                // Prompts once per round and returns the entered password and whether the user
                // cancelled.
                CrSession.Instance.SystemInfoGetter.PasswordChange(_systemName, message, 
                                                                                _user, out newPassword, out cancelOperation);
                // Cancelling leaves the loop, and the method returns false.
                if (cancelOperation)
                {
                    passwordChanged = false;
                    break;
                }
                // An empty entry is not sent; the loop prompts again with a different message.
                if (string.IsNullOrEmpty(newPassword))
                {
                    passwordChanged = false;
                    message = CoLanguageOptions.GetLocalizedText("msg.PwCannotBeEmpty", "The password cannot be empty");
                    continue;
                }
                IHttpWebRequest request = CreateHttpWebRequest(XS_PWCHANGE_ENDPOINT,
                                                            WebRequestMethods.Http.Post);
                // The token fetched at the start is reused for every attempt.
                request.Headers.Set(XCSRF_TOKEN_HEADER, XcsrfToken);
                // The old password is always the one given to the constructor, so it stays the
                // same across attempts.
                request.SetContent("xs-password-old=" + Uri.EscapeDataString(_password ?? string.Empty) +
                                   "&xs-password-new=" + Uri.EscapeDataString(newPassword));
                CrHanaSAPPassportHandler.HandleRequest(request);
                try
                {
                    using(var response = request.GetResponse())
                    {
                        CrHanaSAPPassportHandler.HandleResponse(request, response);
                        if(response.StatusCode == HttpStatusCode.OK)
                        {
                            BicsJsonObject bicsJsonObject = new BicsJsonObject(response.GetResponseStreamContent());
                            bool loginSuccess = bicsJsonObject.getBoolean("login");
                            bool pwChangeNeeded = bicsJsonObject.getBoolean("pwdChange");
                            // Success needs login true and pwdChange false; an OK reply with any
                            // other flags leaves passwordChanged false, and the loop prompts
                            // again.
                            if(loginSuccess && !pwChangeNeeded)
                            {
                                passwordChanged = true;
                            }
                        } else 
                        {
                            // Any other status that did not throw is turned into a WebException so
                            // that it goes to the catch below.
                            throw new WebException("Unknown Error (" + response.StatusCode + ")");
                        }
                    }
                }
                catch (WebException e)
                {
                    var response = e.GetHttpWebResponse();
                    // A 400 reply whose JSON has login false counts as a rejected new password:
                    // its exception text, if present, becomes the next prompt, and the loop
                    // retries.
                    if (response != null && response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        var bicsJsonObject = new BicsJsonObject(response.GetResponseStreamContent());
                        bool loginSuccess = bicsJsonObject.getBoolean("login");
                        if (!loginSuccess)
                        {
                            string loginFailureMessage = bicsJsonObject.getString("exception");
                            if (!string.IsNullOrEmpty(loginFailureMessage))
                            {
                                message = loginFailureMessage;
                            }
                            passwordChanged = false;
                            continue;
                        }
                    }
                    // Any other error, including a 400 reply with login true, is logged and
                    // rethrown to the caller.
                    e.LogWebException();
                    throw;
                }
            }
            return passwordChanged;
        }

        private string FetchXcsrfToken()
        {
            IHttpWebRequest request = CreateHttpWebRequest(XS_TOKEN_ENDPOINT, WebRequestMethods.Http.Get);
            request.Headers.Set(XCSRF_TOKEN_HEADER, CSRF_TOKEN_FETCH);
            CrHanaSAPPassportHandler.HandleRequest(request);
            using (var response = request.GetResponse())
            {
                CrHanaSAPPassportHandler.HandleResponse(request, response);
                // The token is read from the response header only on 200 OK; otherwise null is
                // returned, which makes ChangePassword return false.
                return response.StatusCode == HttpStatusCode.OK ? response.Headers[XCSRF_TOKEN_HEADER] : null;
            }
        }

        private IHttpWebRequest CreateHttpWebRequest(string endpoint, string method)
        {
            // Endpoint paths are resolved against the base URI given to the constructor.
            var requestUri = new Uri(_uri, endpoint);
            IHttpWebRequest request = HttpWebRequestFactory.Instance.CreateHttp(requestUri);
            request.Method = method;
            // The timeout comes from the HANA configuration, and every request uses the shared
            // SessionCookies.
            request.Timeout = HanaConfiguration.Instance.HanaHttpConnectionTimeout.Value;
            request.CookieContainer = SessionCookies;
            return request;
        }
    }
}
