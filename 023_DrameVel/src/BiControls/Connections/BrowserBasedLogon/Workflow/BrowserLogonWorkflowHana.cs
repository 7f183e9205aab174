/*
 * Drives the embedded-browser logon for HANA and any other non-BW HTTP connection. It opens the
 * system's relative logon URL under the server root and then waits for authentication, checking it
 * against the INA GetServerInfo endpoint. The base workflow runs these two steps in order and
 * receives the host name.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using BiControls.Connections.BrowserBasedLogon.Workflow.Steps;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace BiControls.Connections.BrowserBasedLogon.Workflow
{
	public class BrowserLogonWorkflowHana : BrowserLogonWorkflow
	{
		private readonly Uri _authChkUri;
		private readonly Uri _logonUri;

		internal BrowserLogonWorkflowHana(HttpConnection connection) : base(connection.HttpSystemInfo.HostName)
		{
			if (connection == null) throw new ArgumentNullException(nameof(connection));
			var baseUri = SacCredentialManager.GetRootUrl(connection.GetServerUrl());
			// The relative logon URL is required; without it the constructor throws
			// InvalidOperationException, and ReadSessionCookies logs that instead of passing it
			// on.
			var rel = connection.HttpSystemInfo?.RelativeLogonUrl ?? throw new InvalidOperationException("Relative logon url is null for " + connection.HttpSystemInfo?.Alias);

			_logonUri = baseUri.ConcatUri(rel);
			// This is the same GetServerInfo path that IsUrlAccessibleInner probes for HANA
			// connections.
			_authChkUri = baseUri.ConcatUri("/sap/bc/ina/service/v2/GetServerInfo");
		}

		protected override IEnumerable<IWorkflowStep> Steps => GetSteps();

		private IEnumerable<IWorkflowStep> GetSteps()
		{
			yield return new NavigateToUrlStep(this, _logonUri);
			yield return new AwaitHanaAuthStep(this, _authChkUri);
		}
	}
}
