/*
 * Drives the embedded-browser logon for a BW INA connection. It navigates to the BW analysis
 * launcher URL under the server root, adding an sap-client query when the system info names a
 * client, and then waits for the launcher download. The host name goes to the base workflow, which
 * runs the steps and exposes WebClient and Exception.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using DrameVel.Cof.ConnectionService.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using BiControls.Connections.BrowserBasedLogon.Workflow.Steps;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace BiControls.Connections.BrowserBasedLogon.Workflow
{
	public class BrowserLogonWorkflowBw : BrowserLogonWorkflow
	{
		private readonly string _url;
		private const string LauncherUrl = "sap/bw/analysis";

		internal BrowserLogonWorkflowBw(BwInaConnection connection) : base(connection.HttpSystemInfo.HostName)
		{
			// For example, client "100" gives the launcher URL with "?sap-client=100" appended;
			// without a client no query is set.
			var uriBuilder = new UriBuilder(SacCredentialManager.GetRootUrl(connection.GetServerUrl()).ConcatUri(LauncherUrl));
			var client = (connection.HttpSystemInfo as CoBwInaSystemInfo)?.Client;
			if (!string.IsNullOrEmpty(client))
			{
				uriBuilder.Query = $"sap-client={client}";
			}
			_url = uriBuilder.Uri.AbsoluteUri;
		}

		/// <summary>
		/// Steps is backed by an iterator, so each enumeration creates new step objects in this
		/// fixed order.
		/// </summary>
		protected override IEnumerable<IWorkflowStep> Steps => GetSteps();

		private IEnumerable<IWorkflowStep> GetSteps()
		{
			yield return new NavigateToUrlStep(this, new Uri(_url));
			yield return new AwaitLauncherDownloadStep(this);
		}
	}
}
