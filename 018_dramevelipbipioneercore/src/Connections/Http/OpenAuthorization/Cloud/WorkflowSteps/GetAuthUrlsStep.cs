/*
 * Reads the OAuth metadata of the target system. It GETs the configured OAuth endpoint relative to
 * the system URI, parses the JSON, and stores tokenUrl under KeyRestTokenUrl and authorizationUrl
 * under KeyClientAuthUrl; AccessTokenFromRefreshTokenStep needs KeyRestTokenUrl. It also stores a
 * cloudFoundry flag under KeyIsCloudFoundry. Web failures are wrapped in CrLogonException with the
 * HTTP status details, other failures are logged and rethrown, and a missing URL in the metadata
 * throws as well.
 */
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.FrameworkExt.Extensions;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
    internal class GetAuthUrlsStep : WorkflowStepBase
    {
        public GetAuthUrlsStep(ILogonWorkflow owner) : base(owner)
        {
        }

        public override Exception Execute()
        {
            JObject json;
            string uriPath = ExternalBrowserConfiguration.Instance.OauthEndpointSac.Value;
            Uri oauthEndpoint = new Uri(Owner.Context.SystemUri, uriPath);
            try
            {
                Owner.Progress?.Report("Calling .." + uriPath);
                CoLogger.Write("Starting OAuth workflow by calling " + oauthEndpoint.AbsoluteUri);
                string oauthJsonMetaData;
                // Both the request and the body read block on .Result; the response is disposed
                // before parsing.
                using (var response = OAuthWorkflowHelper.GetResponseAsync(oauthEndpoint, headers: null, Context.CookieContainer, "GET", true, false, null, null, null, true).Result)
                {
                    oauthJsonMetaData = response.GetResponseStreamContentAsync().Result;
                }
                Owner.Progress?.Report("Extracting oauth end-points");
                json = OAuthWorkflowHelper.ParseJson(oauthJsonMetaData, oauthEndpoint.AbsoluteUri, true);
            }
            catch (System.Net.WebException webEx)
            {
                webEx.LogWebException();
                // Builds a message from the HTTP response when there is one, for example "Not
                // Found (ProtocolError) 404 for URL '...'", or from "Connection error" and the
                // WebException status when no response arrived.
                var webResponse = webEx.GetHttpWebResponse();
                throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                    $"{webResponse?.StatusDescription ?? "Connection error"} ({webEx.Status}) {(webResponse == null ? string.Empty : ((int)webResponse.StatusCode).ToString())} for URL '{oauthEndpoint.AbsoluteUri}': {webEx.Message}", webEx);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Warning);
                // A bare throw keeps the original stack trace.
                throw;
            }

            CoLogger.Write($"OAuth Urls:\r\n{json}");
            // The JObject indexer returns null for an absent property, so only a missing or null
            // tokenUrl throws; an empty string passes.
            string tokenUrl = json["tokenUrl"]?.Value<string>();
            if (tokenUrl == null)
            {
                throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                    "Could not read a valid token url from the JSON metadata from URL '" + oauthEndpoint.AbsoluteUri + "'.");
            }
            Context[KeyRestTokenUrl] = tokenUrl;

            string authorizationUrl = json["authorizationUrl"]?.Value<string>();
            if (authorizationUrl == null)
            {
                throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
                    "Could not read a valid auth url from the JSON metadata from URL '" + oauthEndpoint.AbsoluteUri + "'.");
            }
            Context[KeyClientAuthUrl] = authorizationUrl;
            string cloudFoundry = json["cloudFoundry"]?.Value<string>();
            // An absent cloudFoundry property counts as false; otherwise the string goes through
            // AsBool.
            Context[KeyIsCloudFoundry] = cloudFoundry != null && OAuthWorkflowHelper.AsBool(cloudFoundry);
            CoLogger.Write($"Is could foundry system: {Context[KeyIsCloudFoundry]}");
            return null;
        }
    }
}
