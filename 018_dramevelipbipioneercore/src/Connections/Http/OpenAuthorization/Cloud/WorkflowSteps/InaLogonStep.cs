/*
 * Logs on to a session endpoint of the system with the bearer access token to obtain an INA x-csrf
 * token and the tenant and user details. The path, query and error handling come from the
 * constructor, with a default session logon path. Execute skips the call when a token and a tenant
 * id are already known. Otherwise it builds the headers, which fetch a new token unless a usable
 * one exists, and sends one request. ProcessResponse stores the token, then parses the JSON body
 * into tenant id and name, user ids, languages and planning license values in the context. With
 * ignoreErrors, failures are logged or swallowed and Execute returns null; without it, the caught
 * exception is returned.
 */
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
    internal class InaLogonStep : WorkflowStepBase
    {
        /// <summary>
        /// The placeholder value "optional" under KeyXcsrfToken is treated like no token, so a
        /// fresh one is fetched.
        /// </summary>
        private const string OptionalToken = "optional";
        /// <summary>
        /// When true, a missing x-csrf token only logs a warning, JSON parsing is lenient, and
        /// Execute returns null even after a failure.
        /// </summary>
        private readonly bool _ignoreErrors;
        private readonly string _path;
        private readonly string _query;

        public InaLogonStep(ILogonWorkflow owner, string path = "/sap/fpa/services/rest/epm/session", string query = "action=logon", bool ignoreErrors = true) : base(owner)
        {
            // Null path or query are turned into empty strings so that UriBuilder receives no
            // null.
            _path = path ?? string.Empty;
            _query = query ?? string.Empty;
            _ignoreErrors = ignoreErrors;
        }

        public override Exception Execute()
        {
            CoLogger.Write($"Try {nameof(InaLogonStep)} with path '{_path}' and query '{_query}'");
            if (!string.IsNullOrWhiteSpace(Context[KeyXcsrfToken]?.ToString()) &&
                !string.IsNullOrWhiteSpace(Context[KeyTenantId]?.ToString()))
            {
                CoLogger.Write($"Skipping {GetType().Name} as both INA x-csrf token and tenant name are available.");
                return null;
            }

            // KeyApiAccessTokenInfo must hold a token with a non-empty access token, normally set
            // by AccessTokenFromRefreshTokenStep; otherwise the step throws whatever the error
            // mode.
            AccessTokenInfo existingToken = (AccessTokenInfo)Context[KeyApiAccessTokenInfo];
            if (string.IsNullOrWhiteSpace(existingToken.AccessToken?.Value))
            {
                throw new InvalidOperationException("There is not valid access token to get EPM x-csrf token");
            }

            // Scheme, host and port come from the system URI, while its path and query are
            // replaced by _path and _query.
            UriBuilder builder = new UriBuilder(Context.SystemUri) { Path = _path, Query = _query };
            string xcsrfToken = Context[KeyXcsrfToken]?.ToString();
            // A stored token is reused unless it is blank or equal to "optional", ignoring case.
            bool tokenExisting = !string.IsNullOrWhiteSpace(xcsrfToken) &&
                                 !OptionalToken.Equals(xcsrfToken, StringComparison.OrdinalIgnoreCase);

            IDictionary<string, string> headers = new Dictionary<string, string>
            {
                ["authorization"] = $"Bearer {existingToken.AccessToken.Value}",
                ["cache-control"] = "no-cache",
                ["X-CSRF-Token"] = tokenExisting ? xcsrfToken : "Fetch"
            };
            if (!tokenExisting)
            {
                // This extra header is sent only when fetching a new token.
                headers.Add("X-SAP-BICS-INA-PURPOSE", "FETCH_X-CSRF-TOKEN");
            }

            Exception exception = null;
            // count starts at 2 and the pre-decrement makes it 1, so the body runs once; after a
            // caught exception, continue decrements it to 0 and the loop ends. The log therefore
            // shows one remaining try.
            for (int count = 2; --count > 0;)
            {
                try
                {
                    string endpoint = builder.Uri.AbsoluteUri;
                    CoLogger.Write($"Logon to EPM end point (Remaining tries {count}): {endpoint}");
                    Owner.Progress?.Report("Logon to INA Endpoint");
                    using (IExtendedHttpWebResponse response = OAuthWorkflowHelper.GetResponseAsync(builder.Uri, headers, Context.CookieContainer).Result)
                    {
                        ProcessResponse(response, endpoint, tokenExisting);
                    }
                }
                catch (Exception ex)
                {
                    // The last exception is kept for the return value, and a 250 ms pause follows
                    // it.
                    exception = ex;
                    Thread.Sleep(250);
                    continue;
                }

                break;
            }

            return _ignoreErrors ? null : exception;
        }

        /// <summary>
        /// Throws on a null response. When the token was reused, isTokenExisting skips the header
        /// read and goes straight to the body.
        /// </summary>
        private void ProcessResponse(IExtendedHttpWebResponse webResponse, string endPoint, bool isTokenExisting)
        {
            string xcsrfToken = null;
            if (webResponse == null)
            {
                throw new ArgumentNullException(nameof(webResponse), "Could not get a valid web response.");
            }

            if (!isTokenExisting)
            {
                xcsrfToken = webResponse.Headers.Get("X-CSRF-Token");
                // A blank header or the value "unsafe", ignoring case, counts as no token.
                if (string.IsNullOrWhiteSpace(xcsrfToken) || "unsafe".Equals(xcsrfToken, StringComparison.OrdinalIgnoreCase))
                {
                    string message = $"Could not get a valid x-csrf token from {endPoint}";
                    if (_ignoreErrors)
                    {
                        CoLogger.Write(message, CoLogger.Severity.Warning);
                        // With errors ignored, the method returns before reading the body, so no
                        // tenant details are stored.
                        return;
                    }
                    else
                    {
                        throw new InvalidOperationException(message);
                    }
                }
                else
                {
                    Context[KeyXcsrfToken] = xcsrfToken;
                    CoLogger.Write($"Got x-csrf token from '{endPoint}': " + xcsrfToken.Mask());
                }
            }

            string jsonContent = webResponse.GetResponseStreamContentAsync().Result;
            Owner.Progress?.Report("Extracting tenant information");
            // The last argument makes parsing strict only when errors are not ignored.
            JObject json = OAuthWorkflowHelper.ParseJson(jsonContent, endPoint, !_ignoreErrors);

            if (json == null)
            {
                CoLogger.Write("Could not get valid JSON content from " + endPoint);
                if (OptionalToken.Equals(xcsrfToken, StringComparison.OrdinalIgnoreCase))
                {
                    // The token cannot be used again (because the session cannot be created yet).
                    // However it can be proven that the token is not invalid as a new token used to be received previously
                    Context[KeyXcsrfToken] = string.Empty;
                }
                return;
            }

            // The recursive JSONPath prefers a tenant under a session object and falls back to the
            // first tenant array found anywhere.
            JToken tenant = json.SelectToken("..session.tenant[0]") ?? json.SelectToken("..tenant[0]");

            CoLogger.Write($"Tenant Info from '{endPoint}':\r\n{tenant}");

            Context[KeyTenantId] = tenant?.Value<string>("id");

            // A missing tenant id throws even with errors ignored; Execute catches it and returns
            // it only when _ignoreErrors is false.
            if (Context[KeyTenantId] == null)
            {
                throw new InvalidOperationException($"Could not get a valid tenant from EPM end point {endPoint}. Json: {json}");
            }

            // The user name is taken from user.userName, then from user.metadata.userName, and
            // falls back to an empty string.
            Context[KeyEpmUserId] = json.SelectToken("..user.userName")?.ToString() ?? json.SelectToken("..user.metadata.userName")?.ToString() ?? string.Empty;
            Context[KeyTenantName] = tenant?.Value<string>("description");
            Context[KeyUserName] = OAuthWorkflowHelper.GetValue<string>(json, "..userParams.DISPLAY_NAME") ?? string.Empty;
            // Session language values take precedence, and the user parameters are the fallback,
            // for both the UI and the data access language.
            Context[KeyLanguage] = OAuthWorkflowHelper.ExtractSessionLanguage(json, "language") ?? OAuthWorkflowHelper.ExtractLanguageUserParam(json, "LANGUAGE");
            Context[KeyDataAccessLanguage] = OAuthWorkflowHelper.ExtractSessionLanguage(json, "dataAccessLanguage") ?? OAuthWorkflowHelper.ExtractLanguageUserParam(json, "DATA_ACCESS_LANGUAGE");
            // True only when authTypes lists an entry named PLANNINGCUBE; the next line reads that
            // entry's maintain value, which is null when the entry is absent.
            Context[KeyIsPlanningCubeExists] = OAuthWorkflowHelper.GetValue<string>(json, "..user.authTypes[?(@.name == 'PLANNINGCUBE')].name") == "PLANNINGCUBE";
            Context[KeyPlanningLicenseStatus] = OAuthWorkflowHelper.GetValue<string>(json, "..user.authTypes[?(@.name == 'PLANNINGCUBE')].auth.maintain");
        }
    }
}
