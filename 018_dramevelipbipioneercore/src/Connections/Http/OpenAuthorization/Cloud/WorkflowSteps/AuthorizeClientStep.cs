/*
 * Gets an OAuth authorization code through the user's browser. For each configured client id it
 * starts an embedded HTTP server on that client's port, opens the browser at the client
 * authorization URL with the server as redirect target, and waits for the redirect; OnResponding
 * then stores the code in the shared context. After a completed wait it records the client id and
 * redirect URL that AccessTokenStep must send with the code. A failing client id is logged and the
 * next one is tried.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.Server;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
	/// <summary>
	/// Authorizes client by calling browser logon
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps.WorkflowStepBase" />
	internal class AuthorizeClientStep : WorkflowStepBase
	{
		/// <summary>
		/// Kept in fields so Dispose can release them; the using blocks below also dispose them,
		/// and Dispose ignores an ObjectDisposedException.
		/// </summary>
		private IHttpResponder _responder;
		private HttpServer _server;
		/// <summary>
		/// Initializes a new instance of the <see cref="AuthorizeClientStep"/> class.
		/// </summary>
		/// <param name="owner">The logon workflow.</param>
		public AuthorizeClientStep(ILogonWorkflow owner) : base(owner)
		{
		}

		/// <inheritdoc />
		public override Exception Execute()
		{
			// A token or an already received code makes a browser logon unnecessary.
			if (OAuthWorkflowHelper.AsBool(Context[KeyHasAccessToken]) ||
				!string.IsNullOrWhiteSpace(Context[KeyClientAuthCode]?.ToString()))
			{
				return null;
			}

			var clientAuthorizationUrl = Context[KeyClientAuthUrl]?.ToString();
			if (string.IsNullOrWhiteSpace(clientAuthorizationUrl))
			{
				throw new InvalidOperationException("There is no valid client auth url to authorize client.");
			}

			Owner.Progress?.Report("Start AO Http Server");
			var clientIds = ExternalBrowserConfiguration.Instance.GetClientIdsSac();
			var customIdp = Context[KeyCustomIdp]?.ToString();
			// Only the last client id's failure is returned; with no client ids configured the
			// loop is skipped and null is returned with nothing stored.
			for (int i = 0; i < clientIds.Count; i++)
			{
				var clientId = clientIds[i];
				var port = ExternalBrowserConfiguration.Instance.GetServerPortSac(clientId);
				try
				{
					using (_server = new HttpServer(ExternalBrowserConfiguration.Instance.EmbeddedServerHostName.Value, port))
					{
						var logOffPath = ExternalBrowserConfiguration.Instance
							.GetLogOffUrlSac(OAuthWorkflowHelper.AsBool(Context[KeyIsCloudFoundry]));
						// The log-off path is resolved against the system URI, so a relative path
						// lands on the same host.
						var logOffUrl = string.IsNullOrWhiteSpace(logOffPath)
							? null
							: new Uri(Context.SystemUri, logOffPath);
						SystemType systemType = Context.GetValue<SystemType>(KeySystemType);
						using (_responder = new SimpleHttpResponder(logOffUrl?.AbsoluteUri, Context.SystemUri.AbsoluteUri, systemType))
						{
							_responder.Responding += OnResponding;
							if (!_server.Start(_responder))
							{
								throw new InvalidOperationException("Could not start embedded server.");
							}

							// Setting Query replaces any query already in the configured URL; the
							// redirect URI is encoded, while the custom identity provider is
							// appended unchanged.
							UriBuilder uriBuilder = new UriBuilder(clientAuthorizationUrl)
							{
								Query = "response_type=code" +
								        "&client_id=" + clientId +
								        "&redirect_uri=" + HttpUtility.UrlEncode(_server.Url.AbsoluteUri)
								        + (string.IsNullOrWhiteSpace(customIdp) ? string.Empty : "&saml2idp=" + customIdp)
							};
							var uri = uriBuilder.Uri;
							// Uses the configured browser when one is available, otherwise hands
							// the URL to the system's default handler.
							Process process =
								OAuthWorkflowHelper.CanUseConfiguredBrowser(out string path) ? Process.Start(path, uri.AbsoluteUri) : Process.Start(uri.AbsoluteUri);
							CoLogger.Write($"Started external browser (Path: {path}) with process id {process?.Id}. " + "Url: " + uri.AbsoluteUri.MaskUrlQuery(), CoLogger.Severity.Information);

							Owner.Progress?.Report("Waiting for browser logon...");
							// Both the five-minute wait for the redirect and the five-second stop
							// must succeed; otherwise the timeout is caught below and the next
							// client id is tried.
							if (!_responder.Wait(TimeSpan.FromMinutes(5)) || !_responder.Stop(TimeSpan.FromSeconds(5)))
							{
								throw new TimeoutException("Waiting on external logon process timed-out");
							}

							CoLogger.Write("Setting client Id as " + clientId.Mask(), CoLogger.Severity.Information);
							Context[KeyClientId] = clientId;
							Context[KeyRedirectUrl] = _server.Url.AbsoluteUri;

							return null;
						}
					}
				}
				catch (Exception e)
				{
					CoLogger.Write($"Exception while external browser logon: {e}", CoLogger.Severity.Error);
					if (i == clientIds.Count - 1)
					{
						return e;
					}
				}
			}

			return null;
		}

		/// <inheritdoc />
		public override void Dispose()
		{
			try
			{
				_server?.Dispose();
				_responder?.Dispose();
				base.Dispose();
			}
			catch (ObjectDisposedException)
			{
				//Ignore this exception
			}
		}

		/// <summary>
		/// Gets the response from a simple Http responder when a response is intercepted by the embedded server.
		/// </summary>
		/// <param name="uri">The uri.</param>
		/// <returns></returns>
		private bool OnResponding(Uri uri)
		{
			// A request without a query returns true; any request with a query returns false and
			// stores the code only when one is present.
			if (string.IsNullOrWhiteSpace(uri.Query))
			{
				return true;
			}

			var query = HttpUtility.ParseQueryString(uri.Query);
			var code = query["code"];
			if (!string.IsNullOrWhiteSpace(code))
			{
				Context[KeyClientAuthCode] = code;
				CoLogger.Write("Got a valid client authorization code: " + code.Mask(), CoLogger.Severity.Information);
			}

			return false;
		}
	}
}
