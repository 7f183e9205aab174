/*
 * Exchanges the browser authorization code in the shared context for an API access token. It takes
 * the REST token URL, client id, code and redirect URL that earlier steps stored, posts a
 * form-encoded authorization_code grant with basic authentication from the client id and its
 * configured secret, and parses the JSON reply. On success it stores the token info and sets the
 * has-access-token flag, which makes this step and AuthorizeClientStep return at once on a later
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
	/// <summary>
	/// Gets the access token using client authorization.
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps.WorkflowStepBase" />
	/// <remarks>
	/// When using browser based storage this step can be skipped if there is a valid refresh token.
	/// </remarks>
	internal class AccessTokenStep : WorkflowStepBase
	{
		private static readonly IDictionary<string, string> Headers = new Dictionary<string, string>
		{
			["cache-control"] = "no-cache",
			["content-type"] = "application/x-www-form-urlencoded"
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="AccessTokenStep" /> class.
		/// </summary>
		/// <param name="owner">The logon workflow.</param>
		public AccessTokenStep(ILogonWorkflow owner) : base(owner)
		{
		}

		/// <inheritdoc />
		public override Exception Execute()
		{
			Exception exception = null;
			// With an access token already in the context there is no code to exchange, so the
			// step succeeds without a request.
			if (OAuthWorkflowHelper.AsBool(Context[KeyHasAccessToken]))
			{
				// We have previous token
				return null;
			}

			var url = Context[KeyRestTokenUrl]?.ToString();
			if (string.IsNullOrWhiteSpace(url))
			{
				// Thrown before the try block, so this case leaves the step as an exception
				// instead of a return value.
				throw new InvalidOperationException("Rest token url is empty");
			}

			try
			{
				var uri = new Uri(url);
				var clientId = Context[KeyClientId]?.ToString();
				// The redirect URI must equal the one sent when the code was requested;
				// AuthorizeClientStep stores its embedded server URL under KeyRedirectUrl for
				// this.
				var redirectUri = GetRedirectUrl(clientId);

				var postData = new Dictionary<string, string>()
				{
					{"grant_type", "authorization_code"},
					{"code", Context[KeyClientAuthCode]?.ToString() },
					{"redirect_uri", HttpUtility.UrlEncode(redirectUri) },
					{"client_id", clientId },
				};

				// Only redirect_uri is URL-encoded; the code and client id go in unchanged, e.g.
				// grant_type=authorization_code&code=abc&redirect_uri=http%3a%2f%2f...&client_id=xyz.
				var content = string.Join("&", postData.Select(kvp => kvp.Key + "=" + kvp.Value));
				Owner.Progress?.Report("Retrieving API access token");
				// Result blocks until the request ends; a failed task surfaces as an
				// AggregateException, which the catch below turns into the returned error.
				using (var response = OAuthWorkflowHelper.GetResponseAsync(uri, Headers, Context.CookieContainer,
					WebRequestMethods.Http.Post, autoRedirect: true,
					useBasicAuth: true, userName: clientId,
					password: ExternalBrowserConfiguration.Instance.GetClientSecretSac(clientId), bodyContent: content).Result)
				{
					var metadata = response.GetResponseStreamContentAsync().Result;
					if (string.IsNullOrWhiteSpace(metadata))
					{
						throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
							$"Could not get valid response stream from URL '{url}'.");
					}

					CoLogger.Write("Trying to read API Access Token...");

					var tokenInfo = AccessTokenInfo.FromJson(metadata, true);
					if (string.IsNullOrWhiteSpace(tokenInfo.AccessToken?.Value))
					{
						throw new CrLogonException(LogonErrorType.REST_AUTHORIZATION_ISSUE,
							$"No valid JSON metadata from '{url}':\r\n{metadata}");
					}

					tokenInfo.TokenUrl = url.Trim();
					tokenInfo.AuthorizationUrl = Context[KeyClientAuthUrl]?.ToString().Trim();
					Context[KeyApiAccessTokenInfo] = tokenInfo;
					Context[KeyHasAccessToken] = true;
					CoLogger.Write("Successfully got the API access token: " + tokenInfo.AccessToken.Value.Mask());
				}
			}
			catch (Exception e)
			{
				// Every failure in the try block, including the logon exceptions thrown above, is
				// returned instead of thrown.
				exception = e;
			}

			return exception;
		}

		private string GetRedirectUrl(string clientId)
		{
			var redirectUri = Context[KeyRedirectUrl]?.ToString();
			if (string.IsNullOrWhiteSpace(redirectUri))
			{
				var port = ExternalBrowserConfiguration.Instance.GetServerPortSac(clientId);
				redirectUri = new UriBuilder(Uri.UriSchemeHttp, ExternalBrowserConfiguration.Instance.EmbeddedServerHostName.Value,
					port).Uri.AbsoluteUri;
			}

			return redirectUri;
		}
	}
}
