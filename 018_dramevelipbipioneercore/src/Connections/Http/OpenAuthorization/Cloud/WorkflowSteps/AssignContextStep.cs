/*
 * Copies the values that the earlier logon steps gathered in the shared context onto the HTTP
 * connection. Every connection needs the INA x-csrf token; only a CloudConnection also gets the
 * API token info, cultures, user and planning license, and only one with ICloudSystemInfo gets the
 * endpoint and tenant fields. Disposing the step clears the shared context.
 */
using System;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
	/// <summary>
	/// A final Cloud logon step where the logon workflow context is used to fill the <see cref="HttpConnection"/> properties.
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps.WorkflowStepBase" />
	internal class AssignContextStep : WorkflowStepBase
	{
		private readonly HttpConnection _httpConnection;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssignContextStep" /> class.
		/// </summary>
		/// <param name="owner">The logon workflow.</param>
		/// <param name="httpConnection">The Http connection whose properties are set using the context.</param>
		public AssignContextStep(ILogonWorkflow owner, HttpConnection httpConnection) : base(owner)
		{
			this._httpConnection = httpConnection ?? throw new ArgumentNullException(nameof(httpConnection));
		}

		/// <inheritdoc />
		public override Exception Execute()
		{
			CoLogger.Write(
				$"Processing results ({Context.Count}) from the context for url {Context.SystemUri?.AbsoluteUri}.", CoLogger.Severity.Information);
			// A missing token throws instead of being returned, so it leaves this step as an
			// exception.
			this._httpConnection.CsrfToken = Context[KeyXcsrfToken]?.ToString()
				?? throw new InvalidOperationException("There is no valid INA x-csrf token available in the context");

			if (!(this._httpConnection is CloudConnection connection))
			{
				CoLogger.Write("Given connection is not an SAC connection.", CoLogger.Severity.Warning);
				return null;
			}

			Owner.Progress?.Report("Process authorization results");

			connection.ApiAccessTokenInfo = (AccessTokenInfo)Context[KeyApiAccessTokenInfo];
			connection.XCsrfJavaToken = Context[KeyApiXcsrfToken]?.ToString();
			connection.DataAccessCulture = Context[KeyDataAccessLanguage]?.ToString();
			connection.LogonCulture = Context[KeyLanguage]?.ToString();
			// Only a non-blank user name replaces the connection's current user.
			var userName = Context[KeyUserName]?.ToString();
			if (!string.IsNullOrWhiteSpace(userName))
			{
				connection.SetCurrentUser(userName);
			}

			// Without cloud system info the step ends here, which also skips the EPM user and the
			// planning license.
			if (!(connection.SystemInfo is ICloudSystemInfo systemInfo)) return null;

			systemInfo.ClientAuthUrl = Context[KeyClientAuthUrl]?.ToString();
			systemInfo.RestTokenUrl = Context[KeyRestTokenUrl]?.ToString();
			systemInfo.IsCloudFoundrySystem = OAuthWorkflowHelper.AsBool(Context[KeyIsCloudFoundry]);
			systemInfo.Tenant = Context[KeyTenantId]?.ToString();
			if (connection is Interfaces.ISacConnection sacConnection)
			{
				sacConnection.EpmUser = Context[KeyEpmUserId]?.ToString();
			}

			var isPlanningCubeExists = OAuthWorkflowHelper.AsBool(Context[KeyIsPlanningCubeExists]);
			// The remote status is read only when a planning cube exists; e.g. with the flag
			// false, null and false are passed on.
			string licenseStateRemote = isPlanningCubeExists ? Context[KeyPlanningLicenseStatus]?.ToString() : null;

			PlanningLicenseHelper.SetPlanningLicenseType(this._httpConnection, licenseStateRemote.ToNullableBool(),
				isPlanningCubeExists);

			return null;
		}

		/// <inheritdoc />
		public override void Dispose()
		{
			// Clearing the context discards every value the workflow collected, so nothing can be
			// read from it after this step is disposed.
			Context?.Clear();
			base.Dispose();
		}
	}
}
