/*
 * Base for logon workflow steps. It keeps the owning workflow and exposes that owner's Context, so
 * every step of one workflow shares one property bag, and it defines the key names steps use in
 * it. Its helpers create JSON REST requests, send them, decode gzip bodies and charsets, and parse
 * the result. Any non-2xx response is turned into a logon error message added to the session
 * messenger, including when the request threw.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Net;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization
{
    internal abstract class WorkflowStepBase : IWorkflowStep, IDisposable
    {
        protected const string KeyHasAccessToken = "HasAccessToken";
        protected const string KeyHasApiXcsrfToken = "HasApiXcsrfToken";
        protected const string KeyTenantName = "TenantName";
        internal const string KeyApiAccessTokenInfo = "ApiAccessTokenInfo";
        internal const string KeyExistingTokenInfo = "ExistingAccessTokenInfo";
        internal const string KeyTenantId = "TenantId";
        internal const string KeyUserName = "UserName";
        internal const string KeyEpmUserId = "EpmUserId";
        internal const string KeyDataAccessLanguage = "DataAccessLanguage";
        internal const string KeyLanguage = "Language";
        internal const string KeyXcsrfToken = "XcsrfToken";
        internal const string KeyApiXcsrfToken = "ApiXcsrfToken";
        internal const string KeyCustomIdp = "CustomIdp";
        internal const string KeyRedirectUrl = "RedirectUrl";
        internal const string KeyRestTokenUrl = "RestTokenUrl";
        internal const string KeyClientAuthUrl = "ClientAuthUrl";
        internal const string KeyClientId = "ClientId";
        internal const string KeyClientAuthCode = "ClientAuthCode";
        internal const string KeyIsCloudFoundry = "IsCouldFoundry";
        internal const string KeySystemType = "SystemType";
        internal const string KeyIsPlanningCubeExists = "PlanningCube";
        internal const string KeyPlanningLicenseStatus = "planningLicenseStatus";
        internal const string LOGON_TOKEN_RESPONSE_PARAMETER = "logonToken";
        internal const string OpenIDLogonToken = nameof(OpenIDLogonToken);
        internal const string CustomIdpParam = "saml2idp";
        /// <summary>
        /// GetTicketsStep returns null on success and the caught exception on failure.
        /// </summary>
        public abstract Exception Execute();

        protected WorkflowStepBase(ILogonWorkflow owner)
        {
            // An owner is required, since Context is read through it.
            Owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        /// <summary>
        /// Executes a HTTP or web socket request against a system.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The result as a JObject</returns>
        protected JObject ExecuteRequest(IHttpWebRequest request)
        {
            // The response is read and parsed only on success; an empty body gives null. On
            // WebException the error response is taken from the exception, logged and rethrown.
            // Invalid JSON in a successful body propagates as a Newtonsoft exception.
            IHttpWebResponse connectionsResponse = null;
            try
            {
                connectionsResponse = request.GetResponse();
                string response = GetResponseString(connectionsResponse);

                return string.IsNullOrEmpty(response) ? null : JObject.Parse(response);
            }
            catch (WebException ex)
            {
                connectionsResponse = ex.GetHttpWebResponse();
                CoLogger.Write(ex, CoLogger.Severity.Error);
                throw;
            }
            finally
            {
                // Runs for both success and WebException, so a failing status adds a messenger
                // entry before the exception propagates.
                CheckReturnStatusCode(connectionsResponse);
            }
        }

        /// <summary>
        /// Checks the returnstatus code.
        /// </summary>
        /// <param name="connectionsResponse">The connections response.</param>
        private void CheckReturnStatusCode(IHttpWebResponse connectionsResponse)
        {
            // 0.statuscode not filled
            if (connectionsResponse == null)
                return;

            // 1. status code 200
            if (IsSuccessStatusCode(connectionsResponse))
                return;

            // The success check above returned early, so only error bodies are read here.
            string errorContent = GetResponseString(connectionsResponse);

            string errorMessage = string.Empty;

            // 2.could not parse messasge content
            if (!string.IsNullOrEmpty(errorContent))
            {
                // The error body is expected to be a JSON object; a body that cannot be parsed
                // leaves the message empty.
                try
                {
                    // A missing "message" property casts to null, and a body that is not a JSON
                    // object throws JsonReaderException, which the catch below handles.
                    errorMessage = (string) JObject.Parse(errorContent).GetValue("message");
                }
                catch (Newtonsoft.Json.JsonReaderException)
                {
                    errorMessage = string.Empty;
                }
            }

            // 2.logon error
            var logonErrorMessage = new CoMessengerConfig(CoeMessageType.Error, 116003) {Var1 = errorMessage};
            // Added for every non-2xx response, with the parsed message, which may be empty, as
            // Var1.
            CrSession.Instance.Messenger.Add(logonErrorMessage);
        }

        /// <summary>
        /// Gets a value indicating whether [is success status code].
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns><c>true</c> if [is success status code] [the specified response]; otherwise, <c>false</c>.</returns>
        private static bool IsSuccessStatusCode(IHttpWebResponse response)
        {
            // Only 2xx counts as success: 204 passes, while a 302 that was not followed fails.
            return ((int)response.StatusCode >= 200 && (int)response.StatusCode <= 299);
        }

        /// <summary>
        /// Gets the response string.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns>a string form of the response</returns>
        private static string GetResponseString(IHttpWebResponse response)
        {
            Stream responseStream = response.GetResponseStream();
            if (responseStream == null)
            {
                return string.Empty;
            }

            // Bodies whose Content-Encoding contains "gzip" in any letter case are decompressed
            // before decoding.
            if (response.ContentEncoding.ToLower().Contains("gzip"))
            {
                responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
            }

            var encode = GetResponseEncoding(response);
            var sr = new StreamReader(responseStream, encode);

            return sr.ReadToEnd();
        }

        /// <summary>
        /// Uses the response charset, or UTF-8 when none is given or Encoding.GetEncoding rejects
        /// the name, for example "bogus" gives UTF-8.
        /// </summary>
        private static Encoding GetResponseEncoding(IHttpWebResponse iResponse)
        {
            var characterSet = iResponse?.CharacterSet;
            if (string.IsNullOrEmpty(characterSet))
                return Encoding.UTF8;
            try
            {
                return Encoding.GetEncoding(characterSet);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// Creates a new HttpWebRequest for accessing a REST service using JSON parsing.
        /// </summary>
        protected IHttpWebRequest CreateHttpWebRequest(string method, string restUrl)
        {
            // Only JSON content type, Accept and method are set; unlike
            // OAuthWorkflowHelper.GetResponseAsync, no credentials, proxy or cookies are added
            // here.
            var client = HttpWebRequestFactory.Instance.CreateHttp(restUrl);

            client.ContentType = "application/json";
            client.Accept = "application/json";
            client.Method = method;
            return client;
        }

        protected string ConvertResponseToString(IHttpWebResponse response)
        {
            // Unlike GetResponseString, this does not decompress gzip and it disposes the stream;
            // a null stream gives an empty string.
            using (Stream stream = response.GetResponseStream())
            {
                if (stream != null)
                {
                    // Decodes with the response charset, like GetResponseString.
                    using (StreamReader sr = new StreamReader(stream, GetResponseEncoding(response)))
                    {
                        return sr.ReadToEnd();
                    }
                }

                return String.Empty;
            }
        }

        public ILogonWorkflow Owner { get; }

        /// <summary>
        /// Read through the owner each time, so it follows whatever Context the workflow holds.
        /// </summary>
        public AuthorizationContext Context => Owner.Context;

        public virtual void Dispose()
        {
            // NOP
        }
    }
}
