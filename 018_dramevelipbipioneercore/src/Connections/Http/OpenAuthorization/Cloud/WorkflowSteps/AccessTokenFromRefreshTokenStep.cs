/*
 * Renews the API access token from a refresh token, for use when an earlier step has not already
 * produced one. Execute checks that the logon type allows refresh tokens and that the token URL
 * from GetAuthUrlsStep is present, then finds a refresh token, either in the context or from the
 * stored credentials. It then tries each configured client id in turn.
 * TryGetTokenFromRefreshTokenAsync posts the refresh grant and stores the new token under
 * KeyApiAccessTokenInfo, which GetApiXcsrfTokenStep and InaLogonStep later read. Every return in
 * Execute is null, so a failed refresh never stops the workflow; it only leaves KeyHasAccessToken
 * unset.
 */
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
    internal class AccessTokenFromRefreshTokenStep : WorkflowStepBase
    {
        public AccessTokenFromRefreshTokenStep(ILogonWorkflow owner) : base(owner)
        {
        }

        public override Exception Execute()
        {
            // An access token obtained by an earlier step makes this step a no-op.
            if (OAuthWorkflowHelper.AsBool(Context[KeyHasAccessToken]))
            {
                return null;
            }

            // CloudLogonTypes is a flag set; without the RefreshToken bit the step only logs a
            // warning and returns.
            if (!Context.LogonType.HasFlag(CloudLogonTypes.RefreshToken))
            {
                CoLogger.Write($"Using the refresh token is not allowed by the user. LogonType: {Context.LogonType}", CoLogger.Severity.Warning);
                return null;
            }

            string tokenUrl = Context[KeyRestTokenUrl]?.ToString();
            if (string.IsNullOrWhiteSpace(tokenUrl))
            {
                CoLogger.Write("Rest token URL is empty when trying to get a new token from the refresh token.", CoLogger.Severity.Warning);
                return null;
            }

            Owner.Progress?.Report("Check existing RefreshToken");
            // The context holds a nullable token; when it is missing, the default struct is used,
            // and its empty RefreshToken sends the check below to the credential manager.
            AccessTokenInfo existingToken = Context.GetValue<AccessTokenInfo?>(KeyExistingTokenInfo) ?? default(AccessTokenInfo);

            // The credential manager is consulted only when the context token has no refresh
            // token, and only then is existingToken overwritten by the out value; the step gives
            // up only when both sources fail.
            if (string.IsNullOrWhiteSpace(existingToken.RefreshToken?.Value) &&
                !SacCredentialManager.TryGetAccessToken(Context.User, Context.SystemUri.AbsoluteUri, tokenUrl, true, out existingToken))
            {
                CoLogger.Write($"Could not get a valid refresh token for {Context.SystemUri}", CoLogger.Severity.Warning);
                return null;
            }

            // Client ids are tried in configuration order, and the loop stops at the first one
            // that yields a non-empty access token.
            foreach (string clientId in ExternalBrowserConfiguration.Instance.GetClientIdsSac())
            {
                Owner.Progress?.Report("Get API Access Token");
                if (TryGetTokenFromRefreshTokenAsync(existingToken, clientId))
                {
                    if (!string.IsNullOrWhiteSpace(((AccessTokenInfo)Context[KeyApiAccessTokenInfo]).AccessToken?.Value))
                    {
                        CoLogger.Write("Successfully retrieved a new token using the refresh token.", CoLogger.Severity.Information);
                        Context[KeyHasAccessToken] = true;
                        return null;
                    }
                }
            }

            // Reached when no client id succeeded; KeyHasAccessToken stays false.
            return null;
        }

        /// <summary>
        /// Blocks on .Result for both the request and the body, so the call is synchronous despite
        /// its name. It returns false instead of throwing for any failure, so the caller can move
        /// on to the next client id.
        /// </summary>
        private bool TryGetTokenFromRefreshTokenAsync(AccessTokenInfo existingToken, string clientId)
        {
            if (OAuthWorkflowHelper.AsBool(Context[KeyHasAccessToken])) return true;

            CoLogger.Write("Trying to get token from existing refresh token");
            try
            {
                Uri url = new UriBuilder(existingToken.TokenUrl).Uri;
                // The refresh token is URL-encoded so that characters such as '+' or '&' do not
                // break the form body.
                string postData = "grant_type=refresh_token&refresh_token=" + existingToken.RefreshToken.Value.UrlEncode();
                IDictionary<string, string> headers = new Dictionary<string, string>
                {
                    ["Content-Type"] = "application/x-www-form-urlencoded",
                };

                using (var response = OAuthWorkflowHelper.GetResponseAsync(url, headers, Context.CookieContainer, "POST", true, true,
                    clientId, ExternalBrowserConfiguration.Instance.GetClientSecretSac(clientId), postData).Result)
                {
                    string jsonContent = response.GetResponseStreamContentAsync().Result;

                    if (string.IsNullOrWhiteSpace(jsonContent))
                    {
                        // This exception is caught by the general catch below, logged, and turned
                        // into a false result.
                        throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE, "Could not get valid response stream from URL '" + url.AbsoluteUri + "'.");
                    }

                    var token = AccessTokenInfo.FromJson(jsonContent, true);

                    // A response without an access token counts as a failure for this client id
                    // only.
                    if (string.IsNullOrWhiteSpace(token.AccessToken.Value))
                    {
                        return false;
                    }

                    // The token URL and authorization URL of the existing token are carried over,
                    // trimmed, onto the new token.
                    token.TokenUrl = existingToken.TokenUrl.Trim();
                    token.AuthorizationUrl = existingToken.AuthorizationUrl?.Trim();
                    token.IsRefreshed = true;

                    string accessToken = token.AccessToken.Value;
                    CoLogger.Write("Retrieved a new access token (" + accessToken.Mask() + ") from refresh token.");
                    Context[KeyApiAccessTokenInfo] = token;
                    Context[KeyHasAccessToken] = true;

                    return true;
                }
            }
            catch (System.Net.WebException webEx)
            {
                // Web errors are only logged; the method falls through to return false.
                webEx.LogWebException();
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Exception while getting a new access token from refresh token: {ex}", CoLogger.Severity.Error);
            }
            return false;
        }
    }
}
