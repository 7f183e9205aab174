using System;
using System.Collections.Generic;
using System.Linq;
using App = DrameVel.Cof.Interfaces.Logging.TraceLog;
using Credential = dramevel.ip.bi.pioneer.common.Credentials.Sac.SacCredentialManager;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud
{
	/// <summary>
	/// Defines a logon process when token refresh is possible
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces.ILogonWorkflow" />
	internal class TokenRefreshWorkflow : ILogonWorkflow
	{
		#region variables

		/// <summary>
		/// Gets the context value container.
		/// </summary>
		/// <value>
		/// The context.
		/// </value>
		public AuthorizationContext Context { get; } = new AuthorizationContext { CookieContainer = new System.Net.CookieContainer()};

		/// <summary>
		/// The sets of cloud logon workflow steps.
		/// </summary>
		private readonly List<IWorkflowStep[]> _sets;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenRefreshWorkflow"/> class.
		/// </summary>
		/// <param name="validator">The validator.</param>
		/// <param name="sysUrls">The sys urls.</param>
		/// <exception cref="InvalidOperationException">No valid url(s) provided</exception>
		public TokenRefreshWorkflow(ISacAccessValidator validator, params string[] sysUrls)
		{
			if (sysUrls == null)
			{
				throw new ArgumentNullException(nameof(sysUrls));
			}

			if (validator == null)
			{
				throw new ArgumentNullException(nameof(validator));
			}

			// Blank or unparsable URLs are dropped, and each remaining URL is reduced to its root
			// before duplicates are removed, so two app URLs on one system yield a single set.
			Uri[] uris = sysUrls
				.Select(u => new {url = u, uri = GetUri(u)})
				.Where(a => a.uri != null)
				.Select(a => a.uri).Distinct().ToArray();

			if (uris.Length < 1)
			{
				throw new InvalidOperationException("No valid url(s) provided");
			}

			// Only one stored access info is looked up; it is handed to a set only when that set's
			// URI contains the stored URL, compared without regard to case.
			bool hasAccessInfo = validator.TryGetSacSystemAccessInfo(out string url, out AccessTokenInfo? info);

			_sets = new List<IWorkflowStep[]>(uris.Length);
			// One set per distinct URI, in input order: prepare the context, resolve auth URLs,
			// then refresh the token. All sets share the single Context.
			foreach (var uri in uris)
			{
				var steps = new List<IWorkflowStep>();
				AccessTokenInfo? tokenInfo = hasAccessInfo && uri.AbsoluteUri.ToLowerInvariant().Contains(url.ToLowerInvariant()) ? info : null;
				steps.Add(new PrepareTokenRefreshContextStep(this, uri, tokenInfo));
				steps.Add(new GetAuthUrlsStep(this));
				steps.Add(new AccessTokenFromRefreshTokenStep(this));
				_sets.Add(steps.ToArray());
			}
		}

		/// <inheritdoc />
		public Exception Exception { get; private set; }

		/// <inheritdoc />
		public System.IProgress<string> Progress { get; }

		/// <inheritdoc />
		public System.Threading.Tasks.Task<Exception> ExecuteAsync(System.Threading.CancellationTokenSource tokenSource) => System.Threading.Tasks.Task.Run(() =>
		{
			try
			{
				Execute();
				// ApiAccessTokenInfo is the key under which AccessTokenStep stores its result; the
				// credential is saved only when a non-blank token was produced.
				var tokenInfo = Context.GetValue<AccessTokenInfo>("ApiAccessTokenInfo");
				if (!string.IsNullOrWhiteSpace(tokenInfo.AccessToken?.Value))
				{
					Credential.Add(tokenInfo, Context.SystemUri.AbsoluteUri, string.Empty, Context.CookieContainer, SystemType.BOC);
				}

				// Returns the error of the last step that ran; a later success clears an earlier
				// error.
				return Exception;
			}
			finally
			{
				App.Debug($"Executing {nameof(TokenRefreshWorkflow)} completed.");
			}
		});

		/// <inheritdoc />
		public void Execute()
		{
			App.Debug($"Executing {nameof(TokenRefreshWorkflow)} {_sets.Count} sets'");
			int set = 0;
			// Sets stop after the first one whose steps all succeed, so the refresh is not
			// repeated.
			foreach (var set1 in _sets)
			{
				try
				{
					App.Debug($"Executing {nameof(TokenRefreshWorkflow)} {set1.Length} steps of set {set}");
					foreach (var step in set1)
					{
						// Exception is overwritten on every step, so after a set it holds only the
						// last step's result: null if every step succeeded.
						var exception = Exception = step.Execute();
						App.Debug($"Step results: {exception == null}, Error: {exception?.Message ?? "<none>"}");
						if (exception != null)
						{
							break;
						}
					}

					if (Exception == null)
					{
						break;
					}
				}
				catch (Exception e)
				{
					App.Debug("Step exception: " + e.Message);
					Exception = e;
				}
				finally
				{
					set++;
				}
			}
		}

		/// <summary>
		/// Gets the URI.
		/// </summary>
		/// <param name="url">The URL.</param>
		/// <returns></returns>
		private static Uri GetUri(string url) => string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(Credential.GetRootUrl(url), UriKind.Absolute, out var uri) ? null : uri;
	}
}
