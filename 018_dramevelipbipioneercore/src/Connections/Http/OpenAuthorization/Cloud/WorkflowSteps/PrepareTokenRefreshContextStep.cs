using System;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
	/// <summary>
	/// Prepares context data for token refresh workflow.
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps.WorkflowStepBase" />
	internal class PrepareTokenRefreshContextStep : WorkflowStepBase
	{
		private readonly Uri _uri;
		private readonly AccessTokenInfo? _tokenInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="PrepareTokenRefreshContextStep"/> class.
		/// </summary>
		/// <param name="owner">The logon workflow.</param>
		/// <param name="uri">The uri.</param>
		/// <param name="tokenInfo">The information.</param>
		public PrepareTokenRefreshContextStep(ILogonWorkflow owner, Uri uri, AccessTokenInfo? tokenInfo) : base(owner)
		{
			_uri = uri ?? throw new ArgumentNullException(nameof(uri));
			_tokenInfo = tokenInfo;
		}

		/// <inheritdoc />
		public override Exception Execute()
		{
			// This guard stops later sets in TokenRefreshWorkflow once an earlier set has obtained
			// a token, since the context is shared.
			if (OAuthWorkflowHelper.AsBool(Context.GetValue<bool>(KeyHasAccessToken)))
			{
				return new Exception("There is an access token already, so breaks the workflow.");
			}

			// The URL must contain the scheme, otherwise an Exception is thrown,
			// we expect the root URL i.e. without the "app" code at the end
			Context.SystemUri = _uri;
			Context.LogonType = CloudLogonTypes.RefreshToken;
			// Clears the token URL left by a previous set so GetAuthUrlsStep resolves it again for
			// this URI.
			Context[KeyRestTokenUrl] = null;
			// May be null when no stored token matches this URI.
			Context[KeyExistingTokenInfo] = _tokenInfo;
			return null;
		}
	}
}
