using System;
using System.Collections.Generic;
using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps;
using System.Net;
using System.Web;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using Credential = dramevel.ip.bi.pioneer.common.Credentials.Sac.SacCredentialManager;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud
{
	/// <summary>
	/// Provides a cloud logon workflow
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.LogonWorkflowBase" />
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces.ISessionCookiesProvider" />
	internal class CloudLogonWorkflow : LogonWorkflowBase, ISessionCookiesProvider
	{
		/// <summary>
		/// The Http connection used
		/// </summary>
		private HttpConnection _httpConnection;

		/// <inheritdoc />
		protected override IEnumerable<IWorkflowStep> Steps => this.GetSteps();

		/// <inheritdoc />
		public override void Execute()
		{
			try
			{
				// This waits for the workflow, so callers such as ReadSessionCookies see its result
				// and can catch exceptions rethrown from here; only cancellation is swallowed. After
				// a cancelled dialog the rest may still be queued on this thread's context, and is
				// then not waited for, as the wait would never end.
				var execution = ExecuteCancellableAsync();
				if (execution.IsCompleted || System.Threading.SynchronizationContext.Current == null)
				{
					execution.GetAwaiter().GetResult();
				}
			}
			catch (OperationCanceledException)
			{
				CoLogger.Write("[OperationCanceledException] - Workflow CloudLogonWorkflow was cancelled by user.", CoLogger.Severity.Information);
			}
			catch (System.Threading.ThreadAbortException)
			{
				CoLogger.Write("[ThreadAbortException] - Workflow CloudLogonWorkflow was cancelled by user.", CoLogger.Severity.Information);
			}
			catch (CrLogonException e) when (e.LogonError == LogonErrorType.CANCELED_BY_USER)
			{
				CoLogger.Write("[CrLogonException] - Workflow CloudLogonWorkflow was cancelled by user.", CoLogger.Severity.Information);
			}
			finally
			{
				// Runs on success, on cancellation and on other failures alike.
				ShowErrorMessages();
			}
		}

		/// <inheritdoc />
		public void ReadSessionCookies(HttpConnection httpConnection, CookieContainer cookieContainer)
		{
			SetContext(httpConnection, cookieContainer);
			try
			{
				Execute();
			}
			catch (CrLogonException ex)
			{
				LogonErrorHelper.ShowLogonErrorToUser(ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the context for Singular Cloud connections.
		/// </summary>
		/// <param name="httpConnection">The context.</param>
		private void SetContext(HttpConnection httpConnection, CookieContainer cookieContainer)
		{
			// Values left over from an earlier logon are cleared so the steps' has-token and
			// auth-code checks start empty.
			Context.Clear();
			_httpConnection = httpConnection;

			// The URL must contain the scheme, otherwise an Exception is thrown,
			// we expect the root URL i.e. without the "app" code at the end
			var rootUrl = Credential.GetRootUrl(httpConnection.GetServerUrl());
			// The step URLs are resolved against this root, forced to https.
			var uri = rootUrl.ToHttps();
			Context.SystemUri = new Uri(uri);
			Context.User = httpConnection.CurrentUser;
			Context.CookieContainer = cookieContainer;

			CloudLogonTypes type = CloudLogonTypes.None;
			var info = httpConnection.HttpSystemInfo as ICloudSystemInfo;
			if (info != null)
			{
				type = info.LogonType;
			}

			Context.LogonType = type;
			// AuthorizeClientStep reads SystemType from the context to build its browser
			// responder.
			Context["SystemType"] = httpConnection.HttpSystemInfo.SystemType;
			if (string.IsNullOrWhiteSpace(info?.LogonUrl))
			{
				return;
			}

			// Check custom identity provider saml2idp
			UriBuilder uriBuilder = new UriBuilder(info.LogonUrl);
			// A saml2idp value in the configured logon URL is passed on to the browser
			// authorization request.
			var customIdp = HttpUtility.ParseQueryString(uriBuilder.Query)["saml2idp"];
			if (!string.IsNullOrWhiteSpace(customIdp))
			{
				Context["CustomIdp"] = customIdp;
			}
		}

		private IEnumerable<IWorkflowStep> GetSteps()
		{
			// The order matters. A refresh-token step that succeeds sets the has-token flag, which
			// makes the browser and code-exchange steps return early. AssignContextStep must run
			// last because it reads the CSRF tokens and the token info that the earlier steps
			// place in the context.
			var steps = new IWorkflowStep[]
			{
				new GetAuthUrlsStep(this),
				new AccessTokenFromRefreshTokenStep(this),
				new AuthorizeClientStep(this),
				new AccessTokenStep(this),
				new InaLogonStep(this, "/sap/fpa/services/csrf.xsjs", null, true),
				new InaLogonStep(this, "/sap/fpa/services/rest/epm/session", "action=logon", true),
				new InaLogonStep(this, null, null, true),
				new InaLogonStep(this, "/sap/bc/ina/service/v2/GetServerInfo", null, true),
				new InaLogonStep(this, "/sap/fpa/services/rest/epm/session", "action=logon", true),
				new InaLogonStep(this, null, null, false),
				new GetApiXcsrfTokenStep(this),
				new AssignContextStep(this, _httpConnection)
			};
			return steps;
		}
	}
}
